/*
 * Holds a dealership's Google advertising settings: account type, customer id, two template
 * messages, logo URL, vehicle link URL and six colours. The constructor takes the colours as hex
 * strings. Each one goes through a write-only setter that parses it into a Color, so only the
 * parsed Color is kept and readable.
 */
using System;
using System.Drawing;


namespace Welvorio.Package.Core.BusinessRules
{
    public class DOGoogleAdwordsSettings
    {
        public DOGoogleAdwordsSettings(string masterGoogleAccountType,string clientCustomerID,string templateMessage1,string templateMessage2,string logoUrl,string primaryBGColourHex,string primaryFG1ColourHex,string primaryFG2ColourHex,string secondaryBGColourHex,string secondaryFGColourHex,string logoBGColourHex)
        {
            this.MasterGoogleAccountType = masterGoogleAccountType;
            // Dashes are stripped, so an id written as 123-456-7890 is stored as 1234567890. A
            // null id throws here because Replace is called on it.
            this.ClientCustomerID = clientCustomerID.Replace("-", string.Empty);
            this.TemplateMessage1 = templateMessage1;
            this.TemplateMessage2 = templateMessage2;
            this.LogoUrl = logoUrl;
            this.PrimaryBGColourHex = primaryBGColourHex;
            this.PrimaryFG1ColourHex = primaryFG1ColourHex;
            this.PrimaryFG2ColourHex = primaryFG2ColourHex;
            this.SecondaryBGColourHex = secondaryBGColourHex;
            this.SecondaryFGColourHex = secondaryFGColourHex;
            this.LogoBGColourHex = logoBGColourHex;
        }

        public string MasterGoogleAccountType  {get; set;}

        public string ClientCustomerID {get;set;}

        public string TemplateMessage1 { get; set; }

        public string TemplateMessage2 { get; set; }

        public string LogoUrl { get; set; }

        /// <summary>
        /// Filled by the matching Hex setter or by direct assignment.
        /// </summary>
        public Color PrimaryBGColour { get; set; }

        public Color PrimaryFG1Colour { get; set; }

        public Color PrimaryFG2Colour { get; set; }

        public Color SecondaryBGColour { get; set; }

        public Color SecondaryFGColour { get; set; }

        public Color LogoBGColour { get; set; }

        /// <summary>
        /// A string shorter than 7 characters gets a leading #, so FF0000 becomes #FF0000 while
        /// #FF0000 passes unchanged. FromHtml then parses the result. A null value throws when
        /// Length is read.
        /// </summary>
        public string PrimaryBGColourHex { set { PrimaryBGColour = System.Drawing.ColorTranslator.FromHtml((value.Length <7 ? "#" : string.Empty) + value ); } }

        public string PrimaryFG1ColourHex { set { PrimaryFG1Colour = System.Drawing.ColorTranslator.FromHtml((value.Length < 7 ? "#" : string.Empty) + value); } }

        public string PrimaryFG2ColourHex { set { PrimaryFG2Colour = System.Drawing.ColorTranslator.FromHtml((value.Length < 7 ? "#" : string.Empty) + value); } }

        public string SecondaryBGColourHex { set { SecondaryBGColour = System.Drawing.ColorTranslator.FromHtml((value.Length < 7 ? "#" : string.Empty) + value); } }

        public string SecondaryFGColourHex { set { SecondaryFGColour = System.Drawing.ColorTranslator.FromHtml((value.Length < 7 ? "#" : string.Empty) + value); } }

        public string LogoBGColourHex { set { LogoBGColour = System.Drawing.ColorTranslator.FromHtml((value.Length < 7 ? "#" : string.Empty) + value); } }

        /// <summary>
        /// The constructor does not set this, so it stays null until assigned.
        /// </summary>
        public string VehicleLinkUrl { get; set; }

    }
}
