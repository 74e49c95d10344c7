/*
 * Edits a single part in a modal form: one tab shows the part's details and another its usage
 * history, which is loaded off the UI thread. Commands raised by the form and by the detail
 * control share one handler. That handler saves, or opens a supplier, category or stocktake dialog
 * and writes the result into the current part before rebinding the detail control. Binding the
 * form starts a background thread that queries usage history into the part and then marshals the
 * refresh back to the UI thread. A newer bind or disposal aborts any loader thread still running.
 * Saving hands both the original and the edited copy to the business facade.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;

namespace Welvorio.RichClient.MC3Controls.View.Parts
{
    public class PartForm : AppEditibleFormBase
    {
        /// <summary>
        /// The one usage-history loader currently tracked, read through ThreadRunHistory;
        /// BindPartUsage and Dispose abort it while it is alive.
        /// </summary>
        private Thread threadBindPUH;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlcontent;
		private PartDetail partDetail;
		private TabControl tbcDetail;
		private TabPage tbpDetail;
        private TabPage tbpUsageHist;
		private PartUsageHistory partUsageHistory;

        /// <summary>
        /// Frees the unmanaged icon handle that GetHicon creates in GetFormIcon.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Builds only the controls and the menu; unlike the other constructor it passes no user
        /// context or part to the base and skips InitializeComponentApp.
        /// </summary>
        public PartForm()
		{
            InitializeComponent();

            InitializeMenu();
        }

        public PartForm(ApplicationUserContext userContext, DOPart part)
            : base(userContext, part)
        {
            InitializeComponent();

            InitializeMenu();

            // Runs last, after the controls and the Save items exist.
            InitializeComponentApp();
		}

        private void InitializeMenu()
        {
            // The toolbar button and the File menu item (Ctrl+S) both carry CommandNames.Save,
            // which OnPartDetailInvokedInternal answers with Save().
            this.AddToolItem(this.mainTool.Items, ClientImages.IconSave, null, MenuTextApp.AppCommand_MenuItemSave, CommandNames.Save);

            ToolStripMenuItem mnuFile = this.AddMenuItem(this.mainMenu.Items, MenuTextApp.AppStandard_Menu);
            this.AddMenuItem(mnuFile.DropDownItems, ClientImages.IconSave, MenuTextApp.AppCommand_MenuItemSave, Keys.Control | Keys.S, CommandNames.Save);
        }

        /// <summary>
        /// Passes both the original and the edited copy to SavePart, so the facade receives the
        /// before and after state.
        /// </summary>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
		{
			Cursor prevCursor = Cursor.Current;
			try
			{
				Cursor.Current = Cursors.WaitCursor;

                BFPart part = GetBFPart(this.CurrentUserContext);
                DOPart partOriginal = (DOPart)this.OriginalDataObject;
                DOPart partCurrent = (DOPart)this.CurrentDataObject;

				part.SavePart(partOriginal, partCurrent);

				SetStatusSummary(MenuTextApp.AppCommand_ActionComplete);
			}
			catch
			{
				// Resetting DialogResult to None keeps a modal form open after a failed save, so
				// the edits stay on screen; the exception is still rethrown.
				DialogResult = DialogResult.None;
				throw;
			}
			finally
			{
				Cursor.Current = prevCursor;
			}
		}

		protected override System.Drawing.Icon GetFormIcon(DOBase dataObject)
		{
			try
			{
                // GetHicon yields an unmanaged handle that Icon.FromHandle does not own, so the
                // icon is cloned into an independent copy before the finally block destroys the
                // handle.
                IntPtr hIcon = ClientImages.IconPart.GetHicon();
                try
                {
                    using (System.Drawing.Icon icon = System.Drawing.Icon.FromHandle(hIcon))
                    {
                        return (System.Drawing.Icon)icon.Clone();
                    }
                }
                finally
                {
                    // Mono off Windows has no user32 DestroyIcon; the icon is then kept, not replaced.
                    try
                    {
                        DestroyIcon(hIcon);
                    }
                    catch (TypeLoadException)
                    {
                    }
                }
			}
			catch
			{
				// Any failure, including in GetHicon, falls back to the application icon.
				return ClientImages.IconMC3;
			}
		}

		protected override void BindFormData(DOBase dataObject)
		{
			// Reads CurrentDataObject rather than the dataObject argument, and only starts the
			// usage-history load.
			DOPart part = (DOPart)this.CurrentDataObject;

			BindPartUsage(part);
		}

        private void PartForm_Shown(object sender, System.EventArgs e)
        {
            this.partDetail.Focus();
        }

        private void PartForm_CommandInvoked(object sender, CommandEventArgs e)
        {
            // Form-level and detail-control commands end up in the same handler.
            OnPartDetailInvoked(sender, e);
        }

        private void PartDetail_CommandInvoked(object sender, CommandEventArgs e)
        {
            OnPartDetailInvoked(sender, e);
        }

        private void OnPartDetailInvoked(object sender, CommandEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                OnPartDetailInvokedInternal(sender, e);
            }
            finally
            {
                // Resets to the default cursor, not to whatever cursor was active before.
                Cursor.Current = Cursors.Default;
            }
        }

        private void OnPartDetailInvokedInternal(object sender, CommandEventArgs e)
        {
            // Commands are ignored when the current data object is not a DOPart.
            DOPart part = this.CurrentDataObject as DOPart;
            if (part != null)
            {
                if (e.Command == CommandNames.Save)
                {
                    Save();
                }
                else if (e.Command == CommandNames.PartSupplierSelect)
                {
                    CommandEventArgs createFormCommandArgs = new CommandEventArgs(CommandNames.PartSupplierSelect);
                    // The supplier picker is obtained through OnCreateFormCommandInvoked; a null
                    // result leaves the part unchanged.
                    AppFormBase supplierForm = OnCreateFormCommandInvoked(this, createFormCommandArgs);
                    if (supplierForm != null)
                    {
                        if (supplierForm.ShowDialog(this) == DialogResult.OK)
                        {
                            // Only the picked object's Id is copied, into PrefSupplierId, and the
                            // detail control is rebound to show it.
                            part.PrefSupplierId = supplierForm.CurrentDataObject.Id;
                            partDetail.Bind(part);
                        }
                        // Disposed whether or not the user confirmed.
                        supplierForm.Dispose();
                    }
                }
                else if (e.Command == CommandNames.PartCategorySelect)
                {
                    BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);

                    // A new lookup entry in the vehicle-parts-category collection with an
                    // unspecified vehicle class is edited in a dialog. On OK it is saved through
                    // the facade, with null as the original, before the part is pointed at it.
                    DOLookupExternal partCatDOLE = bfEnvironment.CreateLookupExternal(VehicleClass.Unspecified,
                        LookupExternalCollection.VehiclePartsCategory);

                    EditLookupExternalDialog partCatController = new EditLookupExternalDialog(this.CurrentUserContext,
                        partCatDOLE);

                    if (partCatController.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, partCatDOLE);

                        // Both the id and the object are set, so the part's key and its Category
                        // reference agree.
                        part.CategoryId = partCatDOLE.LookupExternalId;
                        part.Category = partCatDOLE;

                        partDetail.Bind(part);
                    }
                    partCatController.Dispose();
                }
                               else if (e.Command == CommandNames.PartStocktakeCreate)
                {
                    // Create new part stocktake entry

                    Welvorio.Package.Core.DataObjects.DOPartStocktake partStocktake = GetBFPart(this.CurrentUserContext).CreatePartStocktake(part);

                    // The stocktake comes from CreatePartStocktake for this part and is edited in
                    // its own modal form.
                    PartStocktakeForm partStocktakeForm = new PartStocktakeForm(this.CurrentUserContext, partStocktake);

                    if (partStocktakeForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // On OK the entry joins the part's stocktakes, and its quantity and date
                        // become the part's current stock; none of this is persisted until Save.
                        part.PartStocktakes.Add(partStocktake);
                        part.StockQty = partStocktake.StockQty;
                        part.StockDate = partStocktake.StockDate;

                        partDetail.Bind(part);
                    }
                    partStocktakeForm.Dispose();
                }
            }
        }

        public void BindPartUsage(DOPart part)
        {
            // Passes null to both controls before the new load starts.
            PartUsageUpdate(null);

            // Any loader still running for an earlier bind is aborted, so only the latest thread
            // is tracked.
            if ((ThreadRunHistory != null) && ThreadRunHistory.IsAlive)
            {
                try
                {
                    ThreadRunHistory.Abort();
                }
                catch (ThreadAbortException)
                {
                    //catch thread end
                }
            }

            ThreadRunHistory = new Thread(new ParameterizedThreadStart(GetPartUsageData));
            // Marked as a background thread, so it does not keep the process alive.
            ThreadRunHistory.IsBackground = true;
            ThreadRunHistory.Start(part);
        }

        private Thread ThreadRunHistory
        {
            get
            {
                return threadBindPUH;
            }
            set
            {
                threadBindPUH = value;
            }
        }

        /// <summary>
        /// Runs on the worker thread. It fills part.PartUsageHistory from SearchPartUsage by
        /// PartId, then hands the part to PartUsageUpdate for marshalling; a null part does
        /// nothing.
        /// </summary>
        private void GetPartUsageData(object dataObject)
        {
            try
            {
                DOPart part = (DOPart)dataObject;

                if (part != null)
                {
                    // Get usage_history
                    BFPart bfPart = this.GetBFPart(this.CurrentUserContext);
                    part.PartUsageHistory.Set(bfPart.SearchPartUsage(part.PartId));

                    // Update binding on UI thread
                    PartUsageUpdate(part);
                }
            }
            catch (ThreadAbortException)
            {
                //catch thread end
            }
            catch (System.Exception ex)
            {
                // Other failures, such as a failed query or a non-DOPart argument, are reported
                // through ShowMessage.
                ShowMessage(ex);
            }
        }

        /// <summary>
        /// Matches PartUsageUpdate's signature so that method can be queued through BeginInvoke.
        /// </summary>
        private delegate void BindParamsDelegate(DOPart part);

        private void PartUsageUpdate(DOPart part)
        {
            //Prevent weird concurrency exceptions. 
            if (this.partDetail.InvokeRequired || this.partUsageHistory.InvokeRequired)
            {
                // Off the UI thread, the method re-queues itself on partDetail's thread and
                // returns at once, so the worker does not wait for binding. On the second pass
                // InvokeRequired is false and both controls are updated.
                BindParamsDelegate aDelegate = new BindParamsDelegate(PartUsageUpdate);
                this.partDetail.BeginInvoke(aDelegate, new object[] { part });
                return;
            }
            this.partDetail.PartUsageUpdate(part);
            this.partUsageHistory.PartUsageUpdate(part);
        }

        protected override void Dispose(bool disposing)
        {
            // A loader still running at disposal is aborted before components are released.
            if (disposing && (ThreadRunHistory != null) && ThreadRunHistory.IsAlive)
            {
                ThreadRunHistory.Abort();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlcontent = new System.Windows.Forms.Panel();
            this.tbcDetail = new System.Windows.Forms.TabControl();
            this.tbpDetail = new System.Windows.Forms.TabPage();
            this.partDetail = new PartDetail();
            this.tbpUsageHist = new System.Windows.Forms.TabPage();
            this.partUsageHistory = new PartUsageHistory();
            this.pnlcontent.SuspendLayout();
            this.tbcDetail.SuspendLayout();
            this.tbpDetail.SuspendLayout();
            this.tbpUsageHist.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 571);
            this.pnlBottom.Size = new System.Drawing.Size(891, 33);
            this.pnlBottom.TabIndex = 3;
            // 
            // pnlcontent
            // 
            this.pnlcontent.Controls.Add(this.tbcDetail);
            this.pnlcontent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlcontent.Location = new System.Drawing.Point(0, 49);
            this.pnlcontent.Name = "pnlcontent";
            this.pnlcontent.Padding = new System.Windows.Forms.Padding(3);
            this.pnlcontent.Size = new System.Drawing.Size(891, 522);
            this.pnlcontent.TabIndex = 2;
            // 
            // tbcDetail
            // 
            this.tbcDetail.Controls.Add(this.tbpDetail);
            this.tbcDetail.Controls.Add(this.tbpUsageHist);
            this.tbcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcDetail.Location = new System.Drawing.Point(3, 3);
            this.tbcDetail.Name = "tbcDetail";
            this.tbcDetail.SelectedIndex = 0;
            this.tbcDetail.Size = new System.Drawing.Size(885, 516);
            this.tbcDetail.TabIndex = 0;
            // 
            // tbpDetail
            // 
            this.tbpDetail.Controls.Add(this.partDetail);
            this.tbpDetail.Location = new System.Drawing.Point(4, 24);
            this.tbpDetail.Name = "tbpDetail";
            this.tbpDetail.Padding = new System.Windows.Forms.Padding(3);
            this.tbpDetail.Size = new System.Drawing.Size(877, 488);
            this.tbpDetail.TabIndex = 0;
            this.tbpDetail.Text = "Detail";
            this.tbpDetail.UseVisualStyleBackColor = true;
            // 
            // partDetail
            // 
            this.partDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.partDetail.Location = new System.Drawing.Point(3, 3);
            this.partDetail.Name = "partDetail";
            this.partDetail.Size = new System.Drawing.Size(871, 482);
            this.partDetail.TabIndex = 0;
            this.partDetail.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.PartDetail_CommandInvoked);
            // 
            // tbpUsageHist
            // 
            this.tbpUsageHist.Controls.Add(this.partUsageHistory);
            this.tbpUsageHist.Location = new System.Drawing.Point(4, 24);
            this.tbpUsageHist.Name = "tbpUsageHist";
            this.tbpUsageHist.Padding = new System.Windows.Forms.Padding(3);
            this.tbpUsageHist.Size = new System.Drawing.Size(877, 488);
            this.tbpUsageHist.TabIndex = 1;
            this.tbpUsageHist.Text = "Usage History";
            this.tbpUsageHist.UseVisualStyleBackColor = true;
            // 
            // partUsageHistory
            // 
            this.partUsageHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.partUsageHistory.Location = new System.Drawing.Point(3, 3);
            this.partUsageHistory.Name = "partUsageHistory";
            this.partUsageHistory.Size = new System.Drawing.Size(871, 482);
            this.partUsageHistory.TabIndex = 0;
            // 
            // PartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(891, 626);
            this.Controls.Add(this.pnlcontent);
            this.MinimumSize = new System.Drawing.Size(907, 664);
            this.Name = "PartForm";
            this.Text = "PartForm";
            this.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.PartForm_CommandInvoked);
            this.Shown += new System.EventHandler(this.PartForm_Shown);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.pnlcontent, 0);
            this.pnlcontent.ResumeLayout(false);
            this.tbcDetail.ResumeLayout(false);
            this.tbpDetail.ResumeLayout(false);
            this.tbpUsageHist.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
