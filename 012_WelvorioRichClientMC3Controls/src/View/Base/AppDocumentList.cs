/*
 * Lists the cloud documents stored under DirectoryReference and lets the user add, edit the
 * metadata of, view, save and delete them through buttons, split-button menus, a context menu,
 * drag-and-drop and the Enter and Delete keys. Every action reads the DOCloudDocument objects kept
 * in the list rows' Tag, runs its checks and confirmation prompts, then calls the BFAzure object
 * returned by GetBFAzure with DirectoryReference. Uploads and downloads are asynchronous:
 * BeginLoadingFile fills ActionItemList with one entry per path keyed by file name, a Begin call
 * is started for each file, and each completion callback removes its entry, updates a centred
 * progress overlay and refreshes the list once none remain. Because those callbacks can run on
 * other threads, overlay text is posted with BeginInvoke and the refresh runs through Invoke.
 * Button and menu states are recomputed from security rights, the selection count, the row count
 * and the disableActions flag whenever the list or selection changes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Drawing;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.Common.Events;
using Welvorio.Utilities.Common.Resources;
using Microsoft.WindowsAzure.Storage;

using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
	/// <summary>
	/// Each row's Tag holds the DOCloudDocument it shows, and every selection helper reads
	/// documents back from those tags, so any row added to the list must carry the same kind of
	/// tag.
	/// </summary>
	public class AppDocumentList : AppViewBase
	{

		#region constructor

		/// <summary>
		/// InitializeComponents runs first because it creates the list view and menus that the
		/// following lines configure; Details view with full-row and multi-select lets the action
		/// methods work on several rows, and AllowDrop enables the drag handlers wired in
		/// InitializeComponents.
		/// </summary>
		public AppDocumentList()
		{
			this.InitializeComponents();

			AppDocumentList_ListView.View = System.Windows.Forms.View.Details;
			AppDocumentList_ListView.FullRowSelect = true;
			AppDocumentList_ListView.MultiSelect = true;
			AppDocumentList_ListView.AllowDrop = true;

			// Add the columns at design time.
			AppDocumentList_ListView.Columns.Add(DataObjectStrings.Name, 100, HorizontalAlignment.Left);
			// The six columns must match, in order, the six subitems built in AddListViewItem,
			// because ListViewColumnComparer picks SubItems[ColumnIndex] by the clicked column's
			// index.
			AppDocumentList_ListView.Columns.Add(DataObjectStrings.DocumentDataObject_FilePath, 200, HorizontalAlignment.Left);
			AppDocumentList_ListView.Columns.Add(DataObjectPropertyStrings.LastModified, 100, HorizontalAlignment.Left);
			AppDocumentList_ListView.Columns.Add(DataObjectPropertyStrings.Size, 100, HorizontalAlignment.Right);
			AppDocumentList_ListView.Columns.Add(DataObjectPropertyStrings.Category, 100, HorizontalAlignment.Left);
			AppDocumentList_ListView.Columns.Add(DataObjectPropertyStrings.CreatedBy, 100, HorizontalAlignment.Left);
			// The comparer holds the current sort column and direction; each Sort call from
			// ColumnClick uses whatever it holds, and it starts at column 0 with no order.
			AppDocumentList_ListView.ListViewItemSorter = ListViewItemComparer;
			// A fresh image list receives one icon per row from AddListViewItem; ClearListView
			// empties it together with the items so icon indexes stay aligned with rows.
			AppDocumentList_ListView.SmallImageList = new ImageList();
		}

		#endregion

		#region control event handlers

		/// <summary>
		/// Menu states are recomputed on each right-click because the selection may have changed
		/// since the menu last opened; the menu then opens at the click point relative to the list
		/// view.
		/// </summary>
		private void AppDocumentList_ListView_MouseUp(object sender, MouseEventArgs e)
		{
			if (MouseButtons.Right == e.Button)
			{
				EditPropertiesMenuItem.Enabled = HasDocumentEditRight();
				AddFilesMenuItem.Enabled = HasDocumentModifyInsertRight();
				SaveAsMenuItem.Enabled = HasDocumentSaveAsRight();
				// The Save Files entry uses the view check, which needs the view permission and at
				// least one selected row.
				SaveMenuItem.Enabled = HasDocumentViewRight();
				SaveAllMenuItem.Enabled = HasDocumentSaveAllRight();
				DeleteMenuItem.Enabled = HasDocumentDeleteRight();
				DeleteAllListMenuItem.Enabled = HasDocumentDeleteAllRight();

				AppDocumentList_ContextMenu.Show(AppDocumentList_ListView, e.Location);
			}
		}

		/// <summary>
		/// Without the view right a double-click does nothing; with it, ViewFiles downloads the
		/// selected documents to the temp folder and opens each one.
		/// </summary>
		private void AppDocumentList_ListView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if(this.HasSecurityRight(SecurityRight.ToolsDocumentsFunctionsView))
			{
				string[] blobFilePaths = this.GetSelectedBlobFilePaths();
				this.ViewFiles(blobFilePaths);
			}
		}

		private void EditPropertiesMenuItem_Click(object sender, System.EventArgs e)
		{
			this.EditFileProperties();
		}

		private void AddFilesMenuItem_Click(object sender, System.EventArgs e)
		{
			this.AddFiles();
		}

		private void SaveAsMenuItem_Click(object sender, System.EventArgs e)
		{
			this.SaveFileAs();
		}

		private void SaveMenuItem_Click(object sender, System.EventArgs e)
		{
			this.SaveFiles();
		}

		private void SaveAllMenuItem_Click(object sender, System.EventArgs e)
		{
			this.SaveAll();
		}

		private void DeleteFilesMenuItem_Click(object sender, System.EventArgs e)
		{
			this.DeleteFiles();
		}

		private void DeleteAllMenuItem_Click(object sender, System.EventArgs e)
		{
			this.DeleteAll();
		}

		/// <summary>
		/// The Add button and the context menu's Add entry both call AddFiles, so both paths run
		/// the same dialogs and upload checks.
		/// </summary>
		private void AddButton_Click(object sender, System.EventArgs e)
		{
			this.AddFiles();
		}

		/// <summary>
		/// ActionButton's main click saves the selection; its drop-down holds Save As, Save Files
		/// and Save All.
		/// </summary>
		private void ActionButton_Click(object sender, System.EventArgs e)
		{
			this.SaveFiles();
		}

		private void SaveAsButton_Click(object sender, System.EventArgs e)
		{
			this.SaveFileAs();
		}

		private void SaveButton_Click(object sender, System.EventArgs e)
		{
			this.SaveFiles();
		}

		private void SaveAllButton_Click(object sender, System.EventArgs e)
		{
			this.SaveAll();
		}

		/// <summary>
		/// DeleteButton's main click and its Delete Files menu entry both delete the selection;
		/// Delete All goes through DeleteAllButton_Click.
		/// </summary>
		private void DeleteButton_Click(object sender, System.EventArgs e)
		{
			this.DeleteFiles();
		}

		private void DeleteFilesButton_Click(object sender, System.EventArgs e)
		{
			this.DeleteFiles();
		}

		private void DeleteAllButton_Click(object sender, System.EventArgs e)
		{
			this.DeleteAll();
		}

		/// <summary>
		/// Attached to DragEnter in InitializeComponents. Rows dragged from this list and file
		/// drops from outside get the Move effect; any other data is refused with
		/// DragDropEffects.None.
		/// </summary>
		private void AppDocumentList_ListView_DragOver(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection))
				|| e.Data.GetDataPresent(DataFormats.FileDrop, false))
			{
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void AppDocumentList_ListView_DragDrop(object sender, DragEventArgs e)
		{
			// With autoConvert false, GetData returns the paths only when the data is already in
			// FileDrop format; a dragged row collection yields null here.
			string[] filePaths = e.Data.GetData(
				DataFormats.FileDrop, false) as string[];

			// Drops without file paths, including items dragged from this list, are ignored, and so
			// are drops where the Add button is off (no insert right, or file actions disabled).
			if (filePaths != null && this.HasDocumentModifyInsertRight())
			{
				// One metadata dialog collects a single category, description and creator for
				// every dropped file; cancelling it uploads nothing.
				CloudDocumentMetaDataDialog cloudDocumentMetaDataDialog = new CloudDocumentMetaDataDialog(this.CurrentUserContext);
				if (cloudDocumentMetaDataDialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				// A dropped folder path makes FileInfo.Length throw inside UploadDocuments, where
				// the error is shown and nothing is uploaded.
				this.UploadDocuments(filePaths, cloudDocumentMetaDataDialog.FileCategory, cloudDocumentMetaDataDialog.FileDescription, cloudDocumentMetaDataDialog.FileCreatedBy);
			}
		}

		/// <summary>
		/// Starts a drag carrying the selected item collection; DragOver accepts it, and DragDrop
		/// then ignores it because it carries no file paths.
		/// </summary>
		private void AppDocumentList_ListView_ItemDrag(object sender, ItemDragEventArgs e)
		{
			if (AppDocumentList_ListView.SelectedItems.Count > 0)
			{
				this.DoDragDrop(AppDocumentList_ListView.SelectedItems, DragDropEffects.Move);
			}
		}

		/// <summary>
		/// Runs before the child controls see the key. Returning true marks the key as handled;
		/// when the user lacks the matching right, or another key is pressed, the message passes to
		/// the base implementation unchanged.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// For key messages WParam carries the virtual-key code, which is compared directly
			// here.
			if (13 == msg.WParam.ToInt32()) // The enter key was pressed
			{
				if(this.HasSecurityRight(SecurityRight.ToolsDocumentsFunctionsView))
				{
					string[] blobFilePaths = this.GetSelectedBlobFilePaths();
					this.ViewFiles(blobFilePaths);
					return true;
				}
			}
			else if (46 == msg.WParam.ToInt32()) // The delete key was pressed
			{
				if(this.HasSecurityRight(SecurityRight.ToolsDocumentsFunctionsDelete))
				{
					string[] blobFilePaths = this.GetSelectedBlobFilePaths();
					this.DeleteFiles(blobFilePaths);
					return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		#endregion

		#region control action methods

		/// <summary>
		/// Rebuilds the list from the service: ClearListView empties rows and icons, then LoadList
		/// fetches, filters and adds rows. The completion callbacks call this through Invoke so it
		/// runs on the UI thread.
		/// </summary>
		public void RefreshFiles()
		{
			this.ClearListView();

			// Add all the items to the view
			this.LoadList();
		}

		/// <summary>
		/// Works only with exactly one selected row and returns silently otherwise. The dialog is
		/// prefilled with the current category, description and creator; on OK the new values are
		/// sent for that one blob path and UpdateDocuments refreshes the list.
		/// </summary>
		public void EditFileProperties()
		{
			DOCloudDocument[] cloudDocuments = this.GetSelectedCloudDocuments();
			if (null == cloudDocuments || 1 != cloudDocuments.Length)
			{
				return;
			}

			CloudDocumentMetaDataDialog cloudDocumentMetaDataDialog = new CloudDocumentMetaDataDialog(this.CurrentUserContext);
			cloudDocumentMetaDataDialog.FileCategory = cloudDocuments[0].FileCategory;
			cloudDocumentMetaDataDialog.FileDescription = cloudDocuments[0].FileDesc;
			cloudDocumentMetaDataDialog.FileCreatedBy = cloudDocuments[0].CreatedBy;

			if (cloudDocumentMetaDataDialog.ShowDialog(this) == DialogResult.OK)
			{
				UpdateDocument(cloudDocuments[0].BlobFilePath, cloudDocumentMetaDataDialog.FileCategory, cloudDocumentMetaDataDialog.FileDescription, cloudDocumentMetaDataDialog.FileCreatedBy);
			}
		}

		/// <summary>
		/// Two dialogs run in sequence, the file picker and then one metadata dialog whose values
		/// apply to every chosen file. Cancelling either leaves everything unchanged;
		/// UploadDocuments performs the size, overwrite and count checks.
		/// </summary>
		public void AddFiles()
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Multiselect = true;

			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				CloudDocumentMetaDataDialog cloudDocumentMetaDataDialog = new CloudDocumentMetaDataDialog(this.CurrentUserContext);
				if (cloudDocumentMetaDataDialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				this.UploadDocuments(openFileDialog.FileNames, cloudDocumentMetaDataDialog.FileCategory, cloudDocumentMetaDataDialog.FileDescription, cloudDocumentMetaDataDialog.FileCreatedBy);
			}
		}

		/// <summary>
		/// Needs exactly one selected row. The save dialog is seeded with the blob's file name and
		/// a filter built from its extension, e.g. report.pdf passes .pdf to the
		/// DocumentFilterUnknownType format. The single-item BeginLoadingFile overload stores the
		/// chosen full path as the destination, and LoadFileEnd later writes the downloaded bytes
		/// there.
		/// </summary>
		public void SaveFileAs()
		{
			string[] blobFilePaths = this.GetSelectedBlobFilePaths();
			if (null == blobFilePaths || 1 != blobFilePaths.Length)
			{
				return;
			}

			string fileName = Path.GetFileName(blobFilePaths[0]);
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.FileName = fileName;
			saveFileDialog.Filter = string.Format(DataObjectPropertyStrings.DocumentFilterUnknownType, Path.GetExtension(fileName));

			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				this.BeginLoadingFile(blobFilePaths[0], saveFileDialog.FileName, null);
				// The action list was just reset to a single entry, so the overlay announces one
				// file.
				this.SetNavigationMessageFilesRemaining(DataObjectPropertyStrings.DocumentSaving, this.ActionItemList.Count);
				this.LoadFile(blobFilePaths[0]);
			}
		}

		/// <summary>
		/// Save Files and Save All differ only in where the paths come from: the selected rows, or
		/// every row currently shown.
		/// </summary>
		public void SaveFiles()
		{
			string[] blobFilePaths = this.GetSelectedBlobFilePaths();

			this.SaveFiles(blobFilePaths);
		}

		/// <summary>
		/// Every row currently shown means only the rows that passed the last filter applied by
		/// LoadList.
		/// </summary>
		public void SaveAll()
		{
			string[] blobFilePaths = this.GetAllBlobFilePaths();

			this.SaveFiles(blobFilePaths);
		}

		public void DeleteFiles()
		{
			string[] blobFilePaths = this.GetSelectedBlobFilePaths();

			this.DeleteFiles(blobFilePaths);
		}

		/// <summary>
		/// Like SaveAll, this takes only the rows currently shown, so documents hidden by the
		/// filter are not deleted.
		/// </summary>
		public void DeleteAll()
		{
			string[] blobFilePaths = this.GetAllBlobFilePaths();

			this.DeleteFiles(blobFilePaths);
		}

		#endregion

		#region file action methods

		/// <summary>
		/// Reverts the list back to its normal state
		/// </summary>
		private void ClearListView()
		{
			AppDocumentList_ListView.Items.Clear();
			AppDocumentList_ListView.SmallImageList.Images.Clear();
			// Called after clearing so the buttons that need a selection or a non-empty list are
			// disabled at once.
			this.UpdateActionMenuItems();
		}

		/// <summary>
		/// Retrieves the list of documents from the server and loads it on the list
		/// </summary>
		private void LoadList()
		{
			try
			{
				// If the service returns null, the method stops without updating buttons;
				// ClearListView has already disabled the ones that need rows.
				List<DOCloudDocument> cloudDocumentList = this.GetCloudDocumentList();
				if (null == cloudDocumentList)
				{
					return;
				}

				foreach (DOCloudDocument cloudDocument in cloudDocumentList)
				{
                    // A null filterText shows every document; otherwise string.Contains matches
                    // the caption case-sensitively, so the filter Inv keeps a caption Invoice.pdf
                    // but not invoice.pdf, and an empty filter keeps every caption.
                    if (filterText == null || ((DOBase)cloudDocument).Caption.Contains(filterText))
                    {
                        this.AddListViewItem(cloudDocument);
                    }
				}
				this.UpdateActionMenuItems();
			}
			catch (System.Exception exception)
			{
				// Any failure while fetching or adding rows is shown to the user; rows added
				// before the failure stay in the list.
				this.ShowMessage(exception);
			}
		}

		/// <summary>
		/// Sends the request to update the metadata about one particular file
		/// </summary>
		/// <param name="filePath">the file need to update the metadata for</param>
		/// <param name="filterFileCategory">the category of the file</param>
		/// <param name="filterFileDescription">the description of the file</param>
		/// <param name="filterFileCreatedBy">the person who created the file</param>
		private void UpdateDocument(string filePath, DocumentCategory filterFileCategory, string filterFileDescription, string filterFileCreatedBy)
		{
			// Wraps the single path in an array so the batch method does the work and the refresh.
			string[] filePaths = new string[] {filePath};
			this.UpdateDocuments(filePaths, filterFileCategory, filterFileDescription, filterFileCreatedBy);
		}

		/// <summary>
		/// Sends the request to update the metadata about multiple files
		/// </summary>
		/// <param name="filePaths">the files need to update the metadata for</param>
		/// <param name="filterFileCategory">the category of the files</param>
		/// <param name="filterFileDescription">the description of the files</param>
		/// <param name="filterFileCreatedBy">the person who created the files</param>
		private void UpdateDocuments(string[] filePaths, DocumentCategory filterFileCategory, string filterFileDescription, string filterFileCreatedBy)
		{
			try
			{
				if (null == filePaths || 0 == filePaths.Length)
				{
					return;
				}

				// Paths are updated one call at a time; if a call throws, the remaining paths are
				// skipped, the list is not refreshed, and the exception is shown.
				foreach (string f in filePaths)
				{
					this.UpdateDocumentMetaData(f, filterFileCategory, filterFileDescription, filterFileCreatedBy);
				}
				this.RefreshFiles();
			}
			catch (System.Exception exception)
			{
				this.ShowMessage(exception);
			}
		}

		/// <summary>
		/// Adds a new item to the user interface
		/// </summary>
		/// <param name="document">the document which is used to populate the item</param>
		private void AddListViewItem(DOCloudDocument document)
		{
			// Create the item to show this file on the list.
			string shortFilePath = Path.GetFileName(document.BlobFilePath);

			// An enumerated Icon. 16x16
			Icon icon = IconReader.GetFileIcon(shortFilePath, IconReader.IconSize.Small, false);
			// The icon is looked up by file name alone, so the shell chooses it from the
			// extension; it is appended to the image list and the new row takes the last index,
			// Images.Count - 1.
			AppDocumentList_ListView.SmallImageList.Images.Add(icon);

			// The first subitem becomes the row's main text. The Name column shows the
			// description, and the path column shows only the file name while its Tag keeps the
			// full blob path. Each Tag holds the raw value behind its text, such as LastModified
			// rather than its ToString text and Length rather than LengthCaption, so sorting
			// compares those values.
			ListViewItem listViewItem = new ListViewItem(
				new ListViewItem.ListViewSubItem[] 
					{   new ListViewItem.ListViewSubItem()
						{
							Text = document.FileDesc,
							Tag = document.FileDesc
						},
						new ListViewItem.ListViewSubItem()
						{
							Text = shortFilePath,
							Tag = document.BlobFilePath
						},
						new ListViewItem.ListViewSubItem()
						{
							Text = document.LastModified.ToString(),
							Tag = document.LastModified
						},
						new ListViewItem.ListViewSubItem()
						{
							Text = document.LengthCaption,
							Tag = document.Length
						},
						new ListViewItem.ListViewSubItem()
						{
							Text = document.FileCategoryCaption,
							Tag = document.FileCategory
						},
						new ListViewItem.ListViewSubItem()
						{
							Text = document.CreatedBy,
							Tag = document.CreatedBy
						}
					},
				AppDocumentList_ListView.SmallImageList.Images.Count - 1
			);
			// GetSelectedCloudDocuments and GetAllCloudDocuments read this Tag back; the action
			// methods never parse the displayed text.
			listViewItem.Tag = document;
			AppDocumentList_ListView.Items.Add(listViewItem);
		}

		/// <summary>
		/// Sends the request to display one particular file
		/// </summary>
		/// <param name="blobFilePath">the file to display</param>
		private void ViewFile(string blobFilePath)
		{
			// Wraps the single path in an array so the batch method does the checks and downloads.
			string[] blobFilePaths = new string[] {blobFilePath};
			this.ViewFiles(blobFilePaths);
		}

		/// <summary>
		/// Sends the request to display multiple files
		/// </summary>
		/// <param name="blobFilePaths">the files to display</param>
		private void ViewFiles(string[] blobFilePaths)
		{
			try
			{
				if (null == blobFilePaths || 0 == blobFilePaths.Length)
				{
					return;
				}

				// Is potentially dangerous to execute the 
				// chosen files when the user opens them
				BFAzure documentDataAccess = this.GetBFAzure(this.CurrentUserContext);

				// Every path is checked before any download begins, so one dangerous extension
				// refuses the whole batch; the SecurityException is caught below and shown as a
				// message.
				foreach (string blobFilePath in blobFilePaths)
				{
					if (documentDataAccess.IsDangerousFileExtension(blobFilePath))
					{
						throw new SecurityException(
							string.Format(
								DataObjectStrings.UserPromptMessage_SecurityException_CloudDocumentOpenDangerousFileError
								, Path.GetFileName(blobFilePath)
							)
						);
					}
				}

				// Each destination is the system temp folder plus the file's name, and the View
				// action type tells LoadFileEnd to open the written file afterwards.
				this.BeginLoadingFile(blobFilePaths, Path.GetTempPath(), DataObjectPropertyStrings.View);
				this.SetNavigationMessageFilesRemaining(DataObjectPropertyStrings.DocumentOpening, this.ActionItemList.Count);

				// Downloads are started one after another without waiting; each finishes in
				// LoadFileEnd, which matches its ActionItem by file name.
				foreach (string blobFilePath in blobFilePaths)
				{
					this.LoadFile(blobFilePath);
				}
			}
			catch (System.Exception exception)
			{
				this.ShowMessage(exception);
			}
		}

		/// <summary>
		/// Uploads one particular file to the cloud
		/// </summary>
		/// <param name="filePath">the file path for the file to upload</param>
		/// <param name="filterFileCategory">the category of the file being uploaded</param>
		/// <param name="filterFileDescription">the description of the file being uploaded</param>
		/// <param name="filterFileCreatedBy">the person who created the file being uploaded</param>
		private void UploadDocument(string filePath, DocumentCategory filterFileCategory, string filterFileDescription, string filterFileCreatedBy)
		{
			// Wraps the single path in an array so the batch method performs all upload checks.
			string[] filePaths = new string[] {filePath};
			this.UploadDocuments(filePaths, filterFileCategory, filterFileDescription, filterFileCreatedBy);
		}

		/// <summary>
		/// Uploads multiple files to the cloud
		/// </summary>
		/// <param name="filePaths">the file paths for the files to upload</param>
		/// <param name="filterFileCategory">the category of the files being uploaded</param>
		/// <param name="filterFileDescription">the description of the files being uploaded</param>
		/// <param name="filterFileCreatedBy">the person who created the files being uploaded</param>
		private void UploadDocuments(string[] filePaths, DocumentCategory filterFileCategory, string filterFileDescription, string filterFileCreatedBy)
		{
			try
			{
				if (null == filePaths || 0 == filePaths.Length)
				{
					return;
				}

				foreach (string filePath in filePaths)
				{
					// Size is checked for every local file before anything else; the first file
					// over MaxFileSize shows an error with its size and the limit and cancels the
					// whole batch. A missing local file makes FileInfo.Length throw, which the
					// catch below shows.
					long blobFileSize = new System.IO.FileInfo(filePath).Length;
					if (blobFileSize > this.MaxFileSize)
					{
						BFAzure documentDataAccess = this.GetBFAzure(this.CurrentUserContext);
						string formatMessage = string.Format(DataObjectStrings.UserPromptMessage_Warning_CloudDocumentSizeExceedsMaximum, filePath, documentDataAccess.GetFileLengthCaption(blobFileSize), documentDataAccess.GetFileLengthCaption(this.MaxFileSize));
						this.ShowMessage(formatMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}

				// Report on every file that would be overwritten
				int fileNameCount = 0;
				// Names of files that already exist are joined with PunctuationComma, each wrapped
				// in PunctuationDoubleQuote, for the replace prompt.
				StringBuilder fileNameList = new StringBuilder();
				foreach (string filePath in filePaths)
				{
					if (this.DocumentExists(filePath))
					{
						++fileNameCount;
						if (0 < fileNameList.Length)
						{
							fileNameList.Append(DataObjectStrings.PunctuationComma);
						}
						fileNameList.Append(DataObjectStrings.PunctuationDoubleQuote);
						fileNameList.Append(Path.GetFileName(filePath));
						fileNameList.Append(DataObjectStrings.PunctuationDoubleQuote);
					}
				}

				string message = string.Empty;
				// Replacing needs the edit right: if any file already exists and the user lacks
				// it, the whole upload is refused, including files that would be new. Otherwise
				// one existing file picks the single-file wording and several pick the multi-file
				// wording.
				if (1 <= fileNameCount
					&& !this.HasSecurityRight(SecurityRight.ToolsDocumentsFunctionsEdit))
				{
					throw new SecurityException(DataObjectStrings.UserPromptMessage_SecurityException_CloudDocumentCannotReplaceFile);
				}
				else if (1 == fileNameCount)
				{
					message = string.Format(DataObjectStrings.UserPromptMessage_Question_CloudDocumentSaveReplaceFile, fileNameList.ToString());
				}
				else if (1 < fileNameCount)
				{
					message = string.Format(DataObjectStrings.UserPromptMessage_Question_CloudDocumentUploadReplaceFiles, fileNameList.ToString());
				}

				// Answering No cancels the entire batch, not only the files that would be
				// replaced.
				if (1 <= fileNameCount
					&& DialogResult.Yes != this.ShowMessage(
						message
						, MessageBoxButtons.YesNo
						, MessageBoxIcon.Question
					)
				)
				{
					return;
				}

				List<DOCloudDocument> cloudDocumentList = this.GetCloudDocumentList();

				// newFileCount is the number of files that would be added if the upload was allowed.
				int newFileCount = filePaths.Length - fileNameCount;

				// The number of files that would be in the list if the upload was allowed must stay within the limit.
				if (cloudDocumentList.Count + newFileCount > MaxFileCount)
				{
					// The count uses the full list from the service, not the filtered rows.
					// Example: 8 documents stored, MaxFileCount 10, uploading 3 files of which 1
					// already exists gives newFileCount 2 and a total of 10, which passes; with
					// MaxFileCount 9 the upload is refused. PluralSuffix is added to a count above
					// 1.
					string formatMessage = string.Format(DataObjectStrings.UserPromptMessage_Warning_CloudDocumentCountWouldExceedLimit, cloudDocumentList.Count, (1 < cloudDocumentList.Count ? DataObjectPropertyStrings.PluralSuffix : string.Empty), newFileCount, (1 < newFileCount ? DataObjectPropertyStrings.PluralSuffix : string.Empty), MaxFileCount);
					this.ShowMessage(formatMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// One message needed since multiple files are processed together
				this.BeginLoadingFile(filePaths, null, null);
				// The action list now holds one entry per path, keyed by file name, and each
				// UploadDocumentCloudEnd removes the entries for its file.
				this.SetNavigationMessageFilesRemaining(DataObjectPropertyStrings.DocumentUploading, this.ActionItemList.Count);

				foreach (string filePath in filePaths)
				{
					// Each call starts an asynchronous upload and overwrites
					// CancellableAsyncResult. After a batch, the field holds only the last
					// upload's result, so UploadDocumentCloudEnd passes its own asyncStatus
					// to UploadDocumentEnd.
					this.UploadDocumentToCloud(filePath, filterFileCategory, filterFileDescription, filterFileCreatedBy);
				}
			}
			catch (System.Exception exception)
			{
				this.ShowMessage(exception);
			}
		}

		/// <summary>
		/// Sends the request to save one particular file
		/// </summary>
		/// <param name="filePath">the file to save</param>
		private void SaveFile(string filePath)
		{
			// Wraps the single path in an array so the batch method asks for the folder and
			// prompts before overwriting.
			string[] filePaths = new string[] {filePath};
			this.SaveFiles(filePaths);
		}

		/// <summary>
		/// Sends the request to save multiple files to the user's hard-disk
		/// </summary>
		/// <param name="filePaths">the files to save</param>
		private void SaveFiles(string[] filePaths)
		{
			try
			{
				if (null == filePaths || 0 == filePaths.Length)
				{
					return;
				}

				// Ask the user where he would like to save the file
				FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
				// Cancelling the folder dialog ends the save with nothing written.
				if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
				{
					// Report on every file that would be overwritten.
					int fileNameCount = 0;
					string fileNameList = string.Empty;
					foreach (string filePath in filePaths)
					{
						// Existing files are found by combining the chosen folder with each blob's
						// file name, the same destination BeginLoadingFile builds; e.g. folder
						// C:\Out and blob docs/a.pdf check C:\Out\a.pdf.
						string checkFilePath = Path.Combine(folderBrowserDialog.SelectedPath, Path.GetFileName(filePath));
						if (File.Exists(checkFilePath))
						{
							++fileNameCount;
							if (0 < fileNameList.Length)
							{
								fileNameList += DataObjectStrings.PunctuationComma;
							}
							fileNameList += DataObjectStrings.PunctuationDoubleQuote + Path.GetFileName(filePath) + DataObjectStrings.PunctuationDoubleQuote;
						}
					}
					string message = string.Empty;
					if (1 == fileNameCount)
					{
						message = string.Format(DataObjectStrings.UserPromptMessage_Question_CloudDocumentSaveReplaceFile, fileNameList);
					}
					else if (1 < fileNameCount)
					{
						message = string.Format(DataObjectStrings.UserPromptMessage_Question_CloudDocumentSaveReplaceFiles, fileNameList);
					}
					// Declining the prompt cancels the whole save, including files that would not
					// be overwritten.
					if (1 <= fileNameCount
						&& DialogResult.Yes != this.ShowMessage(
							message
							, MessageBoxButtons.YesNo
							, MessageBoxIcon.Question
						)
					)
					{
						return;
					}

					// LoadFileEnd writes each download's bytes; a null action type means the files
					// are only saved, not opened.
					this.BeginLoadingFile(filePaths, folderBrowserDialog.SelectedPath, null);
					this.SetNavigationMessageFilesRemaining(DataObjectPropertyStrings.DocumentSaving, this.ActionItemList.Count);

					foreach (string filePath in filePaths)
					{
						this.LoadFile(filePath);
					}
				}
			}
			catch (System.Exception exception)
			{
				this.ShowMessage(exception);
			}
		}

		/// <summary>
		/// Sends the request to delete one particular file
		/// </summary>
		/// <param name="filePath">the file to delete</param>
		private void DeleteFile(string filePath)
		{
			// Wraps the single path in an array so the batch method asks for confirmation first.
			string[] filePaths = new string[] {filePath};
			this.DeleteFiles(filePaths);
		}

		/// <summary>
		/// Sends the request to delete multiple files on the cloud
		/// </summary>
		/// <param name="filePaths">the files to delete</param>
		private void DeleteFiles(string[] filePaths)
		{
			try
			{
				if (null == filePaths || 0 == filePaths.Length)
				{
					return;
				}

				string message = string.Empty;
				// One path puts its file name in the prompt, and several put the count, e.g. 3
				// paths give the multiple-delete wording with 3.
				if (1 == filePaths.Length)
				{
					message = string.Format(DataObjectStrings.UserPromptMessage_Question_CloudDocumentDeleteSelected, Path.GetFileName(filePaths[0]));
				}
				else
				{
					message = string.Format(DataObjectStrings.UserPromptMessage_Question_CloudDocumentDeleteMultiple, filePaths.Length);
				}
				if (DialogResult.Yes == this.ShowMessage(
						message
						, MessageBoxButtons.YesNo
						, MessageBoxIcon.Question)
					)
				{
					// Deletions run one at a time and wait for each call; a failure stops the loop
					// and skips the refresh, so files already deleted still show until the next
					// refresh, and the error is shown.
					foreach (string filePath in filePaths)
					{
						this.DeleteDocument(filePath);
					}
					this.RefreshFiles();
				}
			}
			catch (System.Exception exception)
			{
				this.ShowMessage(exception);
			}
		}

		#endregion

		#region get user selections

		/// <summary>
		/// Retrieves all the file names of the files specified
		/// </summary>
		private string[] GetSelectedBlobFilePaths()
		{
			// Never returns null: with no selection the array is empty, and the action methods
			// then stop at their empty checks.
			DOCloudDocument[] cloudDocuments = GetSelectedCloudDocuments();

			string[] blobFilePaths = new string[cloudDocuments.Length];
			for (int index = 0; index < cloudDocuments.Length; index++)
			{
				blobFilePaths[index] = cloudDocuments[index].BlobFilePath;
			}

			return blobFilePaths;
		}

		/// <summary>
		/// Retrieves all the data of the files specified
		/// </summary>
		private DOCloudDocument[] GetSelectedCloudDocuments()
		{
			// SelectedIndices gives positions in Items, and each row's Tag is cast back to the
			// DOCloudDocument set in AddListViewItem.
			DOCloudDocument[] cloudDocuments = new DOCloudDocument[AppDocumentList_ListView.SelectedIndices.Count];
			for (int index = 0; index < AppDocumentList_ListView.SelectedIndices.Count; index++)
			{
				cloudDocuments[index]
					= (DOCloudDocument)AppDocumentList_ListView.Items[AppDocumentList_ListView.SelectedIndices[index]].Tag;
			}

			return cloudDocuments;
		}

		/// <summary>
		/// Retrieves all the file names of the files specified
		/// </summary>
		private string[] GetAllBlobFilePaths()
		{
			DOCloudDocument[] cloudDocuments = GetAllCloudDocuments();

			string[] blobFilePaths = new string[cloudDocuments.Length];
			for (int index = 0; index < cloudDocuments.Length; index++)
			{
				blobFilePaths[index] = cloudDocuments[index].BlobFilePath;
			}

			return blobFilePaths;
		}

		/// <summary>
		/// Retrieves all the data of the files specified
		/// </summary>
		private DOCloudDocument[] GetAllCloudDocuments()
		{
			// Reads every row currently in the list, so it reflects the last filter applied and
			// the current sort order.
			DOCloudDocument[] cloudDocuments = new DOCloudDocument[AppDocumentList_ListView.Items.Count];
			for (int index = 0; index < AppDocumentList_ListView.Items.Count; index++)
			{
				cloudDocuments[index]
					= (DOCloudDocument)AppDocumentList_ListView.Items[index].Tag;
			}

			return cloudDocuments;
		}

		/// <summary>
		/// Shows messages for this control
		/// </summary>
		private new DialogResult ShowMessage(string messageToDisplay, MessageBoxButtons messageBoxButtons, MessageBoxIcon messageBoxIcon)
		{
			// Shows a plain MessageBox titled with AppName and returns the button chosen, which
			// the Yes/No prompts compare with DialogResult.Yes.
			return MessageBox.Show(messageToDisplay, DataObjectStrings.AppName, messageBoxButtons, messageBoxIcon);
		}

		#endregion

		#region wait for cloud processing

		/// <summary>
		/// Holds the result of the most recently started upload or download; each Begin call
		/// replaces it.
		/// </summary>
		private ICancellableAsyncResult CancellableAsyncResult
		{
			get => cancellableAsyncResult;
			set => cancellableAsyncResult = value;
		}


		#endregion

		#region open/save file procssing

		/// <summary>
		/// Created on first use. This is the shared record of transfers in progress:
		/// BeginLoadingFile fills it, LoadFile and LoadFileEnd look up entries, the completion
		/// callbacks remove them, and its Count drives the overlay text and the final refresh. The
		/// list object itself is the lock used by the lookups and removals.
		/// </summary>
		private List<ActionItem> ActionItemList
        {
			get
			{
				if (actionItemList == null)
					actionItemList = new List<ActionItem>();

				return actionItemList;
			}
		}

		/// <summary>
		/// One pending transfer. BlobFilePath holds only the file name, used as the match key;
		/// DestFilePath is the full local target, or null for uploads; FileContent is passed by
		/// reference to DownloadDocumentBegin and written to disk in LoadFileEnd; ActionType is
		/// View for files to open after download and null otherwise.
		/// </summary>
		public class ActionItem
		{
			public string BlobFilePath, DestFilePath;
			public byte[] FileContent;
			public string ActionType;
		}

		/// <summary>
		/// Starts a new batch by clearing the list, so entries left from an earlier batch are
		/// dropped. With a destination folder each target is the folder plus the file name, e.g.
		/// C:\Temp and x/y.docx give C:\Temp\y.docx; with a null or empty folder, as for uploads,
		/// the target stays null.
		/// </summary>
		private void BeginLoadingFile(string[] blobFilePaths, string destDirectory, string actionType)
		{
			this.ActionItemList.Clear();

			foreach (string blobFilePath in blobFilePaths)
			{
				string destFilePath = null;

				if (!string.IsNullOrEmpty(destDirectory))
				{
					string shortPath = Path.GetFileName(blobFilePath);
					destFilePath = Path.Combine(destDirectory, shortPath);
				}

				CreateActionItem(blobFilePath, destFilePath, actionType);
			}
		}

		/// <summary>
		/// Single-file variant for Save As: the destination is the full path the user chose rather
		/// than a folder.
		/// </summary>
		private void BeginLoadingFile(string blobFilePath, string destFilePath, string actionType)
		{
			this.ActionItemList.Clear();

			CreateActionItem(blobFilePath, destFilePath, actionType);
		}

		/// <summary>
		/// Keys the entry by file name. If an entry with that name already exists, that same object
		/// is added again rather than a new one, so two paths ending in the same name share one
		/// ActionItem.
		/// </summary>
		private ActionItem CreateActionItem(string blobFilePath, string destFilePath, string actionType)
		{
			string shortPath = Path.GetFileName(blobFilePath);

			ActionItem actionItem = this.ActionItemList.Find(
				delegate(ActionItem item)
				{
					return item.BlobFilePath == shortPath;
				}
			);

			if (actionItem == null)
			{
				actionItem = new ActionItem() { BlobFilePath = shortPath, DestFilePath = destFilePath, ActionType = actionType };
			}

			this.ActionItemList.Add(actionItem);

			return actionItem;
		}

		/// <summary>
		/// RemoveAll drops every entry with the file name, so the remaining count falls by the
		/// number of paths that shared it.
		/// </summary>
		private void RemoveActionItem(string blobFilePath)
		{
			string shortPath = Path.GetFileName(blobFilePath);

			// Storage callbacks finish on their own threads, so the list is changed and searched
			// under its lock.
			lock (this.ActionItemList)
			{
				this.ActionItemList.RemoveAll(
					delegate(ActionItem actionItem)
					{
						return actionItem.BlobFilePath == shortPath;
					}
				);
			}
		}

		#endregion

		#region azure access

		/// <summary>
		/// Returns the service's full document list for DirectoryReference, unfiltered; LoadList
		/// applies the filter, and UploadDocuments uses the full count for the quota check.
		/// </summary>
		private List<DOCloudDocument> GetCloudDocumentList()
		{
			BFAzure documentDataAccess = this.GetBFAzure(this.CurrentUserContext);

			return documentDataAccess.ListDocuments(this.DirectoryReference);
		}

		/// <summary>
		/// Called for each upload path before confirming, to decide which files would be replaced.
		/// </summary>
		private bool DocumentExists(string filePath)
		{
			BFAzure documentDataAccess = this.GetBFAzure(this.CurrentUserContext);

			return documentDataAccess.DocumentExists(this.DirectoryReference, filePath);
		}

		/// <summary>
		/// Sends the new category, description and creator for one path; UpdateDocuments refreshes
		/// once after all paths.
		/// </summary>
		private void UpdateDocumentMetaData(string filePath, DocumentCategory filterFileCategory, string filterFileDescription, string filterFileCreatedBy)
		{
			BFAzure documentController = this.GetBFAzure(this.CurrentUserContext);

			documentController.EditDocument(this.DirectoryReference, filePath, filterFileCategory, filterFileDescription, filterFileCreatedBy);
		}

		/// <summary>
		/// Starts one asynchronous upload with UploadDocumentCloudEnd as its completion callback.
		/// </summary>
		private void UploadDocumentToCloud(string filePath, DocumentCategory filterFileCategory, string filterFileDescription, string filterFileCreatedBy)
		{
			BFAzure documentDataAccess = this.GetBFAzure(this.CurrentUserContext);

			string shortPath = Path.GetFileName(filePath);

			this.CancellableAsyncResult = documentDataAccess.UploadDocumentBegin(this.DirectoryReference, filePath, filterFileCategory, filterFileDescription, filterFileCreatedBy, this.UploadDocumentCloudEnd);
		}

		/// <summary>
		/// Completes an asynchronous operation.
		/// </summary>
		/// <param name="asyncStatus">An object that represents the status for an asynchronous operation.</param>
		private void UploadDocumentCloudEnd(IAsyncResult asyncStatus)
		{
			try
			{
				BFAzure documentDataAccess = this.GetBFAzure(this.CurrentUserContext);

				// The callback's state object is the DOCloudDocument for the uploaded blob;
				// UploadDocumentEnd completes the call with this callback's own result, and the
				// document's BlobFilePath supplies the file name used to remove its action entry.
				DOCloudDocument cloudDocument = asyncStatus.AsyncState as DOCloudDocument;

				documentDataAccess.UploadDocumentEnd(this.DirectoryReference, cloudDocument, (ICancellableAsyncResult)asyncStatus);

				this.RemoveActionItem(cloudDocument.BlobFilePath);

				// Display the number of files that the remaining upload (load).
				// i.e. "Can not close yet. Still saving n Files...". When all done show nothing.
				if (this.ActionItemList.Count > 0)
				{
					this.SetNavigationMessageFilesRemaining(DataObjectPropertyStrings.DocumentUploading, this.ActionItemList.Count);
				}
				else
				{
					// The last upload is done: the overlay is hidden and the list refreshed, with
					// Invoke running RefreshFiles on the UI thread and waiting for it.
					this.SetNavigationMessage(null);
					this.Invoke(new InvokeDelegateNoParams(this.RefreshFiles));
				}
			}
			catch (System.Exception exception)
			{
				// On failure the overlay is hidden and the list refreshed whether or not other
				// uploads in the batch are still running.
				this.ShowMessage(exception);

				this.SetNavigationMessage(null);
				this.Invoke(new InvokeDelegateNoParams(this.RefreshFiles));
			}
		}

		/// <summary>
		/// Finds the entry BeginLoadingFile created for this file name and passes its FileContent
		/// field by reference to DownloadDocumentBegin, with LoadFileEnd as the completion
		/// callback. BeginLoadingFile must run first, because the entry is looked up by name here.
		/// </summary>
		private void LoadFile(string blobFilePath)
		{
			BFAzure documentDataAccess = this.GetBFAzure(this.CurrentUserContext);

			ActionItem actionItem;
			lock (this.ActionItemList)
			{
				actionItem = this.ActionItemList.Find(
					delegate(ActionItem item)
					{
						return item.BlobFilePath == Path.GetFileName(blobFilePath);
					}
				);
			}

			this.CancellableAsyncResult = documentDataAccess.DownloadDocumentBegin(this.DirectoryReference, blobFilePath, ref actionItem.FileContent, this.LoadFileEnd);
		}

		private void LoadFileEnd(IAsyncResult asyncStatus)
		{
			try
			{
				BFAzure documentDataAccess = this.GetBFAzure(this.CurrentUserContext);

				// The DOCloudDocument in AsyncState identifies which file finished;
				// DownloadDocumentEnd completes the call before the file's entry is looked up by
				// name.
				DOCloudDocument cloudDocument = asyncStatus.AsyncState as DOCloudDocument;

				documentDataAccess.DownloadDocumentEnd(this.DirectoryReference, cloudDocument, (ICancellableAsyncResult)asyncStatus);

				ActionItem actionItem;
				lock (this.ActionItemList)
				{
					actionItem = this.ActionItemList.Find(
						delegate(ActionItem item)
						{
							return item.BlobFilePath == Path.GetFileName(cloudDocument.BlobFilePath);
						}
					);
				}

                // Remove SASToken from URL
                string updateFilePath = actionItem.DestFilePath.Contains(DataObjectStrings.DocumentDataObject_AzureSASToken) ? actionItem.DestFilePath.Split('?').First() : actionItem.DestFilePath;

                // When the destination contains the SAS token marker, everything from the first
                // '?' on is dropped, e.g. a path ending in a.pdf?x ends in a.pdf afterwards;
                // WriteAllBytes then creates or replaces that file.
                File.WriteAllBytes(updateFilePath, actionItem.FileContent);

				this.RemoveActionItem(cloudDocument.BlobFilePath);

				// Display the number of files that the remaining download (load).
				// i.e. "Can not close yet. Saving n Files...". When all done show nothing.
				if (this.ActionItemList.Count > 0)
				{
					this.SetNavigationMessageFilesRemaining(DataObjectPropertyStrings.DocumentSaving, this.ActionItemList.Count);
				}
				else
				{
					this.SetNavigationMessage(null);
					this.Invoke(new InvokeDelegateNoParams(this.RefreshFiles));
				}

				// Viewing passes the written path to Process.Start, which opens it with its
				// associated program; this runs after the overlay update, on the callback's
				// thread.
				if (actionItem.ActionType == DataObjectPropertyStrings.View)
				{
					Process.Start(updateFilePath);
				}
			}
			catch (System.Exception exception)
			{
				// Any failure, including a write error, hides the overlay and refreshes the list.
				this.ShowMessage(exception);

				this.SetNavigationMessage(null);
				this.Invoke(new InvokeDelegateNoParams(this.RefreshFiles));
			}
		}

		/// <summary>
		/// Deletes one blob and returns when the call completes; DeleteFiles refreshes once after
		/// the loop.
		/// </summary>
		private void DeleteDocument(string filePath)
		{
			BFAzure documentDataAccess = this.GetBFAzure(this.CurrentUserContext);

			documentDataAccess.DeleteDocument(this.DirectoryReference, filePath);
		}

		/// <summary>
		/// Signature used to pass RefreshFiles to Control.Invoke.
		/// </summary>
		private delegate void InvokeDelegateNoParams();

		#endregion

		#region loading progress

		/// <summary>
		/// Builds the overlay text from the verb and the current ActionItemList count, adding
		/// PluralSuffix when the count is above 1; e.g. a count of 3 gets the suffix and a count of
		/// 1 does not.
		/// </summary>
		protected virtual void SetNavigationMessageFilesRemaining(string verb, int fileCount)
		{
			this.SetNavigationMessage(string.Format(DataObjectStrings.UserMessageNavigation_RemainingFilesSaving, verb, this.ActionItemList.Count, (this.ActionItemList.Count > 1 ? DataObjectPropertyStrings.PluralSuffix : string.Empty)));
		}

		/// <summary>
		/// Callable from callback threads: it posts the (sender, TextEventArgs) overload to the UI
		/// thread with BeginInvoke and returns without waiting, and it does nothing once the
		/// control is disposing or disposed.
		/// </summary>
		protected virtual void SetNavigationMessage(string message)
		{
			try
			{
				if (!this.Disposing && !this.IsDisposed)
				{
					TextEventArgs e = new TextEventArgs(message);
					this.BeginInvoke(new TextEventHandler(this.SetNavigationMessage), new object[] { this, e });
				}
			}
			catch
			{
				// Mute any exceptions because they happen when the app closes.
			}
		}

		/// <summary>
		/// Runs on the UI thread. Null or empty text hides both panels and clears the text;
		/// otherwise the tiled back panel covers the control and the text panel is centred, e.g. in
		/// a 605×398 control the 180×108 panel goes to Left 212, Top 145. The BringToFront order
		/// keeps the text above the back panel.
		/// </summary>
		protected virtual void SetNavigationMessage(object sender, TextEventArgs e)
		{
			if (string.IsNullOrEmpty(e.TextValue))
			{
				NavigationBackPanel.Visible = false;
				NavigationTextPanel.Visible = false;
				NavigationTextPanel.SetNavigationMessage(string.Empty);
				return;
			}

			NavigationBackPanel.BringToFront();
			NavigationBackPanel.Visible = true;
			NavigationTextPanel.SetNavigationMessage(e.TextValue);
			NavigationTextPanel.Left = this.Width / 2 - NavigationTextPanel.Width / 2;
			NavigationTextPanel.Top = this.Height / 2 - NavigationTextPanel.Height / 2;
			NavigationTextPanel.BringToFront();
			NavigationTextPanel.Visible = true;
		}

		#endregion

		#region restrict users by productizer and security

		/// <summary>
		/// Despite its name, DeleteAllMenuItem is the Save All entry of the action menu by its text
		/// and click handler, so it takes the save-all check, and ActionMenuItem is Save As.
		/// ActionButton follows Save Files and DeleteButton follows Delete Files.
		/// </summary>
		private void UpdateActionMenuItems()
		{
			AddButton.Enabled = this.HasDocumentModifyInsertRight();
			ActionMenuItem.Enabled = this.HasDocumentSaveAsRight();
			SaveFilesMenuItem.Enabled = this.HasDocumentViewRight();
			DeleteAllMenuItem.Enabled = this.HasDocumentSaveAllRight();
			ActionButton.Enabled = SaveFilesMenuItem.Enabled;
			DeleteFilesMenuItem.Enabled = this.HasDocumentDeleteRight();
			DeleteAllButtonMenuItem.Enabled = this.HasDocumentDeleteAllRight();
			DeleteButton.Enabled = DeleteFilesMenuItem.Enabled;
		}

		/// <summary>
		/// Returns false if the user can't follow through on the operation.
		/// </summary>
		private bool HasDocumentEditRight()
		{
			// Showing the user a control that he can't actually use is bad.
			// ESPECIALLY if a modal dialog is produced.

			return (this.HasSecurityRight(SecurityRight.ToolsDocumentsFunctionsCreate) && AppDocumentList_ListView.SelectedItems.Count == 1 && !this.disableActions);
		}

		/// <summary>
		/// Returns false if the user can't follow through on the operation.
		/// </summary>
		private bool HasDocumentModifyInsertRight()
		{
			// Inserting needs the create right and no disabling; editing properties uses the same
			// create right and also needs exactly one selected row.
			return (this.HasSecurityRight(SecurityRight.ToolsDocumentsFunctionsCreate) && !this.disableActions);
		}

		/// <summary>
		/// Returns false if the user can't follow through on the operation.
		/// </summary>
		private bool HasDocumentSaveAsRight()
		{
			// Save As needs the view right and exactly one selected row. This check and the other
			// save checks ignore disableActions, so saving stays available after
			// DisableFileActions.
			return (this.HasSecurityRight(SecurityRight.ToolsDocumentsFunctionsView) && AppDocumentList_ListView.SelectedItems.Count == 1);
		}

		/// <summary>
		/// Returns false if the user can't follow through on the operation.
		/// </summary>
		private bool HasDocumentViewRight()
		{
			// View and Save Files need the view right and at least one selected row.
			return (this.HasSecurityRight(SecurityRight.ToolsDocumentsFunctionsView) && AppDocumentList_ListView.SelectedItems.Count >= 1);
		}

		/// <summary>
		/// Returns false if the user can't follow through on the operation.
		/// </summary>
		private bool HasDocumentSaveAllRight()
		{
			// Save All needs the view right and at least one row in the list, counting only rows
			// that passed the filter.
			return (this.HasSecurityRight(SecurityRight.ToolsDocumentsFunctionsView) && AppDocumentList_ListView.Items.Count >= 1);
		}

		/// <summary>
		/// Returns false if the user can't follow through on the operation.
		/// </summary>
		private bool HasDocumentDeleteRight()
		{
			// Deleting the selection needs the delete right, at least one selected row and file
			// actions not disabled.
			return (this.HasSecurityRight(SecurityRight.ToolsDocumentsFunctionsDelete) && AppDocumentList_ListView.SelectedItems.Count >= 1 && !this.disableActions);
		}

		/// <summary>
		/// Returns false if the user can't follow through on the operation.
		/// </summary>
		private bool HasDocumentDeleteAllRight()
		{
			// Delete All needs the delete right, at least one row shown and file actions not
			// disabled.
			return (this.HasSecurityRight(SecurityRight.ToolsDocumentsFunctionsDelete) && AppDocumentList_ListView.Items.Count >= 1 && !this.disableActions);
		}

		/// <summary>
		/// One-way switch: no member of this class clears disableActions. Current button states are
		/// not recomputed here, so the change shows the next time the list, the selection or a
		/// right-click updates them.
		/// </summary>
		public void DisableFileActions()
		{
			this.disableActions = true;
		}

		#endregion

		#region public properties...

		/// <summary>
		/// Only stores the filter; the rows change on the next RefreshFiles, and null turns
		/// filtering off.
		/// </summary>
		public void ApplyFilter(string filter)
		{
			// save the new filter setting
			filterText = filter;
		}
		#endregion

		#region properties...

		/// <summary>
		/// Passed unchanged to every storage call this control makes, so it decides which documents
		/// the list, uploads, downloads, edits and deletes work on.
		/// </summary>
		public string DirectoryReference
		{
			get => directoryReference;
			set => directoryReference = value;
		}

		/// <summary>
		/// Setting either limit rewrites the quota label; UploadDocuments compares the stored count
		/// plus new files against MaxFileCount.
		/// </summary>
		public int MaxFileCount
		{
			get => maxFileCount;
			set
			{
				maxFileCount = value;
				this.UpdateQuotaLabel();
			}
		}

		public long MaxFileSize
		{
			get => maxFileSize;
			set
			{
				// UploadDocuments checks each local file's length against this value before
				// starting.
				maxFileSize = value;
				this.UpdateQuotaLabel();
			}
		}

		#endregion

		#region member variables...

		private string directoryReference;
		private int maxFileCount;
		private long maxFileSize;

		// Keeps track of any current upload/download/etc
		private ICancellableAsyncResult cancellableAsyncResult;
		private List<ActionItem> actionItemList;

		/// <summary>
		/// Set by DisableFileActions; it blocks add, edit and the delete buttons but not view or
		/// save.
		/// </summary>
		private bool disableActions;
		/// <summary>
		/// Null until ApplyFilter is called, and LoadList then shows every document.
		/// </summary>
		private string filterText;

		#endregion

		#region private helper methods

		/// <summary>
		/// Updates only when a user context exists, because the size caption comes from the BFAzure
		/// object built from it; limits set before that leave the label unchanged until a setter
		/// runs again.
		/// </summary>
		private void UpdateQuotaLabel()
		{
			if (this.CurrentUserContext != null)
			{
				BFAzure bfAzure = this.GetBFAzure(this.CurrentUserContext);
				this.QuotaLabel.Caption = string.Format(DataObjectPropertyStrings.CloudDocumentQuotaDescription, this.MaxFileCount, bfAzure.GetFileLengthCaption(this.MaxFileSize));
			}
		}

		#endregion


		#region sorting

		/// <summary>
		/// This class is an implementation of the 'IComparer' interface.
		/// </summary>
		private class ListViewColumnComparer : System.Collections.IComparer
		{
			/// <summary>
			/// Starts on column 0 with SortOrder.None, under which Compare returns 0 for every
			/// pair.
			/// </summary>
			public ListViewColumnComparer()
			{
				ColumnIndex = 0;
				OrderOfSort = SortOrder.None;

				objectCompare = new System.Collections.CaseInsensitiveComparer();
			}


			/// <summary>
			/// This method implements the 'Compare' method of the 'IComparer' interface.
			/// </summary>
			public int Compare(object x, object y)
			{
				// Cast the objects to be compared to ListViewItem objects
				ListViewItem listViewX = (ListViewItem)x;
				ListViewItem listViewY = (ListViewItem)y;

				// Compare the two items
				int compareResult = 0;
				// Compares the subitem Tags, not their text: CaseInsensitiveComparer compares two
				// strings ignoring case and other values by their default ordering, so sizes 900
				// and 12000 sort as numbers, and a null Tag sorts before any value.
				compareResult = objectCompare.Compare(listViewX.SubItems[ColumnIndex].Tag, listViewY.SubItems[ColumnIndex].Tag);

				if (SortOrder.Ascending == OrderOfSort)
				{
					return compareResult;
				}
				if (SortOrder.Descending == OrderOfSort)
				{
					// Descending negates the ascending result.
					return (-compareResult);
				}

				return 0;
			}

			public int ColumnIndex
			{
				get
				{
					return columnIndex;
				}
				set
				{
					columnIndex = value;
				}
			}

			public SortOrder OrderOfSort
			{
				get
				{
					return orderOfSort;
				}
				set
				{
					orderOfSort = value;
				}
			}

			private int columnIndex;
			private SortOrder orderOfSort;
			private System.Collections.CaseInsensitiveComparer objectCompare;

		}// class ListViewColumnComparer

		/// <summary>
		/// One comparer lives as long as the control, so the last chosen column and direction are
		/// kept across refreshes.
		/// </summary>
		private ListViewColumnComparer listViewItemComparer = new ListViewColumnComparer();

		private ListViewColumnComparer ListViewItemComparer
		{
			get
			{
				return listViewItemComparer;
			}
			set
			{
				listViewItemComparer = value;
			}
		}

		/// <summary>
		/// Clicking the sorted column flips between ascending and descending; clicking another
		/// column switches to it in ascending order. The first click on column 0 also gives
		/// ascending, since the starting order is None.
		/// </summary>
		private void AppDocumentList_ListView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Determine if clicked column is already the column that is being sorted.
			if (e.Column == ListViewItemComparer.ColumnIndex)
			{
				// Reverse the current sort direction for this column.
				if (SortOrder.Ascending == ListViewItemComparer.OrderOfSort)
				{
					ListViewItemComparer.OrderOfSort = SortOrder.Descending;
				}
				else
				{
					ListViewItemComparer.OrderOfSort = SortOrder.Ascending;
				}
			}
			else
			{
				// Set the column number that is to be sorted; default to ascending.
				ListViewItemComparer.ColumnIndex = e.Column;
				ListViewItemComparer.OrderOfSort = SortOrder.Ascending;
			}

			// Perform the sort with these new sort options.
			AppDocumentList_ListView.Sort();

		}

		/// <summary>
		/// A selection change re-evaluates the buttons that depend on how many rows are selected.
		/// </summary>
		private void AppDocumentList_ListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateActionMenuItems();
		}

		#endregion

		#region workspace panel

		/// <summary>
		/// Created on first use and added to Controls; it fills the whole control with a tiled
		/// background image, covering the list while a transfer message shows.
		/// </summary>
		private WorkspacePanel NavigationBackPanel
		{
			get
			{
				if(null == navigationBackPanel)
				{
					navigationBackPanel = new WorkspacePanel();

					navigationBackPanel.TabStop = false;
					navigationBackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
					navigationBackPanel.BackgroundImage = ClientImages.ImageDisableBackground;

					this.Controls.Add(navigationBackPanel);
				}
				return navigationBackPanel;
			}
		}

		/// <summary>
		/// Created on first use as a 180×108 panel with the loading image centred and raised by (13
		/// + 8) / 2 = 10 pixels, and a borderless text box 164 pixels wide placed 8 pixels below
		/// the image. The text box is registered as NavigationTextBox so SetNavigationMessage can
		/// write to it.
		/// </summary>
		private WorkspacePanel NavigationTextPanel
		{
			get
			{
				if(null == navigationTextPanel)
				{
					navigationTextPanel = new WorkspacePanel();

					navigationTextPanel.TabStop = false;
					navigationTextPanel.Size = new Size(180, 108);
					navigationTextPanel.BackgroundImage = ClientImages.ImageLoadingBackground;

					int textBoxHeight = 13;
					int padding = 8;

					PictureBox WorkspacePicture = new PictureBox();
					WorkspacePicture.TabStop = false;
					WorkspacePicture.Image = ClientImages.ImageLoading;
					WorkspacePicture.Size = ClientImages.ImageLoading.Size;
					WorkspacePicture.Location = new Point((navigationTextPanel.Width - WorkspacePicture.Width) / 2, (navigationTextPanel.Height - WorkspacePicture.Height) / 2 - (textBoxHeight + padding) / 2);
					navigationTextPanel.Controls.Add(WorkspacePicture);

					TextBox NavigationText = new TextBox();
					NavigationText.TabStop = false;
					NavigationText.Text = string.Empty;
					NavigationText.TextAlign = HorizontalAlignment.Center;
					NavigationText.BorderStyle = BorderStyle.None;
					NavigationText.Size = new Size(navigationTextPanel.Width - padding * 2, textBoxHeight);
					NavigationText.Location = new Point((navigationTextPanel.Width - NavigationText.Width) / 2, WorkspacePicture.Location.Y + WorkspacePicture.Height + padding);
					navigationTextPanel.Controls.Add(NavigationText);
					navigationTextPanel.NavigationTextBox = NavigationText;

					this.Controls.Add(navigationTextPanel);
				}
				return navigationTextPanel;
			}
		}

		private WorkspacePanel navigationBackPanel;
		private WorkspacePanel navigationTextPanel;

		/// <summary>
		/// Panel that tiles its background image in place of the default background painting.
		/// </summary>
		private class WorkspacePanel : Panel
		{
			/// <summary>
			/// Draws copies of the image from the top-left corner, stepping by the image width and
			/// height until the panel is covered, e.g. a 64-pixel-wide image in a 180-pixel panel
			/// is drawn at x = 0, 64 and 128; with no image nothing is drawn.
			/// </summary>
			protected override void OnPaintBackground(PaintEventArgs e)
			{
				if (this.BackgroundImage != null)
				{
					for (int x = 0; x < this.Width; x += this.BackgroundImage.Width)
					{
						for (int y = 0; y < this.Height; y += this.BackgroundImage.Height)
						{
							e.Graphics.DrawImage(this.BackgroundImage, x, y);
						}
					}
				}
			}

			public TextBox NavigationTextBox
			{
				get
				{
					return navigationTextBox;
				}
				set
				{
					navigationTextBox = value;
				}
			}

			/// <summary>
			/// Ignores the message until a text box has been attached.
			/// </summary>
			public void SetNavigationMessage(string message)
			{
				if (this.NavigationTextBox != null)
				{
					this.NavigationTextBox.Text = message;
				}
			}

			private TextBox navigationTextBox;
		}

		#endregion

		#region file icons

		private class IconReader
		{
			public enum IconSize
			{
				Large = 0,
				Small = 1
			}

			public enum FolderType
			{
				Open = 0,
				Closed = 1
			}

			/// <summary>
			/// With SHGFI_USEFILEATTRIBUTES and the normal-file attribute, the shell answers from
			/// the name's extension without opening any file, so a blob name works as input. Flags
			/// are added with +=, which equals OR here because each flag is a distinct bit.
			/// </summary>
			public static Icon GetFileIcon(string name, IconSize size, bool linkOverlay)
			{
				Shell32.SHFILEINFO fileInfo = new Shell32.SHFILEINFO();

				uint flags = Shell32.SHGFI_ICON | Shell32.SHGFI_USEFILEATTRIBUTES;

				if (linkOverlay)
				{
					flags += Shell32.SHGFI_LINKOVERLAY;
				}

				if (IconSize.Small == size)
				{
					flags += Shell32.SHGFI_SMALLICON;
				}

				try
				{
					// SHGetFileInfo writes the icon handle into fileInfo; the size passed is the
					// marshalled size of the SHFILEINFO layout.
					Shell32.SHGetFileInfo(name, Shell32.FILE_ATTRIBUTE_NORMAL, ref fileInfo, (uint)Marshal.SizeOf(fileInfo), flags);
				}
				catch (DllNotFoundException)
				{
					// Mono off Windows has no Shell32: the document gets the plain application icon.
					return SystemIcons.Application;
				}

				// Icon.FromHandle does not own the handle, so a clone is taken before DestroyIcon
				// releases the shell's icon; the clone stays usable in the image list.
				Icon icon = (Icon)Icon.FromHandle(fileInfo.hIcon).Clone();
				User32.DestroyIcon(fileInfo.hIcon);

				return icon;
			}

			/// <summary>
			/// Asks for a generic folder icon: a null path with the directory attribute and
			/// SHGFI_USEFILEATTRIBUTES, with SHGFI_OPENICON choosing the open-folder look.
			/// </summary>
			public static Icon GetFolderIcon(IconSize size, FolderType folderType)
			{
				uint flags = Shell32.SHGFI_ICON | Shell32.SHGFI_USEFILEATTRIBUTES;

				if (FolderType.Open == folderType)
				{
					flags += Shell32.SHGFI_OPENICON;
				}

				if (IconSize.Small == size)
				{
					flags += Shell32.SHGFI_SMALLICON;
				}

				Shell32.SHFILEINFO fileInfo = new Shell32.SHFILEINFO();

				Shell32.SHGetFileInfo(null, Shell32.FILE_ATTRIBUTE_DIRECTORY, ref fileInfo, (uint)Marshal.SizeOf(fileInfo), flags);

				Icon icon = (Icon)Icon.FromHandle(fileInfo.hIcon).Clone();
				User32.DestroyIcon(fileInfo.hIcon);

				return icon;
			}
		}

		/// <summary>
		/// Constants and native declarations for the Shell32 interop used by IconReader.
		/// </summary>
		private class Shell32
		{
			public const int MAX_PATH = 256;

			public const uint BIF_RETURNONLYFSDIRS = 0x0001;
			public const uint BIF_DONTGOBELOWDOMAIN = 0x0002;
			public const uint BIF_STATUSTEXT = 0x0004;
			public const uint BIF_RETURNFSANCESTORS = 0x0008;
			public const uint BIF_EDITBOX = 0x0010;
			public const uint BIF_VALIDATE = 0x0020;
			public const uint BIF_NEWDIALOGSTYLE = 0x0040;
			public const uint BIF_USENEWUI = 0x0050;
			public const uint BIF_BROWSEINCLUDEURLS = 0x0080;
			public const uint BIF_BROWSEFORCOMPUTER = 0x1000;
			public const uint BIF_BROWSEFORPRINTER = 0x2000;
			public const uint BIF_BROWSEINCLUDEFILES = 0x4000;
			public const uint BIF_SHAREABLE = 0x8000;

			public const uint SHGFI_ICON = 0x000000100;
			public const uint SHGFI_DISPLAYNAME = 0x000000200;
			public const uint SHGFI_TYPENAME = 0x000000400;
			public const uint SHGFI_ATTRIBUTES = 0x000000800;
			public const uint SHGFI_ICONLOCATION = 0x000001000;
			public const uint SHGFI_EXETYPE = 0x000002000;
			public const uint SHGFI_SYSICONINDEX = 0x000004000;
			public const uint SHGFI_LINKOVERLAY = 0x000008000;
			public const uint SHGFI_SELECTED = 0x000010000;
			public const uint SHGFI_ATTR_SPECIFIED = 0x000020000;
			public const uint SHGFI_LARGEICON = 0x000000000;
			public const uint SHGFI_SMALLICON = 0x000000001;
			public const uint SHGFI_OPENICON = 0x000000002;
			public const uint SHGFI_SHELLICONSIZE = 0x000000004;
			public const uint SHGFI_PIDL = 0x000000008;
			public const uint SHGFI_USEFILEATTRIBUTES = 0x000000010;
			public const uint SHGFI_ADDOVERLAYS = 0x000000020;
			public const uint SHGFI_OVERLAYINDEX = 0x000000040;

			public const uint FILE_ATTRIBUTE_DIRECTORY = 0x00000010;
			public const uint FILE_ATTRIBUTE_NORMAL = 0x00000080;

			/// <summary>
			/// SHFILEINFO is passed by ref so the call can fill in the icon handle, index,
			/// attributes and names.
			/// </summary>
			[DllImport("Shell32.dll")]
			public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

			[StructLayout(LayoutKind.Sequential)]
			public struct SHITEMID
			{
				public ushort cb;
				[MarshalAs(UnmanagedType.LPArray)]
				public byte[] abID;
			}

			[StructLayout(LayoutKind.Sequential)]
			public struct BROWSEINFO
			{
				public IntPtr hwndOwner;
				public IntPtr pidlRoot;
				public IntPtr pszDisplayName;
				[MarshalAs(UnmanagedType.LPTStr)]
				public string lpszTitle;
				public uint ulFlags;
				public IntPtr lpfn;
				public int lParam;
				public IntPtr iImage;
			}

			[StructLayout(LayoutKind.Sequential)]
			public struct ITEMIDLIST
			{
				public SHITEMID mkid;
			}

			[StructLayout(LayoutKind.Sequential)]
			public struct SHFILEINFO
			{
				public const int NAMESIZE = 80;
				public IntPtr hIcon;
				public int iIcon;
				public uint dwAttributes;
				[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
				public string szDisplayName;
				[MarshalAs(UnmanagedType.ByValTStr, SizeConst = NAMESIZE)]
				public string szTypeName;
			}
		}

		/// <summary>
		/// DestroyIcon releases the shell icon handle once IconReader has cloned the icon.
		/// </summary>
		private class User32
		{
			[DllImport("User32.dll")]
			public static extern int DestroyIcon(IntPtr hIcon);
		}

		#endregion

		#region dispose
		/// <summary>
		/// Disposes the designer container, which owns the three context menus created with it,
		/// then the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region windows designer generated code

		/// <summary>
		/// Designer layout: a top quota panel and a bottom operations panel, each 28 pixels high,
		/// around the list panel, which fills the remaining 398 − 56 = 342 pixels. The event wiring
		/// for the list, buttons and menus is also here.
		/// </summary>
		private void InitializeComponents()
		{
			this.components = new System.ComponentModel.Container();
			this.AppDocumentList_ListView = new System.Windows.Forms.ListView();
			this.AppDocumentList_ListPanel = new System.Windows.Forms.Panel();
			this.OperationsPanel = new System.Windows.Forms.Panel();
			this.AddButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.ActionButton = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
			this.ActionContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ActionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SaveFilesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DeleteAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DeleteButton = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
			this.DeleteContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.DeleteFilesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DeleteAllButtonMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AppDocumentList_ContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.AddFilesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.SaveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SaveAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.DeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DeleteAllListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.QuotaPanel = new System.Windows.Forms.Panel();
			this.QuotaLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.MenuSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.EditPropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AppDocumentList_ListPanel.SuspendLayout();
			this.OperationsPanel.SuspendLayout();
			this.ActionContextMenu.SuspendLayout();
			this.DeleteContextMenu.SuspendLayout();
			this.AppDocumentList_ContextMenu.SuspendLayout();
			this.QuotaPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// AppDocumentList_ListView
			// 
			this.AppDocumentList_ListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AppDocumentList_ListView.Location = new System.Drawing.Point(0, 0);
			this.AppDocumentList_ListView.Name = "AppDocumentList_ListView";
			this.AppDocumentList_ListView.Size = new System.Drawing.Size(605, 342);
			this.AppDocumentList_ListView.TabIndex = 0;
			this.AppDocumentList_ListView.UseCompatibleStateImageBehavior = false;
			this.AppDocumentList_ListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.AppDocumentList_ListView_ColumnClick);
			this.AppDocumentList_ListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.AppDocumentList_ListView_ItemDrag);
			this.AppDocumentList_ListView.SelectedIndexChanged += new System.EventHandler(this.AppDocumentList_ListView_SelectedIndexChanged);
			this.AppDocumentList_ListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.AppDocumentList_ListView_DragDrop);
			// DragEnter, not DragOver, is routed to the DragOver handler, so the drop effect is
			// chosen when the drag enters the list.
			this.AppDocumentList_ListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.AppDocumentList_ListView_DragOver);
			this.AppDocumentList_ListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.AppDocumentList_ListView_MouseDoubleClick);
			this.AppDocumentList_ListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AppDocumentList_ListView_MouseUp);
			// 
			// AppDocumentList_ListPanel
			// 
			this.AppDocumentList_ListPanel.Controls.Add(this.AppDocumentList_ListView);
			this.AppDocumentList_ListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AppDocumentList_ListPanel.Location = new System.Drawing.Point(0, 28);
			this.AppDocumentList_ListPanel.Name = "AppDocumentList_ListPanel";
			this.AppDocumentList_ListPanel.Size = new System.Drawing.Size(605, 342);
			this.AppDocumentList_ListPanel.TabIndex = 0;
			// 
			// OperationsPanel
			// 
			this.OperationsPanel.Controls.Add(this.AddButton);
			this.OperationsPanel.Controls.Add(this.ActionButton);
			this.OperationsPanel.Controls.Add(this.DeleteButton);
			this.OperationsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.OperationsPanel.Location = new System.Drawing.Point(0, 370);
			this.OperationsPanel.Name = "OperationsPanel";
			this.OperationsPanel.Size = new System.Drawing.Size(605, 28);
			this.OperationsPanel.TabIndex = 0;
			// 
			// AddButton
			// 
			this.AddButton.Caption = "&Add...";
			this.AddButton.Location = new System.Drawing.Point(3, 3);
			this.AddButton.Name = "AddButton";
			this.AddButton.Size = new System.Drawing.Size(100, 22);
			this.AddButton.TabIndex = 0;
			this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
			// 
			// ActionButton
			// 
			this.ActionButton.ClickedImage = Welvorio.Utilities.Common.Resources.ClientImages.ImageArrowDownBlack;
			this.ActionButton.ContextMenuStrip = this.ActionContextMenu;
			this.ActionButton.DisabledImage = Welvorio.Utilities.Common.Resources.ClientImages.ImageArrowDownDisabled;
			this.ActionButton.FocusedImage = Welvorio.Utilities.Common.Resources.ClientImages.ImageArrowDownBlue;
			this.ActionButton.HoverImage = Welvorio.Utilities.Common.Resources.ClientImages.ImageArrowDownWhite;
			this.ActionButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ActionButton.ImageKey = global::Welvorio.Utilities.Common.Resources.ClientStrings.VoidString;
			this.ActionButton.Location = new System.Drawing.Point(109, 3);
			this.ActionButton.Name = "ActionButton";
			this.ActionButton.NormalImage = null;
			this.ActionButton.Size = new System.Drawing.Size(100, 22);
			this.ActionButton.TabIndex = 1;
			this.ActionButton.Text = "&Save Files...";
			this.ActionButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.ActionButton.UseVisualStyleBackColor = true;
			this.ActionButton.ButtonClick += new System.EventHandler(this.ActionButton_Click);
			// 
			// ActionContextMenu
			// 
			this.ActionContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ActionMenuItem,
            this.SaveFilesMenuItem,
            this.DeleteAllMenuItem});
			this.ActionContextMenu.Name = "FileActionsContextMenu";
			this.ActionContextMenu.Size = new System.Drawing.Size(145, 70);
			// 
			// ActionMenuItem
			// 
			this.ActionMenuItem.Name = "ActionMenuItem";
			this.ActionMenuItem.Size = new System.Drawing.Size(144, 22);
			this.ActionMenuItem.Text = "Save &As...";
			this.ActionMenuItem.Click += new System.EventHandler(this.SaveAsButton_Click);
			// 
			// SaveFilesMenuItem
			// 
			this.SaveFilesMenuItem.Name = "SaveFilesMenuItem";
			this.SaveFilesMenuItem.Size = new System.Drawing.Size(144, 22);
			this.SaveFilesMenuItem.Text = "&Save Files...";
			this.SaveFilesMenuItem.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// DeleteAllMenuItem
			// 
			this.DeleteAllMenuItem.Name = "DeleteAllMenuItem";
			this.DeleteAllMenuItem.Size = new System.Drawing.Size(144, 22);
			this.DeleteAllMenuItem.Text = "Save A&ll...";
			this.DeleteAllMenuItem.Click += new System.EventHandler(this.SaveAllButton_Click);
			// 
			// DeleteButton
			// 
			this.DeleteButton.ClickedImage = Welvorio.Utilities.Common.Resources.ClientImages.ImageArrowDownBlack;
			this.DeleteButton.ContextMenuStrip = this.DeleteContextMenu;
			this.DeleteButton.DisabledImage = Welvorio.Utilities.Common.Resources.ClientImages.ImageArrowDownDisabled;
			this.DeleteButton.FocusedImage = Welvorio.Utilities.Common.Resources.ClientImages.ImageArrowDownBlue;
			this.DeleteButton.HoverImage = Welvorio.Utilities.Common.Resources.ClientImages.ImageArrowDownWhite;
			this.DeleteButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.DeleteButton.ImageKey = global::Welvorio.Utilities.Common.Resources.ClientStrings.VoidString;
			this.DeleteButton.Location = new System.Drawing.Point(215, 3);
			this.DeleteButton.Name = "DeleteButton";
			this.DeleteButton.NormalImage = null;
			this.DeleteButton.Size = new System.Drawing.Size(100, 22);
			this.DeleteButton.TabIndex = 2;
			this.DeleteButton.Text = "&Delete Files...";
			this.DeleteButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.DeleteButton.UseVisualStyleBackColor = true;
			this.DeleteButton.ButtonClick += new System.EventHandler(this.DeleteButton_Click);
			// 
			// DeleteContextMenu
			// 
			this.DeleteContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeleteFilesMenuItem,
            this.DeleteAllButtonMenuItem});
			this.DeleteContextMenu.Name = "FileActionsContextMenu";
			this.DeleteContextMenu.Size = new System.Drawing.Size(142, 48);
			// 
			// DeleteFilesMenuItem
			// 
			this.DeleteFilesMenuItem.Name = "DeleteFilesMenuItem";
			this.DeleteFilesMenuItem.Size = new System.Drawing.Size(141, 22);
			this.DeleteFilesMenuItem.Text = "&Delete Files...";
			this.DeleteFilesMenuItem.Click += new System.EventHandler(this.DeleteFilesButton_Click);
			// 
			// DeleteAllButtonMenuItem
			// 
			this.DeleteAllButtonMenuItem.Name = "DeleteAllButtonMenuItem";
			this.DeleteAllButtonMenuItem.Size = new System.Drawing.Size(141, 22);
			this.DeleteAllButtonMenuItem.Text = "Delete &All...";
			this.DeleteAllButtonMenuItem.Click += new System.EventHandler(this.DeleteAllButton_Click);
			// 
			// AppDocumentList_ContextMenu
			// 
			this.AppDocumentList_ContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditPropertiesMenuItem,
            this.MenuSeparator3,
            this.AddFilesMenuItem,
            this.MenuSeparator1,
            this.SaveAsMenuItem,
            this.SaveMenuItem,
            this.SaveAllMenuItem,
            this.MenuSeparator2,
            this.DeleteMenuItem,
            this.DeleteAllListMenuItem});
			this.AppDocumentList_ContextMenu.Name = "FileListContextMenu";
			this.AppDocumentList_ContextMenu.Size = new System.Drawing.Size(160, 198);
			// 
			// MenuSeparator1
			// 
			this.MenuSeparator1.Name = "MenuSeparator1";
			this.MenuSeparator1.Size = new System.Drawing.Size(149, 6);
			// 
			// AddFilesMenuItem
			// 
			this.AddFilesMenuItem.Name = "AddFilesMenuItem";
			this.AddFilesMenuItem.Size = new System.Drawing.Size(152, 22);
			this.AddFilesMenuItem.Text = "&Add...";
			this.AddFilesMenuItem.Click += new System.EventHandler(this.AddFilesMenuItem_Click);
			// 
			// SaveAsMenuItem
			// 
			this.SaveAsMenuItem.Name = "SaveAsMenuItem";
			this.SaveAsMenuItem.Size = new System.Drawing.Size(152, 22);
			this.SaveAsMenuItem.Text = "Save &As...";
			this.SaveAsMenuItem.Click += new System.EventHandler(this.SaveAsMenuItem_Click);
			// 
			// SaveMenuItem
			// 
			this.SaveMenuItem.Name = "SaveMenuItem";
			this.SaveMenuItem.Size = new System.Drawing.Size(152, 22);
			this.SaveMenuItem.Text = "&Save Files...";
			this.SaveMenuItem.Click += new System.EventHandler(this.SaveMenuItem_Click);
			// 
			// SaveAllMenuItem
			// 
			this.SaveAllMenuItem.Name = "SaveAllMenuItem";
			this.SaveAllMenuItem.Size = new System.Drawing.Size(152, 22);
			this.SaveAllMenuItem.Text = "Save A&ll...";
			this.SaveAllMenuItem.Click += new System.EventHandler(this.SaveAllMenuItem_Click);
			// 
			// MenuSeparator2
			// 
			this.MenuSeparator2.Name = "MenuSeparator2";
			this.MenuSeparator2.Size = new System.Drawing.Size(149, 6);
			// 
			// DeleteMenuItem
			// 
			this.DeleteMenuItem.Name = "DeleteMenuItem";
			this.DeleteMenuItem.Size = new System.Drawing.Size(152, 22);
			this.DeleteMenuItem.Text = "&Delete Files...";
			this.DeleteMenuItem.Click += new System.EventHandler(this.DeleteFilesMenuItem_Click);
			// 
			// DeleteAllListMenuItem
			// 
			this.DeleteAllListMenuItem.Name = "DeleteAllListMenuItem";
			this.DeleteAllListMenuItem.Size = new System.Drawing.Size(152, 22);
			this.DeleteAllListMenuItem.Text = "Delete &All...";
			this.DeleteAllListMenuItem.Click += new System.EventHandler(this.DeleteAllMenuItem_Click);
			// 
			// QuotaPanel
			// 
			this.QuotaPanel.Controls.Add(this.QuotaLabel);
			this.QuotaPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.QuotaPanel.Location = new System.Drawing.Point(0, 0);
			this.QuotaPanel.Name = "QuotaPanel";
			this.QuotaPanel.Size = new System.Drawing.Size(605, 28);
			this.QuotaPanel.TabIndex = 3;
			// 
			// QuotaLabel
			// 
			this.QuotaLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.QuotaLabel.Location = new System.Drawing.Point(3, 3);
			this.QuotaLabel.Name = "QuotaLabel";
			this.QuotaLabel.Size = new System.Drawing.Size(599, 22);
			this.QuotaLabel.TabIndex = 4;
			this.QuotaLabel.TabStop = false;
			// 
			// MenuSeparator3
			// 
			this.MenuSeparator3.Name = "MenuSeparator3";
			this.MenuSeparator3.Size = new System.Drawing.Size(149, 6);
			// 
			// EditPropertiesMenuItem
			// 
			this.EditPropertiesMenuItem.Name = "EditPropertiesMenuItem";
			this.EditPropertiesMenuItem.Size = new System.Drawing.Size(159, 22);
			this.EditPropertiesMenuItem.Text = "&Properties...";
			this.EditPropertiesMenuItem.Click += new System.EventHandler(this.EditPropertiesMenuItem_Click);
			// 
			// AppDocumentList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			// Controls added later dock first, so the fill panel added first takes only the space
			// the bottom and top panels leave.
			this.Controls.Add(this.AppDocumentList_ListPanel);
			this.Controls.Add(this.OperationsPanel);
			this.Controls.Add(this.QuotaPanel);
			this.Name = "AppDocumentList";
			this.Size = new System.Drawing.Size(605, 398);
			this.AppDocumentList_ListPanel.ResumeLayout(false);
			this.OperationsPanel.ResumeLayout(false);
			this.ActionContextMenu.ResumeLayout(false);
			this.DeleteContextMenu.ResumeLayout(false);
			this.AppDocumentList_ContextMenu.ResumeLayout(false);
			this.QuotaPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Designer container that owns the context menus and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView AppDocumentList_ListView;
		private System.Windows.Forms.Panel AppDocumentList_ListPanel;
		private System.Windows.Forms.Panel OperationsPanel;
		private System.Windows.Forms.ContextMenuStrip AppDocumentList_ContextMenu;
		private System.Windows.Forms.ToolStripMenuItem AddFilesMenuItem;
		private System.Windows.Forms.ToolStripSeparator MenuSeparator1;
		private System.Windows.Forms.ToolStripMenuItem SaveAsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SaveMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SaveAllMenuItem;
		private System.Windows.Forms.ToolStripSeparator MenuSeparator2;
		private System.Windows.Forms.ToolStripMenuItem DeleteMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DeleteAllListMenuItem;
		private AppSplitButton ActionButton;
		private System.Windows.Forms.ContextMenuStrip ActionContextMenu;
		private System.Windows.Forms.ToolStripMenuItem ActionMenuItem;
		private AppSplitButton DeleteButton;
		private System.Windows.Forms.ContextMenuStrip DeleteContextMenu;
		private System.Windows.Forms.ToolStripMenuItem DeleteFilesMenuItem;
		private AppButton AddButton;
		private System.Windows.Forms.ToolStripMenuItem SaveFilesMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DeleteAllMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DeleteAllButtonMenuItem;
		private System.Windows.Forms.Panel QuotaPanel;
		private AppLabel QuotaLabel;
		private System.Windows.Forms.ToolStripMenuItem EditPropertiesMenuItem;
		private System.Windows.Forms.ToolStripSeparator MenuSeparator3;

		#endregion
	};
}
