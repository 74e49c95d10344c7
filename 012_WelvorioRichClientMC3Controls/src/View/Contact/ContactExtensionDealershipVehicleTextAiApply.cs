/*
 * Lets a user set how vehicle AI description text is applied for a dealership and which vehicle
 * statuses it covers. Initialize loads the mode choices. Bind selects the stored mode, rebuilds
 * the status checklist, and ticks either all statuses or the stored subset. Fill writes the mode
 * and the list's selected GUIDs back. The all checkbox and the status list share state through
 * allCheckBox_ValueChanged, and ToggleFieldsEnabled lets the host switch the inputs on or off
 * without unlocking the list while all is ticked.
 */
using Framework = GarveRo;
using System;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
	/// <summary>
	/// Summary description for ContactExtensionDealershipVehicleTextAiApply.
	/// </summary>
	public class ContactExtensionDealershipVehicleTextAiApply : AppViewBase
	{
		#region Declarations

		private System.Windows.Forms.Panel panel1;
		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox appGroupBox2;
		private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox modeComboBox;
		private AppGroupBox appGroupBox1;
		private AppCheckedListBox statusCheckedList;
		private AppLabel appLabel2;
		private AppCheckBox allCheckBox;
		private System.ComponentModel.IContainer components;

		#endregion

		#region Constructor

		public ContactExtensionDealershipVehicleTextAiApply()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.appGroupBox2 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.modeComboBox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.appGroupBox1 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.statusCheckedList = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckedListBox();
			this.appLabel2 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.allCheckBox = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.panel1.SuspendLayout();
			this.appGroupBox2.SuspendLayout();
			this.appGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.appGroupBox1);
			this.panel1.Controls.Add(this.appGroupBox2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(443, 246);
			this.panel1.TabIndex = 1;
			// 
			// appGroupBox2
			// 
			this.appGroupBox2.Controls.Add(this.modeComboBox);
			this.appGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.appGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.appGroupBox2.Name = "appGroupBox2";
			this.appGroupBox2.Size = new System.Drawing.Size(443, 72);
			this.appGroupBox2.TabIndex = 1;
			this.appGroupBox2.TabStop = false;
			this.appGroupBox2.Text = "    Advertisement Mode    ";
			// 
			// modeComboBox
			// 
			this.modeComboBox.Caption = "Mode";
			this.modeComboBox.DropDownWidth = 279;
			this.modeComboBox.Location = new System.Drawing.Point(6, 24);
			this.modeComboBox.Name = "modeComboBox";
			this.modeComboBox.Size = new System.Drawing.Size(419, 32);
			this.modeComboBox.TabIndex = 0;
			// 
			// appGroupBox1
			// 
			this.appGroupBox1.Controls.Add(this.statusCheckedList);
			this.appGroupBox1.Controls.Add(this.appLabel2);
			this.appGroupBox1.Controls.Add(this.allCheckBox);
			this.appGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.appGroupBox1.Location = new System.Drawing.Point(0, 72);
			this.appGroupBox1.Name = "appGroupBox1";
			this.appGroupBox1.Size = new System.Drawing.Size(443, 171);
			this.appGroupBox1.TabIndex = 2;
			this.appGroupBox1.TabStop = false;
			this.appGroupBox1.Text = "    Applicable Vehicle Statuses    ";
			// 
			// statusCheckedList
			// 
			this.statusCheckedList.Location = new System.Drawing.Point(145, 69);
			this.statusCheckedList.Name = "statusCheckedList";
			this.statusCheckedList.Size = new System.Drawing.Size(280, 101);
			this.statusCheckedList.SuppressExceptions = true;
			this.statusCheckedList.TabIndex = 5;
			// 
			// appLabel2
			// 
			this.appLabel2.Caption = "Series of statuses that will have text overridden";
			this.appLabel2.ImageSize = new System.Drawing.Size(0, 0);
			this.appLabel2.Location = new System.Drawing.Point(145, 42);
			this.appLabel2.Name = "appLabel2";
			this.appLabel2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.appLabel2.Size = new System.Drawing.Size(319, 22);
			this.appLabel2.TabIndex = 4;
			this.appLabel2.TabStop = false;
			// 
			// allCheckBox
			// 
			this.allCheckBox.Caption = "Apply to all statuses";
			this.allCheckBox.Location = new System.Drawing.Point(144, 19);
			this.allCheckBox.Name = "allCheckBox";
			this.allCheckBox.Size = new System.Drawing.Size(281, 17);
			this.allCheckBox.TabIndex = 6;
			this.allCheckBox.ValueChanged += new System.EventHandler(this.allCheckBox_ValueChanged);
			// 
			// ContactExtensionDealershipVehicleTextAiApply
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Name = "ContactExtensionDealershipVehicleTextAiApply";
			this.Size = new System.Drawing.Size(443, 246);
			this.panel1.ResumeLayout(false);
			this.appGroupBox2.ResumeLayout(false);
			this.appGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Base Class Overrides
		public override void Initialize(Utilities.BusinessUtilities.Session.ApplicationUserContext userContext)
		{
			base.Initialize(userContext);
			Package.Core.BusinessFacade.BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);
            
            // Mode items are matched against VehicleAiDescriptionTextMode by integer member in
            // Bind and Fill.
            modeComboBox.SetItems(bfEnvironment.SelectLookupInternalCollection(Package.Core.DataObjects.LookupInternalCollection.VehicleAiDescriptionTextMode, Guid.Empty, true));
		}

		public override void Bind(Framework.Core.DataObjects.DOBase doBase)
		{
			Package.Core.DataObjects.DOContactExtDealership dealerExtDO = doBase as Package.Core.DataObjects.DOContactExtDealership;
			if (dealerExtDO != null)
			{
				// Shows the mode stored on the record.
				modeComboBox.SelectedMember = (int)dealerExtDO.VehicleAiDescriptionTextMode;
                
                // The status list is rebuilt on every Bind; the record's stored statuses are
                // ticked below.
                Framework.Core.DataObjects.DOBaseCollection items = GetBFEnvironment(this.CurrentUserContext).SelectLookupInternalCollection(Package.Core.DataObjects.LookupInternalCollection.VehicleStatus, Guid.Empty, false);
                // Removes the WorkListVehicle status, so it can never be offered or ticked; this
                // also lowers items.Count, which the all test below uses.
                items = items.GetItems(delegate (Framework.Core.DataObjects.DOBase item) { return ((Package.Core.DataObjects.DOLookupInternal)item).Member != (int)Package.Core.DataObjects.VehicleStatus.WorkListVehicle; });
                // Sorts the statuses by caption, whatever order the lookup returns them in.
                items.Sort(new Framework.Core.DataObjects.CaptionComparer());
                statusCheckedList.SetItems(items);
                
                // All is ticked unless the record holds a subset of the statuses, which are then
                // ticked. Setting the checkbox raises ValueChanged, which also selects all (or
                // none) and disables (or enables) the list; the explicit selection covers the case
                // where the value did not change and no event fires.
                Guid[] statuses = dealerExtDO.VehicleAiDescriptionVehicleStatuses;
                // Example: with 8 statuses offered, a null array or one of 8 or more GUIDs ticks
                // all, an array of 3 leaves all unticked and ticks those 3, and an empty array
                // ticks none. Only counts are compared, not which GUIDs are stored.
                allCheckBox.Value = statuses == null || statuses.Length >= items.Count;
                if (allCheckBox.Value == true) statusCheckedList.SelectAll(); else statusCheckedList.SelectedGuids = statuses;
			}
		}

		public override void Fill(Framework.Core.DataObjects.DOBase doBase)
		{
			Package.Core.DataObjects.DOContactExtDealership dealerExtDO = doBase as Package.Core.DataObjects.DOContactExtDealership;
			if (dealerExtDO != null)
			{
				dealerExtDO.VehicleAiDescriptionTextMode = (Package.Core.DataObjects.VehicleAiDescriptionTextMode)modeComboBox.SelectedMember;
				// Fill never writes null itself; when all is ticked, the stored array is whatever
				// the list reports after SelectAll.
				dealerExtDO.VehicleAiDescriptionVehicleStatuses = statusCheckedList.SelectedGuids;
			}
		}

		/// <summary>
		/// Enables or disables all three inputs together; the status list stays locked while all
		/// is ticked.
		/// </summary>
		public void ToggleFieldsEnabled(bool enabled)
		{
			modeComboBox.Enabled = enabled;
			statusCheckedList.Enabled = enabled && !(allCheckBox.Value == true);
			allCheckBox.Enabled = enabled;
		}

		/// <summary>
		/// Also runs when Bind sets the checkbox. Unticking clears the whole selection, so the user
		/// starts again from no statuses ticked.
		/// </summary>
		private void allCheckBox_ValueChanged(object sender, EventArgs e)
		{
			if (allCheckBox.Value == true)
			{
				statusCheckedList.SelectAll();
				statusCheckedList.Enabled = false;
			}
			else
			{
				statusCheckedList.DeselectAll();
				statusCheckedList.Enabled = true;
			}
		}
		#endregion
	}
}
