using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls.Base;
using Welvorio.RichClient.MC3Controls.View.Base;

using Welvorio.Utilities.Common.Events;

namespace Welvorio.RichClient.MC3Controls.Wizard
{
	public enum AppWizardButton
	{
		None,
		Back,
		Next,
		Cancel,
	}

    /// <summary>
    /// The event args say which wizard button was pressed.
    /// </summary>
    public delegate void WizardButtonEventHandler(object sender, WizardButtonEventArgs e);
    /// <summary>
    /// The 16-bit event args carry the index of the step to go to.
    /// </summary>
    public delegate void NavigateWizardStepEventHandler(object sender, Integer16EventArgs e);

}
