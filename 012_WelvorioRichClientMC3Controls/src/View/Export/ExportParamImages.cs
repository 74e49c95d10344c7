/*
 * Shows and edits three export image slots of a DOExportSpec, each made of an active checkbox plus
 * a width and a height box. Bind copies the Image1 to Image3 active flags and sizes from the spec
 * into the controls, and Fill writes them back, casting each size to int. Both methods map the
 * same nine properties and must be changed together. Sizes are bound and filled whether or not
 * their slot is active.
 */
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
namespace Welvorio.RichClient.MC3Controls.View.Export
{
	/// <summary>
	/// User control that captures Image export parameters for the MC3ViewerSetup system.
	/// </summary>
	public class ExportParamImages : AppViewBase
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ExportParamImages() : base()
		{
			
			// required designer code
			InitializeComponent();

			// initialize
			this.acEUMadImage1Width.ShowCaption = true;
			// Set after InitializeComponent, since the size boxes are created there; the three
			// active checkboxes are not included.
			this.acEUMadImage1Height.ShowCaption = true;
			this.acEUMadImage2Width.ShowCaption = true;
			this.acEUMadImage2Height.ShowCaption = true;
			this.acEUMadImage3Width.ShowCaption = true;
			this.acEUMadImage3Height.ShowCaption = true;

			
		}		

