/*
 * Hosts a sequence of wizard step controls in a fixed-size dialog, one step at a time, in a
 * fill-docked panel between a title header and a Back/Next/Cancel bar. The steps come from a
 * context object, which creates and caches them by id. Back, the form-accept hook and form closing
 * each ask the current step for a target id; a non-negative id makes StepTransition swap the step
 * in, run its closing and opening hooks, reset the three buttons and refresh the title, window
 * text, accept/cancel buttons and focus. The context's events let a step jump to any step, or
 * change a button's visibility, enablement or caption, without holding a reference to the form.
 */
using System;
using System.Windows.Forms;

using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Events;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.Wizard
{
    public class AppWizardBase<T> : AppFormBase
    {
        #region Private Properties and Attributes

        /// <summary>
        /// The step control now inside pnlWizard; it is null until the first StepTransition, which
        /// treats null as "no previous step to close".
        /// </summary>
        private AppWizardStepBase<T> currentStep;
        /// <summary>
        /// Supplies steps by id through GetStep and raises the navigation and button events that
        /// the constructor subscribes to.
        /// </summary>
        private AppWizardContextBase<T> wizContext;

        private Panel panelContainer;
        private Panel pnlExterior;
        private Panel pnlWizard;
        private Panel pnlCommands;

        private AppButton btnCancel;
        private AppLabel lblTitle;
        private AppButton btnNext;
        private AppButton btnBack;
        /// <summary>
        /// label3 and label4 are 2-pixel Fixed3D labels that draw separator lines above the command
        /// bar and below the header.
        /// </summary>
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        
        private System.ComponentModel.IContainer components;

        protected AppWizardStepBase<T> WizStep
        {
            get { return currentStep; }
            set { currentStep = value; }
        }

        protected AppWizardContextBase<T> WizContext
        {
            get { return wizContext; }
            set { wizContext = value; }
        }



        #endregion
        
        #region AppWizardBase()

        /// <summary>
        /// Builds the controls only; WizContext stays unset and no step is shown.
        /// </summary>
        public AppWizardBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run before StepTransition, which uses pnlWizard and the
        /// buttons. Handlers are attached before the first transition, so a first step that raises
        /// context events from its hooks already reaches this form.
        /// </summary>
        public AppWizardBase(ApplicationUserContext userContext, AppWizardContextBase<T> appWizardContextBase)
            : base(userContext, null)
        {
            InitializeComponent();
            this.InitializeComponentApp();
            WizContext = appWizardContextBase;

            // Attach event handlers
            WizContext.NavigateWizardStep +=
                new NavigateWizardStepEventHandler(NavigateWizardStepEventHandler);
            WizContext.WizardButtonSetVisible +=
                new WizardButtonEventHandler(WizardButtonSetVisibleEventHandler);
            WizContext.WizardButtonSetEnabled +=
                new WizardButtonEventHandler(WizardButtonSetEnabledEventHandler);
            WizContext.WizardButtonSetCaption +=
                new WizardButtonEventHandler(WizardButtonSetCaptionEventHandler);
            
            // Set initial panel
            StepTransition(WizContext.FirstStep, AppWizardButton.None);

            // Title styling is applied after the first step has set the caption through Title.
            lblTitle.Font = this.GetFontWizardTitle();
            lblTitle.ForeColor = AppControlBase.AppForeColorTitle;
        }

        #endregion

        #region Dispose()

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Designer Generated Code

        /// <summary>
        /// Controls added later to panelContainer dock first, so pnlCommands takes the bottom 50
        /// and pnlExterior the top 60, then the two separators take 2 each. pnlWizard fills the
        /// remainder: 556 - 60 - 2 - 2 - 50 = 442. Minimum and maximum size are both 780x595 with a
        /// FixedSingle border, so the dialog cannot be resized. Only btnBack gets a Click handler
        /// here. btnCancel carries DialogResult.Cancel, so clicking it on a modal form closes the
        /// form, which goes through OnFormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            // Create controls
            this.panelContainer = new System.Windows.Forms.Panel();
            this.pnlWizard = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlExterior = new System.Windows.Forms.Panel();
            this.lblTitle = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pnlCommands = new System.Windows.Forms.Panel();
            this.btnCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.btnNext = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.btnBack = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            // Suspend layouts
            this.panelContainer.SuspendLayout();
            this.pnlExterior.SuspendLayout();
            this.pnlCommands.SuspendLayout();
            this.SuspendLayout();

            //
            // panelContainer
            // 
            this.panelContainer.Controls.Add(this.pnlWizard);
            this.panelContainer.Controls.Add(this.label3);
            this.panelContainer.Controls.Add(this.label4);
            this.panelContainer.Controls.Add(this.pnlExterior);
            this.panelContainer.Controls.Add(this.pnlCommands);
            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainer.Location = new System.Drawing.Point(0, 0);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(764, 556);
            this.panelContainer.TabIndex = 3;
            // 
            // pnlWizard
            // 
            this.pnlWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWizard.Location = new System.Drawing.Point(0, 62);
            this.pnlWizard.Name = "pnlWizard";
            this.pnlWizard.Size = new System.Drawing.Size(764, 442);
            this.pnlWizard.TabIndex = 0;

            //
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label3.Location = new System.Drawing.Point(0, 504);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(764, 2);
            this.label3.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(764, 2);
            this.label4.TabIndex = 5;
            // 
            // pnlExterior
            // 
            this.pnlExterior.BackColor = System.Drawing.SystemColors.Window;
            this.pnlExterior.Controls.Add(this.lblTitle);
            this.pnlExterior.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExterior.Location = new System.Drawing.Point(0, 0);
            this.pnlExterior.Name = "pnlExterior";
            this.pnlExterior.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.pnlExterior.Size = new System.Drawing.Size(764, 60);
            this.pnlExterior.TabIndex = 3;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.ImageSize = new System.Drawing.Size(0, 0);
            this.lblTitle.Location = new System.Drawing.Point(20, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(724, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TabStop = false;
            // 
            // pnlCommands
            // 
            this.pnlCommands.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlCommands.Controls.Add(this.btnCancel);
            this.pnlCommands.Controls.Add(this.btnNext);
            this.pnlCommands.Controls.Add(this.btnBack);
            this.pnlCommands.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCommands.Location = new System.Drawing.Point(0, 506);
            this.pnlCommands.Name = "pnlCommands";
            this.pnlCommands.Size = new System.Drawing.Size(764, 50);
            this.pnlCommands.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(650, 14);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 3;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnNext.Location = new System.Drawing.Point(559, 14);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(80, 24);
            this.btnNext.TabIndex = 2;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnBack.Location = new System.Drawing.Point(479, 14);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 24);
            this.btnBack.TabIndex = 1;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);

            // 
            // AppWizardBase<T>
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(764, 556);
            this.Controls.Add(this.panelContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(780, 595);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(780, 595);
            this.Name = "AppWizardBase<T>";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panelContainer.ResumeLayout(false);
            this.pnlExterior.ResumeLayout(false);
            this.pnlCommands.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// StepTransition sets this from the new step's StepTitle.
        /// </summary>
        public string Title
        {
            get { return lblTitle.Caption; }
            set { lblTitle.Caption = value; }
        }

        #endregion

        #region StepTransition(AppWizardStepBase<T> step, AppWizardButton afiWizardButton)

        /// <summary>
        /// afiWizardButton tells every hook which button caused the move; it is None for the first
        /// step and for jumps requested through the context. The old step is closed, removed and
        /// cleaned up before the new one is opened, added and revealed.
        /// </summary>
        private void StepTransition(AppWizardStepBase<T> step, AppWizardButton afiWizardButton)
        {
            bool hasCurrentStep = false;

            try
            {
                // On the first call nothing is shown yet, so the closing hooks are skipped.
                hasCurrentStep = currentStep != null;
                
                if (hasCurrentStep)
                {
                    //Allow the step to invoke anything before its closed.
                    currentStep.WizardClosing(afiWizardButton);

                    // Remove Control
                    this.pnlWizard.Controls.Remove(currentStep);

                    // Allow the step to perform cleanup
                    currentStep.WizardClosed(afiWizardButton);
                }

                // Assign new UserControl
                currentStep = step;
                // Steps are cached by the context, so going back to a step increments the same
                // instance: 1 on the first visit, 2 after a Back to it.
                currentStep.Visits++;

                //Allow the step to invoke anything before its opened.
                currentStep.WizardOpening(afiWizardButton);

                // Setup the user control
                currentStep.Dock = DockStyle.Fill;
                // Keeps 10 pixels between the step's content and the edges of pnlWizard.
                currentStep.DockPadding.All = 10;
                // Add Control
                this.pnlWizard.Controls.Add(currentStep);

                // Enable/Disable Back button
                this.SetCommandButtonVisible(AppWizardButton.Back, true);
                // Every transition resets all three buttons to visible and enabled, with the new
                // step's captions, so a state set by the previous step does not carry over. Only
                // changes made in WizardOpened, which runs after this reset, or later ones
                // survive.
                this.SetCommandButtonEnabled(AppWizardButton.Back, true);
                this.SetCommandButtonCaption(AppWizardButton.Back, currentStep.BackText);

                // Enable/Disable Forward button
                this.SetCommandButtonVisible(AppWizardButton.Next, true);
                this.SetCommandButtonEnabled(AppWizardButton.Next, true);
                this.SetCommandButtonCaption(AppWizardButton.Next, currentStep.NextText);

                // Enable/Disable Cancel button
                this.SetCommandButtonVisible(AppWizardButton.Cancel, true);
                this.SetCommandButtonEnabled(AppWizardButton.Cancel, true);
                this.SetCommandButtonCaption(AppWizardButton.Cancel, currentStep.CancelText);

                // Allow the step to perform tasks when its revealed
                currentStep.WizardOpened(afiWizardButton);

                // Listen for events from the step (cmdClick, etc)
                currentStep.CommandInvoked -= new CommandInvokedEventHandler(currentStep_CommandInvoked);
                // Removing first keeps a single subscription when a cached step is shown again;
                // removing a handler that is not attached does nothing. Without it, a step visited
                // twice would relay each command twice.
                currentStep.CommandInvoked += new CommandInvokedEventHandler(currentStep_CommandInvoked);

                // Update Text/Caption
                this.Title = currentStep.StepTitle;

                // Update the Accept/Cancel buttons
                if (btnNext.Enabled)
                {
                    // The button state is read after WizardOpened, so Enter goes to Next if it is
                    // enabled, else to Back, else to nothing. This choice is not updated if a step
                    // changes the buttons later.
                    AcceptButton = btnNext;
                }
                else if (btnBack.Enabled)
                {
                    AcceptButton = btnBack;
                }
                else
                {
                    AcceptButton = null;
                }

                if (btnCancel.Enabled)
                {
                    // Escape maps to Cancel only while Cancel is enabled at transition time.
                    CancelButton = btnCancel;
                }
                else
                {
                    CancelButton = null;
                }
            }
            finally
            {
                // Update the aForm Text
                if (currentStep.StepText != null)
                {
                    // A null StepText leaves the previous window text in place.
                    this.Text = currentStep.StepText;
                }

                // Set the focus on the users control
                if (currentStep != null)
                {
                    // Runs even when a hook throws, so focus goes to whichever step currentStep
                    // refers to at that point.
                    currentStep.Select();
                    currentStep.Focus();
                }
            }

        }

        /// <summary>
        /// Relays a step's command to the form's own OnCommandInvoked, keeping the step as the
        /// source.
        /// </summary>
        void currentStep_CommandInvoked(object source, CommandEventArgs e)
        {
            OnCommandInvoked(source, e);
        }

        #endregion

        #region CommandButton Visible/Enabled/Caption

        /// <summary>
        /// These three setters ignore AppWizardButton.None and any other value not listed, because
        /// each switch has no default.
        /// </summary>
        private void SetCommandButtonVisible(AppWizardButton commandButton, bool visible)
        {
            switch (commandButton)
            {
                case AppWizardButton.Back:
                    this.btnBack.Visible = visible;
                    break;
                case AppWizardButton.Next:
                    this.btnNext.Visible = visible;
                    break;
                case AppWizardButton.Cancel:
                    this.btnCancel.Visible = visible;
                    break;
            }
        }

        private void SetCommandButtonEnabled(AppWizardButton commandButton, bool enabled)
        {
            switch (commandButton)
            {
                case AppWizardButton.Back:
                    this.btnBack.Enabled = enabled;
                    break;
                case AppWizardButton.Next:
                    this.btnNext.Enabled = enabled;
                    break;
                case AppWizardButton.Cancel:
                    this.btnCancel.Enabled = enabled;
                    break;
            }
        }

        private void SetCommandButtonCaption(AppWizardButton commandButton, string newCaption)
        {
            switch (commandButton)
            {
                case AppWizardButton.Back:
                    this.btnBack.Caption = newCaption;
                    break;
                case AppWizardButton.Next:
                    this.btnNext.Caption = newCaption;
                    break;
                case AppWizardButton.Cancel:
                    this.btnCancel.Caption = newCaption;
                    break;
            }
        }

        #endregion

        #region Back/Next/Close

        /// <summary>
        /// The step decides where Back leads; a negative id keeps the wizard on the current step.
        /// For example, Back() returning 2 makes GetStep(2) return the cached step 2 and sets
        /// CurrentStepId to 2. The finally block restores both cursors even if the step throws.
        /// </summary>
        protected virtual void Back()
        {
            int stepId = 0;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.Cursor = Cursors.WaitCursor;
                
                stepId = this.currentStep.Back();

                if (stepId >= 0)
                {
                    StepTransition(WizContext.GetStep(stepId), AppWizardButton.Back);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reached through OnFormAccept, and follows the same rules as Back: a negative id from the
        /// step means stay.
        /// </summary>
        protected virtual void Next()
        {
            int stepId = 0;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.Cursor = Cursors.WaitCursor;
                
                stepId = this.currentStep.Next();

                // Proceed to that step
                if (stepId >= 0)
                {
                    StepTransition(WizContext.GetStep(stepId), AppWizardButton.Next);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The step receives e and may cancel the close itself. A non-negative id cancels the close
        /// and moves to that step, with Cancel as the trigger. A negative id lets the close go
        /// ahead after OnObjectChanged. Only Cursor.Current is switched here, not the form's
        /// Cursor.
        /// </summary>
        protected virtual void Close(System.ComponentModel.CancelEventArgs e)
        {
            int stepId = 0;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                stepId = this.currentStep.Close(e);

                if (stepId >= 0)
                {
                    e.Cancel = true;
                    StepTransition(WizContext.GetStep(stepId), AppWizardButton.Cancel);
                }
                else
                {
                    OnObjectChanged();
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region Button Clicks

        private void btnBack_Click(object sender, EventArgs e)
        {
            Back();
        }

        /// <summary>
        /// Accepting the form advances the wizard instead of closing it.
        /// </summary>
        protected override void OnFormAccept()
        {
            Next();
        }

        /// <summary>
        /// Covers every way of closing, including the title-bar button and the DialogResult of
        /// btnCancel.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            Close(e);
        }

        #endregion

        #region Events


        /// <summary>
        /// A context-requested jump to the id carried by the event, passed to the hooks as None.
        /// </summary>
        private void NavigateWizardStepEventHandler(object sender,
            Integer16EventArgs e)
        {
            StepTransition(WizContext.GetStep(e.Integer16Value), AppWizardButton.None);
        }

        /// <summary>
        /// These handlers apply a change at once; a change raised before StepTransition's button
        /// reset, such as one from WizardOpening, is overwritten by that reset.
        /// </summary>
        private void WizardButtonSetVisibleEventHandler(object sender,
            WizardButtonEventArgs e)
        {
            this.SetCommandButtonVisible(e.WizardButton, e.Visible);
        }

        private void WizardButtonSetEnabledEventHandler(object sender,
            WizardButtonEventArgs e)
        {
            this.SetCommandButtonEnabled(e.WizardButton, e.Enabled);
        }

        private void WizardButtonSetCaptionEventHandler(object sender,
            WizardButtonEventArgs e)
        {
            this.SetCommandButtonCaption(e.WizardButton, e.Caption);
        }

        #endregion
    }
}
