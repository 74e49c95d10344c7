/*
 * Shows and edits a sale's general comment in one multiline note box, set inside a group box
 * docked within a panel. Bind copies the sale's Comment into the box and Fill writes the box's
 * value back. A caller therefore binds before the view is shown and fills before saving. Both
 * methods ignore any object that is not a DOSale.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.Common;

namespace Welvorio.RichClient.MC3Controls.View.Sale;

public class PassengerQuoteNotes : AppViewBase
{
    #region Initialize

    public PassengerQuoteNotes() => InitializeComponent();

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
        this.groupBoxNotes = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
        this.textNote = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
        this.panelNote = new System.Windows.Forms.Panel();
        this.groupBoxNotes.SuspendLayout();
        this.panelNote.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupBoxNotes
        // 
        this.groupBoxNotes.Controls.Add(this.textNote);
        this.groupBoxNotes.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupBoxNotes.Location = new System.Drawing.Point(0, 0);
        this.groupBoxNotes.Name = "groupBoxDelivery";
        this.groupBoxNotes.Size = new System.Drawing.Size(686, 150);
        this.groupBoxNotes.TabIndex = 0;
        this.groupBoxNotes.TabStop = false;
        this.groupBoxNotes.Text = "Notes";
        // 
        // textNote
        // 
        this.textNote.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left)));
        this.textNote.Caption = "Note:";
        this.textNote.CaptionWidth = 120;
        this.textNote.Location = new System.Drawing.Point(20, 30);
        this.textNote.Multiline = true;
        this.textNote.Name = "textNote";
        this.textNote.Size = new System.Drawing.Size(636, 114);
        this.textNote.TabIndex = 1;
        this.textNote.TextBoxHeight = 112;
        // 
        // panelNote
        // 
        this.panelNote.Controls.Add(this.groupBoxNotes);
        this.panelNote.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelNote.Location = new System.Drawing.Point(0, 0);
        this.panelNote.Name = "panelDelivery";
        this.panelNote.Size = new System.Drawing.Size(686, 150);
        this.panelNote.TabIndex = 0;
        // 
        // PassengerQuoteNotes
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
        this.Controls.Add(this.panelNote);
        this.Name = "PassengerQuoteNotes";
        this.Size = new System.Drawing.Size(686, 150);
        this.Controls.SetChildIndex(this.panelNote, 0);
        this.groupBoxNotes.ResumeLayout(false);
        this.panelNote.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    public override void Initialize(ApplicationUserContext userContext) => base.Initialize(userContext);

    #endregion

    #region Bind/Fill

    /// <summary>
    /// A non-DOSale argument clears nothing, so the box keeps whatever it showed before.
    /// </summary>
    public override void Bind(DOBase doBase)
    {
        DOSale sale = doBase as DOSale;
        if (sale != null)
        {
            textNote.Value = ((DOBase) sale).Comment;
        }
    }

    public override void Fill(DOBase doBase)
    {
        DOSale sale = doBase as DOSale;
        if (sale != null)
        {
            ((DOBase) sale).Comment = textNote.Value;
        }
    }

    #endregion

    #region Fields

    private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox groupBoxNotes;
    private System.Windows.Forms.Panel panelNote;
    private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox textNote;
    private System.ComponentModel.IContainer components;

    #endregion
}
