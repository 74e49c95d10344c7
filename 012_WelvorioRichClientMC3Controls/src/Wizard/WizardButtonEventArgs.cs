using System;

namespace Welvorio.RichClient.MC3Controls.Wizard
{
    /// <summary>
    /// Names a wizard button and the state the context asks for: visibility, enabled state or
    /// caption; each event sets only the field it is about.
    /// </summary>
    public class WizardButtonEventArgs : EventArgs
    {
        public WizardButtonEventArgs(AppWizardButton wizardButton)
        {
            WizardButton = wizardButton;
        }

        public AppWizardButton WizardButton { get; private set; }

        public bool Visible { get; set; }

        public bool Enabled { get; set; }

        public string Caption { get; set; }
    }
}
