/*
 * Shows a vehicle's image attachments as a thumbnail list and turns user actions (import, add
 * poster, view, save, export, delete, edit, drag reorder) into AttachmentEventArgs commands raised
 * through AttachmentCommandInvoked. Subscribers do the persistence, for example by supplying a new
 * attachment on Add or removing items on Delete; the control itself only edits the attachment
 * objects it holds and writes files to disk. The designer Initialize runs from the constructor,
 * and Initialize(userContext) must run after it to size the image lists from the configured image
 * settings and build the poster menu. Each list item and its two image-list entries share the
 * attachment Id string as their key. After imports, exports, deletes and drops, ReSequenceImages
 * renumbers every held attachment by list position.
 */
namespace Welvorio.RichClient.MC3Controls.View.Base
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using Welvorio.Package.Core.DataObjects;
    using GarveRo.Core.DataObjects;
    using System.Drawing.Imaging;
    using Welvorio.Utilities.BusinessUtilities.Events;
    using Welvorio.Utilities.Common.Resources;
    using GarveRo.Core.Common.Exceptions;
    using System.IO;
    using System.Collections.Generic;
    using Welvorio.Utilities.Common.Text;
    using Welvorio.Package.Core.BusinessFacade;
    using Welvorio.Utilities.BusinessUtilities;
    using Welvorio.RichClient.MC3Controls.Dialog;

    /// <summary>
    /// A user control that holds DOAttachmentBase objects inside AttachmentListViewItem rows and
    /// keeps their Sequence and AttachmentType in step with the order shown.
    /// </summary>
    public class AppAttachmentList : AppViewBase
    {
        private AppListView listViewAttachments;
        private System.Windows.Forms.ImageList imageListView;
        private System.Windows.Forms.ImageList imageListThumbnails;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ColumnHeader columnHeaderAttachments;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAttachment;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemView;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSave;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
        private System.Windows.Forms.Panel panelBottom;
        private AppButton buttonDelete;
        private AppGroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem saveAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddPost;
        private AppSplitButton buttonView;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripView;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFullSize;
        /// <summary>
        /// Owns the image lists and context menus created with it, so disposing it in Dispose
        /// releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Used only to read the two overlay ids handed to the image viewer; Bind does not set it,
        /// so callers assign it through the Vehicle property.
        /// </summary>
        private DOVehicle vehicle = null;
        /// <summary>
        /// Once set by SetDisabled(), this blocks the attachment context menu, item dragging and
        /// file drops; nothing in this class clears it again.
        /// </summary>
        private bool isDisabled = false;
        private BFEnvironment bfEnvironment = null;
        private DOConfigImage configImage = null;
        /// <summary>
        /// Created lazily by the ImageHelper property, which is the only path the rest of the class
        /// uses.
        /// </summary>
        private ImageHelper imageHelper = null;

        public AppAttachmentList()
        {
            this.Initialize();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose, not when called
            // from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void Initialize()
        {
            // Components created with this container (the two image lists and both context menus)
            // are disposed through it; the rest are disposed as child controls.
            this.components = new System.ComponentModel.Container();
            this.imageListThumbnails = new System.Windows.Forms.ImageList(this.components);
            this.listViewAttachments = new Welvorio.RichClient.MC3Controls.Dialog.AppListView();
            this.contextMenuStripAttachment = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAddPost = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorExport = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListView = new System.Windows.Forms.ImageList(this.components);
            this.columnHeaderAttachments = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonDelete = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.buttonView = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            this.contextMenuStripView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemFullSize = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            // Layout is suspended on every container while properties are set, then resumed at the
            // end, so the controls lay out once.
            this.contextMenuStripAttachment.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.contextMenuStripView.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListThumbnails
            // 
            this.imageListThumbnails.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            // The 16x16 size is only a starting value; Initialize(userContext) replaces it with
            // the configured thumbnail size.
            this.imageListThumbnails.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListThumbnails.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // listViewAttachments
            // 
            this.listViewAttachments.AllowDrop = true;
            this.listViewAttachments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderAttachments});
            this.listViewAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            // Large icon mode draws from the full thumbnail list, while small icon and details
            // modes draw from imageListView, which gets half the size.
            this.listViewAttachments.LargeImageList = this.imageListThumbnails;
            // Minus one means no item is highlighted as a drop target; DragOver, DragDrop and
            // MouseUp read or reset this value.
            this.listViewAttachments.DropHighlighItemIndex = -1;
            this.listViewAttachments.Location = new System.Drawing.Point(3, 3);
            this.listViewAttachments.Name = "listViewAttachments";
            this.listViewAttachments.Size = new System.Drawing.Size(693, 391);
            this.listViewAttachments.SmallImageList = this.imageListView;
            this.listViewAttachments.TabIndex = 0;
            this.listViewAttachments.UseCompatibleStateImageBehavior = false;
            // These handlers implement drag reordering of rows, dropping files from outside, the
            // right-click menu and opening the viewer on double-click.
            this.listViewAttachments.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewAttachments_ItemDrag);
            this.listViewAttachments.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewAttachments_DragDrop);
            this.listViewAttachments.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewAttachments_DragEnter);
            this.listViewAttachments.DragOver += new System.Windows.Forms.DragEventHandler(this.listViewAttachments_DragOver);
            this.listViewAttachments.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewAttachments_MouseClick);
            this.listViewAttachments.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewAttachments_MouseDoubleClick);
            this.listViewAttachments.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewAttachments_MouseUp);
            // 
            // contextMenuStripAttachment
            // 
            this.contextMenuStripAttachment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemView,
            this.toolStripSeparatorExport,
            this.toolStripMenuItemImport,
            this.toolStripSeparator1,
            this.toolStripMenuItemAddPost,
            this.toolStripMenuItemExport,
            this.toolStripSeparator2,
            this.toolStripMenuItemSave,
            this.saveAllToolStripMenuItem,
            this.toolStripSeparator3,
            this.toolStripMenuItemDelete,
            this.toolStripMenuItemEdit});
            this.contextMenuStripAttachment.Name = "contextMenuStripAttachment";
            this.contextMenuStripAttachment.Size = new System.Drawing.Size(183, 204);
            // 
            // toolStripMenuItemView
            // 
            this.toolStripMenuItemView.Name = "toolStripMenuItemView";
            this.toolStripMenuItemView.Size = new System.Drawing.Size(182, 22);
            this.toolStripMenuItemView.Text = "View";
            this.toolStripMenuItemView.Click += new System.EventHandler(this.toolStripMenuItemView_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(179, 6);
            // 
            // toolStripMenuItemSave
            // 
            this.toolStripMenuItemSave.Name = "toolStripMenuItemSave";
            this.toolStripMenuItemSave.Size = new System.Drawing.Size(182, 22);
            this.toolStripMenuItemSave.Text = "Save";
            this.toolStripMenuItemSave.Click += new System.EventHandler(this.toolStripMenuItemSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(179, 6);
            // 
            // toolStripMenuItemAddPost
            // 
            this.toolStripMenuItemAddPost.Name = "toolStripMenuItemAddPost";
            this.toolStripMenuItemAddPost.Size = new System.Drawing.Size(182, 22);
            this.toolStripMenuItemAddPost.Text = "Add Post";
            this.toolStripMenuItemAddPost.Click += new System.EventHandler(this.toolStripMenuItemAddPost_Click);
            // 
            // toolStripMenuItemEdit
            // 
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            this.toolStripMenuItemEdit.Size = new System.Drawing.Size(182, 22);
            this.toolStripMenuItemEdit.Text = "Edit";
            this.toolStripMenuItemEdit.Click += new System.EventHandler(this.toolStripMenuItemEdit_Click);
            // 
            // toolStripSeparatorExport
            // 
            this.toolStripSeparatorExport.Name = "toolStripSeparatorExport";
            this.toolStripSeparatorExport.Size = new System.Drawing.Size(179, 6);
            // 
            // toolStripMenuItemExport
            // 
            this.toolStripMenuItemExport.Name = "toolStripMenuItemExport";
            this.toolStripMenuItemExport.Size = new System.Drawing.Size(182, 22);
            this.toolStripMenuItemExport.Text = "Export";
            this.toolStripMenuItemExport.Click += new System.EventHandler(this.toolStripMenuItemExport_Click);
            // 
            // toolStripMenuItemImport
            // 
            this.toolStripMenuItemImport.Name = "toolStripMenuItemImport";
            this.toolStripMenuItemImport.Size = new System.Drawing.Size(182, 22);
            this.toolStripMenuItemImport.Text = "Import";
            this.toolStripMenuItemImport.Click += new System.EventHandler(this.toolStripMenuItemImport_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(179, 6);
            // 
            // toolStripMenuItemDelete
            // 
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Size = new System.Drawing.Size(182, 22);
            this.toolStripMenuItemDelete.Text = "Delete";
            this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            // 
            // saveAllToolStripMenuItem
            // 
            this.saveAllToolStripMenuItem.Name = "saveAllToolStripMenuItem";
            this.saveAllToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.saveAllToolStripMenuItem.Text = "Save All";
            this.saveAllToolStripMenuItem.Click += new System.EventHandler(this.saveAllToolStripMenuItem_Click);
            // 
            // imageListView
            // 
            this.imageListView.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListView.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListView.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // columnHeaderAttachments
            // 
            this.columnHeaderAttachments.Text = " Attachments";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "All Files (*.*)|*.*";
            // Multiselect lets ImportFile hand several files to ImportFiles in one pass.
            this.openFileDialog.Multiselect = true;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "All Files (*.*)|*.*";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonDelete);
            this.panelBottom.Controls.Add(this.buttonView);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 397);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(699, 30);
            this.panelBottom.TabIndex = 1;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Caption = "Delete";
            this.buttonDelete.Location = new System.Drawing.Point(132, 3);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(120, 24);
            this.buttonDelete.TabIndex = 1;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonView
            // 
            this.buttonView.ClickedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.ArrowUpShadow;
            // The split button's drop-down shows contextMenuStripView, which
            // Initialize(userContext) fills with one entry per poster template.
            this.buttonView.ContextMenuStrip = this.contextMenuStripView;
            this.buttonView.DisabledImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.ArrowDownDisabled;
            this.buttonView.FocusedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.ArrowUp;
            this.buttonView.HoverImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.ArrowDownFocused;
            this.buttonView.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonView.ImageKey = "ArrowDown";
            this.buttonView.Location = new System.Drawing.Point(6, 3);
            this.buttonView.Name = "buttonView";
            this.buttonView.NormalImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.ArrowDown;
            this.buttonView.Size = new System.Drawing.Size(120, 24);
            this.buttonView.TabIndex = 0;
            this.buttonView.Text = "Import";
            this.buttonView.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonView.UseVisualStyleBackColor = true;
            this.buttonView.ButtonClick += new System.EventHandler(this.buttonView_Click);
            // 
            // contextMenuStripView
            // 
            this.contextMenuStripView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFullSize});
            this.contextMenuStripView.Name = "contextMenuStripView";
            this.contextMenuStripView.Size = new System.Drawing.Size(218, 48);
            // 
            // toolStripMenuItemFullSize
            // 
            this.toolStripMenuItemFullSize.Name = "toolStripMenuItemFullSize";
            this.toolStripMenuItemFullSize.Size = new System.Drawing.Size(217, 22);
            this.toolStripMenuItemFullSize.Text = "Full Size";
            this.toolStripMenuItemFullSize.Click += new System.EventHandler(this.buttonView_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(705, 446);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Photos";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panelBottom);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(699, 427);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.listViewAttachments);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3);
            this.panel2.Size = new System.Drawing.Size(699, 397);
            this.panel2.TabIndex = 0;
            // 
            // AppAttachmentList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // The group box fills the control; inside it, panelBottom docks at the bottom with the
            // buttons and panel2 fills the rest with the list view.
            this.Controls.Add(this.groupBox1);
            this.Name = "AppAttachmentList";
            this.Size = new System.Drawing.Size(705, 446);
            this.contextMenuStripAttachment.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.contextMenuStripView.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        public DOVehicle Vehicle
        {
            get { return this.vehicle; }
            set { this.vehicle = value; }
        }

        private bool GetDisabled()
        {
            return this.isDisabled;
        }

        private void SetDisabled(bool value)
        {
            this.isDisabled = value;
        }

        /// <summary>
        /// Must be called after CurrentUserContext can be resolved, because ConfigImage is loaded
        /// from it on first use; call SetOverrideConfigImage first if an override should decide the
        /// image sizes.
        /// </summary>
        public override void Initialize(ApplicationUserContext userContext)
        {
            this.CurrentUserContext = userContext;

            // With DefThumbWidth 120 and DefThumbHeight 90, the large list gets 120x90 images and
            // the small list gets 60x45; WinForms rejects an ImageList side larger than 256
            // pixels.
            this.imageListThumbnails.ImageSize = new System.Drawing.Size(this.ConfigImage.DefThumbWidth, this.ConfigImage.DefThumbHeight);
            this.imageListView.ImageSize = new System.Drawing.Size(this.ConfigImage.DefThumbWidth / 2, this.ConfigImage.DefThumbHeight / 2);

            // Walks backwards so RemoveAt does not shift the indices still to be visited; only
            // AppMenuItem and AppMenuSeparator entries added by an earlier call are removed, so
            // calling this again does not duplicate poster entries, while the designer's plain
            // Full Size item stays.
            for (int index = this.contextMenuStripView.Items.Count - 1; index >= 0; index--)
            {
                AppMenuItem menuItem = this.contextMenuStripView.Items[index] as AppMenuItem;
                AppMenuSeparator separator = this.contextMenuStripView.Items[index] as AppMenuSeparator;
                if (menuItem != null || separator != null)
                {
                    this.contextMenuStripView.Items.RemoveAt(index);
                }
            }

            // Poster templates come from the lookup list for all vehicle classes; the separator
            // and entries are added only when at least one exists.
            DOBaseCollection lookupExternals = this.GetBFEnvironment(this.CurrentUserContext).SelectLookupExternalCollection(VehicleClass.Unknown, LookupExternalCollection.VehiclePoster, System.Guid.Empty, false);
            if (lookupExternals.Count > 0)
            {
                this.contextMenuStripView.Items.Add(new AppMenuSeparator());
                foreach (DOLookupExternal lookupExternal in lookupExternals)
                {
                    // The command string is "ExportTemplate" plus the poster's id, which
                    // toolStripMenuItemPrint_Click strips and parses back into a Guid.
                    AppMenuItem menuItem = new AppMenuItem(lookupExternal.Name, "ExportTemplate" + lookupExternal.LookupExternalId.ToString());
                    menuItem.Click += new System.EventHandler(this.toolStripMenuItemPrint_Click);
                    this.contextMenuStripView.Items.Add(menuItem);
                }
            }
        }

        /// <summary>
        /// A one-way switch: it disables both buttons, greys the control and sets the flag that the
        /// mouse and drag handlers check; there is no matching call that enables them again.
        /// </summary>
        public void SetDisabled()
        {
            this.SetDisabled(true);
            this.buttonView.Enabled = false;
            this.buttonDelete.Enabled = false;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ForeColor = System.Drawing.SystemColors.GrayText;
            this.listViewAttachments.BackColor = System.Drawing.SystemColors.Control;
            this.listViewAttachments.ForeColor = System.Drawing.SystemColors.GrayText;
        }

        /// <summary>
        /// Only narrows what the user can do: a read-only vehicle disables the editing menu items
        /// and both buttons, while a vehicle that is not read-only, or a non-vehicle object, leaves
        /// the current enabled state unchanged.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            DOVehicle vehicle = doBase as DOVehicle;
            if (vehicle != null && this.GetBFVehicle(this.CurrentUserContext).IsVehicleReadOnly(vehicle) == true)
            {
                this.toolStripMenuItemEdit.Enabled = false;
                this.toolStripMenuItemDelete.Enabled = false;
                this.toolStripMenuItemImport.Enabled = false;
                this.toolStripMenuItemExport.Enabled = false;
                this.buttonView.Enabled = false;
                this.buttonDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Built once with whatever CurrentUserContext holds on first access and reused afterwards,
        /// even if the context changes later.
        /// </summary>
        protected BFEnvironment CurrentBFEnvironment
        {
            get
            {
                if (this.bfEnvironment == null)
                {
                    this.bfEnvironment = new BFEnvironment(this.CurrentUserContext);
                }
                return this.bfEnvironment;
            }
        }

        /// <summary>
        /// Loaded on first access from the environment and cached; SetOverrideConfigImage replaces
        /// the cached value, and every later size, limit, format and extension lookup uses the new
        /// one.
        /// </summary>
        protected DOConfigImage ConfigImage
        {
            get
            {
                if (this.configImage == null)
                {
                    this.configImage = this.CurrentBFEnvironment.SelectConfigImage();
                }
                return this.configImage;
            }
        }

        /// <summary>
        /// Has no effect on image list sizes already set by Initialize(userContext); it only
        /// changes later reads of ConfigImage.
        /// </summary>
        public void SetOverrideConfigImage(DOConfigImage configImage)
        {
            this.configImage = configImage;
        }

        protected ImageHelper ImageHelper
        {
            get
            {
                if (this.imageHelper == null)
                {
                    this.imageHelper = new ImageHelper();
                }
                return this.imageHelper;
            }
        }

        /// <summary>
        /// Returns Guid.Empty when no vehicle has been assigned, so the viewer can still open
        /// without one.
        /// </summary>
        private System.Guid GetOverlay1Id()
        {
            if (this.Vehicle != null)
            {
                return this.Vehicle.Overlay1Id;
            }

            return System.Guid.Empty;
        }

        private System.Guid GetOverlay2Id()
        {
            if (this.Vehicle != null)
            {
                return this.Vehicle.Overlay2Id;
            }

            return System.Guid.Empty;
        }

        /// <summary>
        /// Carries the attachment object behind each row; ImageKey is the attachment Id string, the
        /// same key CreateImages uses, so the row finds its picture in either image list.
        /// </summary>
        private class AttachmentListViewItem : System.Windows.Forms.ListViewItem
        {
            private DOAttachmentBase attachment = null;

            public AttachmentListViewItem(DOAttachmentBase attachment)
            {
                this.attachment = attachment;
                this.Text = attachment.Name;
                this.ImageKey = attachment.Id.ToString();
                this.SubItems.Add(attachment.FileName);
                this.SubItems.Add(attachment.Description);
            }

            public DOAttachmentBase Attachment
            {
                get
                {
                    return this.attachment;
                }
            }
        }

        /// <summary>
        /// Only empties the rows; image-list entries keyed by attachment id remain, and
        /// CreateImages replaces them if the same id is added again.
        /// </summary>
        public void ClearItems()
        {
            this.listViewAttachments.Items.Clear();
        }

        /// <summary>
        /// Every element is cast to DOAttachmentBase, so a collection holding any other object type
        /// throws an InvalidCastException part way through.
        /// </summary>
        public void AddItems(DOBaseCollection dataObjectCollection)
        {
            foreach (DOAttachmentBase attachment in dataObjectCollection)
            {
                this.AddItem(attachment);
            }
        }

        /// <summary>
        /// The row is added before its images exist; its ImageKey resolves once CreateImages adds
        /// the matching key.
        /// </summary>
        public void AddItem(DOAttachmentBase dataObject)
        {
            AttachmentListViewItem listItem = new AttachmentListViewItem(dataObject);
            this.listViewAttachments.Items.Add(listItem);
            this.CreateImages(dataObject);
        }

        /// <summary>
        /// Replaces the whole list; rows are not resequenced here, so Sequence values stay as
        /// loaded.
        /// </summary>
        public void SetItems(DOBaseCollection dataObjectCollection)
        {
            this.ClearItems();
            this.AddItems(dataObjectCollection);
        }

        /// <summary>
        /// Returns the attachments in display order, which is the order ReSequenceImages numbers
        /// and SaveAll writes.
        /// </summary>
        private DOBaseCollection SelectAllItems()
        {
            DOBaseCollection attachments = new DOBaseCollection();
            foreach (AttachmentListViewItem listItem in this.listViewAttachments.Items)
            {
                attachments.Add(listItem.Attachment);
            }
            return attachments;
        }

        /// <summary>
        /// Linear scan returning the first row whose attachment has the given id, or -1 when none
        /// matches.
        /// </summary>
        private int FindItemIndex(System.Guid attachmentId)
        {
            for (int i = 0; i < this.listViewAttachments.Items.Count; i++)
            {
                AttachmentListViewItem listItem = this.listViewAttachments.Items[i] as AttachmentListViewItem;
                if (listItem != null && listItem.Attachment.Id == attachmentId)
                {
                    return listItem.Index;
                }
            }

            return -1;
        }

        public void RemoveItems(DOBaseCollection dataObjectCollection)
        {
            foreach (DOAttachmentBase attachment in dataObjectCollection)
            {
                this.RemoveItem(attachment);
            }
        }

        /// <summary>
        /// Removes only the row; when the id is not in the list the call does nothing.
        /// </summary>
        public void RemoveItem(DOAttachmentBase dataObject)
        {
            int index = this.FindItemIndex(dataObject.Id);

            if (index >= 0)
            {
                this.listViewAttachments.Items.RemoveAt(index);
            }
        }

        /// <summary>
        /// Built fresh on each read, in the list view's selected-item order; empty when nothing is
        /// selected.
        /// </summary>
        public DOBaseCollection SelectedValues
        {
            get
            {
                DOBaseCollection attachments = new DOBaseCollection();
                foreach (AttachmentListViewItem listItem in this.listViewAttachments.SelectedItems)
                {
                    attachments.Add(listItem.Attachment);
                }
                return attachments;
            }
        }

        /// <summary>
        /// Returns the first selected attachment, or null when nothing is selected, which FullSize
        /// and SaveFile treat as a no-op.
        /// </summary>
        public DOAttachmentBase SelectedValue
        {
            get
            {
                DOAttachmentBase value = null;
                if (this.SelectedValues.Count > 0)
                {
                    value = (DOAttachmentBase)this.SelectedValues[0];
                }
                return value;
            }
        }

        /// <summary>
        /// Handlers carry out each command; for Add they are expected to put a new attachment on
        /// the event args, and for Refresh to load FullAttachment.
        /// </summary>
        public event AttachmentEventHandler AttachmentCommandInvoked;

        /// <summary>
        /// With no subscribers nothing happens, so an Add command yields no attachment and the
        /// import or poster step stops there.
        /// </summary>
        private void OnAttachmentCommandInvoked(object o, AttachmentEventArgs e)
        {
            if (this.AttachmentCommandInvoked != null)
            {
                this.AttachmentCommandInvoked(o, e);
            }
        }

        /// <summary>
        /// Produces one image for each image list from ApplicableAttachment on a white background;
        /// any failure while decoding is swallowed and the unknown-attachment icon is used instead.
        /// </summary>
        public void CreateImages(DOAttachmentBase dataObject)
        {
            Bitmap smallImage = null;
            Bitmap image = null;
            try
            {
                smallImage = this.ImageHelper.CreateThumbnail(dataObject.ApplicableAttachment, this.imageListView.ImageSize, Brushes.White);
                image = this.ImageHelper.CreateThumbnail(dataObject.ApplicableAttachment, this.imageListThumbnails.ImageSize, Brushes.White);
            }
            catch
            {
            }

            if (smallImage == null)
            {
                smallImage = this.ImageHelper.CreateThumbnail(ClientImages.IconAttachmentUnknown, this.imageListView.ImageSize);
            }
            if (image == null)
            {
                image = this.ImageHelper.CreateThumbnail(ClientImages.IconAttachmentUnknown, this.imageListThumbnails.ImageSize);
            }

            // An existing key is overwritten in place so re-creating images for the same
            // attachment does not add a second entry.
            int imageIndex = this.imageListView.Images.IndexOfKey(dataObject.Id.ToString());
            if (imageIndex >= 0)
            {
                this.imageListView.Images[imageIndex] = smallImage;
            }
            else
            {
                this.imageListView.Images.Add(dataObject.Id.ToString(), smallImage);
            }

            int thumbnailIndex = this.imageListThumbnails.Images.IndexOfKey(dataObject.Id.ToString());
            if (thumbnailIndex >= 0)
            {
                this.imageListThumbnails.Images[thumbnailIndex] = image;
            }
            else
            {
                this.imageListThumbnails.Images.Add(dataObject.Id.ToString(), image);
            }
        }

        /// <summary>
        /// The finally block renumbers the list even when an import throws, for example on reaching
        /// the image limit, so earlier files that were added still get correct sequences.
        /// </summary>
        private void ImportFile()
        {
            if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    this.ImportFiles(this.openFileDialog.FileNames);
                }
                finally
                {
                    this.ReSequenceImages();
                }
            }
        }

        /// <summary>
        /// Files are processed in the given order, and an exception on one stops the rest of the
        /// batch.
        /// </summary>
        private void ImportFiles(string[] filesIn)
        {
            foreach (string file in filesIn)
            {
                this.ImportFile(file);
            }
        }

        /// <summary>
        /// The limit counts rows in the list; ImportFile never adds a row itself, so the count only
        /// grows when a handler adds the new attachment during the Add or Save command.
        /// </summary>
        private void ImportFile(string fileIn)
        {
            if(this.listViewAttachments.Items.Count >= this.ConfigImage.VehImageLimit)
            {
                throw new ValidationException(string.Format("No more than {0} images can be attached to a vehicle.", this.ConfigImage.VehImageLimit));
            }

            AttachmentEventArgs eventArgs = new AttachmentEventArgs(AttachmentCommandEnum.Add);

            // The Add command asks the subscriber to create the attachment; when it leaves
            // Attachment unset the file is skipped without error.
            this.OnAttachmentCommandInvoked(this, eventArgs);
            if (eventArgs.Attachment != null)
            {
                DOAttachmentBase attachment = eventArgs.Attachment;
                if (attachment != null)
                {
                    FileStream s = null;
                    AttachmentEventArgs eventArgsSave;
                    try
                    {
                        // The orientation is read from the original file so both resized copies
                        // can be turned the same way.
                        RotateFlipType rotateFlipType = this.ImageHelper.GetImageRotateFlipType(fileIn);

                        s = new FileStream(fileIn, FileMode.Open, FileAccess.Read);
                        byte[] bytes = new byte[s.Length];
                        s.Read(bytes, 0, (int)s.Length);

                        // The small copy is stored as JPEG in attachment.Attachment, sized to
                        // DefThumbWidth by DefThumbHeight.
                        Bitmap thumbnail = this.ImageHelper.CreateThumbnail(bytes, new System.Drawing.Size(this.ConfigImage.DefThumbWidth, this.ConfigImage.DefThumbHeight));
                        if (rotateFlipType != RotateFlipType.RotateNoneFlipNone)
                        {
                            thumbnail.RotateFlip(rotateFlipType);
                        }
                        MemoryStream stream = new MemoryStream();
                        thumbnail.Save(stream, ImageFormat.Jpeg);
                        byte[] bytes2 = new byte[stream.Length];
                        stream.Position = 0L;
                        stream.Read(bytes2, 0, (int)stream.Length);
                        attachment.Attachment = bytes2;
                        thumbnail.Dispose();

                        // The large copy is sized to DefFullWidth by DefFullHeight and encoded
                        // with the format whose Guid is DefImageFormat, then stored in
                        // FullAttachment; FullAttachment must already exist on the new attachment.
                        Bitmap medium = this.ImageHelper.CreateThumbnail(bytes, new System.Drawing.Size(this.ConfigImage.DefFullWidth, this.ConfigImage.DefFullHeight));
                        if (rotateFlipType != RotateFlipType.RotateNoneFlipNone)
                        {
                            medium.RotateFlip(rotateFlipType);
                        }
                        MemoryStream stream2 = new MemoryStream();
                        medium.Save(stream2, new ImageFormat(this.ConfigImage.DefImageFormat));
                        byte[] bytes3 = new byte[stream2.Length];
                        stream2.Position = 0L;
                        stream2.Read(bytes3, 0, (int)stream2.Length);
                        attachment.FullAttachment.Attachment = bytes3;
                        medium.Dispose();

                        FileInfo file = new FileInfo(fileIn);
                        // The stored name keeps the original base name but takes the configured
                        // extension, since the bytes are re-encoded; for "IMG_01.png" with
                        // DefImageExt ".jpg" it becomes "IMG_01.jpg".
                        attachment.FileName = Path.GetFileNameWithoutExtension(fileIn) + this.ConfigImage.DefImageExt;
                        attachment.Name = attachment.FileName;
                    }
                    finally
                    {
                        if (s != null)
                        {
                            s.Close();
                        }
                    }

                    // Save is raised only after both image copies and the name are filled in; if
                    // anything above throws, no Save command is sent.
                    eventArgsSave = new AttachmentEventArgs(AttachmentCommandEnum.Save);
                    eventArgsSave.Attachment = eventArgs.Attachment;
                    this.OnAttachmentCommandInvoked(this, eventArgsSave);
                }
            }
        }

        /// <summary>
        /// Looks up the poster by id and adds it; renumbering in finally runs even when the lookup
        /// or the limit check throws.
        /// </summary>
        private void AddPost(System.Guid posterId)
        {
            try
            {
                DOLookupExternal lookupExternal = this.GetBFEnvironment(this.CurrentUserContext).SelectLookupExternal(posterId);

                this.AddPost(lookupExternal);
            }
            finally
            {
                this.ReSequenceImages();
            }
        }

        /// <summary>
        /// A missing poster and a full list both end in ValidationException before any command is
        /// raised.
        /// </summary>
        private void AddPost(DOLookupExternal poster)
        {
            if (poster == null)
            {
                throw new ValidationException("The selected poster could not be located.");
            }

            if(this.listViewAttachments.Items.Count >= this.ConfigImage.VehImageLimit)
            {
                throw new ValidationException(string.Format("No more than {0} images can be attached to a vehicle.", this.ConfigImage.VehImageLimit));
            }

            // The Add command carries the poster id so the subscriber can build a poster
            // attachment rather than an image one.
            AttachmentEventArgs eventArgs = new AttachmentEventArgs(AttachmentCommandEnum.Add, poster.LookupExternalId);

            this.OnAttachmentCommandInvoked(this, eventArgs);
            if (eventArgs.Attachment != null)
            {
                DOAttachmentBase attachment = eventArgs.Attachment;
                if (attachment != null)
                {
                    attachment.PosterId = poster.LookupExternalId;
                    // Poster attachments get no image bytes here; their name is the poster name
                    // plus ".mx".
                    attachment.FileName = poster.Name + ".mx";
                    attachment.Name = attachment.FileName;

                    AttachmentEventArgs eventArgsSave = new AttachmentEventArgs(AttachmentCommandEnum.Save);
                    eventArgsSave.Attachment = eventArgs.Attachment;
                    this.OnAttachmentCommandInvoked(this, eventArgsSave);
                }
            }
        }

        /// <summary>
        /// Does nothing but flash the wait cursor when attachment is null; otherwise it asks
        /// subscribers to load FullAttachment if it is missing, then opens the viewer modally over
        /// all rows in display order.
        /// </summary>
        private void FullSize(DOAttachmentBase attachment)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                if (attachment != null)
                {
                    if (attachment.FullAttachment == null)
                    {
                        AttachmentEventArgs eventArgs = new AttachmentEventArgs(AttachmentCommandEnum.Refresh);
                        eventArgs.Attachment = attachment;
                        this.OnAttachmentCommandInvoked(this, eventArgs);
                    }

                    VehicleImageViewerDialog dialog = new VehicleImageViewerDialog(this.CurrentUserContext, attachment, this.SelectAllItems(), this.GetOverlay1Id(), this.GetOverlay2Id());
                    // Adds the delegate list as it stands now, so commands raised inside the
                    // viewer reach the same subscribers this control has at this moment.
                    dialog.AttachmentCommandInvoked += this.AttachmentCommandInvoked;
                    dialog.ShowDialog(this);
                    dialog.Dispose();
                }
            }
            finally
            {
                // The cursor is reset in finally so an exception from the refresh or the dialog
                // does not leave the wait cursor showing.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Hands the given attachments to subscribers as a SaveAll command; nothing is written to
        /// disk here.
        /// </summary>
        private void SaveAll(DOBaseCollection attachments)
        {
            if (attachments != null)
            {
                AttachmentEventArgs eventArgs = new AttachmentEventArgs(AttachmentCommandEnum.SaveAll);
                eventArgs.Attachments = attachments;
                this.OnAttachmentCommandInvoked(this, eventArgs);
            }
        }

        /// <summary>
        /// Subscribers perform the export; the list is renumbered afterwards in case they removed
        /// or reordered rows.
        /// </summary>
        private void Export(DOBaseCollection attachments)
        {
            if (attachments != null)
            {
                AttachmentEventArgs eventArgs = new AttachmentEventArgs(AttachmentCommandEnum.Export);
                eventArgs.Attachments = attachments;
                this.OnAttachmentCommandInvoked(this, eventArgs);
                this.ReSequenceImages();
            }
        }

        /// <summary>
        /// Prefills the dialog with the file name part of FileName; a cancelled dialog writes
        /// nothing.
        /// </summary>
        private void SaveFile(DOAttachmentBase attachment)
        {
            if (attachment != null)
            {
                this.saveFileDialog.FileName = Path.GetFileName(attachment.FileName);
                if (this.saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.SaveFile(attachment, this.saveFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Writes every row, not just the selection, into the chosen folder, prefixing each name
        /// with its Sequence so the files sort in display order.
        /// </summary>
        private void SaveAll()
        {
            if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                foreach (DOAttachmentBase attachment in this.SelectAllItems())
                {
                    string fileName = string.Format("{0}_{1}", attachment.Sequence, Path.GetFileName(attachment.FileName));
                    string filePath = Path.Combine(this.folderBrowserDialog.SelectedPath, fileName);

                    // Collisions get a counter starting at 2: Sequence 3 and "car.jpg" give
                    // "3_car.jpg", then "3_car_2.jpg", then "3_car_3.jpg" until a free name is
                    // found.
                    int i = 2;
                    while (File.Exists(filePath))
                    {
                        fileName = string.Format("{0}_{1}_{2}{3}", attachment.Sequence, Path.GetFileNameWithoutExtension(attachment.FileName), i.ToString(), Path.GetExtension(attachment.FileName));
                        filePath = Path.Combine(this.folderBrowserDialog.SelectedPath, fileName);
                        i += 1;
                    }

                    this.SaveFile(attachment, filePath);
                }
            }
        }

        /// <summary>
        /// Writes the full-size bytes, asking subscribers to load them first if FullAttachment is
        /// missing; FileMode.Create replaces an existing file at the path.
        /// </summary>
        private void SaveFile(DOAttachmentBase attachment, string filePath)
        {
            if (attachment.FullAttachment == null)
            {
                AttachmentEventArgs eventArgs = new AttachmentEventArgs(AttachmentCommandEnum.Refresh);
                eventArgs.Attachment = attachment;
                this.OnAttachmentCommandInvoked(this, eventArgs);
            }

            FileStream s = null;
            try
            {
                s = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                s.Write(attachment.FullAttachment.ApplicableAttachment, 0, attachment.FullAttachment.ApplicableAttachment.Length);
            }
            finally
            {
                if (s != null)
                {
                    s.Close();
                }
            }
        }

        /// <summary>
        /// Subscribers do the actual deletion, including removing rows; renumbering afterwards
        /// closes the gaps they leave.
        /// </summary>
        private void Delete(DOBaseCollection attachments)
        {
            if (attachments != null)
            {
                AttachmentEventArgs eventArgs = new AttachmentEventArgs(AttachmentCommandEnum.Delete);
                eventArgs.Attachments = attachments;
                this.OnAttachmentCommandInvoked(this, eventArgs);
                this.ReSequenceImages();
            }
        }

        /// <summary>
        /// Sends Edit with no attachment on the args, and only when the list holds at least one
        /// row.
        /// </summary>
        private void Edit()
        {
            if (this.listViewAttachments.Items.Count > 0)
            {
                AttachmentEventArgs eventArgs = new AttachmentEventArgs(AttachmentCommandEnum.Edit);
                this.OnAttachmentCommandInvoked(this, eventArgs);
            }
        }

        /// <summary>
        /// Gives each row a 1-based Sequence equal to its position and makes the first row the
        /// Thumbnail type and all others MediumImage; with rows A, B, C, A becomes 1 and Thumbnail,
        /// B and C become 2 and 3 and MediumImage.
        /// </summary>
        private void ReSequenceImages()
        {
            for (int i = 0; i < this.listViewAttachments.Items.Count; i++)
            {
                // Every row must be an AttachmentListViewItem; the direct cast throws on any other
                // row type.
                DOAttachmentBase attachment = ((AttachmentListViewItem)this.listViewAttachments.Items[i]).Attachment;

                // Values are written only when they differ, so attachments already in place are
                // left untouched.
                if (attachment.Sequence != i + 1)
                {
                    attachment.Sequence = i + 1;
                }

                if (i == 0)
                {
                    if (attachment.AttachmentType != AttachmentType.Thumbnail)
                    {
                        attachment.AttachmentType = AttachmentType.Thumbnail;
                    }
                }
                else
                {
                    if (attachment.AttachmentType != AttachmentType.MediumImage)
                    {
                        attachment.AttachmentType = AttachmentType.MediumImage;
                    }
                }
            }
        }

        /// <summary>
        /// Compares the raw virtual-key code in WParam, so modifier keys do not change the match;
        /// returning true consumes the key so the list view does not also handle it.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Enter anywhere inside the control opens the viewer on the first selected attachment.
            if (msg.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Enter)
            {
                this.FullSize(this.SelectedValue);
                return true;
            }
            else if (msg.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Delete && this.buttonDelete.Enabled)
            {
                this.Delete(this.SelectedValues);
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void toolStripMenuItemView_Click(object sender, System.EventArgs e)
        {
            this.FullSize(this.SelectedValue);
        }

        private void toolStripMenuItemImport_Click(object sender, System.EventArgs e)
        {
            this.ImportFile();
        }

        private void toolStripMenuItemSave_Click(object sender, System.EventArgs e)
        {
            this.SaveFile(this.SelectedValue);
        }

        private void saveAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.SaveAll();
        }

        private void toolStripMenuItemExport_Click(object sender, System.EventArgs e)
        {
            this.Export(this.SelectedValues);
        }

        private void toolStripMenuItemEdit_Click(object sender, System.EventArgs e)
        {
            this.Edit();
        }

        private void toolStripMenuItemAddPost_Click(object sender, System.EventArgs e)
        {
            this.SaveAll(this.SelectedValues);
        }

        private void toolStripMenuItemDelete_Click(object sender, System.EventArgs e)
        {
            this.Delete(this.SelectedValues);
        }

        private void buttonView_Click(object sender, System.EventArgs e)
        {
            this.ImportFile();
        }

        /// <summary>
        /// Handles the dynamic poster entries built in Initialize(userContext); a command without
        /// the prefix or with an unparseable id is ignored.
        /// </summary>
        private void toolStripMenuItemPrint_Click(object sender, System.EventArgs e)
        {
            AppMenuItem menuItem = sender as AppMenuItem;
            if (menuItem != null && menuItem.Command.StartsWith("ExportTemplate"))
            {
                System.Guid posterId = System.Guid.Empty;
                if (System.Guid.TryParse(menuItem.Command.Replace("ExportTemplate", string.Empty), out posterId))
                {
                    this.AddPost(posterId);
                }
            }
        }

        private void buttonDelete_Click(object sender, System.EventArgs e)
        {
            this.Delete(this.SelectedValues);
        }

        /// <summary>
        /// The menu opens at the click point only for the right button and only while the control
        /// has not been disabled.
        /// </summary>
        private void listViewAttachments_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.GetDisabled() == false && e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                this.contextMenuStripAttachment.Show(this.listViewAttachments, e.Location);
            }
        }

        /// <summary>
        /// Opens the viewer for the first selected row; with no selection FullSize does nothing.
        /// </summary>
        private void listViewAttachments_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.FullSize(this.SelectedValue);
        }

        /// <summary>
        /// The payload is the list view's selected-item collection, the same type DragEnter,
        /// DragOver and DragDrop test for when telling a reorder from a file drop.
        /// </summary>
        private void listViewAttachments_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            if (this.GetDisabled() == false && this.listViewAttachments.SelectedItems.Count > 0)
            {
                this.DoDragDrop(this.listViewAttachments.SelectedItems, DragDropEffects.Move);
            }
        }

        private void listViewAttachments_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Both an internal reorder and files dropped from outside are shown as a move; any
            // other data is refused.
            if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)) || e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void listViewAttachments_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Screen coordinates from the event are turned into list coordinates before
            // hit-testing.
            Point clientPoint = this.listViewAttachments.PointToClient(new Point(e.X, e.Y));
            ListViewItem o_item = this.listViewAttachments.GetItemAt(clientPoint.X, clientPoint.Y);

            if (o_item != null)
            {
                // The highlight is updated and redrawn only when the target row changes, avoiding
                // a repaint on every mouse move.
                if (this.listViewAttachments.DropHighlighItemIndex != o_item.Index)
                {
                    this.listViewAttachments.DropHighlighItemIndex = o_item.Index;
                    this.listViewAttachments.Invalidate();
                }
            }
            else if(this.listViewAttachments.DropHighlighItemIndex != -1)
            {
                this.listViewAttachments.DropHighlighItemIndex = -1;
                this.listViewAttachments.Invalidate();
            }

            if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)) || e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void listViewAttachments_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Point clientPoint = this.listViewAttachments.PointToClient(new Point(e.X, e.Y));
            ListViewItem o_item = this.listViewAttachments.GetItemAt(clientPoint.X, clientPoint.Y);

            // Dropping on empty space targets the end of the list; dropping on a row targets that
            // row's index.
            int index = this.listViewAttachments.Items.Count;

            if (o_item is AttachmentListViewItem)
            {
                index = this.listViewAttachments.Items.IndexOf(o_item as ListViewItem);
            }

            if (index >= 0)
            {
                ListView.SelectedListViewItemCollection sourceItems = e.Data.GetData(typeof(ListView.SelectedListViewItemCollection)) as ListView.SelectedListViewItemCollection;
                string[] sourceFiles = e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false) as string[];
                
                if (sourceItems != null)
                {
                    // The selection is copied first because removing and inserting rows changes
                    // the live selected-item collection during the moves.
                    List<ListViewItem> selItems = new List<ListViewItem>();
                    foreach (AttachmentListViewItem listItem in sourceItems)
                    {
                        selItems.Add(listItem);
                    }

                    // Working from the last selected row back inserts each one in front of the one
                    // placed before it, so the moved rows keep their relative order.
                    for (int i = selItems.Count - 1; i >= 0; i--)
                    {
                        AttachmentListViewItem item = (AttachmentListViewItem)selItems[i];

                        int itemIndex = this.listViewAttachments.Items.IndexOf(item);
                        if (itemIndex >= 0)
                        {
                            this.listViewAttachments.Items.Remove(item);
                            // Removing a row that sat before the target shifts the target down by
                            // one; with A, B, C, D and B dropped on D, the index goes from 3 to 2
                            // and the result is A, C, B, D.
                            if (itemIndex < index)
                            {
                                index -= 1;
                            }
                            // Clamps the insert position to the current count so a drop at the end
                            // stays a valid index.
                            if (index >= this.listViewAttachments.Items.Count)
                            {
                                index = this.listViewAttachments.Items.Count;
                            }
                            this.listViewAttachments.Items.Insert(index, item);
                        }
                    }
                }
                else if(sourceFiles != null && this.GetDisabled() == false && this.buttonView.Enabled)
                {
                    this.ImportFiles(sourceFiles);
                }

                // Setting Alignment away and back makes the list view lay out its items again in
                // their new order, and renumbering then matches Sequence and type to that order.
                if (sourceItems != null || sourceFiles != null)
                {
                    ListViewAlignment currAlignment = this.listViewAttachments.Alignment;
                    this.listViewAttachments.Alignment = ListViewAlignment.Default;
                    this.listViewAttachments.Alignment = currAlignment;
                    this.ReSequenceImages();
                }
            }
        }

        /// <summary>
        /// Releasing the mouse clears any leftover drop highlight and repaints the list.
        /// </summary>
        private void listViewAttachments_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.listViewAttachments.DropHighlighItemIndex != -1)
            {
                this.listViewAttachments.DropHighlighItemIndex = -1;
                this.listViewAttachments.Invalidate();
            }
        }
    }
}
