/*
 * Edits an overlay image lookup object in a WinForms view. Bind keeps a reference to the object
 * and copies its fields into the controls. Fill later copies the edited control values back into
 * an object. Fill does not handle the image bytes or the anchor: the load, clear and anchor
 * handlers write those straight into the bound object as the user acts. UpdateControls works out
 * which anchor buttons, offset boxes and resize inputs are shown or enabled. Bind must run before
 * any handler that reads the bound object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.Common.Text;
using baa;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	public class ImageOverlayDetails : AppViewBase
	{
		private AppLabel	imageLabel;		private PictureBox	imagePictureBox;		private AppButton	loadButton;		private AppButton	clearButton;		private OpenFileDialog openFileDialog;		private AppLabel	anchorLabel;		private AppButton	topLeftButton;		private AppButton	topMiddleButton;		private AppButton	middleMiddleButton;		private AppButton	topRightButton;		private AppButton	middleLeftButton;		private AppButton	middleRightButton;		private AppButton	bottomRightButton;		private AppButton	bottomMiddleButton;		private AppButton	bottomLeftButton;		private AppDecimalBox horizontalOffsetBox;		private AppDecimalBox verticalOffsetBox;		private AppLabel	transparencyLabel;		private NumericUpDown transparencyUpDown;		private AppTextBox	nameTextBox;		private Panel		offsetPanel;		private Panel		horizontalOffsetPanel;		private Panel		verticalOffsetPanel;		private AppComboBox horizontalResizeComboBox;		private Panel		imagePanel;		private Panel		positionPanel;		private Panel		resizePanel;		private NumericUpDown horizontalResizeUpDown;		private AppLabel	horizontalResizeLabel;		private NumericUpDown verticalResizeUpDown;		private AppLabel	verticalResizeLabel;		private AppComboBox verticalResizeComboBox;		private AppCheckBox	keepAspectRatioCheckBox;		private AppLabel	helpLabel;		private Panel		positionSeparatorPanel;		private Panel		resizeSeparatorPanel;		private ContextMenuStrip imageContextMenu;		private ToolStripMenuItem saveImageMenuItem;		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The object given to the last Bind call. The click handlers change its Image and Anchor
		/// directly.
		/// </summary>
		private DOLookupExtImage extImage;

	   public ImageOverlayDetails()
	   {
			InitializeComponent();
	   }

		/// <summary>
		/// The components container owns the context menu, because the menu was built with it; the
		/// child controls are disposed through the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{ 
			if (disposing)
			{ 
				if(components != null) components.Dispose(); 
			} 
			base.Dispose(disposing);
		}

		/// <summary>
		/// Three panels are docked to the top. They are added in the order resize, position, image,
		/// but their locations (0, 113, 202) stack them image, position, resize from the top. The
		/// BeginInit and SuspendLayout calls are paired with EndInit and ResumeLayout at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.imageLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.imagePictureBox = new System.Windows.Forms.PictureBox();
			this.imageContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.saveImageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.clearButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.anchorLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.topLeftButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.topMiddleButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.middleMiddleButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.topRightButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.middleLeftButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.middleRightButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.bottomRightButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.bottomMiddleButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.bottomLeftButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.horizontalOffsetBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
			this.verticalOffsetBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
			this.transparencyLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.transparencyUpDown = new System.Windows.Forms.NumericUpDown();
			this.nameTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
			this.offsetPanel = new System.Windows.Forms.Panel();
			this.horizontalOffsetPanel = new System.Windows.Forms.Panel();
			this.verticalOffsetPanel = new System.Windows.Forms.Panel();
			this.horizontalResizeComboBox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.imagePanel = new System.Windows.Forms.Panel();
			this.positionPanel = new System.Windows.Forms.Panel();
			this.positionSeparatorPanel = new System.Windows.Forms.Panel();
			this.resizePanel = new System.Windows.Forms.Panel();
			this.resizeSeparatorPanel = new System.Windows.Forms.Panel();
			this.helpLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.keepAspectRatioCheckBox = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.verticalResizeUpDown = new System.Windows.Forms.NumericUpDown();
			this.verticalResizeLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.verticalResizeComboBox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.horizontalResizeUpDown = new System.Windows.Forms.NumericUpDown();
			this.horizontalResizeLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).BeginInit();
			this.imageContextMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.transparencyUpDown)).BeginInit();
			this.offsetPanel.SuspendLayout();
			this.horizontalOffsetPanel.SuspendLayout();
			this.verticalOffsetPanel.SuspendLayout();
			this.imagePanel.SuspendLayout();
			this.positionPanel.SuspendLayout();
			this.resizePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.verticalResizeUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.horizontalResizeUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// imageLabel
			// 
			this.imageLabel.Caption = bij.Bgl();
			this.imageLabel.Location = new System.Drawing.Point(3, 31);
			this.imageLabel.Name = bij.Fe();
			this.imageLabel.Size = new System.Drawing.Size(100, 22);
			this.imageLabel.TabIndex = 1;
			this.imageLabel.TabStop = false;
			// 
			// imagePictureBox
			// 
			this.imagePictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.imagePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.imagePictureBox.ContextMenuStrip = this.imageContextMenu;
			this.imagePictureBox.Location = new System.Drawing.Point(143, 31);
			this.imagePictureBox.Name = bij.BgM();
			this.imagePictureBox.Size = new System.Drawing.Size(280, 50);
			this.imagePictureBox.TabIndex = 10;
			this.imagePictureBox.TabStop = false;
			// 
			// imageContextMenu
			// 
			this.imageContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveImageMenuItem});
			this.imageContextMenu.Name = bij.aRx();
			this.imageContextMenu.Size = new System.Drawing.Size(108, 26);
			// 
			// saveImageMenuItem
			// 
			this.saveImageMenuItem.Name = bij.Bgm();
			this.saveImageMenuItem.Size = new System.Drawing.Size(107, 22);
			this.saveImageMenuItem.Text = bij.aRy();
			this.saveImageMenuItem.Click += new System.EventHandler(this.SaveImageMenuItem_Click);
			// 
			// loadButton
			// 
			this.loadButton.Caption = bij.om();
			this.loadButton.Location = new System.Drawing.Point(363, 86);
			this.loadButton.Name = bij.BgN();
			this.loadButton.Size = new System.Drawing.Size(60, 22);
			this.loadButton.TabIndex = 3;
			this.loadButton.Click += new System.EventHandler(this.LoadButton_Click);
			// 
			// clearButton
			// 
			this.clearButton.Caption = bij.kR();
			this.clearButton.Location = new System.Drawing.Point(143, 86);
			this.clearButton.Name = bij.Bgn();
			this.clearButton.Size = new System.Drawing.Size(60, 22);
			this.clearButton.TabIndex = 2;
			this.clearButton.Click += new System.EventHandler(this.ClearButton_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = bij.apB();
			// 
			// anchorLabel
			// 
			this.anchorLabel.Caption = bij.BgO();
			this.anchorLabel.Location = new System.Drawing.Point(3, 6);
			this.anchorLabel.Name = bij.eb();
			this.anchorLabel.Size = new System.Drawing.Size(100, 22);
			this.anchorLabel.TabIndex = 4;
			this.anchorLabel.TabStop = false;
			// 
			// topLeftButton
			// 
			this.topLeftButton.Location = new System.Drawing.Point(143, 6);
			this.topLeftButton.Name = bij.Bgo();
			this.topLeftButton.Size = new System.Drawing.Size(20, 19);
			this.topLeftButton.TabIndex = 5;
			this.topLeftButton.Tag = bij.BgP();
			this.topLeftButton.Click += new System.EventHandler(this.AnchorButton_Click);
			// 
			// topMiddleButton
			// 
			this.topMiddleButton.Location = new System.Drawing.Point(166, 6);
			this.topMiddleButton.Name = bij.Bgp();
			this.topMiddleButton.Size = new System.Drawing.Size(40, 19);
			this.topMiddleButton.TabIndex = 6;
			this.topMiddleButton.Tag = bij.BgQ();
			this.topMiddleButton.Click += new System.EventHandler(this.AnchorButton_Click);
			// 
			// middleMiddleButton
			// 
			this.middleMiddleButton.Location = new System.Drawing.Point(166, 27);
			this.middleMiddleButton.Name = bij.Bgq();
			this.middleMiddleButton.Size = new System.Drawing.Size(40, 37);
			this.middleMiddleButton.TabIndex = 9;
			this.middleMiddleButton.Tag = bij.Ch();
			this.middleMiddleButton.Click += new System.EventHandler(this.AnchorButton_Click);
			// 
			// topRightButton
			// 
			this.topRightButton.Location = new System.Drawing.Point(209, 6);
			this.topRightButton.Name = bij.BgR();
			this.topRightButton.Size = new System.Drawing.Size(20, 19);
			this.topRightButton.TabIndex = 7;
			this.topRightButton.Tag = bij.Bgr();
			this.topRightButton.Click += new System.EventHandler(this.AnchorButton_Click);
			// 
			// middleLeftButton
			// 
			this.middleLeftButton.Location = new System.Drawing.Point(143, 27);
			this.middleLeftButton.Name = bij.BgS();
			this.middleLeftButton.Size = new System.Drawing.Size(20, 37);
			this.middleLeftButton.TabIndex = 8;
			this.middleLeftButton.Tag = bij.CH();
			this.middleLeftButton.Click += new System.EventHandler(this.AnchorButton_Click);
			// 
			// middleRightButton
			// 
			this.middleRightButton.Location = new System.Drawing.Point(209, 27);
			this.middleRightButton.Name = bij.Bgs();
			this.middleRightButton.Size = new System.Drawing.Size(20, 37);
			this.middleRightButton.TabIndex = 10;
			this.middleRightButton.Tag = bij.CI();
			this.middleRightButton.Click += new System.EventHandler(this.AnchorButton_Click);
			// 
			// bottomRightButton
			// 
			this.bottomRightButton.Location = new System.Drawing.Point(209, 67);
			this.bottomRightButton.Name = bij.BgT();
			this.bottomRightButton.Size = new System.Drawing.Size(20, 19);
			this.bottomRightButton.TabIndex = 13;
			this.bottomRightButton.Tag = bij.Bgt();
			this.bottomRightButton.Click += new System.EventHandler(this.AnchorButton_Click);
			// 
			// bottomMiddleButton
			// 
			this.bottomMiddleButton.Location = new System.Drawing.Point(166, 67);
			this.bottomMiddleButton.Name = bij.BgU();
			this.bottomMiddleButton.Size = new System.Drawing.Size(40, 19);
			this.bottomMiddleButton.TabIndex = 12;
			this.bottomMiddleButton.Tag = bij.Bgu();
			this.bottomMiddleButton.Click += new System.EventHandler(this.AnchorButton_Click);
			// 
			// bottomLeftButton
			// 
			this.bottomLeftButton.Location = new System.Drawing.Point(143, 67);
			this.bottomLeftButton.Name = bij.BgV();
			this.bottomLeftButton.Size = new System.Drawing.Size(20, 19);
			this.bottomLeftButton.TabIndex = 11;
			this.bottomLeftButton.Tag = bij.Bgv();
			this.bottomLeftButton.Click += new System.EventHandler(this.AnchorButton_Click);
			// 
			// horizontalOffsetBox
			// 
			this.horizontalOffsetBox.BlankValue = 0;
			this.horizontalOffsetBox.Caption = bij.BgW();
			this.horizontalOffsetBox.CaptionWidth = 100;
			this.horizontalOffsetBox.Location = new System.Drawing.Point(0, 0);
			this.horizontalOffsetBox.Name = bij.Bgw();
			this.horizontalOffsetBox.Precision = 0;
			this.horizontalOffsetBox.Size = new System.Drawing.Size(160, 22);
			this.horizontalOffsetBox.TabIndex = 14;
			// 
			// verticalOffsetBox
			// 
			this.verticalOffsetBox.BlankValue = 0;
			this.verticalOffsetBox.Caption = bij.BgX();
			this.verticalOffsetBox.CaptionWidth = 100;
			this.verticalOffsetBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.verticalOffsetBox.Location = new System.Drawing.Point(0, 0);
			this.verticalOffsetBox.Name = bij.Bgx();
			this.verticalOffsetBox.Precision = 0;
			this.verticalOffsetBox.Size = new System.Drawing.Size(160, 22);
			this.verticalOffsetBox.TabIndex = 15;
			// 
			// transparencyLabel
			// 
			this.transparencyLabel.Caption = bij.BgY();
			this.transparencyLabel.Location = new System.Drawing.Point(263, 66);
			this.transparencyLabel.Name = bij.FS();
			this.transparencyLabel.Size = new System.Drawing.Size(100, 22);
			this.transparencyLabel.TabIndex = 16;
			this.transparencyLabel.TabStop = false;
			// 
			// transparencyUpDown
			// 
			this.transparencyUpDown.Location = new System.Drawing.Point(363, 64);
			this.transparencyUpDown.Name = bij.Bgy();
			this.transparencyUpDown.Size = new System.Drawing.Size(60, 20);
			this.transparencyUpDown.TabIndex = 17;
			// 
			// nameTextBox
			// 
			this.nameTextBox.Caption = bij.BgZ();
			this.nameTextBox.Location = new System.Drawing.Point(3, 3);
			this.nameTextBox.Name = bij.rp();
			this.nameTextBox.Size = new System.Drawing.Size(420, 22);
			this.nameTextBox.TabIndex = 0;
			// 
			// offsetPanel
			// 
			this.offsetPanel.Controls.Add(this.horizontalOffsetPanel);
			this.offsetPanel.Controls.Add(this.verticalOffsetPanel);
			this.offsetPanel.Location = new System.Drawing.Point(263, 6);
			this.offsetPanel.Name = bij.EP();
			this.offsetPanel.Size = new System.Drawing.Size(160, 56);
			this.offsetPanel.TabIndex = 18;
			// 
			// horizontalOffsetPanel
			// 
			this.horizontalOffsetPanel.Controls.Add(this.horizontalOffsetBox);
			this.horizontalOffsetPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.horizontalOffsetPanel.Location = new System.Drawing.Point(0, 28);
			this.horizontalOffsetPanel.Name = bij.Bgz();
			this.horizontalOffsetPanel.Size = new System.Drawing.Size(160, 28);
			this.horizontalOffsetPanel.TabIndex = 16;
			// 
			// verticalOffsetPanel
			// 
			this.verticalOffsetPanel.Controls.Add(this.verticalOffsetBox);
			this.verticalOffsetPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.verticalOffsetPanel.Location = new System.Drawing.Point(0, 0);
			this.verticalOffsetPanel.Name = bij.BHA();
			this.verticalOffsetPanel.Size = new System.Drawing.Size(160, 28);
			this.verticalOffsetPanel.TabIndex = 17;
			// 
			// horizontalResizeComboBox
			// 
			this.horizontalResizeComboBox.Caption = bij.BHa();
			this.horizontalResizeComboBox.CaptionWidth = 100;
			this.horizontalResizeComboBox.Location = new System.Drawing.Point(3, 6);
			this.horizontalResizeComboBox.Name = bij.BHB();
			this.horizontalResizeComboBox.Size = new System.Drawing.Size(306, 22);
			this.horizontalResizeComboBox.TabIndex = 19;
			this.horizontalResizeComboBox.ValueChanged += new System.EventHandler(this.ResizeComboBox_ValueChanged);
			// 
			// imagePanel
			// 
			this.imagePanel.Controls.Add(this.nameTextBox);
			this.imagePanel.Controls.Add(this.imageLabel);
			this.imagePanel.Controls.Add(this.imagePictureBox);
			this.imagePanel.Controls.Add(this.loadButton);
			this.imagePanel.Controls.Add(this.clearButton);
			this.imagePanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.imagePanel.Location = new System.Drawing.Point(0, 0);
			this.imagePanel.Name = bij.Ev();
			this.imagePanel.Size = new System.Drawing.Size(606, 113);
			this.imagePanel.TabIndex = 20;
			this.imagePanel.Text = bij.BdU();
			// 
			// positionPanel
			// 
			this.positionPanel.Controls.Add(this.positionSeparatorPanel);
			this.positionPanel.Controls.Add(this.anchorLabel);
			this.positionPanel.Controls.Add(this.topLeftButton);
			this.positionPanel.Controls.Add(this.topMiddleButton);
			this.positionPanel.Controls.Add(this.offsetPanel);
			this.positionPanel.Controls.Add(this.middleMiddleButton);
			this.positionPanel.Controls.Add(this.transparencyUpDown);
			this.positionPanel.Controls.Add(this.topRightButton);
			this.positionPanel.Controls.Add(this.transparencyLabel);
			this.positionPanel.Controls.Add(this.middleLeftButton);
			this.positionPanel.Controls.Add(this.bottomRightButton);
			this.positionPanel.Controls.Add(this.middleRightButton);
			this.positionPanel.Controls.Add(this.bottomMiddleButton);
			this.positionPanel.Controls.Add(this.bottomLeftButton);
			this.positionPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.positionPanel.Location = new System.Drawing.Point(0, 113);
			this.positionPanel.Name = bij.Er();
			this.positionPanel.Size = new System.Drawing.Size(606, 89);
			this.positionPanel.TabIndex = 21;
			this.positionPanel.Text = bij.BHb();
			// 
			// positionSeparatorPanel
			// 
			this.positionSeparatorPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.positionSeparatorPanel.BackColor = System.Drawing.Color.Black;
			this.positionSeparatorPanel.ForeColor = System.Drawing.Color.Black;
			this.positionSeparatorPanel.Location = new System.Drawing.Point(3, 1);
			this.positionSeparatorPanel.Name = bij.SK();
			this.positionSeparatorPanel.Size = new System.Drawing.Size(600, 1);
			this.positionSeparatorPanel.TabIndex = 33;
			// 
			// resizePanel
			// 
			this.resizePanel.Controls.Add(this.resizeSeparatorPanel);
			this.resizePanel.Controls.Add(this.helpLabel);
			this.resizePanel.Controls.Add(this.keepAspectRatioCheckBox);
			this.resizePanel.Controls.Add(this.verticalResizeUpDown);
			this.resizePanel.Controls.Add(this.verticalResizeLabel);
			this.resizePanel.Controls.Add(this.verticalResizeComboBox);
			this.resizePanel.Controls.Add(this.horizontalResizeUpDown);
			this.resizePanel.Controls.Add(this.horizontalResizeLabel);
			this.resizePanel.Controls.Add(this.horizontalResizeComboBox);
			this.resizePanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.resizePanel.Location = new System.Drawing.Point(0, 202);
			this.resizePanel.Name = bij.Gg();
			this.resizePanel.Size = new System.Drawing.Size(606, 106);
			this.resizePanel.TabIndex = 22;
			this.resizePanel.Text = bij.BHC();
			// 
			// resizeSeparatorPanel
			// 
			this.resizeSeparatorPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.resizeSeparatorPanel.BackColor = System.Drawing.Color.Black;
			this.resizeSeparatorPanel.ForeColor = System.Drawing.Color.Black;
			this.resizeSeparatorPanel.Location = new System.Drawing.Point(3, 1);
			this.resizeSeparatorPanel.Name = bij.dA();
			this.resizeSeparatorPanel.Size = new System.Drawing.Size(600, 1);
			this.resizeSeparatorPanel.TabIndex = 34;
			// 
			// helpLabel
			// 
			this.helpLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.helpLabel.Caption = bij.qV();
			this.helpLabel.HelpTopic = bij.qv();
			this.helpLabel.Image = Welvorio.RichClient.MC3Controls.View.Base.AppImage.Help;
			this.helpLabel.Location = new System.Drawing.Point(153, 61);
			this.helpLabel.Name = bij.Id();
			this.helpLabel.Size = new System.Drawing.Size(270, 17);
			this.helpLabel.TabIndex = 26;
			// 
			// keepAspectRatioCheckBox
			// 
			this.keepAspectRatioCheckBox.Caption = bij.BHc();
			this.keepAspectRatioCheckBox.Location = new System.Drawing.Point(3, 61);
			this.keepAspectRatioCheckBox.Name = bij.BHD();
			this.keepAspectRatioCheckBox.Size = new System.Drawing.Size(245, 17);
			this.keepAspectRatioCheckBox.TabIndex = 23;
			// 
			// verticalResizeUpDown
			// 
			this.verticalResizeUpDown.Location = new System.Drawing.Point(315, 33);
			this.verticalResizeUpDown.Name = bij.BHd();
			this.verticalResizeUpDown.Size = new System.Drawing.Size(48, 20);
			this.verticalResizeUpDown.TabIndex = 24;
			// 
			// verticalResizeLabel
			// 
			this.verticalResizeLabel.Caption = bij.BHE();
			this.verticalResizeLabel.Location = new System.Drawing.Point(369, 33);
			this.verticalResizeLabel.Name = bij.BHe();
			this.verticalResizeLabel.Size = new System.Drawing.Size(120, 22);
			this.verticalResizeLabel.TabIndex = 23;
			this.verticalResizeLabel.TabStop = false;
			// 
			// verticalResizeComboBox
			// 
			this.verticalResizeComboBox.Caption = bij.BHF();
			this.verticalResizeComboBox.CaptionWidth = 100;
			this.verticalResizeComboBox.Location = new System.Drawing.Point(3, 33);
			this.verticalResizeComboBox.Name = bij.BHf();
			this.verticalResizeComboBox.Size = new System.Drawing.Size(306, 22);
			this.verticalResizeComboBox.TabIndex = 22;
			this.verticalResizeComboBox.ValueChanged += new System.EventHandler(this.ResizeComboBox_ValueChanged);
			// 
			// horizontalResizeUpDown
			// 
			this.horizontalResizeUpDown.Location = new System.Drawing.Point(315, 6);
			this.horizontalResizeUpDown.Name = bij.BHG();
			this.horizontalResizeUpDown.Size = new System.Drawing.Size(48, 20);
			this.horizontalResizeUpDown.TabIndex = 21;
			// 
			// horizontalResizeLabel
			// 
			this.horizontalResizeLabel.Caption = bij.BHE();
			this.horizontalResizeLabel.Location = new System.Drawing.Point(369, 6);
			this.horizontalResizeLabel.Name = bij.BHg();
			this.horizontalResizeLabel.Size = new System.Drawing.Size(120, 22);
			this.horizontalResizeLabel.TabIndex = 20;
			this.horizontalResizeLabel.TabStop = false;
			// 
			// ImageOverlayDetails
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.resizePanel);
			this.Controls.Add(this.positionPanel);
			this.Controls.Add(this.imagePanel);
			this.Name = bij.BHH();
			this.Size = new System.Drawing.Size(606, 338);
			((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).EndInit();
			this.imageContextMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.transparencyUpDown)).EndInit();
			this.offsetPanel.ResumeLayout(false);
			this.horizontalOffsetPanel.ResumeLayout(false);
			this.verticalOffsetPanel.ResumeLayout(false);
			this.imagePanel.ResumeLayout(false);
			this.positionPanel.ResumeLayout(false);
			this.resizePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.verticalResizeUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.horizontalResizeUpDown)).EndInit();
			this.ResumeLayout(false);

		}

		private DOLookupExtImage ExtImage
		{
			get { return this.extImage; }
			set { this.extImage = value; }
		}

		/// <summary>
		/// Objects of any other type are ignored. The resize lookups are loaded before the Guids
		/// are selected, so the selections can match items.
		/// </summary>
		public override void Bind(DOBase doBase)
		{
			DOLookupExtImage dataO = doBase as DOLookupExtImage;
			if (dataO != null)
			{
				try
				{
					// IsBinding silences ResizeComboBox_ValueChanged while values are assigned one
					// by one. The single UpdateControls call then sees the finished state.
					this.IsBinding = true;
					this.ExtImage = dataO;
					Package.Core.BusinessFacade.BFEnvironment bFEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
					this.horizontalResizeComboBox.SetItems(bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.ImageResizeMode, Guid.Empty, false));
					this.verticalResizeComboBox.SetItems(bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.ImageResizeMode, Guid.Empty, false));
					this.nameTextBox.Value = dataO.Name;
					this.imagePictureBox.BackgroundImage = dataO.LogoBitmap;
					this.verticalOffsetBox.Value = dataO.VerOffset;
					this.horizontalOffsetBox.Value = dataO.HorOffset;
					// NumericUpDown throws if the value lies outside Minimum to Maximum, which
					// keep their defaults of 0 to 100 here.
					this.transparencyUpDown.Value = dataO.Transparency;
					this.horizontalResizeComboBox.SelectedGuid = dataO.HorResizeId;
					this.horizontalResizeUpDown.Value = dataO.HorResizeDim;
					this.verticalResizeComboBox.SelectedGuid = dataO.VerResizeId;
					this.verticalResizeUpDown.Value = dataO.VerResizeDim;
					this.keepAspectRatioCheckBox.Value = dataO.KeepAspectRatio;
					this.UpdateControls();
				}
				finally
				{
					this.IsBinding = false;
				}
			}
		}

		/// <summary>
		/// The (int) casts truncate decimals toward zero, so 12.7 becomes 12.
		/// </summary>
		public override void Fill(DOBase doBase)
		{
			DOLookupExtImage dataO = doBase as DOLookupExtImage;
			if (dataO != null)
			{
				dataO.Name = this.nameTextBox.Value;
				dataO.VerOffset = (int)this.verticalOffsetBox.Value;
				dataO.HorOffset = (int)this.horizontalOffsetBox.Value;
				dataO.Transparency = (int)this.transparencyUpDown.Value;
				dataO.HorResizeId = this.horizontalResizeComboBox.SelectedGuid;
				dataO.HorResizeDim = (int)this.horizontalResizeUpDown.Value;
				dataO.VerResizeId = this.verticalResizeComboBox.SelectedGuid;
				dataO.VerResizeDim = (int)this.verticalResizeUpDown.Value;
				dataO.KeepAspectRatio = this.keepAspectRatioCheckBox.Value;
			}
		}

		/// <summary>
		/// If the dialog is cancelled, nothing changes.
		/// </summary>
		private void LoadButton_Click(object sender, EventArgs e)
		{
			if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				System.IO.FileStream fileStream = null;
				try
				{
					fileStream = new System.IO.FileStream(this.openFileDialog.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
					byte[] array = new byte[fileStream.Length];
					fileStream.Read(array, 0, (int)fileStream.Length);
					// Image.FromStream needs its stream to stay open while the image lives, so the
					// MemoryStream is not closed. If the bytes are not an image, this throws
					// before the bound object's Image is replaced.
					this.imagePictureBox.BackgroundImage = Image.FromStream(new System.IO.MemoryStream(array));
					// The exact file bytes are stored, not a re-encoded copy, and
					// SaveImageMenuItem_Click writes them out unchanged.
					this.ExtImage.Image = array;
				}
				finally
				{
					if (fileStream != null)
					{
						fileStream.Close();
					}
				}
			}
		}

		private void ClearButton_Click(object sender, EventArgs e)
		{
			this.imagePictureBox.BackgroundImage = null;
			// An empty array, like null, counts as no image in SaveImageMenuItem_Click.
			this.ExtImage.Image = new byte[0];
		}

		private void SaveImageMenuItem_Click(object sender, EventArgs e)
		{
			if (this.ExtImage.Image == null || this.ExtImage.Image.Length == 0)
			{
				this.ShowMessage(bij.arn(), bij.arO(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = bij.BfU();
			saveFileDialog.FileName = bij.Bfu();
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				System.IO.File.WriteAllBytes(saveFileDialog.FileName, this.ExtImage.Image);
			}
		}

		private void AnchorButton_Click(object sender, EventArgs e)
		{
			AppButton appButton = sender as AppButton;
			if (appButton != null)
			{
				// Each button's Tag must name an ImageAnchor member, or Enum.Parse throws.
				this.ExtImage.Anchor = (ImageAnchor)System.Enum.Parse(typeof(ImageAnchor), appButton.Tag.ToString());
				this.UpdateControls();
			}
		}

		private void ResizeComboBox_ValueChanged(object sender, EventArgs e)
		{
			if (!this.IsBinding)
			{
				this.UpdateControls();
			}
		}

		/// <summary>
		/// Each anchor button is disabled while its anchor is the current one. An offset box is
		/// shown only along an edge the anchor touches. For example, TopRight shows both boxes with
		/// the top and right captions, Left shows only the horizontal box, and Center hides both.
		/// </summary>
		private void UpdateControls()
		{
			this.topLeftButton.Enabled = (this.ExtImage.Anchor != ImageAnchor.TopLeft);
			this.topMiddleButton.Enabled = (this.ExtImage.Anchor != ImageAnchor.Top);
			this.topRightButton.Enabled = (this.ExtImage.Anchor != ImageAnchor.TopRight);
			this.middleRightButton.Enabled = (this.ExtImage.Anchor != ImageAnchor.Right);
			this.bottomRightButton.Enabled = (this.ExtImage.Anchor != ImageAnchor.BottomRight);
			this.bottomMiddleButton.Enabled = (this.ExtImage.Anchor != ImageAnchor.Bottom);
			this.bottomLeftButton.Enabled = (this.ExtImage.Anchor != ImageAnchor.BottomLeft);
			this.middleLeftButton.Enabled = (this.ExtImage.Anchor != ImageAnchor.Left);
			this.middleMiddleButton.Enabled = (this.ExtImage.Anchor != ImageAnchor.Center);
			this.horizontalOffsetPanel.Visible = false;
			this.verticalOffsetPanel.Visible = false;
			if (this.ExtImage.Anchor == ImageAnchor.TopLeft || this.ExtImage.Anchor == ImageAnchor.Top || this.ExtImage.Anchor == ImageAnchor.TopRight)
			{
				this.verticalOffsetPanel.Visible = true;
				this.verticalOffsetBox.Caption = bij.BHh();
			}
			else if (this.ExtImage.Anchor == ImageAnchor.BottomLeft || this.ExtImage.Anchor == ImageAnchor.Bottom || this.ExtImage.Anchor == ImageAnchor.BottomRight)
			{
				this.verticalOffsetPanel.Visible = true;
				this.verticalOffsetBox.Caption = bij.BHI();
			}
			if (this.ExtImage.Anchor == ImageAnchor.TopLeft || this.ExtImage.Anchor == ImageAnchor.Left || this.ExtImage.Anchor == ImageAnchor.BottomLeft)
			{
				this.horizontalOffsetPanel.Visible = true;
				this.horizontalOffsetBox.Caption = bij.BHi();
			}
			else if (this.ExtImage.Anchor == ImageAnchor.TopRight || this.ExtImage.Anchor == ImageAnchor.Right || this.ExtImage.Anchor == ImageAnchor.BottomRight)
			{
				this.horizontalOffsetPanel.Visible = true;
				this.horizontalOffsetBox.Caption = bij.BHJ();
			}
			DOLookupInternal dOLookupInternal = this.horizontalResizeComboBox.SelectedValue as DOLookupInternal;
			DOLookupInternal dOLookupInternal2 = this.verticalResizeComboBox.SelectedValue as DOLookupInternal;
			// When either combo has no selection, the resize inputs keep their previous state.
			if (dOLookupInternal != null && dOLookupInternal2 != null)
			{
				// A Member of 0 hides the dimension input on that axis. Keep aspect ratio is
				// enabled only while at least one axis has a non-zero mode.
				this.horizontalResizeUpDown.Visible = (dOLookupInternal.Member != 0);
				this.horizontalResizeLabel.Visible = (dOLookupInternal.Member != 0);
				this.verticalResizeUpDown.Visible = (dOLookupInternal2.Member != 0);
				this.verticalResizeLabel.Visible = (dOLookupInternal2.Member != 0);
				this.keepAspectRatioCheckBox.Enabled = (dOLookupInternal.Member != 0 || dOLookupInternal2.Member != 0);
			}
		}
	}
}