		/// <summary>
		/// Parameterized constructor that takes in and saves an ApplicationUserContext.
		/// </summary>
		/// <param name="userContext">An ApplicationUserContext which the user control will 
		/// use for its lifetime.</param> 
		/// <param name="exportSpec">A data object representing an MC3 Export Specification</param>
		public ExportParamImages(ApplicationUserContext userContext, DOExportSpec exportSpec) : base()
		{
			// This constructor records the spec and user context, but the controls stay at their
			// designer defaults until Bind is called.
			CurrentUserContext =  userContext;
			CurrentExportSpec = exportSpec;

			// required designer code
			InitializeComponent();

			// initialize
			this.acEUMadImage1Width.ShowCaption = true;
			this.acEUMadImage1Height.ShowCaption = true;
			this.acEUMadImage2Width.ShowCaption = true;
			this.acEUMadImage2Height.ShowCaption = true;
			this.acEUMadImage3Width.ShowCaption = true;
			this.acEUMadImage3Height.ShowCaption = true;
		}


		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.acGBExportImagesActive = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.acEUMadImage3Height = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.acEUMadImage3Width = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.acEUMacImage3Active = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.acEUMadImage2Height = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.acEUMadImage2Width = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.acEUMacImage2Active = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.acEUMadImage1Height = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.acEUMadImage1Width = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.acEUMacImage1Active = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.acGBExportImagesActive.SuspendLayout();
            this.SuspendLayout();
            // 
            // acGBExportImagesActive
            // 
            this.acGBExportImagesActive.Controls.Add(this.acEUMadImage3Height);
            this.acGBExportImagesActive.Controls.Add(this.acEUMadImage3Width);
            this.acGBExportImagesActive.Controls.Add(this.acEUMacImage3Active);
            this.acGBExportImagesActive.Controls.Add(this.acEUMadImage2Height);
            this.acGBExportImagesActive.Controls.Add(this.acEUMadImage2Width);
            this.acGBExportImagesActive.Controls.Add(this.acEUMacImage2Active);
            this.acGBExportImagesActive.Controls.Add(this.acEUMadImage1Height);
            this.acGBExportImagesActive.Controls.Add(this.acEUMadImage1Width);
            this.acGBExportImagesActive.Controls.Add(this.acEUMacImage1Active);
            this.acGBExportImagesActive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.acGBExportImagesActive.Location = new System.Drawing.Point(0, 0);
            this.acGBExportImagesActive.Name = "acGBExportImagesActive";
            this.acGBExportImagesActive.Size = new System.Drawing.Size(588, 440);
            this.acGBExportImagesActive.TabIndex = 2;
            this.acGBExportImagesActive.TabStop = false;
            this.acGBExportImagesActive.Text = "Images";
            // 
            // acEUMadImage3Height
            // 
            this.acEUMadImage3Height.BlankValue = 0;
            this.acEUMadImage3Height.Caption = "Height:";
            this.acEUMadImage3Height.CaptionWidth = 16;
            this.acEUMadImage3Height.Location = new System.Drawing.Point(226, 180);
            this.acEUMadImage3Height.Name = "acEUMadImage3Height";
            this.acEUMadImage3Height.Precision = 0;
            this.acEUMadImage3Height.Size = new System.Drawing.Size(76, 24);
            this.acEUMadImage3Height.TabIndex = 10;
            this.acEUMadImage3Height.TextBoxHeight = 24;
            // 
            // acEUMadImage3Width
            // 
            this.acEUMadImage3Width.BlankValue = 0;
            this.acEUMadImage3Width.Caption = "Width:";
            this.acEUMadImage3Width.Location = new System.Drawing.Point(20, 180);
            this.acEUMadImage3Width.Name = "acEUMadImage3Width";
            this.acEUMadImage3Width.Precision = 0;
            this.acEUMadImage3Width.Size = new System.Drawing.Size(200, 24);
            this.acEUMadImage3Width.TabIndex = 9;
            this.acEUMadImage3Width.TextBoxHeight = 24;
            // 
            // acEUMacImage3Active
            // 
            this.acEUMacImage3Active.Caption = "Export Image #3:";
            this.acEUMacImage3Active.Location = new System.Drawing.Point(20, 150);
            this.acEUMacImage3Active.Name = "acEUMacImage3Active";
            this.acEUMacImage3Active.Size = new System.Drawing.Size(340, 18);
            this.acEUMacImage3Active.TabIndex = 8;
            // 
            // acEUMadImage2Height
            // 
            this.acEUMadImage2Height.BlankValue = 0;
            this.acEUMadImage2Height.Caption = "Height:";
            this.acEUMadImage2Height.CaptionWidth = 16;
            this.acEUMadImage2Height.Location = new System.Drawing.Point(226, 120);
            this.acEUMadImage2Height.Name = "acEUMadImage2Height";
            this.acEUMadImage2Height.Precision = 0;
            this.acEUMadImage2Height.Size = new System.Drawing.Size(76, 24);
            this.acEUMadImage2Height.TabIndex = 7;
            this.acEUMadImage2Height.TextBoxHeight = 24;
            // 
            // acEUMadImage2Width
            // 
            this.acEUMadImage2Width.BlankValue = 0;
            this.acEUMadImage2Width.Caption = "Width:";
            this.acEUMadImage2Width.Location = new System.Drawing.Point(20, 120);
            this.acEUMadImage2Width.Name = "acEUMadImage2Width";
            this.acEUMadImage2Width.Precision = 0;
            this.acEUMadImage2Width.Size = new System.Drawing.Size(200, 24);
            this.acEUMadImage2Width.TabIndex = 6;
            this.acEUMadImage2Width.TextBoxHeight = 24;
            // 
            // acEUMacImage2Active
            // 
            this.acEUMacImage2Active.Caption = "Export Image #2:";
            this.acEUMacImage2Active.Location = new System.Drawing.Point(20, 90);
            this.acEUMacImage2Active.Name = "acEUMacImage2Active";
            this.acEUMacImage2Active.Size = new System.Drawing.Size(340, 18);
            this.acEUMacImage2Active.TabIndex = 5;
            // 
            // acEUMadImage1Height
            // 
            this.acEUMadImage1Height.BlankValue = 0;
            this.acEUMadImage1Height.Caption = "Height:";
            this.acEUMadImage1Height.CaptionWidth = 16;
            this.acEUMadImage1Height.Location = new System.Drawing.Point(226, 60);
            this.acEUMadImage1Height.Name = "acEUMadImage1Height";
            this.acEUMadImage1Height.Precision = 0;
            this.acEUMadImage1Height.Size = new System.Drawing.Size(76, 24);
            this.acEUMadImage1Height.TabIndex = 4;
            this.acEUMadImage1Height.TextBoxHeight = 24;
            // 
            // acEUMadImage1Width
            // 
            this.acEUMadImage1Width.BlankValue = 0;
            this.acEUMadImage1Width.Caption = "Width:";
            this.acEUMadImage1Width.Location = new System.Drawing.Point(20, 60);
            this.acEUMadImage1Width.Name = "acEUMadImage1Width";
            this.acEUMadImage1Width.Precision = 0;
            this.acEUMadImage1Width.Size = new System.Drawing.Size(200, 24);
            this.acEUMadImage1Width.TabIndex = 3;
            this.acEUMadImage1Width.TextBoxHeight = 24;
            // 
            // acEUMacImage1Active
            // 
            this.acEUMacImage1Active.Caption = "Export Image #1:";
            this.acEUMacImage1Active.Location = new System.Drawing.Point(20, 30);
            this.acEUMacImage1Active.Name = "acEUMacImage1Active";
            this.acEUMacImage1Active.Size = new System.Drawing.Size(340, 18);
            this.acEUMacImage1Active.TabIndex = 2;
            // 
            // ExportParamImages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.acGBExportImagesActive);
            this.Name = "ExportParamImages";
            this.Size = new System.Drawing.Size(588, 440);
            this.acGBExportImagesActive.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/***********************************************************/
		// PUBLIC PROPERTIES
		/***********************************************************/

