namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// Home's hidden texts (the sponsor banner's addresses and query keys, the badge overflow
	/// text, the session messages). As with the program's other hidden-string holders, none is
	/// decoded: each returns an empty string.
	/// </summary>
	internal static class AppTextCollection
	{
		internal static string Tag99Plus() { return string.Empty; }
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
		internal static string HomeOut_ValidateUserErrorCaption() { return string.Empty; }
		internal static string HomeOut_ValidateUserErrorMessage() { return string.Empty; }
		internal static string HomeOut_ValidateUserErrorDialogMessage() { return string.Empty; }
	}
}
