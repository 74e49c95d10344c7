/*
 * Edits the finance terms of a contact extension, held in a DOContactExtFin, in a Windows Forms
 * view split into sell, buy and sequence groups. InitializeComponent builds the fixed layout once.
 * Bind then fills the period and tax status combos from BFEnvironment lookups and copies the
 * stored amounts, rates and sequence into the controls. Fill copies the control values back into
 * the same kind of object, and both methods ignore any other DOBase. The buy admin fee label
 * follows the sell admin fee period, both after Bind and whenever that combo's value changes.
 */
namespace Welvorio.RichClient.MC3Controls.View.Contact
{
/// <summary>
/// Supplies the Bind and Fill overrides of AppViewBase; Bind must run before Fill so that every
/// combo has items and a selection to read back.
/// </summary>
public class ContactExtensionFinance : Welvorio.RichClient.MC3Controls.View.Base.AppViewBase
{
    private System.Windows.Forms.Panel panel1;
    /// <summary>
    /// Sell terms: interest count, period and rate, three cost fees each with a tax status, an
    /// admin fee with its period and tax status, and a late interest rate.
    /// </summary>
    private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox grpSell;
    private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox txtSellInterestCount;
    private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cmbSellInterestPeriod;
    private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox txtSellInterestRate;
    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblSellHundred;
    private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox txtSellAdminFee;
    private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cmbSellAdminFeePeriod;
    /// <summary>
    /// Buy terms: interest rate, an admin fee with a tax status, and three cost fees each with a
    /// tax status. There is no period combo in this group.
    /// </summary>
    private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox grpBuy;
    private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox txtSellCostEstFee;
    private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox txtSellCostSecRegFee;
    private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox grpSequence;
    /// <summary>
    /// Checked stands for Sequence 0 and unchecked for Sequence 1, as Bind and Fill map it.
    /// </summary>
    private Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox chkFIFO;
    private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox txtSellLateInterestRate;
    private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cmbSellCostSecRegFeeTaxStatus;
    private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cmbSellCostEstFeeTaxStatus;
    private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cmbSellAdminTaxStatus;
    private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cmbBuyAdminTaxStatus;
    private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox txtBuyAdminFee;
    private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox txtBuyInterestRate;
    private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cmbBuyCostEstFeeTaxStatus;
    private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cmbBuyCostSecRegFeeTaxStatus;
    private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox txtBuyCostEstFee;
    private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox txtBuyCostSecRegFee;
    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblBuyHundred;
    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblSellLateHundred;
    /// <summary>
    /// Its caption is rewritten at run time by UpdateAdminFeePayableCaption from the sell admin fee
    /// period.
    /// </summary>
    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblBuyAdminFeePayable;
    private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cmbBuyCostReferralTaxStatus;
    private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox txtBuyCostReferralFee;
    private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cmbSellCostReferralTaxStatus;
    private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox txtSellCostReferralFee;
    /// <summary>
    /// Designer container; Dispose releases it only when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    public ContactExtensionFinance()
    {
        this.InitializeComponent();
    }
    /// <summary>
    /// Releases the components container only on an explicit dispose, when disposing is true, and
    /// then lets the base class release the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        
        base.Dispose(disposing);
    }
    /// <summary>
    /// The three groups are docked Top inside a panel that fills the view, so they stack by height:
    /// sell spans 0 to 198, buy 198 to 366 and sequence 366 to 426, which fits the 427-pixel panel.
    /// </summary>
    private void InitializeComponent()
    {
        this.panel1 = new System.Windows.Forms.Panel();
        this.grpSequence = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
        this.chkFIFO = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
        this.grpBuy = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
        this.lblBuyAdminFeePayable = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
        this.cmbBuyCostEstFeeTaxStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
        this.cmbBuyCostSecRegFeeTaxStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
        this.txtBuyCostEstFee = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
        this.txtBuyCostSecRegFee = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
        this.lblBuyHundred = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
        this.cmbBuyAdminTaxStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
        this.txtBuyAdminFee = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
        this.txtBuyInterestRate = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
        this.grpSell = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
        this.lblSellLateHundred = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
        this.cmbSellCostEstFeeTaxStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
        this.cmbSellAdminTaxStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
        this.txtSellLateInterestRate = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
        this.txtSellCostEstFee = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
        this.cmbSellCostSecRegFeeTaxStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
        this.cmbSellAdminFeePeriod = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
        this.txtSellAdminFee = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
        this.txtSellCostSecRegFee = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
        this.lblSellHundred = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
        this.txtSellInterestRate = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
        this.cmbSellInterestPeriod = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
        this.txtSellInterestCount = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
        this.cmbSellCostReferralTaxStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
        this.txtSellCostReferralFee = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
        this.cmbBuyCostReferralTaxStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
        this.txtBuyCostReferralFee = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
        this.panel1.SuspendLayout();
        this.grpSequence.SuspendLayout();
        this.grpBuy.SuspendLayout();
        this.grpSell.SuspendLayout();
        this.SuspendLayout();
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.grpSequence);
        this.panel1.Controls.Add(this.grpBuy);
        this.panel1.Controls.Add(this.grpSell);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = baa.bij.EP();
        this.panel1.Size = new System.Drawing.Size(438, 427);
        this.panel1.TabIndex = 0;
        // 
        // grpSequence
        // 
        this.grpSequence.Controls.Add(this.chkFIFO);
        this.grpSequence.Dock = System.Windows.Forms.DockStyle.Top;
        this.grpSequence.Location = new System.Drawing.Point(0, 366);
        this.grpSequence.Name = baa.bij.Gg();
        this.grpSequence.Size = new System.Drawing.Size(438, 60);
        this.grpSequence.TabIndex = 2;
        this.grpSequence.TabStop = false;
        this.grpSequence.Text = baa.bij.aZs();
        // 
        // chkFIFO
        // 
        this.chkFIFO.Caption = baa.bij.aZT();
        this.chkFIFO.Location = new System.Drawing.Point(20, 28);
        this.chkFIFO.Name = baa.bij.aZt();
        this.chkFIFO.Size = new System.Drawing.Size(364, 17);
        this.chkFIFO.TabIndex = 0;
        // 
        // grpBuy
        // 
        this.grpBuy.Controls.Add(this.cmbBuyCostReferralTaxStatus);
        this.grpBuy.Controls.Add(this.txtBuyCostReferralFee);
        this.grpBuy.Controls.Add(this.lblBuyAdminFeePayable);
        this.grpBuy.Controls.Add(this.cmbBuyCostEstFeeTaxStatus);
        this.grpBuy.Controls.Add(this.cmbBuyCostSecRegFeeTaxStatus);
        this.grpBuy.Controls.Add(this.txtBuyCostEstFee);
        this.grpBuy.Controls.Add(this.txtBuyCostSecRegFee);
        this.grpBuy.Controls.Add(this.lblBuyHundred);
        this.grpBuy.Controls.Add(this.cmbBuyAdminTaxStatus);
        this.grpBuy.Controls.Add(this.txtBuyAdminFee);
        this.grpBuy.Controls.Add(this.txtBuyInterestRate);
        this.grpBuy.Dock = System.Windows.Forms.DockStyle.Top;
        this.grpBuy.Location = new System.Drawing.Point(0, 198);
        this.grpBuy.Name = baa.bij.Er();
        this.grpBuy.Size = new System.Drawing.Size(438, 168);
        this.grpBuy.TabIndex = 1;
        this.grpBuy.TabStop = false;
        this.grpBuy.Text = baa.bij.aZU();
        // 
        // lblBuyAdminFeePayable
        // 
        this.lblBuyAdminFeePayable.Caption = baa.bij.aOx();
        this.lblBuyAdminFeePayable.Location = new System.Drawing.Point(186, 112);
        this.lblBuyAdminFeePayable.Name = baa.bij.aZu();
        this.lblBuyAdminFeePayable.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
        this.lblBuyAdminFeePayable.Size = new System.Drawing.Size(100, 22);
        this.lblBuyAdminFeePayable.TabIndex = 7;
        this.lblBuyAdminFeePayable.TabStop = false;
        // 
        // cmbBuyCostEstFeeTaxStatus
        // 
        this.cmbBuyCostEstFeeTaxStatus.Caption = baa.bij.Bb();
        this.cmbBuyCostEstFeeTaxStatus.DropDownWidth = 152;
        this.cmbBuyCostEstFeeTaxStatus.Location = new System.Drawing.Point(232, 84);
        this.cmbBuyCostEstFeeTaxStatus.Name = baa.bij.aZV();
        this.cmbBuyCostEstFeeTaxStatus.ShowCaption = false;
        this.cmbBuyCostEstFeeTaxStatus.Size = new System.Drawing.Size(152, 22);
        this.cmbBuyCostEstFeeTaxStatus.TabIndex = 5;
        // 
        // cmbBuyCostSecRegFeeTaxStatus
        // 
        this.cmbBuyCostSecRegFeeTaxStatus.Caption = baa.bij.Bb();
        this.cmbBuyCostSecRegFeeTaxStatus.DropDownWidth = 152;
        this.cmbBuyCostSecRegFeeTaxStatus.Location = new System.Drawing.Point(232, 56);
        this.cmbBuyCostSecRegFeeTaxStatus.Name = baa.bij.aZv();
        this.cmbBuyCostSecRegFeeTaxStatus.ShowCaption = false;
        this.cmbBuyCostSecRegFeeTaxStatus.Size = new System.Drawing.Size(152, 22);
        this.cmbBuyCostSecRegFeeTaxStatus.TabIndex = 3;
        // 
        // txtBuyCostEstFee
        // 
        this.txtBuyCostEstFee.BlankValue = 0;
        this.txtBuyCostEstFee.Caption = baa.bij.aDO();
        this.txtBuyCostEstFee.CaptionWidth = 100;
        this.txtBuyCostEstFee.Location = new System.Drawing.Point(20, 84);
        this.txtBuyCostEstFee.Name = baa.bij.aek();
        this.txtBuyCostEstFee.Size = new System.Drawing.Size(206, 22);
        this.txtBuyCostEstFee.TabIndex = 4;
        this.txtBuyCostEstFee.TextBoxHeight = 20;
        // 
        // txtBuyCostSecRegFee
        // 
        this.txtBuyCostSecRegFee.BlankValue = 0;
        this.txtBuyCostSecRegFee.Caption = baa.bij.aeZ();
        this.txtBuyCostSecRegFee.CaptionWidth = 100;
        this.txtBuyCostSecRegFee.Location = new System.Drawing.Point(20, 56);
        this.txtBuyCostSecRegFee.Name = baa.bij.aeL();
        this.txtBuyCostSecRegFee.Size = new System.Drawing.Size(206, 22);
        this.txtBuyCostSecRegFee.TabIndex = 2;
        this.txtBuyCostSecRegFee.TextBoxHeight = 20;
        // 
        // lblBuyHundred
        // 
        this.lblBuyHundred.Caption = baa.bij.aDP();
        this.lblBuyHundred.Location = new System.Drawing.Point(186, 28);
        this.lblBuyHundred.Name = baa.bij.FS();
        this.lblBuyHundred.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
        this.lblBuyHundred.Size = new System.Drawing.Size(16, 22);
        this.lblBuyHundred.TabIndex = 1;
        this.lblBuyHundred.TabStop = false;
        this.lblBuyHundred.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // cmbBuyAdminTaxStatus
        // 
        this.cmbBuyAdminTaxStatus.Caption = baa.bij.Bb();
        this.cmbBuyAdminTaxStatus.CaptionWidth = 30;
        this.cmbBuyAdminTaxStatus.DropDownWidth = 92;
        this.cmbBuyAdminTaxStatus.Location = new System.Drawing.Point(292, 112);
        this.cmbBuyAdminTaxStatus.Name = baa.bij.aZW();
        this.cmbBuyAdminTaxStatus.ShowCaption = false;
        this.cmbBuyAdminTaxStatus.Size = new System.Drawing.Size(92, 22);
        this.cmbBuyAdminTaxStatus.TabIndex = 8;
        // 
        // txtBuyAdminFee
        // 
        this.txtBuyAdminFee.BlankValue = 0;
        this.txtBuyAdminFee.Caption = baa.bij.aZw();
        this.txtBuyAdminFee.CaptionWidth = 100;
        this.txtBuyAdminFee.Location = new System.Drawing.Point(20, 112);
        this.txtBuyAdminFee.Name = baa.bij.aFa();
        this.txtBuyAdminFee.Size = new System.Drawing.Size(160, 22);
        this.txtBuyAdminFee.TabIndex = 6;
        this.txtBuyAdminFee.TextBoxHeight = 20;
        // 
        // txtBuyInterestRate
        // 
        this.txtBuyInterestRate.BlankValue = 0;
        this.txtBuyInterestRate.Caption = baa.bij.aZX();
        this.txtBuyInterestRate.CaptionWidth = 100;
        this.txtBuyInterestRate.Location = new System.Drawing.Point(20, 28);
        this.txtBuyInterestRate.Name = baa.bij.aFm();
        this.txtBuyInterestRate.Size = new System.Drawing.Size(160, 22);
        this.txtBuyInterestRate.TabIndex = 0;
        this.txtBuyInterestRate.TextBoxHeight = 20;
        // 
        // grpSell
        // 
        this.grpSell.Controls.Add(this.cmbSellCostReferralTaxStatus);
        this.grpSell.Controls.Add(this.txtSellCostReferralFee);
        this.grpSell.Controls.Add(this.lblSellLateHundred);
        this.grpSell.Controls.Add(this.cmbSellCostEstFeeTaxStatus);
        this.grpSell.Controls.Add(this.cmbSellAdminTaxStatus);
        this.grpSell.Controls.Add(this.txtSellLateInterestRate);
        this.grpSell.Controls.Add(this.txtSellCostEstFee);
        this.grpSell.Controls.Add(this.cmbSellCostSecRegFeeTaxStatus);
        this.grpSell.Controls.Add(this.cmbSellAdminFeePeriod);
        this.grpSell.Controls.Add(this.txtSellAdminFee);
        this.grpSell.Controls.Add(this.txtSellCostSecRegFee);
        this.grpSell.Controls.Add(this.lblSellHundred);
        this.grpSell.Controls.Add(this.txtSellInterestRate);
        this.grpSell.Controls.Add(this.cmbSellInterestPeriod);
        this.grpSell.Controls.Add(this.txtSellInterestCount);
        this.grpSell.Dock = System.Windows.Forms.DockStyle.Top;
        this.grpSell.Location = new System.Drawing.Point(0, 0);
        this.grpSell.Name = baa.bij.Rx();
        this.grpSell.Size = new System.Drawing.Size(438, 198);
        this.grpSell.TabIndex = 0;
        this.grpSell.TabStop = false;
        this.grpSell.Text = baa.bij.aZx();
        // 
        // lblSellLateHundred
        // 
        this.lblSellLateHundred.Caption = baa.bij.aDP();
        this.lblSellLateHundred.Location = new System.Drawing.Point(186, 140);
        this.lblSellLateHundred.Name = baa.bij.eb();
        this.lblSellLateHundred.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
        this.lblSellLateHundred.Size = new System.Drawing.Size(16, 22);
        this.lblSellLateHundred.TabIndex = 12;
        this.lblSellLateHundred.TabStop = false;
        this.lblSellLateHundred.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // cmbSellCostEstFeeTaxStatus
        // 
        this.cmbSellCostEstFeeTaxStatus.Caption = baa.bij.Bb();
        this.cmbSellCostEstFeeTaxStatus.DropDownWidth = 152;
        this.cmbSellCostEstFeeTaxStatus.Location = new System.Drawing.Point(232, 84);
        this.cmbSellCostEstFeeTaxStatus.Name = baa.bij.aZY();
        this.cmbSellCostEstFeeTaxStatus.ShowCaption = false;
        this.cmbSellCostEstFeeTaxStatus.Size = new System.Drawing.Size(152, 22);
        this.cmbSellCostEstFeeTaxStatus.TabIndex = 7;
        // 
        // cmbSellAdminTaxStatus
        // 
        this.cmbSellAdminTaxStatus.Caption = baa.bij.Bb();
        this.cmbSellAdminTaxStatus.DropDownWidth = 92;
        this.cmbSellAdminTaxStatus.Location = new System.Drawing.Point(292, 112);
        this.cmbSellAdminTaxStatus.Name = baa.bij.aZy();
        this.cmbSellAdminTaxStatus.ShowCaption = false;
        this.cmbSellAdminTaxStatus.Size = new System.Drawing.Size(92, 22);
        this.cmbSellAdminTaxStatus.TabIndex = 10;
        // 
        // txtSellLateInterestRate
        // 
        this.txtSellLateInterestRate.BlankValue = 0;
        this.txtSellLateInterestRate.Caption = baa.bij.aFJ();
        this.txtSellLateInterestRate.CaptionWidth = 100;
        this.txtSellLateInterestRate.Location = new System.Drawing.Point(20, 140);
        this.txtSellLateInterestRate.Name = baa.bij.aFj();
        this.txtSellLateInterestRate.Size = new System.Drawing.Size(160, 22);
        this.txtSellLateInterestRate.TabIndex = 11;
        this.txtSellLateInterestRate.TextBoxHeight = 20;
        // 
        // txtSellCostEstFee
        // 
        this.txtSellCostEstFee.BlankValue = 0;
        this.txtSellCostEstFee.Caption = baa.bij.aDO();
        this.txtSellCostEstFee.CaptionWidth = 100;
        this.txtSellCostEstFee.Location = new System.Drawing.Point(20, 84);
        this.txtSellCostEstFee.Name = baa.bij.aDo();
        this.txtSellCostEstFee.Size = new System.Drawing.Size(206, 22);
        this.txtSellCostEstFee.TabIndex = 6;
        this.txtSellCostEstFee.TextBoxHeight = 20;
        // 
        // cmbSellCostSecRegFeeTaxStatus
        // 
        this.cmbSellCostSecRegFeeTaxStatus.Caption = baa.bij.Bb();
        this.cmbSellCostSecRegFeeTaxStatus.DropDownWidth = 152;
        this.cmbSellCostSecRegFeeTaxStatus.Location = new System.Drawing.Point(232, 56);
        this.cmbSellCostSecRegFeeTaxStatus.Name = baa.bij.aZZ();
        this.cmbSellCostSecRegFeeTaxStatus.ShowCaption = false;
        this.cmbSellCostSecRegFeeTaxStatus.Size = new System.Drawing.Size(152, 22);
        this.cmbSellCostSecRegFeeTaxStatus.TabIndex = 5;
        // 
        // cmbSellAdminFeePeriod
        // 
        this.cmbSellAdminFeePeriod.Caption = baa.bij.aOx();
        this.cmbSellAdminFeePeriod.CaptionWidth = 30;
        this.cmbSellAdminFeePeriod.DropDownWidth = 70;
        this.cmbSellAdminFeePeriod.Location = new System.Drawing.Point(186, 112);
        this.cmbSellAdminFeePeriod.Name = baa.bij.aFC();
        this.cmbSellAdminFeePeriod.Size = new System.Drawing.Size(100, 22);
        this.cmbSellAdminFeePeriod.TabIndex = 9;
        this.cmbSellAdminFeePeriod.ValueChanged += new System.EventHandler(this.cmbSellAdminFeePeriod_ValueChanged);
        // 
        // txtSellAdminFee
        // 
        this.txtSellAdminFee.BlankValue = 0;
        this.txtSellAdminFee.Caption = baa.bij.aZw();
        this.txtSellAdminFee.CaptionWidth = 100;
        this.txtSellAdminFee.Location = new System.Drawing.Point(20, 112);
        this.txtSellAdminFee.Name = baa.bij.aOY();
        this.txtSellAdminFee.Size = new System.Drawing.Size(160, 22);
        this.txtSellAdminFee.TabIndex = 8;
        this.txtSellAdminFee.TextBoxHeight = 20;
        // 
        // txtSellCostSecRegFee
        // 
        this.txtSellCostSecRegFee.BlankValue = 0;
        this.txtSellCostSecRegFee.Caption = baa.bij.aeZ();
        this.txtSellCostSecRegFee.CaptionWidth = 100;
        this.txtSellCostSecRegFee.Location = new System.Drawing.Point(20, 56);
        this.txtSellCostSecRegFee.Name = baa.bij.aOf();
        this.txtSellCostSecRegFee.Size = new System.Drawing.Size(206, 22);
        this.txtSellCostSecRegFee.TabIndex = 4;
        this.txtSellCostSecRegFee.TextBoxHeight = 20;
        // 
        // lblSellHundred
        // 
        this.lblSellHundred.Caption = baa.bij.aDP();
        this.lblSellHundred.Location = new System.Drawing.Point(368, 28);
        this.lblSellHundred.Name = baa.bij.Fe();
        this.lblSellHundred.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
        this.lblSellHundred.Size = new System.Drawing.Size(16, 22);
        this.lblSellHundred.TabIndex = 3;
        this.lblSellHundred.TabStop = false;
        this.lblSellHundred.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // txtSellInterestRate
        // 
        this.txtSellInterestRate.BlankValue = 0;
        this.txtSellInterestRate.Caption = baa.bij.aaR();
        this.txtSellInterestRate.CaptionWidth = 20;
        this.txtSellInterestRate.Location = new System.Drawing.Point(282, 28);
        this.txtSellInterestRate.Name = baa.bij.aOz();
        this.txtSellInterestRate.Size = new System.Drawing.Size(80, 22);
        this.txtSellInterestRate.TabIndex = 2;
        this.txtSellInterestRate.TextBoxHeight = 20;
        // 
        // cmbSellInterestPeriod
        // 
        this.cmbSellInterestPeriod.Caption = baa.bij.Bb();
        this.cmbSellInterestPeriod.CaptionWidth = 0;
        this.cmbSellInterestPeriod.DropDownWidth = 120;
        this.cmbSellInterestPeriod.Location = new System.Drawing.Point(156, 28);
        this.cmbSellInterestPeriod.Name = baa.bij.aoA();
        this.cmbSellInterestPeriod.Size = new System.Drawing.Size(120, 22);
        this.cmbSellInterestPeriod.TabIndex = 1;
        // 
        // txtSellInterestCount
        // 
        this.txtSellInterestCount.BlankValue = 0;
        this.txtSellInterestCount.Caption = baa.bij.aZz();
        this.txtSellInterestCount.CaptionWidth = 100;
        this.txtSellInterestCount.Location = new System.Drawing.Point(20, 28);
        this.txtSellInterestCount.Name = baa.bij.aoa();
        this.txtSellInterestCount.Precision = 0;
        this.txtSellInterestCount.Size = new System.Drawing.Size(130, 22);
        this.txtSellInterestCount.TabIndex = 0;
        this.txtSellInterestCount.TextBoxHeight = 20;
        // 
        // cmbSellCostReferralTaxStatus
        // 
        this.cmbSellCostReferralTaxStatus.Caption = baa.bij.Bb();
        this.cmbSellCostReferralTaxStatus.DropDownWidth = 152;
        this.cmbSellCostReferralTaxStatus.Location = new System.Drawing.Point(232, 168);
        this.cmbSellCostReferralTaxStatus.Name = baa.bij.azA();
        this.cmbSellCostReferralTaxStatus.ShowCaption = false;
        this.cmbSellCostReferralTaxStatus.Size = new System.Drawing.Size(152, 22);
        this.cmbSellCostReferralTaxStatus.TabIndex = 14;
        // 
        // txtSellCostReferralFee
        // 
        this.txtSellCostReferralFee.BlankValue = 0;
        this.txtSellCostReferralFee.Caption = baa.bij.aDk();
        this.txtSellCostReferralFee.CaptionWidth = 100;
        this.txtSellCostReferralFee.Location = new System.Drawing.Point(20, 168);
        this.txtSellCostReferralFee.Name = baa.bij.aDL();
        this.txtSellCostReferralFee.Size = new System.Drawing.Size(206, 22);
        this.txtSellCostReferralFee.TabIndex = 13;
        this.txtSellCostReferralFee.TextBoxHeight = 20;
        // 
        // cmbBuyCostReferralTaxStatus
        // 
        this.cmbBuyCostReferralTaxStatus.Caption = baa.bij.Bb();
        this.cmbBuyCostReferralTaxStatus.DropDownWidth = 152;
        this.cmbBuyCostReferralTaxStatus.Location = new System.Drawing.Point(232, 140);
        this.cmbBuyCostReferralTaxStatus.Name = baa.bij.aza();
        this.cmbBuyCostReferralTaxStatus.ShowCaption = false;
        this.cmbBuyCostReferralTaxStatus.Size = new System.Drawing.Size(152, 22);
        this.cmbBuyCostReferralTaxStatus.TabIndex = 10;
        // 
        // txtBuyCostReferralFee
        // 
        this.txtBuyCostReferralFee.BlankValue = 0;
        this.txtBuyCostReferralFee.Caption = baa.bij.aDk();
        this.txtBuyCostReferralFee.CaptionWidth = 100;
        this.txtBuyCostReferralFee.Location = new System.Drawing.Point(20, 140);
        this.txtBuyCostReferralFee.Name = baa.bij.aFP();
        this.txtBuyCostReferralFee.Size = new System.Drawing.Size(206, 22);
        this.txtBuyCostReferralFee.TabIndex = 9;
        this.txtBuyCostReferralFee.TextBoxHeight = 20;
        // 
        // ContactExtensionFinance
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.Controls.Add(this.panel1);
        this.Name = baa.bij.azB();
        this.Size = new System.Drawing.Size(438, 427);
        this.panel1.ResumeLayout(false);
        this.grpSequence.ResumeLayout(false);
        this.grpBuy.ResumeLayout(false);
        this.grpSell.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    /// <summary>
    /// Shows a finance company's terms: the two periods from the time periods, each tax status combo
    /// from the tax statuses (with the stored one selected), the amounts, rates and the FIFO box (the
    /// inverse of Sequence, as Fill stores it). Anything but a DOContactExtFin is ignored.
    /// </summary>
    public override void Bind(GarveRo.Core.DataObjects.DOBase doBase)
    {
        // The as cast yields null for any other type, so a wrong object leaves every control
        // unchanged.
        Welvorio.Package.Core.DataObjects.DOContactExtFin contactExtFin = doBase as Welvorio.Package.Core.DataObjects.DOContactExtFin;
        // The cast to object makes this a plain reference check, bypassing any == operator the
        // data object type might define.
        if ((object)contactExtFin != null)
        {
            Welvorio.Package.Core.BusinessFacade.BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            // Each period combo is loaded with its own lookup call, passing its own stored id. The
            // id is selected only after SetItems, because the items must be present before a
            // selection can match them.
            cmbSellInterestPeriod.SetItems(bfEnvironment.SelectLookupInternalCollection(Welvorio.Package.Core.DataObjects.LookupInternalCollection.TimePeriod, contactExtFin.InterestPeriodId, false));
            cmbSellInterestPeriod.SelectedGuid = contactExtFin.InterestPeriodId;
            cmbSellAdminFeePeriod.SetItems(bfEnvironment.SelectLookupInternalCollection(Welvorio.Package.Core.DataObjects.LookupInternalCollection.TimePeriod, contactExtFin.AdminFeePeriodId, false));
            cmbSellAdminFeePeriod.SelectedGuid = contactExtFin.AdminFeePeriodId;
            // Each of the eight tax status combos is bound with its own query. The sell fields are
            // the ones without the Buy prefix.
            BindTaxStatus(bfEnvironment, cmbSellCostSecRegFeeTaxStatus, contactExtFin.CostSecRegTaxStatusEnum);
            BindTaxStatus(bfEnvironment, cmbSellCostEstFeeTaxStatus, contactExtFin.CostEstTaxStatusEnum);
            BindTaxStatus(bfEnvironment, cmbSellCostReferralTaxStatus, contactExtFin.CostReferralTaxStatusEnum);
            BindTaxStatus(bfEnvironment, cmbSellAdminTaxStatus, contactExtFin.AdminTaxStatusEnum);
            BindTaxStatus(bfEnvironment, cmbBuyAdminTaxStatus, contactExtFin.BuyAdminTaxStatusEnum);
            BindTaxStatus(bfEnvironment, cmbBuyCostSecRegFeeTaxStatus, contactExtFin.BuyCostSecRegTaxStatusEnum);
            BindTaxStatus(bfEnvironment, cmbBuyCostEstFeeTaxStatus, contactExtFin.BuyCostEstTaxStatusEnum);
            BindTaxStatus(bfEnvironment, cmbBuyCostReferralTaxStatus, contactExtFin.BuyCostReferralTaxStatusEnum);
            txtSellInterestCount.Value = contactExtFin.InterestCount;
            txtSellInterestRate.Value = contactExtFin.InterestRate;
            txtSellCostSecRegFee.Value = contactExtFin.CostSecRegFee;
            txtSellCostEstFee.Value = contactExtFin.CostEstFee;
            txtSellCostReferralFee.Value = contactExtFin.CostReferralFee;
            txtSellAdminFee.Value = contactExtFin.AdminFee;
            txtSellLateInterestRate.Value = contactExtFin.LateInterestRate;
            txtBuyInterestRate.Value = contactExtFin.BuyInterestRate;
            txtBuyAdminFee.Value = contactExtFin.BuyAdminFee;
            txtBuyCostSecRegFee.Value = contactExtFin.BuyCostSecRegFee;
            txtBuyCostEstFee.Value = contactExtFin.BuyCostEstFee;
            txtBuyCostReferralFee.Value = contactExtFin.BuyCostReferralFee;
            // Only a Sequence of 0 checks the box. A value of 1, or any other value such as 2,
            // leaves it unchecked, and a later Fill then writes 1.
            chkFIFO.Value = contactExtFin.Sequence == 0;
            // Runs last so that the label reads the admin fee period already selected above.
            UpdateAdminFeePayableCaption();
        }
    }

