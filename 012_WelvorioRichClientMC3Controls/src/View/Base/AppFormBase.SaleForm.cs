using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Tool-strip and report helpers that the sale form (015 PassengerSaleForm) calls, beside
    /// AddToolItem and CommandReportLaunch.
    /// </summary>
    public partial class AppFormBase
    {
        /// <summary>
        /// Adds a split button: a click on its face raises command, its drop-down holds the items
        /// the caller adds.
        /// </summary>
        protected ToolStripSplitButton AddToolSplitButton(ToolStripItemCollection items, Image image, string text, string toolTip, string command)
        {
            var item = new ToolStripSplitButton(text, image) { Name = command, ToolTipText = toolTip };
            item.DisplayStyle = string.IsNullOrEmpty(text) ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
            item.ButtonClick += (sender, e) => OnCommandInvoked(this, new CommandEventArgs(command));
            items.Add(item);
            return item;
        }

        /// <summary>Inserts a tool button at index that raises CommandInvoked with command.</summary>
        protected ToolStripButton InsertToolItem(ToolStripItemCollection items, Image image, string text, string toolTip, string command, int index)
        {
            var item = AddToolItem(items, image, text, toolTip, command);
            items.Remove(item);
            items.Insert(Math.Min(index, items.Count), item);
            return item;
        }

        /// <summary>
        /// Opens the e-mail dialog addressed to emailAddress with the report run for dataObject
        /// attached as a PDF, run with the parameters CommandReportLaunch gives it.
        /// </summary>
        public void CommandReportEmail(DOReportSpec reportSpec, DOBase dataObject, string emailAddress)
        {
            var reportParams = new DOBaseCollection();
            reportParams.Add(new DOReportParam { Name = "DOReportSpec", ParamValue = reportSpec });
            if (dataObject != null)
            {
                string name = dataObject.GetType().Name;
                reportParams.Add(new DOReportParam { Name = name.StartsWith("DO") ? name.Substring(2) : name, ParamValue = dataObject });
            }
            using (var dialog = new EmailMessageDialog(CurrentUserContext))
            {
                if (!string.IsNullOrEmpty(emailAddress))
                {
                    dialog.AddMailTo(emailAddress);
                }
                dialog.AddMailSubject(reportSpec.Name);
                dialog.AddAttachment(reportSpec.Name, reportSpec.ReportSpecId, reportParams);
                dialog.ShowDialog(this);
            }
        }
    }
}
