namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public partial class AppFormBase
    {
        /// <summary>
        /// Takes the record as it now stands as the unchanged state, so the form no longer counts
        /// as having changes.
        /// </summary>
        protected void ResetFormChangedStatus()
        {
            OriginalDataObject = CurrentDataObject != null ? CurrentDataObject.Copy() : null;
        }
    }
}
