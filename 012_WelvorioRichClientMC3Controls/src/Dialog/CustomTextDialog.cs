using System;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
	/// <summary>
	/// Dialog that asks for a free text (a reason, a note) under a prompt, or shows one read-only.
	/// Written from its callers (the sale, signing, opportunity, contact and vehicle forms): they
	/// pass the title, the prompt and the starting text, may limit the length or refuse a blank
	/// text, and read TextValue after OK.
	/// </summary>
	public class CustomTextDialog : AppFormBase
	{
		private Label lblPrompt;
		private TextBox txtValue;
		private Label lblCharCount;
		private AppButton btnAccept;
		private AppButton btnCancel;
		private bool disableBlankValues;
		private bool hideMaxCharLabel;

		public CustomTextDialog()
		{
			InitializeComponent();
		}

		public CustomTextDialog(string title, string prompt, string text)
			: this()
		{
			this.Text = title;
			this.lblPrompt.Text = prompt;
			this.txtValue.Text = text ?? string.Empty;
			UpdateState();
		}

		/// <summary>The text entered.</summary>
		public string TextValue
		{
			get { return txtValue.Text; }
			set { txtValue.Text = value ?? string.Empty; }
		}

		/// <summary>Most characters the text may hold; 0 for no limit.</summary>
		public int MaxCharCount
		{
			get { return txtValue.MaxLength == short.MaxValue ? 0 : txtValue.MaxLength; }
			set { txtValue.MaxLength = value > 0 ? value : short.MaxValue; UpdateState(); }
		}

		/// <summary>When set, OK stays disabled while the text is blank.</summary>
		public bool DisableBlankValues
		{
			get { return disableBlankValues; }
			set { disableBlankValues = value; UpdateState(); }
		}

		/// <summary>Shows the text without letting it be changed.</summary>
		public bool IsReadOnly
		{
			get { return txtValue.ReadOnly; }
			set { txtValue.ReadOnly = value; btnCancel.Visible = !value; }
		}

		/// <summary>Hides the count of characters left.</summary>
		public bool HideMaxCharLabel
		{
			get { return hideMaxCharLabel; }
			set { hideMaxCharLabel = value; UpdateState(); }
		}

		private void UpdateState()
		{
			btnAccept.Enabled = !disableBlankValues || txtValue.Text.Trim().Length > 0;
			lblCharCount.Visible = !hideMaxCharLabel && MaxCharCount > 0;
			lblCharCount.Text = MaxCharCount > 0 ? (MaxCharCount - txtValue.Text.Length).ToString() : string.Empty;
		}

		private void InitializeComponent()
		{
			this.lblPrompt = new Label();
			this.txtValue = new TextBox();
			this.lblCharCount = new Label();
			this.btnAccept = new AppButton();
			this.btnCancel = new AppButton();
			this.SuspendLayout();

			this.lblPrompt.Location = new Point(12, 9);
			this.lblPrompt.Size = new Size(396, 20);
			this.lblPrompt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

			this.txtValue.Multiline = true;
			this.txtValue.ScrollBars = ScrollBars.Vertical;
			this.txtValue.MaxLength = short.MaxValue;
			this.txtValue.Location = new Point(12, 32);
			this.txtValue.Size = new Size(396, 120);
			this.txtValue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.txtValue.TextChanged += (sender, e) => UpdateState();

			this.lblCharCount.Location = new Point(12, 160);
			this.lblCharCount.Size = new Size(100, 20);
			this.lblCharCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

			this.btnAccept.Caption = Library.Infrastructure.GetLanguageLabel("Lbl_OK");
			this.btnAccept.DialogResult = DialogResult.OK;
			this.btnAccept.Location = new Point(210, 158);
			this.btnAccept.Size = new Size(96, 29);
			this.btnAccept.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			this.btnCancel.Caption = Library.Infrastructure.GetLanguageLabel("Lbl_Cancel");
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(312, 158);
			this.btnCancel.Size = new Size(96, 29);
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			this.AcceptButton = this.btnAccept;
			this.CancelButton = this.btnCancel;
			this.BackColor = Color.White;
			this.ClientSize = new Size(420, 196);
			this.Controls.Add(this.lblPrompt);
			this.Controls.Add(this.txtValue);
			this.Controls.Add(this.lblCharCount);
			this.Controls.Add(this.btnAccept);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Name = "CustomTextDialog";
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
