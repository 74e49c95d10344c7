using System.Drawing;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public partial class AppViewBase
    {
        /// <summary>The image of an activity type; like the vehicle class images, its resource file is not in the source, so it is blank.</summary>
        protected Bitmap GetOpportunityActivityBitmap(OpportunityActivityType activityType)
        {
            return new Bitmap(16, 16);
        }
    }
}
