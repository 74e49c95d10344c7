/*
 * Shows and edits the general configuration held in a DOConfigContainer: tax status, previous and
 * base tax rates, the base currency caption and a disabled time zone picker. Bind loads the combo
 * box items from the environment facade and from the system time zones, then selects the stored
 * values. Fill writes the edited values back into the same ConfigGeneral object. The time zone is
 * read back by name from the list Bind built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	public class ConfigGeneral : AppViewBase
	{
		private AppComboBox taxStatusComboBox;
		private AppDecimalBox baseTaxRateBox;
		private AppLabel currencyTitleLabel;
		private AppLabel currencyLabel;
		private AppDecimalBox prevTaxRateBox;
		private AppComboBox timeZoneComboBox;
		private IContainer components;

		public ConfigGeneral()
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
			taxStatusComboBox = new AppComboBox();
			baseTaxRateBox = new AppDecimalBox();
			currencyTitleLabel = new AppLabel();
			currencyLabel = new AppLabel();
			prevTaxRateBox = new AppDecimalBox();
			timeZoneComboBox = new AppComboBox();
			SuspendLayout();
			taxStatusComboBox.Caption = baa.bij.BiW();
			taxStatusComboBox.Location = new Point(3, 32);
			taxStatusComboBox.Name = baa.bij.aHG();
			taxStatusComboBox.Size = new Size(360, 24);
			taxStatusComboBox.TabIndex = 2;
			baseTaxRateBox.Caption = baa.bij.Biw();
			baseTaxRateBox.Location = new Point(3, 92);
			baseTaxRateBox.Name = baa.bij.BiX();
			baseTaxRateBox.Size = new Size(360, 24);
			baseTaxRateBox.TabIndex = 4;
			currencyTitleLabel.Caption = baa.bij.Bix();
			currencyTitleLabel.Location = new Point(3, 3);
			currencyTitleLabel.Name = baa.bij.Fe();
			currencyTitleLabel.Padding = new Padding(0, 3, 0, 0);
			currencyTitleLabel.Size = new Size(140, 24);
			currencyTitleLabel.TabIndex = 0;
			currencyTitleLabel.TabStop = false;
			currencyLabel.Location = new Point(143, 3);
			currencyLabel.Name = baa.bij.BDq();
			currencyLabel.Padding = new Padding(0, 3, 0, 0);
			currencyLabel.Size = new Size(220, 24);
			currencyLabel.TabIndex = 1;
			currencyLabel.TabStop = false;
			prevTaxRateBox.BlankValue = -1;
			prevTaxRateBox.Caption = baa.bij.BiY();
			prevTaxRateBox.Location = new Point(3, 62);
			prevTaxRateBox.Name = baa.bij.Biy();
			prevTaxRateBox.Size = new Size(360, 24);
			prevTaxRateBox.TabIndex = 3;
			timeZoneComboBox.Caption = baa.bij.BiZ();
			timeZoneComboBox.Enabled = false;
			timeZoneComboBox.Location = new Point(3, 122);
			timeZoneComboBox.Name = baa.bij.Biz();
			timeZoneComboBox.Size = new Size(360, 24);
			timeZoneComboBox.TabIndex = 5;
			AutoScaleDimensions = new SizeF(6f, 13f);
			Controls.Add(timeZoneComboBox);
			Controls.Add(prevTaxRateBox);
			Controls.Add(currencyLabel);
			Controls.Add(currencyTitleLabel);
			Controls.Add(baseTaxRateBox);
			Controls.Add(taxStatusComboBox);
			Name = baa.bij.BJA();
			Size = new Size(577, 339);
			ResumeLayout(false);
		}

		public override void Bind(DOBase doBase)
		{
			DOConfigContainer container = doBase as DOConfigContainer;
			if (container != null)
			{
				Welvorio.Package.Core.BusinessFacade.BFEnvironment environment = GetBFEnvironment(CurrentUserContext);
				// Only Inclusive and Exclusive are offered, and the stored status id is passed in
				// alongside them.
				taxStatusComboBox.SetItems(environment.SelectTaxStatusCollection(container.ConfigGeneral.BaseTaxStatusId, new TaxStatusEnum[2] { TaxStatusEnum.Inclusive, TaxStatusEnum.Exclusive }));
				// A blank entry goes first so that a stored zone name matching no system zone
				// still has something to select.
				DOBaseCollection timeZones = new DOBaseCollection();
				DOLookupExternal blankTimeZone = new DOLookupExternal();
				blankTimeZone.Name = string.Empty;
				timeZones.Add(blankTimeZone);
				System.Collections.ObjectModel.ReadOnlyCollection<TimeZoneInfo> systemTimeZones = TimeZoneInfo.GetSystemTimeZones();
				foreach (TimeZoneInfo timeZoneInfo in systemTimeZones)
				{
					DOLookupExternal timeZone = new DOLookupExternal();
					// Zones are identified by StandardName, not by TimeZoneInfo.Id, so the stored
					// value is a display name.
					timeZone.Name = timeZoneInfo.StandardName;
					timeZones.Add(timeZone);
				}
				timeZoneComboBox.SetItems(timeZones);
				DOCurrency currency = environment.SelectCurrency(container.ConfigGeneral.BaseCurrencyId);
				currencyLabel.Caption = currency.Caption;
				taxStatusComboBox.SelectedGuid = container.ConfigGeneral.BaseTaxStatusId;
				prevTaxRateBox.Value = container.ConfigGeneral.PrevTaxRate;
				baseTaxRateBox.Value = container.ConfigGeneral.BaseTaxRate;
				// The match ignores case. For example, a stored "pacific standard time" still
				// selects "Pacific Standard Time".
				DOLookupExternal selectedTimeZone = timeZones.GetFirstItem((DOLookupExternal l) => l.Name.Equals(container.ConfigGeneral.BaseTimeZone, StringComparison.InvariantCultureIgnoreCase));
				// With no match the blank entry is selected, so a later Fill stores an empty
				// string.
				timeZoneComboBox.SelectedGuid = (selectedTimeZone ?? blankTimeZone).Id;
			}
		}

		public override void Fill(DOBase doBase)
		{
			DOConfigContainer container = doBase as DOConfigContainer;
			if (container != null)
			{
				container.ConfigGeneral.BaseTaxStatusId = taxStatusComboBox.SelectedGuid;
				container.ConfigGeneral.PrevTaxRate = prevTaxRateBox.Value;
				container.ConfigGeneral.BaseTaxRate = baseTaxRateBox.Value;
				// The name is stored rather than the selected Id, because the Ids of these lookup
				// objects are created fresh on every Bind.
				container.ConfigGeneral.BaseTimeZone = timeZoneComboBox.SelectedValue.Name;
			}
		}
	}
}
