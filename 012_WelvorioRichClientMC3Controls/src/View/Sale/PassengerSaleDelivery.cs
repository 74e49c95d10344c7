/*
 * Edits the delivery details of a sale: its status, who started and ended the delivery and when,
 * the delivered items and a note. Initialize loads the status choices once. Bind loads the user
 * and item lists for the given DOSale, copies its values into the controls and locks them when the
 * trade layer reports the sale as read-only. Fill reads the controls back into the sale, joining
 * each date picker with its time picker into one DateTime. Changing the end user turns the end
 * date and time pickers on or off.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;

namespace Welvorio.RichClient.MC3Controls.View.Sale;

public class PassengerSaleDelivery : AppViewBase
{
    #region Initialize

    public PassengerSaleDelivery() => InitializeComponent();

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.groupBoxDelivery = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
        this.dateTimeEndTime = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
        this.dateTimeEndDate = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
        this.comboEndBy = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
        this.label3 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
        this.listDeliveryItems = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckedListBox();
        this.dateTimeStartTime = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
        this.dateTimeStartDate = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
        this.comboStartBy = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
        this.comboStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
        this.textNote = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
        this.panelDelivery = new System.Windows.Forms.Panel();
        this.groupBoxDelivery.SuspendLayout();
        this.panelDelivery.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupBoxDelivery
        // 
        this.groupBoxDelivery.Controls.Add(this.dateTimeEndTime);
        this.groupBoxDelivery.Controls.Add(this.dateTimeEndDate);
        this.groupBoxDelivery.Controls.Add(this.comboEndBy);
        this.groupBoxDelivery.Controls.Add(this.label3);
        this.groupBoxDelivery.Controls.Add(this.listDeliveryItems);
        this.groupBoxDelivery.Controls.Add(this.dateTimeStartTime);
        this.groupBoxDelivery.Controls.Add(this.dateTimeStartDate);
        this.groupBoxDelivery.Controls.Add(this.comboStartBy);
        this.groupBoxDelivery.Controls.Add(this.comboStatus);
        this.groupBoxDelivery.Controls.Add(this.textNote);
        this.groupBoxDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupBoxDelivery.Location = new System.Drawing.Point(0, 0);
        this.groupBoxDelivery.Name = "groupBoxDelivery";
        this.groupBoxDelivery.Size = new System.Drawing.Size(686, 540);
        this.groupBoxDelivery.TabIndex = 0;
        this.groupBoxDelivery.TabStop = false;
        this.groupBoxDelivery.Text = "Delivery";
        // 
        // dateTimeEndTime
        // 
        this.dateTimeEndTime.Caption = "End:";
        this.dateTimeEndTime.CaptionWidth = 80;
        this.dateTimeEndTime.CustomFormat = "h:mm tt";
        this.dateTimeEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dateTimeEndTime.Location = new System.Drawing.Point(584, 242);
        this.dateTimeEndTime.Name = "dateTimeEndTime";
        this.dateTimeEndTime.ShowCaption = false;
        this.dateTimeEndTime.Size = new System.Drawing.Size(72, 22);
        this.dateTimeEndTime.TabIndex = 9;
        // 
        // dateTimeEndDate
        // 
        this.dateTimeEndDate.Caption = "End Date:";
        this.dateTimeEndDate.CaptionWidth = 120;
        this.dateTimeEndDate.Location = new System.Drawing.Point(366, 242);
        this.dateTimeEndDate.Name = "dateTimeEndDate";
        this.dateTimeEndDate.Size = new System.Drawing.Size(218, 22);
        this.dateTimeEndDate.TabIndex = 8;
        // 
        // comboEndBy
        // 
        this.comboEndBy.Caption = "Ended By:";
        this.comboEndBy.CaptionWidth = 120;
        this.comboEndBy.Location = new System.Drawing.Point(20, 242);
        this.comboEndBy.Name = "comboEndBy";
        this.comboEndBy.Size = new System.Drawing.Size(290, 22);
        this.comboEndBy.TabIndex = 7;
        this.comboEndBy.ValueChanged += new System.EventHandler(this.OnComboEndByChanged);
        // 
        // label3
        // 
        this.label3.Caption = "Items:";
        this.label3.Location = new System.Drawing.Point(20, 84);
        this.label3.Name = "label3";
        this.label3.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
        this.label3.Size = new System.Drawing.Size(290, 22);
        this.label3.TabIndex = 4;
        this.label3.TabStop = false;
        // 
        // listDeliveryItems
        // 
        this.listDeliveryItems.Location = new System.Drawing.Point(20, 106);
        this.listDeliveryItems.MultiColumn = true;
        this.listDeliveryItems.Name = "listDeliveryItems";
        this.listDeliveryItems.Size = new System.Drawing.Size(290, 130);
        this.listDeliveryItems.SuppressExceptions = true;
        this.listDeliveryItems.TabIndex = 5;
        // 
        // dateTimeStartTime
        // 
        this.dateTimeStartTime.Caption = "Start:";
        this.dateTimeStartTime.CaptionWidth = 80;
        this.dateTimeStartTime.CustomFormat = "h:mm tt";
        this.dateTimeStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dateTimeStartTime.Location = new System.Drawing.Point(584, 56);
        this.dateTimeStartTime.Name = "dateTimeStartTime";
        this.dateTimeStartTime.ShowCaption = false;
        this.dateTimeStartTime.Size = new System.Drawing.Size(72, 22);
        this.dateTimeStartTime.TabIndex = 3;
        // 
        // dateTimeStartDate
        // 
        this.dateTimeStartDate.Caption = "Start Date:";
        this.dateTimeStartDate.CaptionWidth = 120;
        this.dateTimeStartDate.Location = new System.Drawing.Point(366, 56);
        this.dateTimeStartDate.Name = "dateTimeStartDate";
        this.dateTimeStartDate.Size = new System.Drawing.Size(218, 22);
        this.dateTimeStartDate.TabIndex = 2;
        // 
        // comboStartBy
        // 
        this.comboStartBy.Caption = "Started By:";
        this.comboStartBy.CaptionWidth = 120;
        this.comboStartBy.Location = new System.Drawing.Point(20, 56);
        this.comboStartBy.Name = "comboStartBy";
        this.comboStartBy.Size = new System.Drawing.Size(290, 22);
        this.comboStartBy.TabIndex = 1;
        // 
        // comboStatus
        // 
        this.comboStatus.Caption = "Delivery Status:";
        this.comboStatus.CaptionWidth = 120;
        this.comboStatus.Location = new System.Drawing.Point(20, 28);
        this.comboStatus.Name = "comboStatus";
        this.comboStatus.Size = new System.Drawing.Size(290, 22);
        this.comboStatus.TabIndex = 0;
        // 
        // textNote
        // 
        this.textNote.Caption = "Note:";
        this.textNote.CaptionHeight = 22;
        this.textNote.CaptionWidth = 290;
        this.textNote.DockCaption = System.Windows.Forms.DockStyle.Top;
        this.textNote.Location = new System.Drawing.Point(366, 84);
        this.textNote.Multiline = true;
        this.textNote.Name = "textNote";
        this.textNote.Size = new System.Drawing.Size(290, 152);
        this.textNote.TabIndex = 6;
        this.textNote.TextBoxHeight = 128;
        // 
        // panelDelivery
        // 
        this.panelDelivery.Controls.Add(this.groupBoxDelivery);
        this.panelDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelDelivery.Location = new System.Drawing.Point(0, 0);
        this.panelDelivery.Name = "panelDelivery";
        this.panelDelivery.Size = new System.Drawing.Size(686, 540);
        this.panelDelivery.TabIndex = 0;
        // 
        // PassengerSaleDelivery
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.Controls.Add(this.panelDelivery);
        this.Name = "PassengerSaleDelivery";
        this.Size = new System.Drawing.Size(686, 540);
        this.groupBoxDelivery.ResumeLayout(false);
        this.panelDelivery.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// The status items do not depend on a sale, so they are loaded here rather than on every Bind.
    /// </summary>
    public override void Initialize(ApplicationUserContext userContext)
    {
        base.Initialize(userContext);

        BFEnvironment environment = this.GetBFEnvironment(this.CurrentUserContext);
        comboStatus.SetItems(environment.SelectLookupInternalCollection(LookupInternalCollection.SaleDeliveryStatus, Guid.Empty, false));
    }

    #endregion

    #region Bind/Fill

    public override void Bind(DOBase doBase)
    {
        DOSale sale = doBase as DOSale;
        if (sale != null)
        {
            BFEnvironment environment = this.GetBFEnvironment(this.CurrentUserContext);
            BFCompany company = this.GetBFCompany(this.CurrentUserContext);
            BFTrade trade = this.GetBFTrade(this.CurrentUserContext);

            // The user lists are rebuilt for each sale, and each call is passed the sale's own
            // user Guid. The selections below still check Contains before assigning.
            comboStartBy.SetItems(company.SelectUsers(sale.DelStartBy, true));
            comboEndBy.SetItems(company.SelectUsers(sale.DelEndBy, true));
            DOBaseCollection items = environment.SelectLookupExternalCollection(VehicleClass.PassengerVehicle, LookupExternalCollection.SaleDeliveryItems, Guid.Empty, false);
            DOBaseCollection saleItems = sale.DeliveryItems;
            // The sale's own delivery items are merged into the lookup collection, so the checked
            // list receives one list for SelectedGuids to match against.
            items.Merge(saleItems);
            listDeliveryItems.SetItems(items);

            comboStatus.SelectedMember = (int) sale.DelStatusEnum;
            if (comboStartBy.Contains(sale.DelStartBy))
            {
                comboStartBy.SelectedGuid = sale.DelStartBy;
            }
            // Both pickers receive the full DateTime; the time picker shows only the h:mm tt part.
            dateTimeStartDate.Value = sale.DelStartDate;
            dateTimeStartTime.Value = sale.DelStartDate;
            listDeliveryItems.SelectedGuids = sale.DeliveryItemIds;
            textNote.Value = sale.DelComment;

            if (comboEndBy.Contains(sale.DelEndBy))
            {
                comboEndBy.SelectedGuid = sale.DelEndBy;
            }
            dateTimeEndDate.Value = sale.DelEndDate;
            dateTimeEndTime.Value = sale.DelEndDate;

            // In read-only mode every control except the note is disabled. The note uses its
            // ReadOnlyDisabled flag instead.
            if (trade.IsSaleReadOnly(sale))
            {
                foreach (Control control in groupBoxDelivery.Controls)
                {
                    if (control.Name != textNote.Name)
                    {
                        control.Enabled = false;
                    }
                }
                textNote.ReadOnlyDisabled = true;
            }
            else
            {
                // Every control is re-enabled first, because an earlier read-only bind on the same
                // view may have disabled them. The end pickers are then re-checked against the end
                // user.
                foreach (Control control in groupBoxDelivery.Controls)
                {
                    control.Enabled = true;
                }
                textNote.ReadOnlyDisabled = false;
                SetDateTimeEnableDisable();
            }
        }
    }

    public override void Fill(DOBase doBase)
    {
        DOSale sale = doBase as DOSale;
        if (sale != null)
        {
            sale.DelStatusEnum = (SaleDeliveryStatus) comboStatus.SelectedMember;
            sale.DelStartBy = comboStartBy.SelectedGuid;
            // Date and time come from separate pickers. For example, a date picker on day D and a
            // time picker showing 2:30 PM give D at 14:30:00, dropping the time picker's own date
            // part.
            sale.DelStartDate = new DateTime(dateTimeStartDate.Value.Year, dateTimeStartDate.Value.Month, dateTimeStartDate.Value.Day, dateTimeStartTime.Value.Hour, dateTimeStartTime.Value.Minute, dateTimeStartTime.Value.Second);
            sale.DeliveryItemIds = listDeliveryItems.SelectedGuids;
            sale.DelComment = textNote.Value;
            // The end user and end date are written even when no end user is selected and the end
            // pickers are disabled.
            sale.DelEndBy = comboEndBy.SelectedGuid;
            sale.DelEndDate = new DateTime(dateTimeEndDate.Value.Year, dateTimeEndDate.Value.Month, dateTimeEndDate.Value.Day, dateTimeEndTime.Value.Hour, dateTimeEndTime.Value.Minute, dateTimeEndTime.Value.Second);
        }
    }

    #endregion

    #region Event Handling

    /// <summary>
    /// Hooked to ValueChanged in InitializeComponent, so the end pickers follow the Ended By choice
    /// as the user edits it.
    /// </summary>
    private void OnComboEndByChanged(Object sender, EventArgs e) => SetDateTimeEnableDisable();

    /// <summary>
    /// Guid.Empty means no end user is chosen, which disables both end pickers. Bind calls this
    /// only in the editable branch, so a read-only sale keeps them disabled.
    /// </summary>
    private void SetDateTimeEnableDisable()
    {
        if (comboEndBy.SelectedGuid != Guid.Empty)
        {
            dateTimeEndDate.Enabled = true;
            dateTimeEndTime.Enabled = true;
        }
        else
        {
            dateTimeEndDate.Enabled = false;
            dateTimeEndTime.Enabled = false;
        }
    }

    #endregion

    #region Fields

    private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox groupBoxDelivery;
    private System.Windows.Forms.Panel panelDelivery;
    private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox textNote;
    private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox comboStatus;
    private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox comboStartBy;
    private Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox dateTimeStartDate;
    private Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox dateTimeStartTime;
    private Welvorio.RichClient.MC3Controls.View.Base.AppCheckedListBox listDeliveryItems;
    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel label3;
    private Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox dateTimeEndTime;
    private Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox dateTimeEndDate;
    private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox comboEndBy;
    private System.ComponentModel.IContainer components;

    #endregion
}
