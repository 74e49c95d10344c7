/*
 * Edits a vehicle's advert description and offer text. Each button, made by AddButton, is tied to
 * one text box. RaiseCommand fills the bound vehicle and sends the command with that box's caret
 * position and selection length as strings. The host then calls BindDescription or BindOfferText
 * to show the updated text, with the caret clamped to the text's length.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle;

/// <summary>
/// Export page of the vehicle form: the advert description and the offer text. Its buttons ask
/// the host (the form's UIMenuItems commands) to insert library texts, export criteria or an
/// AI-written text at the caret; the caret position and selection length travel in the command's
/// CustomField1/CustomField2, and the host rebinds the text with the new caret through
/// BindDescription/BindOfferText.
/// </summary>
public class PassengerVehicleExport : AppViewBase
{
    private AppGroupBox grpDescription;

    private AppGroupBox grpOffer;

    private AppTextBox txtDescription;

    private AppTextBox txtOfferText;

    private FlowLayoutPanel pnlDescriptionButtons;

    private FlowLayoutPanel pnlOfferButtons;

    private IContainer components;

    /// <summary>
    /// Vehicle from the last Bind; commands are raised only once it is set.
    /// </summary>
    private DOVehicle doVehicle;

    public PassengerVehicleExport()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void AddButton(FlowLayoutPanel panel, string caption, string command, AppTextBox textBox)
    {
        var button = new AppButton();
        button.Caption = caption;
        button.Size = new Size(110, 22);
        // The index is the panel's control count before the add, so buttons tab in the order they
        // are added: Texts 0, Criteria 1, Write with AI 2.
        button.TabIndex = panel.Controls.Count;
        button.Click += (sender, e) => RaiseCommand(sender, command, textBox);
        panel.Controls.Add(button);
    }

    /// <summary>
    /// Each Fill-docked control is added before the Bottom-docked one beside it. That puts it first
    /// in z-order, so it fills only the space the bottom one leaves.
    /// </summary>
    private void InitializeComponent()
    {
        grpDescription = new AppGroupBox();
        grpOffer = new AppGroupBox();
        txtDescription = new AppTextBox();
        txtOfferText = new AppTextBox();
        pnlDescriptionButtons = new FlowLayoutPanel();
        pnlOfferButtons = new FlowLayoutPanel();
        SuspendLayout();
        txtDescription.Caption = "Description";
        txtDescription.Multiline = true;
        txtDescription.Dock = DockStyle.Fill;
        txtDescription.Name = "txtDescription";
        txtDescription.TextBoxHeight = 300;
        pnlDescriptionButtons.Dock = DockStyle.Bottom;
        pnlDescriptionButtons.Height = 30;
        AddButton(pnlDescriptionButtons, "Texts", UIMenuItems.VehicleExports, txtDescription);
        AddButton(pnlDescriptionButtons, "Criteria", UIMenuItems.VehicleExportCriterion, txtDescription);
        AddButton(pnlDescriptionButtons, "Write with AI", UIMenuItems.AITextGenerator, txtDescription);
        grpDescription.Controls.Add(txtDescription);
        grpDescription.Controls.Add(pnlDescriptionButtons);
        grpDescription.Dock = DockStyle.Fill;
        grpDescription.Name = "grpDescription";
        grpDescription.Text = "Export Description";
        txtOfferText.Caption = "Offer Text";
        txtOfferText.Multiline = true;
        txtOfferText.Dock = DockStyle.Fill;
        txtOfferText.Name = "txtOfferText";
        txtOfferText.TextBoxHeight = 100;
        pnlOfferButtons.Dock = DockStyle.Bottom;
        pnlOfferButtons.Height = 30;
        AddButton(pnlOfferButtons, "Offer Texts", UIMenuItems.VehicleExportOffer, txtOfferText);
        grpOffer.Controls.Add(txtOfferText);
        grpOffer.Controls.Add(pnlOfferButtons);
        grpOffer.Dock = DockStyle.Bottom;
        grpOffer.Height = 170;
        grpOffer.Name = "grpOffer";
        grpOffer.Text = "Offer";
        AutoScaleDimensions = new SizeF(6f, 13f);
        Controls.Add(grpDescription);
        Controls.Add(grpOffer);
        Name = "PassengerVehicleExport";
        Size = new Size(905, 511);
        ResumeLayout(false);
    }

    public override void Bind(DOBase entity)
    {
        if (entity is DOVehicle vehicle)
        {
            doVehicle = vehicle;
            txtDescription.Value = vehicle.Description;
            txtOfferText.Value = vehicle.OfferText;
            // Enabled is set both ways, so binding a later editable vehicle unlocks the page.
            if (GetBFVehicle(CurrentUserContext).IsVehicleReadOnly(vehicle))
            {
                Enabled = false;
            }
            else
            {
                Enabled = true;
            }
        }
    }

    public override void Fill(DOBase entity)
    {
        if (entity is DOVehicle vehicle)
        {
            vehicle.Description = txtDescription.Value;
            vehicle.OfferText = txtOfferText.Value;
        }
    }

    /// <summary>
    /// Shows the vehicle's description again and puts the caret at the given position.
    /// </summary>
    public void BindDescription(DOVehicle vehicle, int selectionStart)
    {
        txtDescription.Value = vehicle.Description;
        // The caret is clamped to the new text, whose length may have changed: caret 25 in a
        // 10-character text goes to 10.
        txtDescription.SelectionStart = Math.Min(selectionStart, txtDescription.Value.Length);
        txtDescription.SelectionLength = 0;
    }

    /// <summary>
    /// Shows the vehicle's offer text again and puts the caret at the given position.
    /// </summary>
    public void BindOfferText(DOVehicle vehicle, int selectionStart)
    {
        txtOfferText.Value = vehicle.OfferText;
        txtOfferText.SelectionStart = Math.Min(selectionStart, txtOfferText.Value.Length);
        txtOfferText.SelectionLength = 0;
    }

    private void RaiseCommand(object sender, string command, AppTextBox textBox)
    {
        if (!IsBinding && doVehicle != null)
        {
            Fill(doVehicle);
            var e = new CommandEventArgs(command);
            // Example: a caret at 42 with 5 characters selected sends "42" and "5".
            e.CustomField1 = textBox.SelectionStart.ToString();
            e.CustomField2 = textBox.SelectionLength.ToString();
            OnCommandInvoked(sender, e);
        }
    }
}
