/*
 * Carries one award result without internal ids: its year, category, size band, region, ranking
 * and the dealer's rating snapshot, plus badge captions, images and the dealer's page link.
 * DTOAwardWinner adds the winner and dealership ids on top.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dealership
{
    public class DTOAwardWinnerPublic
    {
        public int Year { get; set; }
        public int Category { get; set; }
        public int DealerSize { get; set; }
        public int RegionId { get; set; }
        public int Ranking { get; set; }
        public string DealerDisplayName { get; set; }
        public decimal Rating { get; set; }
        public int ReviewCount { get; set; }

        //winner image items
        public string AwardCaption1 { get; set; }
        public string AwardCaption2 { get; set; }
        public string BadgeImageUrlPrimary { get; set; }
        public string BadgeImageUrlSmall { get; set; }
        public string DealerTelvaRexUrl { get; set; }
    }
}
