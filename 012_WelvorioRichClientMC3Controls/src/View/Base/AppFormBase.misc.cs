namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public partial class AppFormBase
    {
        /// <summary>Whether the form still has work running (a monitor form's export thread); a plain form has none.</summary>
        public virtual bool IsAlive
        {
            get { return false; }
        }
    }
}