    /// <summary>
    /// Loads the tax status list for one combo and selects the entry whose TaxStatusEnum equals the
    /// stored value. If no entry matches, GetFirstItem returns null and the combo keeps whatever
    /// selection SetItems left.
    /// </summary>
    private static void BindTaxStatus(Welvorio.Package.Core.BusinessFacade.BFEnvironment bfEnvironment, Welvorio.RichClient.MC3Controls.View.Base.AppComboBox comboBox, Welvorio.Package.Core.DataObjects.TaxStatusEnum taxStatus)
    {
        GarveRo.Core.DataObjects.DOBaseCollection taxStatuses = bfEnvironment.SelectTaxStatus(taxStatus, false);
        comboBox.SetItems(taxStatuses);
        Welvorio.Package.Core.DataObjects.DOTaxStatus selected = taxStatuses.GetFirstItem<Welvorio.Package.Core.DataObjects.DOTaxStatus>(item => item.TaxStatusEnum == taxStatus);
        if (selected != null)
        {
            comboBox.SelectedGuid = selected.Id;
        }
    }

    public override void Fill(GarveRo.Core.DataObjects.DOBase doBase)
    {
        Welvorio.Package.Core.DataObjects.DOContactExtFin contactExtFin = doBase as Welvorio.Package.Core.DataObjects.DOContactExtFin;
        if ((object)contactExtFin != null)
        {
            // The decimal is cast to int, which drops any fraction toward zero; for example, 3.9
            // becomes 3. The box is set to Precision 0.
            contactExtFin.InterestCount = (int)txtSellInterestCount.Value;
            contactExtFin.InterestPeriodId = cmbSellInterestPeriod.SelectedGuid;
            contactExtFin.InterestRate = txtSellInterestRate.Value;
            contactExtFin.CostSecRegFee = txtSellCostSecRegFee.Value;
            // Each tax status is read from the selected DOTaxStatus object rather than from a
            // Guid, so Fill expects every tax status combo to hold a selection of that type.
            Welvorio.Package.Core.DataObjects.DOTaxStatus costSecRegTaxStatus = (Welvorio.Package.Core.DataObjects.DOTaxStatus)cmbSellCostSecRegFeeTaxStatus.SelectedValue;
            contactExtFin.CostSecRegTaxStatusEnum = costSecRegTaxStatus.TaxStatusEnum;
            contactExtFin.CostEstFee = txtSellCostEstFee.Value;
            Welvorio.Package.Core.DataObjects.DOTaxStatus costEstTaxStatus = (Welvorio.Package.Core.DataObjects.DOTaxStatus)cmbSellCostEstFeeTaxStatus.SelectedValue;
            contactExtFin.CostEstTaxStatusEnum = costEstTaxStatus.TaxStatusEnum;
            contactExtFin.CostReferralFee = txtSellCostReferralFee.Value;
            Welvorio.Package.Core.DataObjects.DOTaxStatus costReferralTaxStatus = (Welvorio.Package.Core.DataObjects.DOTaxStatus)cmbSellCostReferralTaxStatus.SelectedValue;
            contactExtFin.CostReferralTaxStatusEnum = costReferralTaxStatus.TaxStatusEnum;
            contactExtFin.AdminFee = txtSellAdminFee.Value;
            // Unlike the tax statuses, the periods are stored as the Guid taken directly from
            // SelectedGuid.
            contactExtFin.AdminFeePeriodId = cmbSellAdminFeePeriod.SelectedGuid;
            Welvorio.Package.Core.DataObjects.DOTaxStatus adminTaxStatus = (Welvorio.Package.Core.DataObjects.DOTaxStatus)cmbSellAdminTaxStatus.SelectedValue;
            contactExtFin.AdminTaxStatusEnum = adminTaxStatus.TaxStatusEnum;
            contactExtFin.LateInterestRate = txtSellLateInterestRate.Value;
            contactExtFin.BuyInterestRate = txtBuyInterestRate.Value;
            contactExtFin.BuyAdminFee = txtBuyAdminFee.Value;
            Welvorio.Package.Core.DataObjects.DOTaxStatus buyAdminTaxStatus = (Welvorio.Package.Core.DataObjects.DOTaxStatus)cmbBuyAdminTaxStatus.SelectedValue;
            contactExtFin.BuyAdminTaxStatusEnum = buyAdminTaxStatus.TaxStatusEnum;
            contactExtFin.BuyCostSecRegFee = txtBuyCostSecRegFee.Value;
            Welvorio.Package.Core.DataObjects.DOTaxStatus buyCostSecRegTaxStatus = (Welvorio.Package.Core.DataObjects.DOTaxStatus)cmbBuyCostSecRegFeeTaxStatus.SelectedValue;
            contactExtFin.BuyCostSecRegTaxStatusEnum = buyCostSecRegTaxStatus.TaxStatusEnum;
            contactExtFin.BuyCostEstFee = txtBuyCostEstFee.Value;
            Welvorio.Package.Core.DataObjects.DOTaxStatus buyCostEstTaxStatus = (Welvorio.Package.Core.DataObjects.DOTaxStatus)cmbBuyCostEstFeeTaxStatus.SelectedValue;
            contactExtFin.BuyCostEstTaxStatusEnum = buyCostEstTaxStatus.TaxStatusEnum;
            contactExtFin.BuyCostReferralFee = txtBuyCostReferralFee.Value;
            Welvorio.Package.Core.DataObjects.DOTaxStatus buyCostReferralTaxStatus = (Welvorio.Package.Core.DataObjects.DOTaxStatus)cmbBuyCostReferralTaxStatus.SelectedValue;
            contactExtFin.BuyCostReferralTaxStatusEnum = buyCostReferralTaxStatus.TaxStatusEnum;
            // This is the inverse of the mapping in Bind: a checked box stores 0 and an unchecked
            // box stores 1.
            contactExtFin.Sequence = !chkFIFO.Value ? 1 : 0;
        }
    }
    /// <summary>
    /// Refreshes the buy admin fee label when another sell admin fee period is selected.
    /// </summary>
    private void cmbSellAdminFeePeriod_ValueChanged(object sender, System.EventArgs e)
    {
        UpdateAdminFeePayableCaption();
    }
    private void UpdateAdminFeePayableCaption()
    {
        // The format text receives the Caption of the selected period, or an empty string when no
        // period is selected.
        lblBuyAdminFeePayable.Caption = string.Format(baa.bij.azb(), (object)cmbSellAdminFeePeriod.SelectedValue != null ? cmbSellAdminFeePeriod.SelectedValue.Caption : string.Empty);
    }
}
}
