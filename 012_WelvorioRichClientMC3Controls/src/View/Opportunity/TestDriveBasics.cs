/*
 * Shows and edits the test-drive part of an opportunity activity in a WinForms view: two date/time
 * rows, a description, three images (driver licence front and back, signature) and completion and
 * accompanied flags. Bind copies a DOOpportunityActivity into the controls and keeps it in
 * mDOOpportunityActivity, and Fill later copies the dates, comment and accompanied flag back.
 * Image loads and deletes, and the complete checkbox, write straight into that stored activity
 * instead of waiting for Fill, so Bind must run before those handlers. The IsBinding flag set
 * during Bind keeps the checkbox handler from reacting to values Bind itself assigns.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.Common.Resources;

namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
	/// <summary>
	/// Each image is held as the BackgroundImage of a PictureBox with Zoom layout, and that
	/// BackgroundImage is what the view, copy and mail actions read.
	/// </summary>
	public class TestDriveBasics : AppViewBase
	{
		#region UI

		private Panel             mPanel;
		private AppDateTimeBox    mStartDate;
		private AppDateTimeBox    mStartTime;
		private AppDateTimeBox    mEndTime;
		private AppDateTimeBox    mEndDate;
		private AppGroupBox       mDoGroupBox;
		private AppTextBox        mDescription;
		private AppButton         mCameraDriverLicence;
		private AppButton         mDeleteDriverLicence;
		private PictureBox        mDriverLicence;
		private AppButton         mCameraSignature;
		private AppButton         mDeleteSignature;
		private PictureBox        mSignature;
		private AppLabel          mSignatureLabel;
		private AppLabel          mDriverLicenceLabel;
		private OpenFileDialog    mOpenFileDialog;
		private AppButton         mCameraDriverLicenceBack;
		private AppButton         mDeleteDriverLicenceBack;
		private PictureBox        mDriverLicenceBack;
		private AppLabel          mDriverLicenceBackLabel;
		private ContextMenuStrip  mDriverLicenceContextMenuStrip;
		private ToolStripMenuItem mCopyDriverLicenceContextMenuStripItem;
		private ContextMenuStrip  mDriverLicenceBackContextMenuStrip;
		private ToolStripMenuItem mCopyDriverLicenceBackContextMenuStripItem;
		private ContextMenuStrip  mSignatureContextMenuStrip;
		private ToolStripMenuItem mCopySignatureContextMenuStripItem;
		private ToolStripMenuItem mMailBothDriverLicenceContextMenuStripItem;
		private ToolStripMenuItem mMailBothDriverLicenceBackContextMenuStripItem;
		private ToolStripMenuItem mMailSignatureContextMenuStripItem;
		private AppDateTimeBox    mTestDriveStartDate;
		private AppDateTimeBox    mTestDriveStartTime;
		private AppCheckBox       mTestDriveComplete;
		private AppCheckBox       mTestDriveAccompanied;
		private AppLabel          mStateLabel;
		/// <summary>
		/// Holds the three context menu strips, which are created with it as their container, so
		/// Dispose releases them with it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#endregion

		/// <summary>
		/// Icons are set after InitializeComponent because the buttons exist only once it has run;
		/// each capture button gets the edit icon and each delete button gets the delete icon.
		/// </summary>
		public TestDriveBasics()
		{
			InitializeComponent();

			mCameraSignature.SetImage(ClientImages.IconEdit);
			mDeleteSignature.SetImage(ClientImages.IconDelete);

			mCameraDriverLicenceBack.SetImage(ClientImages.IconEdit);
			mDeleteDriverLicenceBack.SetImage(ClientImages.IconDelete);

			mCameraDriverLicence.SetImage(ClientImages.IconEdit);
			mDeleteDriverLicence.SetImage(ClientImages.IconDelete);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended on the panel, group box and menus and the picture boxes are wrapped
		/// in BeginInit/EndInit, so layout runs once after all controls are placed. The single
		/// open-file dialog and its filter serve all three capture actions.
		/// </summary>
		private void InitializeComponent()
		{
			components                              = new System.ComponentModel.Container();
			mStartDate                              = new AppDateTimeBox();
			mStartTime                              = new AppDateTimeBox();
			mEndTime                                = new AppDateTimeBox();
			mEndDate                                = new AppDateTimeBox();
			mPanel                                  = new Panel();
			mDoGroupBox                             = new AppGroupBox();
			mStateLabel                             = new AppLabel();
			mTestDriveAccompanied                   = new AppCheckBox();
			mDriverLicence                          = new PictureBox();
			mDriverLicenceContextMenuStrip          = new ContextMenuStrip(components);
			mCopyDriverLicenceContextMenuStripItem  = new ToolStripMenuItem();
			mMailBothDriverLicenceContextMenuStripItem = new ToolStripMenuItem();
			mTestDriveStartDate                     = new AppDateTimeBox();
			mDriverLicenceBackLabel                 = new AppLabel();
			mTestDriveStartTime                     = new AppDateTimeBox();
			mDeleteDriverLicenceBack                = new AppButton();
			mTestDriveComplete                      = new AppCheckBox();
			mSignatureLabel                         = new AppLabel();
			mCameraDriverLicenceBack                = new AppButton();
			mDeleteDriverLicence                    = new AppButton();
			mDriverLicenceBack                      = new PictureBox();
			mDriverLicenceBackContextMenuStrip      = new ContextMenuStrip(components);
			mCopyDriverLicenceBackContextMenuStripItem = new ToolStripMenuItem();
			mMailBothDriverLicenceBackContextMenuStripItem = new ToolStripMenuItem();
			mCameraDriverLicence                    = new AppButton();
			mDeleteSignature                        = new AppButton();
			mDriverLicenceLabel                     = new AppLabel();
			mCameraSignature                        = new AppButton();
			mSignature                              = new PictureBox();
			mSignatureContextMenuStrip              = new ContextMenuStrip(components);
			mCopySignatureContextMenuStripItem      = new ToolStripMenuItem();
			mMailSignatureContextMenuStripItem      = new ToolStripMenuItem();
			mDescription                            = new AppTextBox();
			mOpenFileDialog                         = new OpenFileDialog();

			mPanel.SuspendLayout();
			mDoGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (mDriverLicence)).BeginInit();
			mDriverLicenceContextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (mDriverLicenceBack)).BeginInit();
			mDriverLicenceBackContextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (mSignature)).BeginInit();
			mSignatureContextMenuStrip.SuspendLayout();
			SuspendLayout();
			// 
			// StartDate
			// 
			mStartDate.Caption = @"";
			mStartDate.CaptionWidth = 0;
			mStartDate.CustomFormat = @"";
			mStartDate.Format = DateTimePickerFormat.Custom;
			mStartDate.Location = new Point(208, 53);
			mStartDate.Name = "mStartDate";
			mStartDate.OriginalValue = new DateTime(0);
			mStartDate.Size = new Size(76, 22);
			mStartDate.TabIndex = 3;
			// 
			// StartTime
			// 
			mStartTime.Caption = @"Start Date/Time:" + Environment.NewLine + @"(All Day Event)";
			mStartTime.CaptionWidth = 80;
			mStartTime.Location = new Point(20, 53);
			mStartTime.Name = "mStartTime";
			mStartTime.OriginalValue = new DateTime(0);
			mStartTime.Size = new Size(182, 22);
			mStartTime.TabIndex = 2;
			// 
			// EndTime
			// 
			mEndTime.Caption = @"";
			mEndTime.CaptionWidth = 0;
			mEndTime.CustomFormat = @"";
			mEndTime.Format = DateTimePickerFormat.Custom;
			mEndTime.Location = new Point(208, 28);
			mEndTime.Name = "mEndTime";
			mEndTime.OriginalValue = new DateTime(0);
			mEndTime.Size = new Size(76, 22);
			mEndTime.TabIndex = 1;
			// 
			// EndDate
			// 
			mEndDate.Caption = @"Due Date/Time:";
			mEndDate.CaptionWidth = 80;
			mEndDate.Location = new Point(20, 28);
			mEndDate.Name = "mEndDate";
			mEndDate.OriginalValue = new DateTime(0);
			mEndDate.Size = new Size(182, 22);
			mEndDate.TabIndex = 0;
			// 
			// _mPanel
			// 
			mPanel.Controls.Add(mDoGroupBox);
			mPanel.Dock = DockStyle.Fill;
			mPanel.Location = new Point(0, 0);
			mPanel.Name = "_mPanel";
			mPanel.Size = new Size(686, 350);
			mPanel.TabIndex = 0;
			// 
			// mDoGroupBox
			// 
			mDoGroupBox.AutoSize = true;
			mDoGroupBox.Controls.Add(mStateLabel);
			mDoGroupBox.Controls.Add(mTestDriveAccompanied);
			mDoGroupBox.Controls.Add(mDriverLicence);
			mDoGroupBox.Controls.Add(mTestDriveStartDate);
			mDoGroupBox.Controls.Add(mDriverLicenceBackLabel);
			mDoGroupBox.Controls.Add(mTestDriveStartTime);
			mDoGroupBox.Controls.Add(mDeleteDriverLicenceBack);
			mDoGroupBox.Controls.Add(mTestDriveComplete);
			mDoGroupBox.Controls.Add(mSignatureLabel);
			mDoGroupBox.Controls.Add(mCameraDriverLicenceBack);
			mDoGroupBox.Controls.Add(mDeleteDriverLicence);
			mDoGroupBox.Controls.Add(mDriverLicenceBack);
			mDoGroupBox.Controls.Add(mCameraDriverLicence);
			mDoGroupBox.Controls.Add(mDeleteSignature);
			mDoGroupBox.Controls.Add(mDriverLicenceLabel);
			mDoGroupBox.Controls.Add(mCameraSignature);
			mDoGroupBox.Controls.Add(mSignature);
			mDoGroupBox.Controls.Add(mDescription);
			mDoGroupBox.Controls.Add(mStartDate);
			mDoGroupBox.Controls.Add(mEndDate);
			mDoGroupBox.Controls.Add(mStartTime);
			mDoGroupBox.Controls.Add(mEndTime);
			mDoGroupBox.Dock = DockStyle.Fill;
			mDoGroupBox.Location = new Point(0, 0);
			mDoGroupBox.Name = "mDoGroupBox";
			mDoGroupBox.Size = new Size(686, 350);
			mDoGroupBox.TabIndex = 0;
			mDoGroupBox.TabStop = false;
			mDoGroupBox.Text = @" Test Drive";
			// 
			// mStateLabel
			// 
			mStateLabel.Caption = "";
			mStateLabel.ForeColor = System.Drawing.Color.DimGray;
			mStateLabel.Location = new Point(100, 190);
			mStateLabel.Name = "mStateLabel";
			mStateLabel.Size = new Size(352, 19);
			mStateLabel.TabIndex = 19;
			mStateLabel.TabStop = false;
			// 
			// mTestDriveAccompanied
			// 
			mTestDriveAccompanied.Caption = "Test Drive Accompanied";
			mTestDriveAccompanied.Location = new Point(20, 277);
			mTestDriveAccompanied.Name = "mTestDriveAccompanied";
			mTestDriveAccompanied.Size = new Size(193, 19);
			mTestDriveAccompanied.TabIndex = 17;
			// 
			// mDriverLicence
			// 
			mDriverLicence.BackgroundImageLayout = ImageLayout.Zoom;
			mDriverLicence.BorderStyle = BorderStyle.FixedSingle;
			mDriverLicence.ContextMenuStrip = mDriverLicenceContextMenuStrip;
			mDriverLicence.Location = new Point(100, 130);
			mDriverLicence.Name = "mDriverLicence";
			mDriverLicence.Size = new Size(113, 54);
			mDriverLicence.TabIndex = 13;
			mDriverLicence.TabStop = false;
			mDriverLicence.Click += mBtnManageDriverLicence_Click;
			// 
			// mDriverLicenceContextMenuStrip
			// 
			mDriverLicenceContextMenuStrip.Items.AddRange(new ToolStripItem[] { mCopyDriverLicenceContextMenuStripItem, mMailBothDriverLicenceContextMenuStripItem });
			mDriverLicenceContextMenuStrip.Name = "mPortraitContextMenuStrip";
			mDriverLicenceContextMenuStrip.Size = new Size(158, 48);
			// 
			// mCopyDriverLicenceContextMenuStripItem
			// 
			mCopyDriverLicenceContextMenuStripItem.Name = "mCopyDriverLicenceContextMenuStripItem";
			mCopyDriverLicenceContextMenuStripItem.Size = new Size(157, 22);
			mCopyDriverLicenceContextMenuStripItem.Text = "Copy Image";
			mCopyDriverLicenceContextMenuStripItem.Click += copyDriverLicenceContextMenuStripItem_Click;
			// 
			// mMailBothDriverLicenceContextMenuStripItem
			// 
			mMailBothDriverLicenceContextMenuStripItem.Name = "mMailBothDriverLicenceContextMenuStripItem";
			mMailBothDriverLicenceContextMenuStripItem.Size = new Size(157, 22);
			mMailBothDriverLicenceContextMenuStripItem.Text = "Email Both...";
			mMailBothDriverLicenceContextMenuStripItem.Click += mailBothDriverLicenceContextMenuStripItem_Click;
			// 
			// mTestDriveStartDate
			// 
			mTestDriveStartDate.Caption = @"Completed On:";
			mTestDriveStartDate.CaptionWidth = 80;
			mTestDriveStartDate.Location = new Point(188, 250);
			mTestDriveStartDate.Name = "mTestDriveStartDate";
			mTestDriveStartDate.OriginalValue = new DateTime(0);
			mTestDriveStartDate.Size = new Size(182, 22);
			mTestDriveStartDate.TabIndex = 15;
			// 
			// mDriverLicenceBackLabel
			// 
			mDriverLicenceBackLabel.Caption = "Driver Licence Back:";
			mDriverLicenceBackLabel.Location = new Point(249, 130);
			mDriverLicenceBackLabel.Name = "mDriverLicenceBackLabel";
			mDriverLicenceBackLabel.Size = new Size(54, 54);
			mDriverLicenceBackLabel.TabIndex = 8;
			mDriverLicenceBackLabel.TabStop = false;
			// 
			// mTestDriveStartTime
			// 
			mTestDriveStartTime.Caption = @"";
			mTestDriveStartTime.CaptionWidth = 0;
			mTestDriveStartTime.CustomFormat = @"";
			mTestDriveStartTime.Format = DateTimePickerFormat.Custom;
			mTestDriveStartTime.Location = new Point(376, 250);
			mTestDriveStartTime.Name = "mTestDriveStartTime";
			mTestDriveStartTime.OriginalValue = new DateTime(0);
			mTestDriveStartTime.Size = new Size(76, 22);
			mTestDriveStartTime.TabIndex = 16;
			// 
			// mDeleteDriverLicenceBack
			// 
			mDeleteDriverLicenceBack.Location = new Point(428, 160);
			mDeleteDriverLicenceBack.Name = "mDeleteDriverLicenceBack";
			mDeleteDriverLicenceBack.Size = new Size(24, 24);
			mDeleteDriverLicenceBack.TabIndex = 10;
			mDeleteDriverLicenceBack.Click += mBtnDeleteDriverLicenceBack_Click;
			// 
			// mTestDriveComplete
			// 
			mTestDriveComplete.Caption = "Test Drive Complete";
			mTestDriveComplete.Location = new Point(20, 252);
			mTestDriveComplete.Name = "mTestDriveComplete";
			mTestDriveComplete.Size = new Size(162, 19);
			mTestDriveComplete.TabIndex = 14;
			mTestDriveComplete.ValueChanged += mCheckBoxTestDriveComplete_ValueChanged;
			// 
			// mSignatureLabel
			// 
			mSignatureLabel.Caption = "Sign Here:";
			mSignatureLabel.Location = new Point(20, 190);
			mSignatureLabel.Name = "mSignatureLabel";
			mSignatureLabel.Size = new Size(72, 54);
			mSignatureLabel.TabIndex = 11;
			mSignatureLabel.TabStop = false;
			// 
			// mCameraDriverLicenceBack
			// 
			mCameraDriverLicenceBack.Location = new Point(428, 130);
			mCameraDriverLicenceBack.Name = "mCameraDriverLicenceBack";
			mCameraDriverLicenceBack.Size = new Size(24, 24);
			mCameraDriverLicenceBack.TabIndex = 9;
			mCameraDriverLicenceBack.Click += mBtnCaptureDriverLicenceBack_Click;
			// 
			// mDeleteDriverLicence
			// 
			mDeleteDriverLicence.Location = new Point(219, 160);
			mDeleteDriverLicence.Name = "mDeleteDriverLicence";
			mDeleteDriverLicence.Size = new Size(24, 24);
			mDeleteDriverLicence.TabIndex = 7;
			mDeleteDriverLicence.Click += mBtnDeleteDriverLicence_Click;
			// 
			// mDriverLicenceBack
			// 
			mDriverLicenceBack.BackgroundImageLayout = ImageLayout.Zoom;
			mDriverLicenceBack.BorderStyle = BorderStyle.FixedSingle;
			mDriverLicenceBack.ContextMenuStrip = mDriverLicenceBackContextMenuStrip;
			mDriverLicenceBack.Location = new Point(309, 130);
			mDriverLicenceBack.Name = "mDriverLicenceBack";
			mDriverLicenceBack.Size = new Size(113, 54);
			mDriverLicenceBack.TabIndex = 16;
			mDriverLicenceBack.TabStop = false;
			mDriverLicenceBack.Click += mBtnManageDriverLicenceBack_Click;
			// 
			// mDriverLicenceBackContextMenuStrip
			// 
			mDriverLicenceBackContextMenuStrip.Items.AddRange(new ToolStripItem[] { mCopyDriverLicenceBackContextMenuStripItem, mMailBothDriverLicenceBackContextMenuStripItem});
			mDriverLicenceBackContextMenuStrip.Name = "mPortraitContextMenuStrip";
			mDriverLicenceBackContextMenuStrip.Size = new Size(158, 48);
			// 
			// mCopyDriverLicenceBackContextMenuStripItem
			// 
			mCopyDriverLicenceBackContextMenuStripItem.Name = "mCopyDriverLicenceBackContextMenuStripItem";
			mCopyDriverLicenceBackContextMenuStripItem.Size = new Size(157, 22);
			mCopyDriverLicenceBackContextMenuStripItem.Text = "Copy Image";
			mCopyDriverLicenceBackContextMenuStripItem.Click += copyDriverLicenceBackContextMenuStripItem_Click;
			// 
			// mMailBothDriverLicenceBackContextMenuStripItem
			// 
			mMailBothDriverLicenceBackContextMenuStripItem.Name = "mMailBothDriverLicenceBackContextMenuStripItem";
			mMailBothDriverLicenceBackContextMenuStripItem.Size = new Size(157, 22);
			mMailBothDriverLicenceBackContextMenuStripItem.Text = "Email Both...";
			mMailBothDriverLicenceBackContextMenuStripItem.Click += mailBothDriverLicenceBackContextMenuStripItem_Click;
			// 
			// mCameraDriverLicence
			// 
			mCameraDriverLicence.Location = new Point(219, 130);
			mCameraDriverLicence.Name = "mCameraDriverLicence";
			mCameraDriverLicence.Size = new Size(24, 24);
			mCameraDriverLicence.TabIndex = 6;
			mCameraDriverLicence.Click += mBtnCaptureDriverLicence_Click;
			// 
			// mDeleteSignature
			// 
			mDeleteSignature.Location = new Point(428, 220);
			mDeleteSignature.Name = "mDeleteSignature";
			mDeleteSignature.Size = new Size(24, 24);
			mDeleteSignature.TabIndex = 13;
			mDeleteSignature.Click += mBtnDeleteSignature;
			// 
			// mDriverLicenceLabel
			// 
			mDriverLicenceLabel.Caption = "Driver Licence:";
			mDriverLicenceLabel.Location = new Point(20, 130);
			mDriverLicenceLabel.Name = "mDriverLicenceLabel";
			mDriverLicenceLabel.Size = new Size(60, 54);
			mDriverLicenceLabel.TabIndex = 5;
			mDriverLicenceLabel.TabStop = false;
			// 
			// mCameraSignature
			// 
			mCameraSignature.Location = new Point(428, 190);
			mCameraSignature.Name = "mCameraSignature";
			mCameraSignature.Size = new Size(24, 24);
			mCameraSignature.TabIndex = 12;
			mCameraSignature.Click += mBtnCaptureSignature_Click;
			// 
			// mSignature
			// 
			mSignature.BackgroundImageLayout = ImageLayout.Zoom;
			mSignature.BorderStyle = BorderStyle.FixedSingle;
			mSignature.ContextMenuStrip = mSignatureContextMenuStrip;
			mSignature.Location = new Point(100, 190);
			mSignature.Name = "mSignature";
			mSignature.Size = new Size(322, 54);
			mSignature.TabIndex = 16;
			mSignature.TabStop = false;
			mSignature.Click += mBtnDisplaySignature_Click;
			// 
			// mSignatureContextMenuStrip
			// 
			mSignatureContextMenuStrip.Items.AddRange(new ToolStripItem[] { mCopySignatureContextMenuStripItem, mMailSignatureContextMenuStripItem});
			mSignatureContextMenuStrip.Name = "mPortraitContextMenuStrip";
			mSignatureContextMenuStrip.Size = new Size(158, 48);
			// 
			// mCopySignatureContextMenuStripItem
			// 
			mCopySignatureContextMenuStripItem.Name = "mCopySignatureContextMenuStripItem";
			mCopySignatureContextMenuStripItem.Size = new Size(157, 22);
			mCopySignatureContextMenuStripItem.Text = "Copy Image";
			mCopySignatureContextMenuStripItem.Click += copySignatureContextMenuStripItem_Click;
			// 
			// mMailSignatureContextMenuStripItem
			// 
			mMailSignatureContextMenuStripItem.Name = "mMailSignatureContextMenuStripItem";
			mMailSignatureContextMenuStripItem.Size = new Size(157, 22);
			mMailSignatureContextMenuStripItem.Text = "Email Both...";
			mMailSignatureContextMenuStripItem.Click += mailSignatureItemContextMenuStripItem_Click;
			// 
			// mDescription
			// 
			mDescription.Caption = "Description:";
			mDescription.CaptionWidth = 80;
			mDescription.Location = new Point(20, 81);
			mDescription.Multiline = true;
			mDescription.Name = "mDescription";
			mDescription.Size = new Size(432, 43);
			mDescription.TabIndex = 4;
			mDescription.TextBoxHeight = 43;
			// 
			// mOpenFileDialog
			// 
			mOpenFileDialog.Filter = @"PNG (*.png)|*.png|JPEG (*.jpg)|*.jpg|All files (*.*)|*.*";
			// 
			// TestDriveBasics
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			Controls.Add(mPanel);
			Name = "TestDriveBasics";
			Size = new Size(686, 350);
			mPanel.ResumeLayout(false);
			mPanel.PerformLayout();
			mDoGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (mDriverLicence)).EndInit();
			mDriverLicenceContextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (mDriverLicenceBack)).EndInit();
			mDriverLicenceBackContextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (mSignature)).EndInit();
			mSignatureContextMenuStrip.ResumeLayout(false);
			ResumeLayout(false);

		}


		/// <summary>
		/// Null until Bind receives a DOOpportunityActivity; after that, image and completion
		/// handlers write into this same object.
		/// </summary>
		private DOOpportunityActivity mDOOpportunityActivity;

		/// <summary>
		/// Objects of any other type are ignored.
		/// </summary>
		public override void Bind(DOBase doBase)
		{
			if(doBase is DOOpportunityActivity item)
			{
				try
				{
					// Stays true until the finally block, so ValueChanged events raised by setting
					// mTestDriveComplete are ignored even if a later read throws.
					IsBinding = true;

					mDOOpportunityActivity = item;

					// The row captioned Due Date/Time (mEndDate with mEndTime) shows
					// item.StartDate, and the row captioned Start Date/Time (mStartTime with
					// mStartDate) shows item.EndDate; Fill uses the same pairing in reverse.
					mEndDate.Value       = item.StartDate;
					mEndTime.Value       = item.StartDate;
					mStartTime.Value     = item.EndDate;
					mStartDate.Value     = item.EndDate;
					mDescription.Value   = item.Comment;
					mDriverLicence.BackgroundImage     = item.TestDriveDriverLicenceBitmap;
					mDriverLicenceBack.BackgroundImage = item.TestDriveDriverLicenceBackBitmap;
					mSignature.BackgroundImage         = item.TestDriveSignatureBitmap;

					mTestDriveComplete.Value      = item.TestDriveComplete;
					// The completed-on pickers are editable only while the test drive is marked
					// complete.
					mTestDriveStartDate.Enabled   = item.TestDriveComplete;
					mTestDriveStartDate.Value     = item.TestDriveCompleteTimestamp;
					mTestDriveStartTime.Enabled   = item.TestDriveComplete;
					mTestDriveStartTime.Value     = item.TestDriveCompleteTimestamp;
					mTestDriveAccompanied.Value   = item.TestDriveAccompanied;

					mStateLabel.Visible = false;
					// With an active signing request, its workflow status goes into the label and
					// the signature picture and both its buttons are hidden, so the signature
					// cannot be clicked, replaced or deleted here; otherwise all three are shown
					// again, which matters because Bind can rerun on the same view.
					var rdSigningRequest = GetBFTrade(CurrentUserContext).GetCurrentActiveSigningRequest(item, true);
					if(rdSigningRequest != null)
					{
						var signRequestStatus = rdSigningRequest.WorkflowStatus.ToString();
						mStateLabel.Caption = @"This Activity is under SaaS signature process: " + signRequestStatus;
						mStateLabel.Visible = true;
						mSignature.Visible       = false;
						mCameraSignature.Visible = false;
						mDeleteSignature.Visible = false;
					}
					else
					{
						mSignature.Visible       = true;
						mCameraSignature.Visible = true;
						mDeleteSignature.Visible = true;
					}
				}
				finally
				{
					IsBinding = false;
				}
			}
		}

		/// <summary>
		/// Writes only the two dates, the comment and the accompanied flag; images and the complete
		/// flag and timestamp were already written into the bound activity by their handlers.
		/// </summary>
		public override void Fill(DOBase doBase)
		{
			if(doBase is DOOpportunityActivity item)
			{
				// Each DateTime takes year, month and day from one box and hour, minute and second
				// from the other, dropping milliseconds: if mEndDate holds day D and mEndTime
				// holds 14:30:05 on any day, StartDate becomes D at 14:30:05.
				item.StartDate              = new DateTime(mEndDate.Value.Year, mEndDate.Value.Month, mEndDate.Value.Day, mEndTime.Value.Hour, mEndTime.Value.Minute, mEndTime.Value.Second);
				item.EndDate                = new DateTime(mStartTime.Value.Year, mStartTime.Value.Month, mStartTime.Value.Day, mStartDate.Value.Hour, mStartDate.Value.Minute, mStartDate.Value.Second);
				item.Comment                = mDescription.Value;
				item.TestDriveAccompanied   = mTestDriveAccompanied.Value;
			}
		}

		/// <summary>
		/// Opens the image viewer modally only when a front image is present; clicking an empty box
		/// does nothing.
		/// </summary>
		private void mBtnManageDriverLicence_Click(object sender, EventArgs e)
		{
			if(mDriverLicence.BackgroundImage != null)
			{
				var imageViewerDialog = new ImageViewerDialog(CurrentUserContext, mDOOpportunityActivity, mDriverLicence.BackgroundImage);
				imageViewerDialog.ShowDialog(this);
			}
		}

		/// <summary>
		/// The picture box shows an image decoded from a memory copy, while the activity receives
		/// the raw file bytes unchanged.
		/// </summary>
		private void mBtnCaptureDriverLicence_Click(object sender, EventArgs e)
		{
			if(mOpenFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				FileStream fs = null;
				try
				{
					// fs comes back through the out parameter so the finally block can close it
					// even when reading or decoding throws; if opening the file fails, fs stays
					// null and the null-conditional close skips it.
					var (imageData, memStream) = readTheImageAndGetThemData(out fs);

					// The memory stream is left open because Image.FromStream needs its stream to
					// stay open for the image's lifetime.
					mDriverLicence.BackgroundImage   = Image.FromStream(memStream);
					mDOOpportunityActivity.TestDriveDriverLicence = imageData;
				}
				finally
				{
					fs?.Close();
				}
			}
		}

		/// <summary>
		/// After a Yes answer, clears the picture and stores an empty byte array, not null, as the
		/// licence data.
		/// </summary>
		private void mBtnDeleteDriverLicence_Click(object sender, EventArgs e)
		{
			if(ShowMessage(@"Are you sure you want to delete this item?", @"Delete Document", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				mDriverLicence.BackgroundImage   = null;
				mDOOpportunityActivity.TestDriveDriverLicence = new byte[0];
			}
		}

		private void mBtnManageDriverLicenceBack_Click(object sender, EventArgs e)
		{
			if(mDriverLicenceBack.BackgroundImage != null)
			{
				var imageViewerDialog = new ImageViewerDialog(CurrentUserContext, mDOOpportunityActivity, mDriverLicenceBack.BackgroundImage);
				imageViewerDialog.ShowDialog(this);
			}
		}

		/// <summary>
		/// Same flow as the front capture, writing TestDriveDriverLicenceBack instead.
		/// </summary>
		private void mBtnCaptureDriverLicenceBack_Click(object sender, EventArgs e)
		{
			if(mOpenFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				FileStream fs = null;
				try
				{
					var (imageData, memStream) = readTheImageAndGetThemData(out fs);

					mDriverLicenceBack.BackgroundImage   = Image.FromStream(memStream);
					mDOOpportunityActivity.TestDriveDriverLicenceBack = imageData;
				}
				finally
				{
					fs?.Close();
				}
			}
		}

		private void mBtnDeleteDriverLicenceBack_Click(object sender, EventArgs e)
		{
			if(ShowMessage(@"Are you sure you want to delete this item?", @"Delete Document", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				mDriverLicenceBack.BackgroundImage   = null;
				mDOOpportunityActivity.TestDriveDriverLicenceBack = new byte[0];
			}
		}

		private void mBtnDisplaySignature_Click(object sender, EventArgs e)
		{
			if(mSignature.BackgroundImage != null)
			{
				var imageViewerDialog = new ImageViewerDialog(CurrentUserContext, mDOOpportunityActivity, mSignature.BackgroundImage);
				imageViewerDialog.ShowDialog(this);
			}

		}

		private void mBtnCaptureSignature_Click(object sender, EventArgs e)
		{
			if(mOpenFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				FileStream fs = null;
				try
				{
					var (imageData, memStream) = readTheImageAndGetThemData(out fs);

					mSignature.BackgroundImage   = Image.FromStream(memStream);
					mDOOpportunityActivity.TestDriveSignature = imageData;
				}
				finally
				{
					fs?.Close();
				}
			}
		}

		/// <summary>
		/// Reads the whole selected file in one Read call, then copies the bytes into a new
		/// MemoryStream rewound to position 0 so decoding starts at the first byte; the caller owns
		/// both streams and must close fs.
		/// </summary>
		private (byte[] imageData, MemoryStream memStream) readTheImageAndGetThemData(out FileStream fs)
		{
			fs = new FileStream(mOpenFileDialog.FileName, FileMode.Open, FileAccess.Read);

			var imageData = new byte[fs.Length];
			fs.Read(imageData, 0, (int) fs.Length);

			var memStream = new MemoryStream();
			memStream.Write(imageData, 0, imageData.Length);
			memStream.Position = 0;
			return (imageData, memStream);
		}

		/// <summary>
		/// Same confirm-and-clear flow as the licence deletes, storing an empty array as the
		/// signature.
		/// </summary>
		private void mBtnDeleteSignature(object sender, EventArgs e)
		{
			if(ShowMessage(@"Are you sure you want to delete this item?", @"Delete Signature", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				mSignature.BackgroundImage   = null;
				mDOOpportunityActivity.TestDriveSignature = new byte[0];
			}
		}

		/// <summary>
		/// Each menu handler passes the relevant BackgroundImage plus a label used to build the
		/// file or attachment name.
		/// </summary>
		private void copyDriverLicenceContextMenuStripItem_Click(object sender, EventArgs e)
		{
			copyContextMenuStripItemWithImage(mDriverLicence.BackgroundImage, @"Driver Licence");
		}

		private void mailBothDriverLicenceContextMenuStripItem_Click(object sender, EventArgs e)
		{
			mailPortraitAndSignature(mDriverLicence.BackgroundImage, @"Driver Licence", mDriverLicenceBack.BackgroundImage, @"Driver Licence Back");
		}

		private void copyDriverLicenceBackContextMenuStripItem_Click(object sender, EventArgs e)
		{
			copyContextMenuStripItemWithImage(mDriverLicenceBack.BackgroundImage, @"Driver Licence Back");
		}

		/// <summary>
		/// Both driver licence menus send the same two images, front then back.
		/// </summary>
		private void mailBothDriverLicenceBackContextMenuStripItem_Click(object sender, EventArgs e)
		{
			mailPortraitAndSignature(mDriverLicence.BackgroundImage, @"Driver Licence", mDriverLicenceBack.BackgroundImage, @"Driver Licence Back");
		}

		private void copySignatureContextMenuStripItem_Click(object sender, EventArgs e)
		{
			copyContextMenuStripItemWithImage(mSignature.BackgroundImage, @"Sign Here");
		}

		private void mailSignatureItemContextMenuStripItem_Click(object sender, EventArgs e)
		{
			mailSignature(mSignature.BackgroundImage, @"Sign Here");
		}

		/// <summary>
		/// Skipped while Bind runs or before any activity is bound. Checking stamps the current
		/// time from the environment and unchecking stores GeneralConstants.MinimumDate; Bind then
		/// reruns so the completed-on pickers show the new timestamp and switch their enabled
		/// state.
		/// </summary>
		private void mCheckBoxTestDriveComplete_ValueChanged(object sender, EventArgs e)
		{
			if(mDOOpportunityActivity != null && !IsBinding)
			{
				var BFEnvironment   = GetBFEnvironment(CurrentUserContext);
				mDOOpportunityActivity.TestDriveComplete   = mTestDriveComplete.Value;
				mDOOpportunityActivity.TestDriveCompleteTimestamp = mDOOpportunityActivity.TestDriveComplete ? BFEnvironment.GetCurrentDateTime() : GeneralConstants.MinimumDate;
				Bind(mDOOpportunityActivity);
			}
		}

		#region Helper Functions
		/// <summary>
		/// Though the menu reads Copy Image, this saves the image to a file, or shows an error when
		/// the picture is empty. The default name comes from the label, so "Sign Here" gives
		/// "Attorney Office Portrait - Sign Here"; Save gets only the file name, so the chosen
		/// filter sets just the extension.
		/// </summary>
		private void copyContextMenuStripItemWithImage(Image image, string valueToAppend)
		{
			if(image == null)
			{
				ShowMessage(@"Value field is empty.", @"", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			var saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter   = @"JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png|All files (*.*)|*.*";
			saveFileDialog1.FileName = $"Attorney Office Portrait - {valueToAppend}";
			if(saveFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				image.Save(saveFileDialog1.FileName);
			}
		}

		/// <summary>
		/// Opens a non-modal email dialog, attaching the image only when there is one; the dialog
		/// opens even with no attachment.
		/// </summary>
		private void mailSignature(Image image, string toMailValue)
		{
			var sigName          = $"Attorney Office Portrait - {toMailValue}";
			var emailMessageDialog = new EmailMessageDialog(CurrentUserContext);

			if(image != null)
			{
				emailMessageDialog.AddAttachment(sigName, image);
			}

			emailMessageDialog.Show();
		}

		/// <summary>
		/// Attaches each non-null image under a name built from its label, first image first, and
		/// opens the email dialog non-modally even when both are empty.
		/// </summary>
		private void mailPortraitAndSignature(Image image1, string valueToMail1, Image image2, string valueToMail2)
		{

			var sigName1           = $"Attorney Office Portrait - {valueToMail1}";
			var sigName2           = $"Attorney Office Portrait - {valueToMail2}";
			var emailMessageDialog = new EmailMessageDialog(CurrentUserContext);

			if(image1 != null)
			{
				emailMessageDialog.AddAttachment(sigName1, image1);
			}
			if(image2 != null)
			{
				emailMessageDialog.AddAttachment(sigName2, image2);
			}

			emailMessageDialog.Show();
		}
		#endregion
	}
}
