// Stand-in for the Zenvovo licence manager, which no registry here serves. The project imports
// its namespace (AdvertisingManagerFacebook.10.cs) but calls none of its members, so only the
// namespace stands here: nothing in it can report a valid licence.
namespace Zenvovo.License.Utility.Managers
{
    internal static class NamespaceHolder { }
}
