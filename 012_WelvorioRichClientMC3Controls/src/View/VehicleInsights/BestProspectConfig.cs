/*
 * Edits the demographic targeting of a vehicle advert's best-prospect variant. Bind takes a
 * DOVehicleAdvertContainer, keeps its VehicleAdvertBestProspect, and loads the combo boxes from
 * lookup collections. Fill later writes the combo selections back into that same stored advert.
 * Location and interest choices are not held in combos: two buttons open dialogs that write the
 * chosen id arrays straight onto the advert and then rebuild the summary labels from the vehicle
 * lookups. Bind must run before Fill or either button click, since all three read the stored
 * advert.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Welvorio.Utilities.Common.Resources;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    public class BestProspectConfig : AppViewBase
    {
        private Base.AppGroupBox appGroupBoxMain;
        private Base.AppLabel appLabelLocations;
        private Base.AppLabel appLabel2;
        private Base.AppLabel appLabel3;
        private Base.AppLabel appLabel4;
        private Base.AppLabel appLabel5;
        private PictureBox pictureBox2;
        private Base.AppLabel appLabel6;
        private Base.AppButton appButtonInstallConversionTracking;
        private Base.AppComboBox appComboBoxAgeGroupValue;
        private Base.AppComboBox appComboBoxGenderValue;
        private Base.AppButton appButtonClearSelections;
        private Base.AppComboBox appComboBoxInterestsModeValue;
        private Base.AppComboBox appComboBoxAgeGroupModeValue;
        private Base.AppComboBox appComboBoxGenderModeValue;
        private Base.AppComboBox appComboBoxLocationModeValue;
        private System.ComponentModel.IContainer components;
        

        /// <summary>
        /// Set only by Bind. Fill and both dialog handlers change this advert, not the object
        /// passed to Fill.
        /// </summary>
        private DOVehicleAdvertContainer VehicleAdvertContainer { get; set; }
        private DOVehicleAdvert VehicleAdvert { get; set; }

        public BestProspectConfig() : base()
        {
            InitializeComponent();

            this.appButtonInstallConversionTracking.SetImage(ClientImages.IconEdit);
            this.appButtonClearSelections.SetImage(ClientImages.IconEdit);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose (disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.appGroupBoxMain = new Base.AppGroupBox();
            this.appButtonClearSelections = new Base.AppButton();
            this.appComboBoxAgeGroupValue = new Base.AppComboBox();
            this.appComboBoxGenderValue = new Base.AppComboBox();
            this.appButtonInstallConversionTracking = new Base.AppButton();
            this.appLabelLocations = new Base.AppLabel();
            this.appLabel2 = new Base.AppLabel();
            this.appLabel3 = new Base.AppLabel();
            this.appLabel4 = new Base.AppLabel();
            this.appLabel5 = new Base.AppLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.appLabel6 = new Base.AppLabel();
            this.appComboBoxLocationModeValue = new Base.AppComboBox();
            this.appComboBoxGenderModeValue = new Base.AppComboBox();
            this.appComboBoxAgeGroupModeValue = new Base.AppComboBox();
            this.appComboBoxInterestsModeValue = new Base.AppComboBox();
            this.appGroupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // appGroupBoxMain
            // 
            this.appGroupBoxMain.Controls.Add(this.appComboBoxInterestsModeValue);
            this.appGroupBoxMain.Controls.Add(this.appComboBoxAgeGroupModeValue);
            this.appGroupBoxMain.Controls.Add(this.appComboBoxGenderModeValue);
            this.appGroupBoxMain.Controls.Add(this.appComboBoxLocationModeValue);
            this.appGroupBoxMain.Controls.Add(this.appButtonClearSelections);
            this.appGroupBoxMain.Controls.Add(this.appComboBoxAgeGroupValue);
            this.appGroupBoxMain.Controls.Add(this.appComboBoxGenderValue);
            this.appGroupBoxMain.Controls.Add(this.appButtonInstallConversionTracking);
            this.appGroupBoxMain.Controls.Add(this.appLabelLocations);
            this.appGroupBoxMain.Controls.Add(this.appLabel2);
            this.appGroupBoxMain.Controls.Add(this.appLabel3);
            this.appGroupBoxMain.Controls.Add(this.appLabel4);
            this.appGroupBoxMain.Controls.Add(this.appLabel5);
            this.appGroupBoxMain.Controls.Add(this.pictureBox2);
            this.appGroupBoxMain.Controls.Add(this.appLabel6);
            this.appGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.appGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.appGroupBoxMain.Name = "appGroupBoxMain";
            this.appGroupBoxMain.Size = new System.Drawing.Size(790, 188);
            this.appGroupBoxMain.TabIndex = 0;
            this.appGroupBoxMain.TabStop = false;
            this.appGroupBoxMain.Text = "{EQ[VehicleMessage_BestProspectPixel;best prospect pixel]}";
            // 
            // appButtonClearSelections
            // 
            this.appButtonClearSelections.Caption = "{EQ[VehicleCommand_InstallConversionTracking.Caption;edit]}";
            this.appButtonClearSelections.Location = new System.Drawing.Point(364, 132);
            this.appButtonClearSelections.Name = "appButtonClearSelections";
            this.appButtonClearSelections.Size = new System.Drawing.Size(60, 22);
            this.appButtonClearSelections.TabIndex = 15;
            this.appButtonClearSelections.Click += new System.EventHandler(this.appButtonClearSelections_Click);
            // 
            // appComboBoxAgeGroupValue
            // 
            this.appComboBoxAgeGroupValue.Caption = "{EQ[Common_Empty;&lt;Empty&gt;]}";
            this.appComboBoxAgeGroupValue.Location = new System.Drawing.Point(158, 104);
            this.appComboBoxAgeGroupValue.Name = "appComboBoxAgeGroupValue";
            this.appComboBoxAgeGroupValue.ShowCaption = false;
            this.appComboBoxAgeGroupValue.Size = new System.Drawing.Size(200, 22);
            this.appComboBoxAgeGroupValue.TabIndex = 10;
            // 
            // appComboBoxGenderValue
            // 
            this.appComboBoxGenderValue.Caption = "{EQ[Common_Empty;&lt;Empty&gt;]}";
            this.appComboBoxGenderValue.Location = new System.Drawing.Point(158, 76);
            this.appComboBoxGenderValue.Name = "appComboBoxGenderValue";
            this.appComboBoxGenderValue.ShowCaption = false;
            this.appComboBoxGenderValue.Size = new System.Drawing.Size(200, 22);
            this.appComboBoxGenderValue.TabIndex = 6;
            // 
            // appButtonInstallConversionTracking
            // 
            this.appButtonInstallConversionTracking.Caption = "{EQ[VehicleCommand_InstallConversionTracking.Caption;edit]}";
            this.appButtonInstallConversionTracking.Location = new System.Drawing.Point(364, 20);
            this.appButtonInstallConversionTracking.Name = "appButtonInstallConversionTracking";
            this.appButtonInstallConversionTracking.Size = new System.Drawing.Size(60, 22);
            this.appButtonInstallConversionTracking.TabIndex = 2;
            this.appButtonInstallConversionTracking.Click += new System.EventHandler(this.appButtonInstallConversionTracking_Click);
            // 
            // appLabelLocations
            // 
            this.appLabelLocations.Location = new System.Drawing.Point(158, 136);
            this.appLabelLocations.Name = "appLabelLocations";
            this.appLabelLocations.Size = new System.Drawing.Size(200, 46);
            this.appLabelLocations.TabIndex = 14;
            this.appLabelLocations.TabStop = false;
            // 
            // appLabel2
            // 
            this.appLabel2.Location = new System.Drawing.Point(158, 24);
            this.appLabel2.Name = "appLabel2";
            this.appLabel2.Size = new System.Drawing.Size(200, 46);
            this.appLabel2.TabIndex = 1;
            this.appLabel2.TabStop = false;
            // 
            // appLabel3
            // 
            this.appLabel3.Caption = "{EQ[VehicleProperty_DemographicSuggestionLocationsMode;locations]}";
            this.appLabel3.Location = new System.Drawing.Point(80, 136);
            this.appLabel3.Name = "appLabel3";
            this.appLabel3.Size = new System.Drawing.Size(72, 18);
            this.appLabel3.TabIndex = 13;
            this.appLabel3.TabStop = false;
            // 
            // appLabel4
            // 
            this.appLabel4.Caption = "{EQ[Common_Label_Age;age]}";
            this.appLabel4.Location = new System.Drawing.Point(80, 108);
            this.appLabel4.Name = "appLabel4";
            this.appLabel4.Size = new System.Drawing.Size(72, 18);
            this.appLabel4.TabIndex = 9;
            this.appLabel4.TabStop = false;
            // 
            // appLabel5
            // 
            this.appLabel5.Caption = "{EQ[VehicleProperty_DemographicGender;gender]}";
            this.appLabel5.Location = new System.Drawing.Point(80, 80);
            this.appLabel5.Name = "appLabel5";
            this.appLabel5.Size = new System.Drawing.Size(72, 18);
            this.appLabel5.TabIndex = 5;
            this.appLabel5.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Welvorio.RichClient.MC3Controls.Resources.MC3ControlImages.Action48;
            this.pictureBox2.Location = new System.Drawing.Point(12, 24);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(48, 48);
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // appLabel6
            // 
            this.appLabel6.Caption = "{EQ[VehicleCommand_InstallConversionTracking.Caption;conversion pixel]}";
            this.appLabel6.Location = new System.Drawing.Point(80, 24);
            this.appLabel6.Name = "appLabel6";
            this.appLabel6.Size = new System.Drawing.Size(72, 18);
            this.appLabel6.TabIndex = 0;
            this.appLabel6.TabStop = false;
            // 
            // appComboBoxLocationModeValue
            // 
            this.appComboBoxLocationModeValue.Caption = "{EQ[Common_Empty;&lt;Empty&gt;]}";
            this.appComboBoxLocationModeValue.Location = new System.Drawing.Point(430, 20);
            this.appComboBoxLocationModeValue.Name = "appComboBoxLocationModeValue";
            this.appComboBoxLocationModeValue.ShowCaption = false;
            this.appComboBoxLocationModeValue.Size = new System.Drawing.Size(120, 22);
            this.appComboBoxLocationModeValue.TabIndex = 17;
            // 
            // appComboBoxGenderModeValue
            // 
            this.appComboBoxGenderModeValue.Caption = "{EQ[Common_Empty;&lt;Empty&gt;]}";
            this.appComboBoxGenderModeValue.Location = new System.Drawing.Point(430, 76);
            this.appComboBoxGenderModeValue.Name = "appComboBoxGenderModeValue";
            this.appComboBoxGenderModeValue.ShowCaption = false;
            this.appComboBoxGenderModeValue.Size = new System.Drawing.Size(120, 22);
            this.appComboBoxGenderModeValue.TabIndex = 18;
            // 
            // appComboBoxAgeGroupModeValue
            // 
            this.appComboBoxAgeGroupModeValue.Caption = "{EQ[Common_Empty;&lt;Empty&gt;]}";
            this.appComboBoxAgeGroupModeValue.Location = new System.Drawing.Point(430, 104);
            this.appComboBoxAgeGroupModeValue.Name = "appComboBoxAgeGroupModeValue";
            this.appComboBoxAgeGroupModeValue.ShowCaption = false;
            this.appComboBoxAgeGroupModeValue.Size = new System.Drawing.Size(120, 22);
            this.appComboBoxAgeGroupModeValue.TabIndex = 19;
            // 
            // appComboBoxInterestsModeValue
            // 
            this.appComboBoxInterestsModeValue.Caption = "{EQ[Common_Empty;&lt;Empty&gt;]}";
            this.appComboBoxInterestsModeValue.Location = new System.Drawing.Point(430, 132);
            this.appComboBoxInterestsModeValue.Name = "appComboBoxInterestsModeValue";
            this.appComboBoxInterestsModeValue.ShowCaption = false;
            this.appComboBoxInterestsModeValue.Size = new System.Drawing.Size(120, 22);
            this.appComboBoxInterestsModeValue.TabIndex = 20;
            // 
            // BestProspectConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.appGroupBoxMain);
            this.Name = "BestProspectConfig";
            this.Size = new System.Drawing.Size(790, 476);
            this.appGroupBoxMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public override void Bind(DOBase doBase)
        {
            // Bust typing of dataObject
            DOVehicleAdvertContainer dataObject = doBase as DOVehicleAdvertContainer;
            // Any other type, including null, is ignored, and the previously bound advert stays in
            // place.
            if (dataObject != null)
            {
                VehicleAdvertContainer = dataObject;
                VehicleAdvert = dataObject.VehicleAdvertBestProspect; 

                BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

                // One mode lookup collection is fetched once and passed to all four mode combos,
                // so each of them offers the same choices.
                DOBaseCollection lookupInternalModeCollection = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.AdvertSettingMode, Guid.Empty, false);

                // This runs after VehicleAdvert is assigned above because it reads the advert's
                // location array.
                RefreshLocationsControls();

                this.appComboBoxLocationModeValue.SetItems(lookupInternalModeCollection);
                // The enum is assigned as its integer value, and Fill reverses this cast when
                // reading the selection back.
                this.appComboBoxLocationModeValue.SelectedMember = (int)this.VehicleAdvert.DemographicLocationMode;

                this.appComboBoxGenderValue.SetItems(bfVehicle.SelectVehicleAdvertGenders());
                this.appComboBoxGenderValue.SelectedMember = (int)this.VehicleAdvert.DemographicGender;

                this.appComboBoxGenderModeValue.SetItems(lookupInternalModeCollection);
                this.appComboBoxGenderModeValue.SelectedMember = (int)this.VehicleAdvert.DemographicGenderMode;

                this.appComboBoxAgeGroupValue.SetItems(bfVehicle.SelectVehicleAdvertAgeGroups());
                this.appComboBoxAgeGroupValue.SelectedMember = (int)this.VehicleAdvert.DemographicAgeGroup;

                this.appComboBoxAgeGroupModeValue.SetItems(lookupInternalModeCollection);
                this.appComboBoxAgeGroupModeValue.SelectedMember = (int)this.VehicleAdvert.DemographicAgeGroupMode;

                RefreshInterestsControls();

                this.appComboBoxInterestsModeValue.SetItems(lookupInternalModeCollection);
                this.appComboBoxInterestsModeValue.SelectedMember = (int)this.VehicleAdvert.DemographicInterestsMode;
            }
        }

        public override void Fill(DOBase doBase)
        {
            // doBase is only type-checked. Values go to the advert kept by Bind, so Fill needs
            // Bind to have run first.
            if (doBase is DOVehicleAdvertContainer)
            {
                // Each selection is cast to int and then to the enum, the reverse of Bind. The
                // location and interest arrays are not written here because the dialog handlers
                // already stored them on the advert.
                this.VehicleAdvert.DemographicLocationMode = (AdvertSettingMode)(int)this.appComboBoxLocationModeValue.SelectedMember;
                this.VehicleAdvert.DemographicGender = (AdvertGoogleGender)(int)this.appComboBoxGenderValue.SelectedMember;
                this.VehicleAdvert.DemographicGenderMode = (AdvertSettingMode)(int)this.appComboBoxGenderModeValue.SelectedMember;
                this.VehicleAdvert.DemographicAgeGroup = (AdvertGoogleAgeGroup)(int)this.appComboBoxAgeGroupValue.SelectedMember;
                this.VehicleAdvert.DemographicAgeGroupMode = (AdvertSettingMode)(int)this.appComboBoxAgeGroupModeValue.SelectedMember;
                this.VehicleAdvert.DemographicInterestsMode = (AdvertSettingMode)(int)this.appComboBoxInterestsModeValue.SelectedMember;
            }
        }

        /// <summary>
        /// Lets the user choose the locations to target.
        /// </summary>
        private void appButtonInstallConversionTracking_Click(object sender, EventArgs e)
        {
            // Opens the location picker seeded with the advert's current location ids. On OK the
            // picked array replaces them and the summary label is rebuilt; any other result leaves
            // the advert unchanged.
            LocationDialog locationDialog = new LocationDialog(this.VehicleAdvert.DemographicCsvLocationArray);

            DialogResult result = locationDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Store the new value 
                this.VehicleAdvert.DemographicCsvLocationArray = locationDialog.SelectedLocationArray;

                // Refresh the UI
                RefreshLocationsControls();
            }
            // Runs whether or not the user confirmed, because a form shown with ShowDialog is not
            // disposed when it closes.
            locationDialog.Dispose();
        }

        /// <summary>
        /// Lets the user choose the interests to target.
        /// </summary>
        private void appButtonClearSelections_Click(object sender, EventArgs e)
        {
            // Same flow as the location button, but for interest ids through InterestsDialog,
            // followed by a refresh of the interests summary.
            InterestsDialog interestsDialog = new InterestsDialog(this.VehicleAdvert.DemographicCsvInterestsArray);

            DialogResult result = interestsDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Store the new value 
                this.VehicleAdvert.DemographicCsvInterestsArray = interestsDialog.SelectedInterestsArray;

                // Refresh the UI
                RefreshInterestsControls();
            }
            interestsDialog.Dispose();
        }

        private void RefreshLocationsControls()
        {
            DOBaseCollection lookupLocationCollection = GetBFVehicle(CurrentUserContext).SelectVehicleAdvertLocations();

            // The lookup is fetched even when the array is empty. In that case a fixed
            // resource-key caption is shown instead of filtering.
            if (this.VehicleAdvert.DemographicCsvLocationArray.Length > 0)
            {
                // Keeps every lookup entry whose Member occurs in the advert's array. For example,
                // ids {3, 7} keep the entries with Member 3 and 7, and ids absent from the lookup
                // are dropped silently. The label then shows the filtered collection's Caption.
                DOBaseCollection selections = lookupLocationCollection.GetItems<DOLookupInternal>(delegate(DOLookupInternal par)
                {
                    return Array.Exists<int>(this.VehicleAdvert.DemographicCsvLocationArray, delegate(int par2)
                    {
                        return (par2.Equals(par.Member));
                    });
                });

                this.appLabel2.Caption = selections.Caption;
            }
            else
            {
                this.appLabel2.Caption = "VehicleCommand_InstallConversionTracking.CaptionEmpty";
            }
        }

        private void RefreshInterestsControls()
        {
            // Mirrors RefreshLocationsControls over the interests lookup and the interests array,
            // writing its result to appLabelLocations.
            DOBaseCollection lookupLocationCollection = GetBFVehicle(CurrentUserContext).SelectVehicleAdvertInterests();

            if ( this.VehicleAdvert.DemographicCsvInterestsArray.Length > 0)
            {
                DOBaseCollection selections = lookupLocationCollection.GetItems<DOLookupInternal>(delegate(DOLookupInternal par)
                {
                    return Array.Exists<int>(this.VehicleAdvert.DemographicCsvInterestsArray, delegate(int par2)
                    {
                        return (par2.Equals(par.Member));
                    });
                });

                this.appLabelLocations.Caption = selections.Caption;
            }
            else
            {
                this.appLabelLocations.Caption = "VehicleSuggestion_ClearSelectionsCaption";
            }
        }        
    }
}
