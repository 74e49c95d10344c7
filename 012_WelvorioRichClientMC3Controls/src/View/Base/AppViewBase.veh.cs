namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public partial class AppViewBase
    {
        /// <summary>Validation look that the view designers set on the view itself.</summary>
        public ControlValidationStatus ValidationStatus { get; set; }
    }
}
