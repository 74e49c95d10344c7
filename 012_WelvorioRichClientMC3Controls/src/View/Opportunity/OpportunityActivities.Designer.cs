namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
	partial class OpportunityActivities
	{
		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox opportunityActivityOutputGroupBox;
		private System.Windows.Forms.Panel opportunityActivityOutputPanel;
		private Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer _opportunityActivityResultScrollableTable;
		private System.Windows.Forms.Panel _defaultActionsPanel;
		private System.Windows.Forms.Panel opportunityActivityOutputActionPanel;
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton _opportunityActivityResultPrintButton;
		private Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton _opportunityActivityResultMoreButton;
		private System.Windows.Forms.ContextMenuStrip _opportunityActivityResultMoreContextMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionPrintToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionManualToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionCallToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionEmailToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionLetterToolStripMenu;
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton _opportunityActivityResultEmailButton;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionTextMessageToolStripMenu;
		private Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton _opportunityActivityResultMoreDefaultsButton;
		private System.Windows.Forms.ContextMenuStrip _opportunityActivityResultMoreDefaultsContextMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionPrintMoreToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionManualMoreToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionCallMoreToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionEmailMoreToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionLetterMoreToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionTextMessageMoreToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionVehiclesMoreToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionDocumentMoreToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionQuoteMoreToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionWebMoreToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionCreditAppMoreToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultPanelMoreToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultLaunchEfitToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultLaunchCrmToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionVehiclesToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionDocumentToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionQuoteToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionWebToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionCreditAppToolStripMenu;
		private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultPanelToolStripMenu;
		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox opportunityActivityDefaultsGroupBox;
		private System.Windows.Forms.Panel opportunityActivityDefaultsPanel;
		private System.Windows.Forms.Panel opportunityActivityDefaultsActionPanel;
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton _defaultActionsPerformButton;
		private System.Windows.Forms.Panel _defaultActionsRadioPanel;
		private Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton _defaultActionsEmailDefaultRadioButton;
		private Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton _defaultActionsTextDefaultRadioButton;
		private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox _defaultActionDescriptionTextBox;
		private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox _defaultActionSubjectTextBox;
        private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionPlaceholderToolStripMenu;
        private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultCreateActionPlaceholderMoreToolStripMenu;
        private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultLaunchCrmMoreToolStripMenu;
        private System.Windows.Forms.ToolStripMenuItem _opportunityActivityResultLaunchEfitMoreToolStripMenu;
        private System.ComponentModel.IContainer components;

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            opportunityActivityOutputGroupBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            opportunityActivityOutputPanel = new System.Windows.Forms.Panel();
            _opportunityActivityResultScrollableTable = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
            opportunityActivityOutputActionPanel = new System.Windows.Forms.Panel();
            _defaultActionsPanel = new System.Windows.Forms.Panel();
            _opportunityActivityResultMoreButton = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            _opportunityActivityResultMoreContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            _opportunityActivityResultCreateActionPrintToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionManualToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionTextMessageToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionEmailToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionCallToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionLetterToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionWebToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionQuoteToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionDocumentToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionPlaceholderToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionVehiclesToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionCreditAppToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultLaunchCrmToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultLaunchEfitToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultPanelToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultEmailButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            _opportunityActivityResultMoreDefaultsButton = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            _opportunityActivityResultMoreDefaultsContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            _opportunityActivityResultCreateActionPrintMoreToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionManualMoreToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionTextMessageMoreToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionEmailMoreToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionCallMoreToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionLetterMoreToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionWebMoreToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionQuoteMoreToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionDocumentMoreToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionPlaceholderMoreToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionVehiclesMoreToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultCreateActionCreditAppMoreToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultPanelMoreToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultLaunchCrmMoreToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultLaunchEfitMoreToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            _opportunityActivityResultPrintButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            opportunityActivityDefaultsGroupBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            opportunityActivityDefaultsPanel = new System.Windows.Forms.Panel();
            _defaultActionSubjectTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            _defaultActionDescriptionTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            opportunityActivityDefaultsActionPanel = new System.Windows.Forms.Panel();
            _defaultActionsRadioPanel = new System.Windows.Forms.Panel();
            _defaultActionsEmailDefaultRadioButton = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
            _defaultActionsTextDefaultRadioButton = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
            _defaultActionsPerformButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            opportunityActivityOutputGroupBox.SuspendLayout();
            opportunityActivityOutputPanel.SuspendLayout();
            opportunityActivityOutputActionPanel.SuspendLayout();
            _opportunityActivityResultMoreContextMenu.SuspendLayout();
            _opportunityActivityResultMoreDefaultsContextMenu.SuspendLayout();
            _defaultActionsPanel.SuspendLayout();
            opportunityActivityDefaultsGroupBox.SuspendLayout();
            opportunityActivityDefaultsPanel.SuspendLayout();
            opportunityActivityDefaultsActionPanel.SuspendLayout();
            _defaultActionsRadioPanel.SuspendLayout();
            SuspendLayout();
            // 
            // opportunityActivityOutputGroupBox
            // 
            opportunityActivityOutputGroupBox.Controls.Add(opportunityActivityOutputPanel);
            opportunityActivityOutputGroupBox.Controls.Add(opportunityActivityOutputActionPanel);
            opportunityActivityOutputGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            opportunityActivityOutputGroupBox.Location = new System.Drawing.Point(0, 142);
            opportunityActivityOutputGroupBox.Name = "opportunityActivityOutputGroupBox";
            opportunityActivityOutputGroupBox.Size = new System.Drawing.Size(850, 276);
            opportunityActivityOutputGroupBox.TabIndex = 1;
            opportunityActivityOutputGroupBox.TabStop = false;
            opportunityActivityOutputGroupBox.Text = "Activities";
            // 
            // opportunityActivityOutputPanel
            // 
            opportunityActivityOutputPanel.Controls.Add(_opportunityActivityResultScrollableTable);
            opportunityActivityOutputPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            opportunityActivityOutputPanel.Location = new System.Drawing.Point(3, 16);
            opportunityActivityOutputPanel.Name = "opportunityActivityOutputPanel";
            opportunityActivityOutputPanel.Padding = new System.Windows.Forms.Padding(3);
            opportunityActivityOutputPanel.Size = new System.Drawing.Size(844, 229);
            opportunityActivityOutputPanel.TabIndex = 0;
            // 
            // _opportunityActivityResultScrollableTable
            // 
            _opportunityActivityResultScrollableTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            _opportunityActivityResultScrollableTable.Dock = System.Windows.Forms.DockStyle.Fill;
            _opportunityActivityResultScrollableTable.Location = new System.Drawing.Point(3, 3);
            _opportunityActivityResultScrollableTable.Name = "_opportunityActivityResultScrollableTable";
            _opportunityActivityResultScrollableTable.Size = new System.Drawing.Size(838, 223);
            _opportunityActivityResultScrollableTable.TabIndex = 0;
            _opportunityActivityResultScrollableTable.CommandInvoked += opportunityActivityResultScrollableTable_CommandInvoked;
            _opportunityActivityResultScrollableTable.CommandMenuCreated += opportunityActivityResultScrollableTable_CommandMenuCreated;
            // 
            // _defaultActionsPanel
            // 
            _defaultActionsPanel.Controls.Add(opportunityActivityOutputGroupBox);
            _defaultActionsPanel.Controls.Add(opportunityActivityDefaultsGroupBox);
            _defaultActionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            _defaultActionsPanel.Location = new System.Drawing.Point(0, 0);
            _defaultActionsPanel.Name = "_defaultActionsPanel";
            _defaultActionsPanel.Size = new System.Drawing.Size(850, 418);
            _defaultActionsPanel.TabIndex = 0;
            // 
            // opportunityActivityOutputActionPanel
            // 
            opportunityActivityOutputActionPanel.Controls.Add(_opportunityActivityResultMoreButton);
            opportunityActivityOutputActionPanel.Controls.Add(_opportunityActivityResultEmailButton);
            opportunityActivityOutputActionPanel.Controls.Add(_opportunityActivityResultMoreDefaultsButton);
            opportunityActivityOutputActionPanel.Controls.Add(_opportunityActivityResultPrintButton);
            opportunityActivityOutputActionPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            opportunityActivityOutputActionPanel.Location = new System.Drawing.Point(3, 245);
            opportunityActivityOutputActionPanel.Name = "opportunityActivityOutputActionPanel";
            opportunityActivityOutputActionPanel.Size = new System.Drawing.Size(844, 28);
            opportunityActivityOutputActionPanel.TabIndex = 1;
            // 
            // _opportunityActivityResultMoreButton
            // 
            _opportunityActivityResultMoreButton.AlwaysDropDown = true;
            _opportunityActivityResultMoreButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            _opportunityActivityResultMoreButton.ClickedImage = Properties.Resources.AppButtonPressedImage;
            _opportunityActivityResultMoreButton.ContextMenuStrip = _opportunityActivityResultMoreContextMenu;
            _opportunityActivityResultMoreButton.DisabledImage = Properties.Resources.AppButtonDisabledImage;
            _opportunityActivityResultMoreButton.FocusedImage = Properties.Resources.AppButtonFocusedImage;
            _opportunityActivityResultMoreButton.HoverImage = Properties.Resources.AppButtonHoverImage;
            _opportunityActivityResultMoreButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            _opportunityActivityResultMoreButton.ImageKey = Properties.Resources.ArrowDownImageKey;
            _opportunityActivityResultMoreButton.Location = new System.Drawing.Point(738, 3);
            _opportunityActivityResultMoreButton.Name = "_opportunityActivityResultMoreButton";
            _opportunityActivityResultMoreButton.NormalImage = Properties.Resources.ArrowDown;
            _opportunityActivityResultMoreButton.Size = new System.Drawing.Size(100, 22);
            _opportunityActivityResultMoreButton.TabIndex = 3;
            _opportunityActivityResultMoreButton.Text = "More";
            _opportunityActivityResultMoreButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            _opportunityActivityResultMoreButton.UseVisualStyleBackColor = true;
            // 
            // _opportunityActivityResultMoreContextMenu
            // 
            _opportunityActivityResultMoreContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { _opportunityActivityResultCreateActionPrintToolStripMenu, _opportunityActivityResultCreateActionManualToolStripMenu, _opportunityActivityResultCreateActionTextMessageToolStripMenu, _opportunityActivityResultCreateActionEmailToolStripMenu, _opportunityActivityResultCreateActionCallToolStripMenu, _opportunityActivityResultCreateActionLetterToolStripMenu, _opportunityActivityResultCreateActionWebToolStripMenu, _opportunityActivityResultCreateActionQuoteToolStripMenu, _opportunityActivityResultCreateActionDocumentToolStripMenu, _opportunityActivityResultCreateActionPlaceholderToolStripMenu, _opportunityActivityResultCreateActionVehiclesToolStripMenu, _opportunityActivityResultCreateActionCreditAppToolStripMenu, _opportunityActivityResultPanelToolStripMenu, _opportunityActivityResultLaunchCrmToolStripMenu, _opportunityActivityResultLaunchEfitToolStripMenu });
            _opportunityActivityResultMoreContextMenu.Name = "OpportunityActivityResultMoreContextMenu";
            _opportunityActivityResultMoreContextMenu.Size = new System.Drawing.Size(189, 334);
            // 
            // _opportunityActivityResultCreateActionPrintToolStripMenu
            // 
            _opportunityActivityResultCreateActionPrintToolStripMenu.Image = Properties.Resources.PrintDocument16;
            _opportunityActivityResultCreateActionPrintToolStripMenu.Name = "_opportunityActivityResultCreateActionPrintToolStripMenu";
            _opportunityActivityResultCreateActionPrintToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionPrintToolStripMenu.Text = "Create Print Activity";
            _opportunityActivityResultCreateActionPrintToolStripMenu.Click += opportunityActivityResultCreateActionPrintToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionManualToolStripMenu
            // 
            _opportunityActivityResultCreateActionManualToolStripMenu.Image = Properties.Resources.Manual16;
            _opportunityActivityResultCreateActionManualToolStripMenu.Name = "_opportunityActivityResultCreateActionManualToolStripMenu";
            _opportunityActivityResultCreateActionManualToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionManualToolStripMenu.Text = "Create Manual Activity";
            _opportunityActivityResultCreateActionManualToolStripMenu.Click += opportunityActivityResultCreateActionManualToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionTextMessageToolStripMenu
            // 
            _opportunityActivityResultCreateActionTextMessageToolStripMenu.Image = Properties.Resources.TextMessage25;
            _opportunityActivityResultCreateActionTextMessageToolStripMenu.Name = "_opportunityActivityResultCreateActionTextMessageToolStripMenu";
            _opportunityActivityResultCreateActionTextMessageToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionTextMessageToolStripMenu.Text = "Create Text Message Activity";
            _opportunityActivityResultCreateActionTextMessageToolStripMenu.Click += opportunityActivityResultCreateActionTextMessageToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionEmailToolStripMenu
            // 
            _opportunityActivityResultCreateActionEmailToolStripMenu.Image = Properties.Resources.EmailReply16;
            _opportunityActivityResultCreateActionEmailToolStripMenu.Name = "_opportunityActivityResultCreateActionEmailToolStripMenu";
            _opportunityActivityResultCreateActionEmailToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionEmailToolStripMenu.Text = "Create Email Activity";
            _opportunityActivityResultCreateActionEmailToolStripMenu.Click += opportunityActivityResultCreateActionEmailToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionCallToolStripMenu
            // 
            _opportunityActivityResultCreateActionCallToolStripMenu.Image = Properties.Resources.Phone16;
            _opportunityActivityResultCreateActionCallToolStripMenu.Name = "_opportunityActivityResultCreateActionCallToolStripMenu";
            _opportunityActivityResultCreateActionCallToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionCallToolStripMenu.Text = "Create Phone Activity";
            _opportunityActivityResultCreateActionCallToolStripMenu.Click += opportunityActivityResultCreateActionCallToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionLetterToolStripMenu
            // 
            _opportunityActivityResultCreateActionLetterToolStripMenu.Image = Properties.Resources.Letter16;
            _opportunityActivityResultCreateActionLetterToolStripMenu.Name = "_opportunityActivityResultCreateActionLetterToolStripMenu";
            _opportunityActivityResultCreateActionLetterToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionLetterToolStripMenu.Text = "Create Letter Activity";
            _opportunityActivityResultCreateActionLetterToolStripMenu.Click += opportunityActivityResultCreateActionLetterToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionWebToolStripMenu
            // 
            _opportunityActivityResultCreateActionWebToolStripMenu.Image = Properties.Resources.Web16;
            _opportunityActivityResultCreateActionWebToolStripMenu.Name = "_opportunityActivityResultCreateActionWebToolStripMenu";
            _opportunityActivityResultCreateActionWebToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionWebToolStripMenu.Text = "Create Web Activity";
            _opportunityActivityResultCreateActionWebToolStripMenu.Click += opportunityActivityResultCreateActionWebToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionQuoteToolStripMenu
            // 
            _opportunityActivityResultCreateActionQuoteToolStripMenu.Image = Properties.Resources.Dollar16;
            _opportunityActivityResultCreateActionQuoteToolStripMenu.Name = "_opportunityActivityResultCreateActionQuoteToolStripMenu";
            _opportunityActivityResultCreateActionQuoteToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionQuoteToolStripMenu.Text = "Quote Activity";
            _opportunityActivityResultCreateActionQuoteToolStripMenu.Click += opportunityActivityResultCreateActionQuoteToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionDocumentToolStripMenu
            // 
            _opportunityActivityResultCreateActionDocumentToolStripMenu.Image = Properties.Resources.AllDocuments16;
            _opportunityActivityResultCreateActionDocumentToolStripMenu.Name = "_opportunityActivityResultCreateActionDocumentToolStripMenu";
            _opportunityActivityResultCreateActionDocumentToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionDocumentToolStripMenu.Text = "Create Document Activity";
            _opportunityActivityResultCreateActionDocumentToolStripMenu.Click += opportunityActivityResultCreateActionDocumentToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionPlaceholderToolStripMenu
            // 
            _opportunityActivityResultCreateActionPlaceholderToolStripMenu.Image = Properties.Resources.Placeholder16;
            _opportunityActivityResultCreateActionPlaceholderToolStripMenu.Name = "_opportunityActivityResultCreateActionPlaceholderToolStripMenu";
            _opportunityActivityResultCreateActionPlaceholderToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionPlaceholderToolStripMenu.Text = "Create Placeholder Activity";
            _opportunityActivityResultCreateActionPlaceholderToolStripMenu.Click += opportunityActivityResultCreateActionPlaceholderToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionVehiclesToolStripMenu
            // 
            _opportunityActivityResultCreateActionVehiclesToolStripMenu.Image = Properties.Resources.Vehicle16;
            _opportunityActivityResultCreateActionVehiclesToolStripMenu.Name = "_opportunityActivityResultCreateActionVehiclesToolStripMenu";
            _opportunityActivityResultCreateActionVehiclesToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionVehiclesToolStripMenu.Text = "Create A Vehicle Activity";
            _opportunityActivityResultCreateActionVehiclesToolStripMenu.Click += opportunityActivityResultCreateActionVehiclesToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionCreditAppToolStripMenu
            // 
            _opportunityActivityResultCreateActionCreditAppToolStripMenu.Image = Properties.Resources.CreditApp16;
            _opportunityActivityResultCreateActionCreditAppToolStripMenu.Name = "_opportunityActivityResultCreateActionCreditAppToolStripMenu";
            _opportunityActivityResultCreateActionCreditAppToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionCreditAppToolStripMenu.Text = "Create Credit App Activity";
            _opportunityActivityResultCreateActionCreditAppToolStripMenu.Click += opportunityActivityResultCreateActionCreditAppToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultLaunchCrmToolStripMenu
            // 
            _opportunityActivityResultLaunchCrmToolStripMenu.Image = Properties.Resources.ProspectTable16;
            _opportunityActivityResultLaunchCrmToolStripMenu.Name = "_opportunityActivityResultLaunchCrmToolStripMenu";
            _opportunityActivityResultLaunchCrmToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultLaunchCrmToolStripMenu.Text = "Launch In CRM";
            _opportunityActivityResultLaunchCrmToolStripMenu.Click += opportunityActivityResultLaunchCrmToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultLaunchEfitToolStripMenu
            // 
            _opportunityActivityResultLaunchEfitToolStripMenu.Image = Properties.Resources.Efit16;
            _opportunityActivityResultLaunchEfitToolStripMenu.Name = "_opportunityActivityResultLaunchEfitToolStripMenu";
            _opportunityActivityResultLaunchEfitToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultLaunchEfitToolStripMenu.Text = "Launch eFit";
            _opportunityActivityResultLaunchEfitToolStripMenu.Click += opportunityActivityResultLaunchEfitToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultPanelToolStripMenu
            // 
            _opportunityActivityResultPanelToolStripMenu.Image = Properties.Resources.ProspectTable16;
            _opportunityActivityResultPanelToolStripMenu.Name = "_opportunityActivityResultPanelToolStripMenu";
            _opportunityActivityResultPanelToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultPanelToolStripMenu.Text = "Create Panel Activity";
            _opportunityActivityResultPanelToolStripMenu.Click += opportunityActivityResultPanelToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultEmailButton
            // 
            _opportunityActivityResultEmailButton.Caption = "Email";
            _opportunityActivityResultEmailButton.Location = new System.Drawing.Point(6, 3);
            _opportunityActivityResultEmailButton.Name = "_opportunityActivityResultEmailButton";
            _opportunityActivityResultEmailButton.Size = new System.Drawing.Size(80, 22);
            _opportunityActivityResultEmailButton.TabIndex = 0;
            _opportunityActivityResultEmailButton.Click += opportunityActivityResultEmailButton_Click;
            // 
            // _opportunityActivityResultMoreDefaultsButton
            // 
            _opportunityActivityResultMoreDefaultsButton.AlwaysDropDown = true;
            _opportunityActivityResultMoreDefaultsButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            _opportunityActivityResultMoreDefaultsButton.ClickedImage = Properties.Resources.AppButtonPressedImage;
            _opportunityActivityResultMoreDefaultsButton.ContextMenuStrip = _opportunityActivityResultMoreDefaultsContextMenu;
            _opportunityActivityResultMoreDefaultsButton.DisabledImage = Properties.Resources.AppButtonDisabledImage;
            _opportunityActivityResultMoreDefaultsButton.FocusedImage = Properties.Resources.AppButtonFocusedImage;
            _opportunityActivityResultMoreDefaultsButton.HoverImage = Properties.Resources.AppButtonHoverImage;
            _opportunityActivityResultMoreDefaultsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            _opportunityActivityResultMoreDefaultsButton.ImageKey = Properties.Resources.ArrowDownImageKey;
            _opportunityActivityResultMoreDefaultsButton.Location = new System.Drawing.Point(652, 3);
            _opportunityActivityResultMoreDefaultsButton.Name = "_opportunityActivityResultMoreDefaultsButton";
            _opportunityActivityResultMoreDefaultsButton.NormalImage = Properties.Resources.ArrowDown;
            _opportunityActivityResultMoreDefaultsButton.Size = new System.Drawing.Size(80, 22);
            _opportunityActivityResultMoreDefaultsButton.TabIndex = 2;
            _opportunityActivityResultMoreDefaultsButton.Text = "More";
            _opportunityActivityResultMoreDefaultsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            _opportunityActivityResultMoreDefaultsButton.UseVisualStyleBackColor = true;
            // 
            // _opportunityActivityResultMoreDefaultsContextMenu
            // 
            _opportunityActivityResultMoreDefaultsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { _opportunityActivityResultCreateActionPrintMoreToolStripMenu, _opportunityActivityResultCreateActionManualMoreToolStripMenu, _opportunityActivityResultCreateActionTextMessageMoreToolStripMenu, _opportunityActivityResultCreateActionEmailMoreToolStripMenu, _opportunityActivityResultCreateActionCallMoreToolStripMenu, _opportunityActivityResultCreateActionLetterMoreToolStripMenu, _opportunityActivityResultCreateActionWebMoreToolStripMenu, _opportunityActivityResultCreateActionQuoteMoreToolStripMenu, _opportunityActivityResultCreateActionDocumentMoreToolStripMenu, _opportunityActivityResultCreateActionPlaceholderMoreToolStripMenu, _opportunityActivityResultCreateActionVehiclesMoreToolStripMenu, _opportunityActivityResultCreateActionCreditAppMoreToolStripMenu, _opportunityActivityResultPanelMoreToolStripMenu, _opportunityActivityResultLaunchCrmMoreToolStripMenu, _opportunityActivityResultLaunchEfitMoreToolStripMenu });
            _opportunityActivityResultMoreDefaultsContextMenu.Name = "OpportunityActivityResultMoreContextMenu";
            _opportunityActivityResultMoreDefaultsContextMenu.Size = new System.Drawing.Size(189, 356);
            // 
            // _opportunityActivityResultCreateActionPrintMoreToolStripMenu
            // 
            _opportunityActivityResultCreateActionPrintMoreToolStripMenu.Image = Properties.Resources.PrintDocument16;
            _opportunityActivityResultCreateActionPrintMoreToolStripMenu.Name = "_opportunityActivityResultCreateActionPrintMoreToolStripMenu";
            _opportunityActivityResultCreateActionPrintMoreToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionPrintMoreToolStripMenu.Text = "Create Print Activity";
            _opportunityActivityResultCreateActionPrintMoreToolStripMenu.Click += opportunityActivityResultCreateActionPrintMoreToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionManualMoreToolStripMenu
            // 
            _opportunityActivityResultCreateActionManualMoreToolStripMenu.Image = Properties.Resources.Manual16;
            _opportunityActivityResultCreateActionManualMoreToolStripMenu.Name = "_opportunityActivityResultCreateActionManualMoreToolStripMenu";
            _opportunityActivityResultCreateActionManualMoreToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionManualMoreToolStripMenu.Text = "Create Manual Activity";
            _opportunityActivityResultCreateActionManualMoreToolStripMenu.Click += opportunityActivityResultCreateActionManualMoreToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionTextMessageMoreToolStripMenu
            // 
            _opportunityActivityResultCreateActionTextMessageMoreToolStripMenu.Image = Properties.Resources.TextMessage25;
            _opportunityActivityResultCreateActionTextMessageMoreToolStripMenu.Name = "_opportunityActivityResultCreateActionTextMessageMoreToolStripMenu";
            _opportunityActivityResultCreateActionTextMessageMoreToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionTextMessageMoreToolStripMenu.Text = "Create Text Message Activity";
            _opportunityActivityResultCreateActionTextMessageMoreToolStripMenu.Click += opportunityActivityResultCreateActionTextMessageMoreToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionEmailMoreToolStripMenu
            // 
            _opportunityActivityResultCreateActionEmailMoreToolStripMenu.Image = Properties.Resources.EmailReply16;
            _opportunityActivityResultCreateActionEmailMoreToolStripMenu.Name = "_opportunityActivityResultCreateActionEmailMoreToolStripMenu";
            _opportunityActivityResultCreateActionEmailMoreToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionEmailMoreToolStripMenu.Text = "Create Email Activity";
            _opportunityActivityResultCreateActionEmailMoreToolStripMenu.Click += opportunityActivityResultCreateActionEmailMoreToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionCallMoreToolStripMenu
            // 
            _opportunityActivityResultCreateActionCallMoreToolStripMenu.Image = Properties.Resources.Phone16;
            _opportunityActivityResultCreateActionCallMoreToolStripMenu.Name = "_opportunityActivityResultCreateActionCallMoreToolStripMenu";
            _opportunityActivityResultCreateActionCallMoreToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionCallMoreToolStripMenu.Text = "Create Phone Activity";
            _opportunityActivityResultCreateActionCallMoreToolStripMenu.Click += opportunityActivityResultCreateActionCallMoreToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionLetterMoreToolStripMenu
            // 
            _opportunityActivityResultCreateActionLetterMoreToolStripMenu.Image = Properties.Resources.Letter16;
            _opportunityActivityResultCreateActionLetterMoreToolStripMenu.Name = "_opportunityActivityResultCreateActionLetterMoreToolStripMenu";
            _opportunityActivityResultCreateActionLetterMoreToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionLetterMoreToolStripMenu.Text = "Create Letter Activity";
            _opportunityActivityResultCreateActionLetterMoreToolStripMenu.Click += opportunityActivityResultCreateActionLetterMoreToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionWebMoreToolStripMenu
            // 
            _opportunityActivityResultCreateActionWebMoreToolStripMenu.Image = Properties.Resources.Web16;
            _opportunityActivityResultCreateActionWebMoreToolStripMenu.Name = "_opportunityActivityResultCreateActionWebMoreToolStripMenu";
            _opportunityActivityResultCreateActionWebMoreToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionWebMoreToolStripMenu.Text = "Create Web Activity";
            _opportunityActivityResultCreateActionWebMoreToolStripMenu.Click += opportunityActivityResultCreateActionWebMoreToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionQuoteMoreToolStripMenu
            // 
            _opportunityActivityResultCreateActionQuoteMoreToolStripMenu.Image = Properties.Resources.Dollar16;
            _opportunityActivityResultCreateActionQuoteMoreToolStripMenu.Name = "_opportunityActivityResultCreateActionQuoteMoreToolStripMenu";
            _opportunityActivityResultCreateActionQuoteMoreToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionQuoteMoreToolStripMenu.Text = "Quote Activity";
            _opportunityActivityResultCreateActionQuoteMoreToolStripMenu.Click += opportunityActivityResultCreateActionQuoteMoreToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionDocumentMoreToolStripMenu
            // 
            _opportunityActivityResultCreateActionDocumentMoreToolStripMenu.Image = Properties.Resources.AllDocuments16;
            _opportunityActivityResultCreateActionDocumentMoreToolStripMenu.Name = "_opportunityActivityResultCreateActionDocumentMoreToolStripMenu";
            _opportunityActivityResultCreateActionDocumentMoreToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionDocumentMoreToolStripMenu.Text = "Create Document Activity";
            _opportunityActivityResultCreateActionDocumentMoreToolStripMenu.Click += opportunityActivityResultCreateActionDocumentMoreToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionPlaceholderMoreToolStripMenu
            // 
            _opportunityActivityResultCreateActionPlaceholderMoreToolStripMenu.Image = Properties.Resources.Placeholder16;
            _opportunityActivityResultCreateActionPlaceholderMoreToolStripMenu.Name = "_opportunityActivityResultCreateActionPlaceholderMoreToolStripMenu";
            _opportunityActivityResultCreateActionPlaceholderMoreToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionPlaceholderMoreToolStripMenu.Text = "Create Placeholder Activity";
            _opportunityActivityResultCreateActionPlaceholderMoreToolStripMenu.Click += opportunityActivityResultCreateActionPlaceholderMoreToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionVehiclesMoreToolStripMenu
            // 
            _opportunityActivityResultCreateActionVehiclesMoreToolStripMenu.Image = Properties.Resources.Vehicle16;
            _opportunityActivityResultCreateActionVehiclesMoreToolStripMenu.Name = "_opportunityActivityResultCreateActionVehiclesMoreToolStripMenu";
            _opportunityActivityResultCreateActionVehiclesMoreToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionVehiclesMoreToolStripMenu.Text = "Create A Vehicle Activity";
            _opportunityActivityResultCreateActionVehiclesMoreToolStripMenu.Click += opportunityActivityResultCreateActionVehiclesMoreToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultCreateActionCreditAppMoreToolStripMenu
            // 
            _opportunityActivityResultCreateActionCreditAppMoreToolStripMenu.Image = Properties.Resources.CreditApp16;
            _opportunityActivityResultCreateActionCreditAppMoreToolStripMenu.Name = "_opportunityActivityResultCreateActionCreditAppMoreToolStripMenu";
            _opportunityActivityResultCreateActionCreditAppMoreToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultCreateActionCreditAppMoreToolStripMenu.Text = "Create Credit App Activity";
            _opportunityActivityResultCreateActionCreditAppMoreToolStripMenu.Click += opportunityActivityResultCreateActionCreditAppMoreToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultPanelMoreToolStripMenu
            // 
            _opportunityActivityResultPanelMoreToolStripMenu.Image = Properties.Resources.ProspectTable16;
            _opportunityActivityResultPanelMoreToolStripMenu.Name = "_opportunityActivityResultPanelMoreToolStripMenu";
            _opportunityActivityResultPanelMoreToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultPanelMoreToolStripMenu.Text = "Create Panel Activity";
            _opportunityActivityResultPanelMoreToolStripMenu.Click += opportunityActivityResultPanelMoreToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultLaunchCrmMoreToolStripMenu
            // 
            _opportunityActivityResultLaunchCrmMoreToolStripMenu.Image = Properties.Resources.ProspectTable16;
            _opportunityActivityResultLaunchCrmMoreToolStripMenu.Name = "_opportunityActivityResultLaunchCrmMoreToolStripMenu";
            _opportunityActivityResultLaunchCrmMoreToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultLaunchCrmMoreToolStripMenu.Text = "Launch In CRM";
            _opportunityActivityResultLaunchCrmMoreToolStripMenu.Click += opportunityActivityResultLaunchCrmMoreToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultLaunchEfitMoreToolStripMenu
            // 
            _opportunityActivityResultLaunchEfitMoreToolStripMenu.Image = Properties.Resources.Efit16;
            _opportunityActivityResultLaunchEfitMoreToolStripMenu.Name = "_opportunityActivityResultLaunchEfitMoreToolStripMenu";
            _opportunityActivityResultLaunchEfitMoreToolStripMenu.Size = new System.Drawing.Size(188, 22);
            _opportunityActivityResultLaunchEfitMoreToolStripMenu.Text = "Launch eFit";
            _opportunityActivityResultLaunchEfitMoreToolStripMenu.Click += opportunityActivityResultLaunchEfitMoreToolStripMenuItem_Click;
            // 
            // _opportunityActivityResultPrintButton
            // 
            _opportunityActivityResultPrintButton.Caption = "Print";
            _opportunityActivityResultPrintButton.Location = new System.Drawing.Point(92, 3);
            _opportunityActivityResultPrintButton.Name = "_opportunityActivityResultPrintButton";
            _opportunityActivityResultPrintButton.Size = new System.Drawing.Size(80, 22);
            _opportunityActivityResultPrintButton.TabIndex = 1;
            _opportunityActivityResultPrintButton.Click += opportunityActivityResultPrintButton_Click;
            // 
            // opportunityActivityDefaultsGroupBox
            // 
            opportunityActivityDefaultsGroupBox.Controls.Add(opportunityActivityDefaultsPanel);
            opportunityActivityDefaultsGroupBox.Controls.Add(opportunityActivityDefaultsActionPanel);
            opportunityActivityDefaultsGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            opportunityActivityDefaultsGroupBox.Location = new System.Drawing.Point(0, 0);
            opportunityActivityDefaultsGroupBox.Name = "opportunityActivityDefaultsGroupBox";
            opportunityActivityDefaultsGroupBox.Size = new System.Drawing.Size(850, 142);
            opportunityActivityDefaultsGroupBox.TabIndex = 0;
            opportunityActivityDefaultsGroupBox.TabStop = false;
            opportunityActivityDefaultsGroupBox.Text = "Default Email";
            // 
            // opportunityActivityDefaultsPanel
            // 
            opportunityActivityDefaultsPanel.Controls.Add(_defaultActionSubjectTextBox);
            opportunityActivityDefaultsPanel.Controls.Add(_defaultActionDescriptionTextBox);
            opportunityActivityDefaultsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            opportunityActivityDefaultsPanel.Location = new System.Drawing.Point(3, 16);
            opportunityActivityDefaultsPanel.Name = "opportunityActivityDefaultsPanel";
            opportunityActivityDefaultsPanel.Padding = new System.Windows.Forms.Padding(3);
            opportunityActivityDefaultsPanel.Size = new System.Drawing.Size(844, 95);
            opportunityActivityDefaultsPanel.TabIndex = 0;
            // 
            // _defaultActionSubjectTextBox
            // 
            _defaultActionSubjectTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _defaultActionSubjectTextBox.Caption = "Subject";
            _defaultActionSubjectTextBox.CaptionWidth = 80;
            _defaultActionSubjectTextBox.Location = new System.Drawing.Point(6, 6);
            _defaultActionSubjectTextBox.Name = "_defaultActionSubjectTextBox";
            _defaultActionSubjectTextBox.Size = new System.Drawing.Size(832, 20);
            _defaultActionSubjectTextBox.TabIndex = 0;
            _defaultActionSubjectTextBox.TextBoxHeight = 76;
            // 
            // _defaultActionDescriptionTextBox
            // 
            _defaultActionDescriptionTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _defaultActionDescriptionTextBox.Caption = "Description";
            _defaultActionDescriptionTextBox.CaptionWidth = 80;
            _defaultActionDescriptionTextBox.Location = new System.Drawing.Point(6, 32);
            _defaultActionDescriptionTextBox.Multiline = true;
            _defaultActionDescriptionTextBox.Name = "_defaultActionDescriptionTextBox";
            _defaultActionDescriptionTextBox.Size = new System.Drawing.Size(832, 57);
            _defaultActionDescriptionTextBox.TabIndex = 1;
            _defaultActionDescriptionTextBox.TextBoxHeight = 56;
            // 
            // opportunityActivityDefaultsActionPanel
            // 
            opportunityActivityDefaultsActionPanel.Controls.Add(_defaultActionsRadioPanel);
            opportunityActivityDefaultsActionPanel.Controls.Add(_defaultActionsPerformButton);
            opportunityActivityDefaultsActionPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            opportunityActivityDefaultsActionPanel.Location = new System.Drawing.Point(3, 111);
            opportunityActivityDefaultsActionPanel.Name = "opportunityActivityDefaultsActionPanel";
            opportunityActivityDefaultsActionPanel.Size = new System.Drawing.Size(844, 28);
            opportunityActivityDefaultsActionPanel.TabIndex = 1;
            // 
            // _defaultActionsRadioPanel
            // 
            _defaultActionsRadioPanel.Controls.Add(_defaultActionsEmailDefaultRadioButton);
            _defaultActionsRadioPanel.Controls.Add(_defaultActionsTextDefaultRadioButton);
            _defaultActionsRadioPanel.Location = new System.Drawing.Point(6, 0);
            _defaultActionsRadioPanel.Name = "_defaultActionsRadioPanel";
            _defaultActionsRadioPanel.Size = new System.Drawing.Size(210, 24);
            _defaultActionsRadioPanel.TabIndex = 0;
            // 
            // _defaultActionsEmailDefaultRadioButton
            // 
            _defaultActionsEmailDefaultRadioButton.Caption = "Email Default";
            _defaultActionsEmailDefaultRadioButton.Location = new System.Drawing.Point(3, 3);
            _defaultActionsEmailDefaultRadioButton.Name = "_defaultActionsEmailDefaultRadioButton";
            _defaultActionsEmailDefaultRadioButton.Size = new System.Drawing.Size(90, 18);
            _defaultActionsEmailDefaultRadioButton.TabIndex = 0;
            _defaultActionsEmailDefaultRadioButton.ValueChanged += opportunityActivityResultDefaultsEmailDefaultRadioButton_ValueChanged;
            // 
            // _defaultActionsTextDefaultRadioButton
            // 
            _defaultActionsTextDefaultRadioButton.Caption = "Text Default";
            _defaultActionsTextDefaultRadioButton.Location = new System.Drawing.Point(99, 3);
            _defaultActionsTextDefaultRadioButton.Name = "_defaultActionsTextDefaultRadioButton";
            _defaultActionsTextDefaultRadioButton.Size = new System.Drawing.Size(100, 18);
            _defaultActionsTextDefaultRadioButton.TabIndex = 1;
            _defaultActionsTextDefaultRadioButton.ValueChanged += opportunityActivityResultDefaultsTextDefaultRadioButton_ValueChanged;
            // 
            // _defaultActionsPerformButton
            // 
            _defaultActionsPerformButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            _defaultActionsPerformButton.Caption = "Send Email";
            _defaultActionsPerformButton.Location = new System.Drawing.Point(738, 3);
            _defaultActionsPerformButton.Name = "_defaultActionsPerformButton";
            _defaultActionsPerformButton.Size = new System.Drawing.Size(100, 22);
            _defaultActionsPerformButton.TabIndex = 0;
            _defaultActionsPerformButton.Click += opportunityActivityResultDefaultsPerformButton_Click;
            // 
            // OpportunityActivities
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(_defaultActionsPanel);
            Name = "OpportunityActivities";
            Size = new System.Drawing.Size(850, 418);
            opportunityActivityOutputGroupBox.ResumeLayout(false);
            opportunityActivityOutputPanel.ResumeLayout(false);
            opportunityActivityOutputActionPanel.ResumeLayout(false);
            _opportunityActivityResultMoreContextMenu.ResumeLayout(false);
            _opportunityActivityResultMoreDefaultsContextMenu.ResumeLayout(false);
            _defaultActionsPanel.ResumeLayout(false);
            opportunityActivityDefaultsGroupBox.ResumeLayout(false);
            opportunityActivityDefaultsPanel.ResumeLayout(false);
            opportunityActivityDefaultsActionPanel.ResumeLayout(false);
            _defaultActionsRadioPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
	}
}
