namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
	/// <summary>
	/// The page index (zero-based) of a two-sided report: the front page, then the back page.
	/// </summary>
	public enum PageFrontAndBack
	{
		FrontView = 0,
		BackView = 1
	}
}
