namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// Names of the database objects that the desktop's views load. The views load their
	/// definitions by class code, so each name holds the definition of its list.
	/// </summary>
	public static class Dba
	{
		public static class View
		{
			public const string vw_contact_list_admin = Welvorio.Utilities.Common.Constants.ViewDefinitions.AdminUser;
		}
	}
}