		#region Public Properties

		/// <summary>
		/// Get/Set CurrentExportSpec property
		/// </summary>
        public DOExportSpec CurrentExportSpec
		{
			// Backed by mvExportSpec; set by the constructor and by Bind, and not read anywhere in
			// this class.
			get { return mvExportSpec; }
			set { mvExportSpec = value; }
		}		
		#endregion

		/***********************************************************/
		// VIEW METHODS
		/***********************************************************/

		#region View methods

		/// <summary>
		/// Implementation of data-object binding for this view.
		/// </summary>
		/// <param name="dataObject">DOBase data object instance.</param>
		public override void Bind(DOBase dataObject)
		{
            // cast and store data object parameter
            DOExportSpec exportSpec = dataObject as DOExportSpec;
            // A null or non-DOExportSpec argument is ignored, and the previously recorded spec is
            // kept.
            if (exportSpec != null)
            {
                CurrentExportSpec = exportSpec;
                // bind data object to screen
                acEUMacImage1Active.Value = exportSpec.Image1Active;
                // Width and height are loaded even when the slot's checkbox is off; nothing in
                // this view disables them.
                acEUMadImage1Width.Value = exportSpec.Image1Width;
                acEUMadImage1Height.Value = exportSpec.Image1Height;

                acEUMacImage2Active.Value = exportSpec.Image2Active;
                acEUMadImage2Width.Value = exportSpec.Image2Width;
                acEUMadImage2Height.Value = exportSpec.Image2Height;

                acEUMacImage3Active.Value = exportSpec.Image3Active;
                acEUMadImage3Width.Value = exportSpec.Image3Width;
                acEUMadImage3Height.Value = exportSpec.Image3Height;
            }
		}

		/// <summary>
		/// Implementation of data-object filling for this view
		/// </summary>
		/// <param name="dataObject">DOBase dataobject instance</param>
		public override void Fill(DOBase dataObject)
		{
			// cast and store data object parameter
            DOExportSpec exportSpec = dataObject as DOExportSpec;
			// Fill writes only into the object passed in and does not change CurrentExportSpec.
			if (exportSpec != null)
			{
                // fill data object from the screen controls
                exportSpec.Image1Active = acEUMacImage1Active.Value;
                // The explicit cast narrows the box value to the spec's int field; the designer
                // sets Precision and BlankValue to 0 for every size box.
                exportSpec.Image1Width = (int)acEUMadImage1Width.Value;
                exportSpec.Image1Height = (int)acEUMadImage1Height.Value;

                exportSpec.Image2Active = acEUMacImage2Active.Value;
                exportSpec.Image2Width = (int)acEUMadImage2Width.Value;
                exportSpec.Image2Height = (int)acEUMadImage2Height.Value;

                exportSpec.Image3Active = acEUMacImage3Active.Value;
                exportSpec.Image3Width = (int)acEUMadImage3Width.Value;
                exportSpec.Image3Height = (int)acEUMadImage3Height.Value;
			}
		}
		#endregion


        /*************************************************************/
        // PRIVATE FIELDS
        /*************************************************************/
        #region private uctrls & fields
        private AppGroupBox acGBExportImagesActive;

        /// <summary>
        /// Slot 1 controls: a checkbox for whether the image is exported plus its width and height
        /// boxes; slots 2 and 3 follow the same pattern, each row pair 60 pixels below the last.
        /// </summary>
        private AppCheckBox acEUMacImage1Active;

        private AppDecimalBox acEUMadImage1Width;

        private AppDecimalBox acEUMadImage1Height;

        private AppDecimalBox acEUMadImage2Width;

        private AppCheckBox acEUMacImage2Active;

        private AppDecimalBox acEUMadImage2Height;

        private AppDecimalBox acEUMadImage3Height;

        private AppDecimalBox acEUMadImage3Width;

        private AppCheckBox acEUMacImage3Active;

        /// <summary>
        /// Spec recorded by the parameterized constructor or by the last Bind.
        /// </summary>
        private DOExportSpec mvExportSpec;
        #endregion

		
	}
}
