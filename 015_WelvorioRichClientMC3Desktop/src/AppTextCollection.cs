namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// Home's texts (the sponsor banner's addresses and query keys, the badge overflow
	/// text, the session messages). Named members hold what their names
	/// say; Advert1…Advert15, whose names say only which step they are, stay empty.
	/// </summary>
	internal static class AppTextCollection
	{
		internal static string Tag99Plus() { return "Tag 99 plus"; }
		internal static string Advert1() { return string.Empty; }
		internal static string Advert2() { return string.Empty; }
		internal static string Advert3() { return string.Empty; }
		internal static string Advert4() { return string.Empty; }
		internal static string Advert5() { return string.Empty; }
		internal static string Advert6() { return string.Empty; }
		internal static string Advert7() { return string.Empty; }
		internal static string Advert8() { return string.Empty; }
		internal static string Advert9() { return string.Empty; }
		internal static string Advert10() { return string.Empty; }
		internal static string Advert11() { return string.Empty; }
		internal static string Advert12() { return string.Empty; }
		internal static string Advert13() { return string.Empty; }
		internal static string Advert14() { return string.Empty; }
		internal static string Advert15() { return string.Empty; }
		internal static string HomeOut_ValidateUserErrorCaption() { return "Home out validate user error"; }
		internal static string HomeOut_ValidateUserErrorMessage() { return "Home out validate user error message"; }
		internal static string HomeOut_ValidateUserErrorDialogMessage() { return "Home out validate user error dialog message"; }
	}
}
