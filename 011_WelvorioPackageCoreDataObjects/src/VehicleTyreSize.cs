namespace Welvorio.Package.Core.DataObjects
{
}
