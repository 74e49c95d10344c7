/*
 * Abstract base for menu tree entries, each reporting its kind through MenuType.
 */
namespace Welvorio.Utilities.Common.Resources.ClientMenus
{
	public abstract class ClientMenuBase
	{
        #region Accessors / Mutators

		public abstract ClientMenuType MenuType
		{
			get;
		}

        #endregion
    }
}
