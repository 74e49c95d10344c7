using System;
using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Shows messages one under another, with the descriptor's Name as the caption and a Close
    /// button. A host keeps one open and adds further messages to it.
    /// </summary>
    public class CustomMessageDialog : AppFormBase
    {
        private readonly TextBox txtMessages = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };

        public CustomMessageDialog(ApplicationUserContext userContext, DOLookupExternal descriptor) : base(userContext, descriptor)
        {
            // As the accept button it closes the form through AppFormBase's accept handling.
            var btnClose = new Button { Text = Resources.GlobalResources.WizardButtonCloseLanguageStringValue, Dock = DockStyle.Bottom };
            this.Text = descriptor.Name;
            this.Controls.Add(this.txtMessages);
            this.Controls.Add(btnClose);
            this.AcceptButton = btnClose;
        }

        public void AddMessage(string message)
        {
            if (this.txtMessages.TextLength > 0)
                this.txtMessages.AppendText(Environment.NewLine);
            this.txtMessages.AppendText(message);
        }

        public void AddMessage(Exception x)
        {
            this.AddMessage(x.Message);
        }
    }
}
