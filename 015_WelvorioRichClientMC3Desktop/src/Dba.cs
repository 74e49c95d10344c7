namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// Names of the database objects that the desktop's views load.
	/// </summary>
	public static class Dba
	{
		public static class View
		{
			public const string vw_contact_list_admin = "vw_contact_list_admin";
		}
	}
}
