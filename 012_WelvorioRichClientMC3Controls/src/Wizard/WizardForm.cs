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
		// Member that the product family list step (015) names; this wizard form has no such
		// button, so setting it changes nothing.
		Done = 15600,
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
