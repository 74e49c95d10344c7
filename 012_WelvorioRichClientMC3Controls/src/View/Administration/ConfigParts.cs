/*
 * Lets the user pick one of three part allocation transaction settings on a DOConfigContainer
 * through radio buttons placed in one panel. Bind copies the stored setting into the buttons and
 * Fill writes the chosen one back, so the two work as a load and save pair.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Administration;

public class ConfigParts : AppViewBase
{
	private Panel optionsPanel;

	private AppRadioButton notAllocatedRadioButton;

	private AppRadioButton incrementRadioButton;

	private AppLabel headerLabel;

	private AppRadioButton decrementRadioButton;

	private IContainer components;

	public ConfigParts()
	{
		InitializeComponent();
	}

	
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
		this.optionsPanel = new System.Windows.Forms.Panel();
		this.decrementRadioButton = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
		this.notAllocatedRadioButton = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
		this.incrementRadioButton = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
		this.headerLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		this.optionsPanel.SuspendLayout();
		base.SuspendLayout();
		this.optionsPanel.Controls.Add(this.decrementRadioButton);
		this.optionsPanel.Controls.Add(this.notAllocatedRadioButton);
		this.optionsPanel.Controls.Add(this.incrementRadioButton);
		this.optionsPanel.Controls.Add(this.headerLabel);
		this.optionsPanel.Location = new System.Drawing.Point(3, 3);
		this.optionsPanel.Name = baa.bij.da();
		this.optionsPanel.Size = new System.Drawing.Size(400, 78);
		this.optionsPanel.TabIndex = 0;
		this.decrementRadioButton.Caption = baa.bij.BEU();
		this.decrementRadioButton.Location = new System.Drawing.Point(22, 60);
		this.decrementRadioButton.Name = baa.bij.BEu();
		this.decrementRadioButton.Size = new System.Drawing.Size(338, 18);
		this.decrementRadioButton.TabIndex = 2;
		this.notAllocatedRadioButton.Caption = baa.bij.BEV();
		this.notAllocatedRadioButton.Location = new System.Drawing.Point(22, 20);
		this.notAllocatedRadioButton.Name = baa.bij.BEv();
		this.notAllocatedRadioButton.Size = new System.Drawing.Size(338, 18);
		this.notAllocatedRadioButton.TabIndex = 0;
		this.incrementRadioButton.Caption = baa.bij.BEW();
		this.incrementRadioButton.Location = new System.Drawing.Point(22, 40);
		this.incrementRadioButton.Name = baa.bij.BEw();
		this.incrementRadioButton.Size = new System.Drawing.Size(338, 18);
		this.incrementRadioButton.TabIndex = 1;
		this.headerLabel.Caption = baa.bij.BEX();
		this.headerLabel.Location = new System.Drawing.Point(0, 0);
		this.headerLabel.Name = baa.bij.eb();
		this.headerLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
		this.headerLabel.Size = new System.Drawing.Size(360, 17);
		this.headerLabel.TabIndex = 0;
		this.headerLabel.TabStop = false;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.Controls.Add(this.optionsPanel);
		base.Name = baa.bij.BEx();
		base.Size = new System.Drawing.Size(577, 339);
		this.optionsPanel.ResumeLayout(false);
		base.ResumeLayout(false);
	}

	/// <summary>
	/// Any value other than NotAllocated or IncrementStockAdjustment selects the decrement button,
	/// and objects that are not a DOConfigContainer are ignored. For the Front edition the whole
	/// view is disabled, and nothing here enables it again.
	/// </summary>
	public override void Bind(DOBase doBase)
	{
		if (doBase is DOConfigContainer config)
		{
			if (config.AccPartAllocationTransactions == PartAllocationTransactions.NotAllocated)
			{
				notAllocatedRadioButton.Value = true;
			}
			else if (config.AccPartAllocationTransactions == PartAllocationTransactions.IncrementStockAdjustment)
			{
				incrementRadioButton.Value = true;
			}
			else
			{
				decrementRadioButton.Value = true;
			}
			if (CachedLicense.ElbelioEdition == ElbelioEdition.Front)
			{
				this.Enabled = false;
			}
		}
	}

	/// <summary>
	/// If neither of the first two buttons is set, DecrementStockAdjustment is stored, which
	/// matches Bind's fallback.
	/// </summary>
	public override void Fill(DOBase doBase)
	{
		if (doBase is DOConfigContainer config)
		{
			if (notAllocatedRadioButton.Value)
			{
				config.AccPartAllocationTransactions = PartAllocationTransactions.NotAllocated;
			}
			else if (incrementRadioButton.Value)
			{
				config.AccPartAllocationTransactions = PartAllocationTransactions.IncrementStockAdjustment;
			}
			else
			{
				config.AccPartAllocationTransactions = PartAllocationTransactions.DecrementStockAdjustment;
			}
		}
	}
}
