namespace Welvorio.RichClient.MC3Controls.View.Base
{
	public partial class AppComboBoxMulti
	{
		/// <summary>
		/// Holder for the control's string resources, whose resource file is not in the source.
		/// Nothing is supplied: every string is empty.
		/// </summary>
		private static class ResourceManager
		{
			internal static string GetString(string name)
			{
				return string.Empty;
			}
		}
	}
}
