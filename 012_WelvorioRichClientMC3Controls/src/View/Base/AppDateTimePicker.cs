using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>Date picker inside AppDateTimeBox.</summary>
    public class AppDateTimePicker : DateTimePicker
    {
    }
}
