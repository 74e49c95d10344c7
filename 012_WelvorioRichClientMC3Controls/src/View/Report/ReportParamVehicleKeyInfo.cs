/*
 * Provides a parameter panel of section check boxes for a vehicle report. All boxes start checked.
 * SetValues gives each box a persistence key built from "ReportParam", the parameter set's
 * Sequence and the box's Tag. GetValues turns every box into one report parameter named by its Tag
 * and holding its checked state. ParamCheckBoxes sets the order for both methods.
 */
using System;
using System.Windows.Forms;

using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Report
{
	/// <summary>
	/// Summary description for ReportParamVehicleKeyInfo.
	/// </summary>
	public class ReportParamVehicleKeyInfo : ReportParamViewBase
	{
		private AppCheckBox cbVehicleIdentificationSection;
		private AppLabel appLabel1;
		private AppCheckBox cbAuxLabelSection;
		private AppCheckBox cbVehicleColorSection;
		private AppCheckBox cbCondition;
		private AppCheckBox cbODSection;
		private AppCheckBox cbClassSection;
		private AppCheckBox cbConditionSection;
		private AppCheckBox cbCOInfoSection;
		private AppCheckBox cbRetail;
		private AppCheckBox cbRetailSection;
		private AppCheckBox cbExteriorType;
		private AppCheckBox cbExteriorTypeSection;
		private AppCheckBox cbWheels;
		private AppCheckBox cbWheelsSection;
		private AppCheckBox cbCost;
		private AppCheckBox cbEngineSection;
		private AppCheckBox cbAdditionalInfo;
		private AppCheckBox cbCostSection;
		private AppCheckBox cbAdditionalInfoSection;
		private AppCheckBox cbAxle;
		private AppCheckBox cbAxleSection;
		private AppCheckBox cbCabSleeper;
		private AppCheckBox cbCabSleeperSection;
		private AppCheckBox cbEngine;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="userContext">The current user context information</param>
		/// <param name="reportParamSet">The report parameter set to be displayed</param>
		public ReportParamVehicleKeyInfo(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
			: base(userContext, reportParamSet)
		{
            // Must come first, because the assignments below use check boxes created there.
            InitializeComponent();

            // Every section defaults to included, so the user unchecks what they don't want.
            cbVehicleIdentificationSection.Value = true;
            cbAuxLabelSection.Value = true;
            cbCondition.Value = true;
            cbVehicleColorSection.Value = true;
            cbWheelsSection.Value = true;
            cbCOInfoSection.Value = true;
            cbConditionSection.Value = true;
            cbClassSection.Value = true;
            cbCabSleeper.Value = true;
            cbODSection.Value = true;
            cbExteriorTypeSection.Value = true;
            cbCabSleeperSection.Value = true;
            cbEngine.Value = true;
            cbExteriorType.Value = true;
            cbCost.Value = true;
            cbEngineSection.Value = true;
            cbRetailSection.Value = true;
            cbRetail.Value = true;
            cbWheels.Value = true;
            cbCostSection.Value = true;
            cbAdditionalInfo.Value = true;
            cbAdditionalInfoSection.Value = true;
            cbAxle.Value = true;
            cbAxleSection.Value = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cbVehicleIdentificationSection = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.appLabel1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.cbAuxLabelSection = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbVehicleColorSection = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbCondition = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbODSection = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbClassSection = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbConditionSection = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbCOInfoSection = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbRetail = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbRetailSection = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbExteriorType = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbExteriorTypeSection = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbWheels = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbWheelsSection = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbCost = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbEngineSection = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbAdditionalInfo = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbCostSection = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbAdditionalInfoSection = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbAxle = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbAxleSection = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbCabSleeper = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbCabSleeperSection = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.cbEngine = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.SuspendLayout();
            // 
            // cbVehicleIdentificationSection
            // 
            this.cbVehicleIdentificationSection.Caption = "Vehicle Identification";
            this.cbVehicleIdentificationSection.Location = new System.Drawing.Point(3, 30);
            this.cbVehicleIdentificationSection.Name = "cbVehicleIdentificationSection";
            this.cbVehicleIdentificationSection.Size = new System.Drawing.Size(160, 17);
            this.cbVehicleIdentificationSection.TabIndex = 1;
            this.cbVehicleIdentificationSection.Tag = "Vehicle Identification";
            // 
            // appLabel1
            // 
            this.appLabel1.Caption = "Include the following Vehicle Information in the report:";
            this.appLabel1.Location = new System.Drawing.Point(3, 3);
            this.appLabel1.Name = "appLabel1";
            this.appLabel1.Size = new System.Drawing.Size(326, 22);
            this.appLabel1.TabIndex = 0;
            this.appLabel1.TabStop = false;
            // 
            // cbAuxLabelSection
            // 
            this.cbAuxLabelSection.Caption = "Aux Label";
            this.cbAuxLabelSection.Location = new System.Drawing.Point(169, 30);
            this.cbAuxLabelSection.Name = "cbAuxLabelSection";
            this.cbAuxLabelSection.Size = new System.Drawing.Size(160, 17);
            this.cbAuxLabelSection.TabIndex = 2;
            this.cbAuxLabelSection.Tag = "Aux Label";
            // 
            // cbVehicleColorSection
            // 
            this.cbVehicleColorSection.Caption = "Vehicle Colors";
            this.cbVehicleColorSection.Location = new System.Drawing.Point(169, 52);
            this.cbVehicleColorSection.Name = "cbVehicleColorSection";
            this.cbVehicleColorSection.Size = new System.Drawing.Size(160, 17);
            this.cbVehicleColorSection.TabIndex = 4;
            this.cbVehicleColorSection.Tag = "VehicleColors";
            // 
            // cbCondition
            // 
            this.cbCondition.Caption = "Condition";
            this.cbCondition.Location = new System.Drawing.Point(3, 52);
            this.cbCondition.Name = "cbCondition";
            this.cbCondition.Size = new System.Drawing.Size(160, 17);
            this.cbCondition.TabIndex = 3;
            this.cbCondition.Tag = "Condition";
            // 
            // cbODSection
            // 
            this.cbODSection.Caption = "Miles / Hours";
            this.cbODSection.Location = new System.Drawing.Point(169, 118);
            this.cbODSection.Name = "cbODSection";
            this.cbODSection.Size = new System.Drawing.Size(160, 17);
            this.cbODSection.TabIndex = 10;
            this.cbODSection.Tag = "Miles";
            // 
            // cbClassSection
            // 
            this.cbClassSection.Caption = "Class Information";
            this.cbClassSection.Location = new System.Drawing.Point(169, 96);
            this.cbClassSection.Name = "cbClassSection";
            this.cbClassSection.Size = new System.Drawing.Size(160, 17);
            this.cbClassSection.TabIndex = 8;
            this.cbClassSection.Tag = "ClassInformation";
            // 
            // cbConditionSection
            // 
            this.cbConditionSection.Caption = "Condition";
            this.cbConditionSection.Location = new System.Drawing.Point(3, 96);
            this.cbConditionSection.Name = "cbConditionSection";
            this.cbConditionSection.Size = new System.Drawing.Size(160, 17);
            this.cbConditionSection.TabIndex = 7;
            this.cbConditionSection.Tag = "ConditionReport";
            // 
            // cbCOInfoSection
            // 
            this.cbCOInfoSection.Caption = "Open Status";
            this.cbCOInfoSection.Location = new System.Drawing.Point(169, 74);
            this.cbCOInfoSection.Name = "cbCOInfoSection";
            this.cbCOInfoSection.Size = new System.Drawing.Size(160, 17);
            this.cbCOInfoSection.TabIndex = 6;
            this.cbCOInfoSection.Tag = "OpenStatus";
            // 
            // cbRetail
            // 
            this.cbRetail.Caption = "Retail Ready";
            this.cbRetail.Location = new System.Drawing.Point(169, 208);
            this.cbRetail.Name = "cbRetail";
            this.cbRetail.Size = new System.Drawing.Size(160, 17);
            this.cbRetail.TabIndex = 18;
            this.cbRetail.Tag = "Retail Ready";
            // 
            // cbRetailSection
            // 
            this.cbRetailSection.Caption = "Retail Ready";
            this.cbRetailSection.Location = new System.Drawing.Point(3, 208);
            this.cbRetailSection.Name = "cbRetailSection";
            this.cbRetailSection.Size = new System.Drawing.Size(160, 17);
            this.cbRetailSection.TabIndex = 17;
            this.cbRetailSection.Tag = "RetailReadyReport";
            // 
            // cbExteriorType
            // 
            this.cbExteriorType.Caption = "Exterior Type";
            this.cbExteriorType.Location = new System.Drawing.Point(169, 164);
            this.cbExteriorType.Name = "cbExteriorType";
            this.cbExteriorType.Size = new System.Drawing.Size(160, 17);
            this.cbExteriorType.TabIndex = 14;
            this.cbExteriorType.Tag = "ExteriorType";
            // 
            // cbExteriorTypeSection
            // 
            this.cbExteriorTypeSection.Caption = "Options";
            this.cbExteriorTypeSection.Location = new System.Drawing.Point(3, 142);
            this.cbExteriorTypeSection.Name = "cbExteriorTypeSection";
            this.cbExteriorTypeSection.Size = new System.Drawing.Size(160, 17);
            this.cbExteriorTypeSection.TabIndex = 11;
            this.cbExteriorTypeSection.Tag = "Options";
            // 
            // cbWheels
            // 
            this.cbWheels.Caption = "Wheel System";
            this.cbWheels.Location = new System.Drawing.Point(3, 230);
            this.cbWheels.Name = "cbWheels";
            this.cbWheels.Size = new System.Drawing.Size(160, 17);
            this.cbWheels.TabIndex = 19;
            this.cbWheels.Tag = "WheelSystem";
            // 
            // cbWheelsSection
            // 
            this.cbWheelsSection.Caption = "Class / Peculiarities";
            this.cbWheelsSection.Location = new System.Drawing.Point(3, 74);
            this.cbWheelsSection.Name = "cbWheelsSection";
            this.cbWheelsSection.Size = new System.Drawing.Size(160, 17);
            this.cbWheelsSection.TabIndex = 5;
            this.cbWheelsSection.Tag = "Class / Peculiarities";
            // 
            // cbCost
            // 
            this.cbCost.Caption = "Costs";
            this.cbCost.Location = new System.Drawing.Point(3, 186);
            this.cbCost.Name = "cbCost";
            this.cbCost.Size = new System.Drawing.Size(160, 17);
            this.cbCost.TabIndex = 15;
            this.cbCost.Tag = "Cost";
            // 
            // cbCostSection
            // 
            this.cbCostSection.Caption = "Transmission";
            this.cbCostSection.Location = new System.Drawing.Point(169, 230);
            this.cbCostSection.Name = "cbCostSection";
            this.cbCostSection.Size = new System.Drawing.Size(160, 17);
            this.cbCostSection.TabIndex = 20;
            this.cbCostSection.Tag = "Transmission";
            // 
            // cbAdditionalInfo
            // 
            this.cbAdditionalInfo.Caption = "Additional Information";
            this.cbAdditionalInfo.Location = new System.Drawing.Point(3, 252);
            this.cbAdditionalInfo.Name = "cbAdditionalInfo";
            this.cbAdditionalInfo.Size = new System.Drawing.Size(160, 17);
            this.cbAdditionalInfo.TabIndex = 21;
            this.cbAdditionalInfo.Tag = "AdditionalInformation";
            // 
            // cbAdditionalInfoSection
            // 
            this.cbAdditionalInfoSection.Caption = "Virtual Title History";
            this.cbAdditionalInfoSection.Location = new System.Drawing.Point(169, 252);
            this.cbAdditionalInfoSection.Name = "cbAdditionalInfoSection";
            this.cbAdditionalInfoSection.Size = new System.Drawing.Size(160, 17);
            this.cbAdditionalInfoSection.TabIndex = 22;
            this.cbAdditionalInfoSection.Tag = "VirtualTitleHis";
            // 
            // cbAxle
            // 
            this.cbAxle.Caption = "Axle";
            this.cbAxle.Location = new System.Drawing.Point(3, 274);
            this.cbAxle.Name = "cbAxle";
            this.cbAxle.Size = new System.Drawing.Size(160, 17);
            this.cbAxle.TabIndex = 23;
            this.cbAxle.Tag = "Axle";
            // 
            // cbAxleSection
            // 
            this.cbAxleSection.Caption = "Suspension (for Rear Axle)";
            this.cbAxleSection.Location = new System.Drawing.Point(169, 274);
            this.cbAxleSection.Name = "cbAxleSection";
            this.cbAxleSection.Size = new System.Drawing.Size(160, 17);
            this.cbAxleSection.TabIndex = 24;
            this.cbAxleSection.Tag = "SuspensionForRearAxle";
            // 
            // cbCabSleeper
            // 
            this.cbCabSleeper.Caption = "Cab / Sleeper";
            this.cbCabSleeper.Location = new System.Drawing.Point(3, 118);
            this.cbCabSleeper.Name = "cbCabSleeper";
            this.cbCabSleeper.Size = new System.Drawing.Size(160, 17);
            this.cbCabSleeper.TabIndex = 9;
            this.cbCabSleeper.Tag = "CabSleeper";
            // 
            // cbCabSleeperSection
            // 
            this.cbCabSleeperSection.Caption = "Cab/Sleeper";
            this.cbCabSleeperSection.Location = new System.Drawing.Point(169, 142);
            this.cbCabSleeperSection.Name = "cbCabSleeperSection";
            this.cbCabSleeperSection.Size = new System.Drawing.Size(160, 17);
            this.cbCabSleeperSection.TabIndex = 12;
            this.cbCabSleeperSection.Tag = "Cab/Sleeper";
            // 
            // cbEngine
            // 
            this.cbEngine.Caption = "Engine Type";
            this.cbEngine.Location = new System.Drawing.Point(3, 164);
            this.cbEngine.Name = "cbEngine";
            this.cbEngine.Size = new System.Drawing.Size(160, 17);
            this.cbEngine.TabIndex = 13;
            this.cbEngine.Tag = "EngineType";
            // 
            // cbEngineSection
            // 
            this.cbEngineSection.Caption = "Engine";
            this.cbEngineSection.Location = new System.Drawing.Point(169, 186);
            this.cbEngineSection.Name = "cbEngineSection";
            this.cbEngineSection.Size = new System.Drawing.Size(160, 17);
            this.cbEngineSection.TabIndex = 16;
            this.cbEngineSection.Tag = "Engine";
            // 
            // ReportParamVehicleKeyInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.cbEngine);
            this.Controls.Add(this.cbCabSleeperSection);
            this.Controls.Add(this.cbCabSleeper);
            this.Controls.Add(this.cbAxleSection);
            this.Controls.Add(this.cbAxle);
            this.Controls.Add(this.cbAdditionalInfoSection);
            this.Controls.Add(this.cbAdditionalInfo);
            this.Controls.Add(this.cbCostSection);
            this.Controls.Add(this.cbEngineSection);
            this.Controls.Add(this.cbCost);
            this.Controls.Add(this.cbWheelsSection);
            this.Controls.Add(this.cbWheels);
            this.Controls.Add(this.cbRetail);
            this.Controls.Add(this.cbRetailSection);
            this.Controls.Add(this.cbExteriorType);
            this.Controls.Add(this.cbExteriorTypeSection);
            this.Controls.Add(this.cbODSection);
            this.Controls.Add(this.cbClassSection);
            this.Controls.Add(this.cbConditionSection);
            this.Controls.Add(this.cbCOInfoSection);
            this.Controls.Add(this.cbVehicleColorSection);
            this.Controls.Add(this.cbCondition);
            this.Controls.Add(this.cbAuxLabelSection);
            this.Controls.Add(this.appLabel1);
            this.Controls.Add(this.cbVehicleIdentificationSection);
            this.Name = "ReportParamVehicleKeyInfo";
            this.Size = new System.Drawing.Size(560, 369);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// The section check boxes in the order their parameters are produced
        /// </summary>
        private AppCheckBox[] ParamCheckBoxes
        {
            get
            {
                // Builds a new array on each call. It lists each of the 24 check boxes once, and
                // this order is the order of the parameters GetValues returns. A box left out of
                // the array gets no key and produces no parameter.
                return new AppCheckBox[]
                {
                    cbVehicleIdentificationSection,
                    cbAuxLabelSection,
                    cbCondition,
                    cbVehicleColorSection,
                    cbWheelsSection,
                    cbCOInfoSection,
                    cbConditionSection,
                    cbClassSection,
                    cbCabSleeper,
                    cbODSection,
                    cbExteriorTypeSection,
                    cbCabSleeperSection,
                    cbEngine,
                    cbExteriorType,
                    cbCost,
                    cbEngineSection,
                    cbRetailSection,
                    cbRetail,
                    cbWheels,
                    cbCostSection,
                    cbAdditionalInfo,
                    cbAdditionalInfoSection,
                    cbAxle,
                    cbAxleSection,
                };
            }
        }

        /// <summary>
        /// Assign the persistence keys of the check boxes for the given parameter set
        /// </summary>
        /// <param name="reportParamSet">The report parameter set</param>
        public override void SetValues(DOReportParamSet reportParamSet)
        {
            // A null parameter set leaves every key unchanged.
            if (null != reportParamSet)
            {
                string keyPrefix = "ReportParam";
                foreach (AppCheckBox checkBox in ParamCheckBoxes)
                {
                    // Example: Sequence 2 and Tag "Axle" give the key "ReportParam2Axle". Keys are
                    // unique only while Tags are unique within this panel.
                    checkBox.Key = string.Concat(keyPrefix, reportParamSet.Sequence, checkBox.Tag);
                }
            }
        }

        /// <summary>
        /// Create the report parameters for the selected sections
        /// </summary>
        /// <returns>A collection containing the report parameters</returns>
        public override DOBaseCollection GetValues()
        {
            DOBaseCollection values = new DOBaseCollection();
            // Unchecked boxes are included too, and their parameter simply carries the unchecked
            // value.
            foreach (AppCheckBox checkBox in ParamCheckBoxes)
            {
                values.Add(CreateReportParam(checkBox));
            }
            return values;
        }

        private DOReportParam CreateReportParam(AppCheckBox checkBox)
        {
            // The parameter name is the box's Tag text, so every box in ParamCheckBoxes needs a
            // non-null Tag. InitializeComponent sets one on each box.
            return new DOReportParam(){Name = checkBox.Tag.ToString(), ParamValue = checkBox.Value};
        }
	}
}
