using GarveRo.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public partial class AppFormBase
    {
        /// <summary>Shows dataObject as the form's record, as Rebind() does for the current one.</summary>
        public void Rebind(DOBase dataObject)
        {
            CurrentDataObject = dataObject;
            Rebind();
        }
    }
}
