/*
 * Shows and edits one odometer history entry. Bind fills the unit combo from a lookup collection
 * fetched through BFEnvironment, then copies the reading, unit, date and name into the controls.
 * Fill copies those four values back, storing the reading as an int.
 */
using System.ComponentModel;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle;

public class PassengerVehicleOdometerDetail : AppViewBase
{
	private AppGroupBox _odometerDetailGroupBox;

	private Panel _mainPanel;

	private AppDateTimeBox _odometerDateDateTimeBox;

	private AppComboBox _odometerUnitComboBox;

	private AppDecimalBox _odometerReadingTextBox;

	private AppTextBox _odometerTextBox;

	private System.ComponentModel.IContainer components;

	public PassengerVehicleOdometerDetail()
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
		this._odometerDetailGroupBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
		this._odometerTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
		this._odometerDateDateTimeBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
		this._odometerUnitComboBox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
		this._odometerReadingTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
		this._mainPanel = new System.Windows.Forms.Panel();
		this._odometerDetailGroupBox.SuspendLayout();
		this._mainPanel.SuspendLayout();
		base.SuspendLayout();
		this._odometerDetailGroupBox.Controls.Add(this._odometerTextBox);
		this._odometerDetailGroupBox.Controls.Add(this._odometerDateDateTimeBox);
		this._odometerDetailGroupBox.Controls.Add(this._odometerUnitComboBox);
		this._odometerDetailGroupBox.Controls.Add(this._odometerReadingTextBox);
		this._odometerDetailGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
		this._odometerDetailGroupBox.Location = new System.Drawing.Point(0, 0);
		this._odometerDetailGroupBox.Name = "_odometerDetailGroupBox";
		this._odometerDetailGroupBox.Size = new System.Drawing.Size(410, 158);
		this._odometerDetailGroupBox.TabIndex = 0;
		this._odometerDetailGroupBox.TabStop = false;
		this._odometerDetailGroupBox.Text = "Odometer Details";
		this._odometerTextBox.Caption = "Odomete&r";
		this._odometerTextBox.Location = new System.Drawing.Point(20, 84);
		this._odometerTextBox.Name = "_odometerTextBox";
		this._odometerTextBox.Size = new System.Drawing.Size(340, 22);
		this._odometerTextBox.TabIndex = 3;
		this._odometerTextBox.TextBoxHeight = 52;
		this._odometerDateDateTimeBox.Caption = "Odometer Dat&e";
		this._odometerDateDateTimeBox.Location = new System.Drawing.Point(20, 56);
		this._odometerDateDateTimeBox.Name = "_odometerDateDateTimeBox";
		this._odometerDateDateTimeBox.Size = new System.Drawing.Size(340, 22);
		this._odometerDateDateTimeBox.TabIndex = 2;
		this._odometerUnitComboBox.Caption = "";
		this._odometerUnitComboBox.Location = new System.Drawing.Point(267, 28);
		this._odometerUnitComboBox.Name = "_odometerUnitComboBox";
		this._odometerUnitComboBox.ShowCaption = false;
		this._odometerUnitComboBox.Size = new System.Drawing.Size(93, 22);
		this._odometerUnitComboBox.TabIndex = 1;
		this._odometerReadingTextBox.BlankValue = 0;
		this._odometerReadingTextBox.Caption = "&Odometer Reading";
		this._odometerReadingTextBox.Location = new System.Drawing.Point(20, 28);
		this._odometerReadingTextBox.Name = "_odometerReadingTextBox";
		this._odometerReadingTextBox.Precision = 0;
		this._odometerReadingTextBox.Size = new System.Drawing.Size(241, 22);
		this._odometerReadingTextBox.TabIndex = 0;
		this._mainPanel.Controls.Add(this._odometerDetailGroupBox);
		this._mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this._mainPanel.Location = new System.Drawing.Point(0, 0);
		this._mainPanel.Name = "panel1";
		this._mainPanel.Size = new System.Drawing.Size(410, 158);
		this._mainPanel.TabIndex = 0;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.Controls.Add(this._mainPanel);
		base.Name = "PassengerVehicleOdometerDetail";
		base.Size = new System.Drawing.Size(410, 158);
		this._odometerDetailGroupBox.ResumeLayout(false);
		this._mainPanel.ResumeLayout(false);
		base.ResumeLayout(false);
	}

	public override void Bind(DOBase doBase)
	{
		if (doBase is DOVehicleOdoHis DOVehicleOdoHis)
		{
			BFEnvironment bFEnvironment = GetBFEnvironment(CurrentUserContext);
			// The lookup list is loaded before SelectedGuid is set, so the entry's unit id can be
			// matched against the items.
			_odometerUnitComboBox.SetItems(bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.VehicleOdometerUnit, DOVehicleOdoHis.OdoUnitId, false));
			_odometerReadingTextBox.Value = DOVehicleOdoHis.OdoReading;
			_odometerUnitComboBox.SelectedGuid = DOVehicleOdoHis.OdoUnitId;
			_odometerDateDateTimeBox.Value = DOVehicleOdoHis.OdoDate;
			_odometerTextBox.Value = DOVehicleOdoHis.Name;
		}
	}

	public override void Fill(DOBase doBase)
	{
		if (doBase is DOVehicleOdoHis DOVehicleOdoHis)
		{
			// The reading box has zero precision. The cast to int drops any fraction, so 12345.7
			// becomes 12345, and it throws OverflowException for values outside the int range.
			DOVehicleOdoHis.OdoReading = (int)_odometerReadingTextBox.Value;
			DOVehicleOdoHis.OdoUnitId = _odometerUnitComboBox.SelectedGuid;
			DOVehicleOdoHis.OdoDate = _odometerDateDateTimeBox.Value;
			DOVehicleOdoHis.Name = _odometerTextBox.Value;
		}
	}
}
