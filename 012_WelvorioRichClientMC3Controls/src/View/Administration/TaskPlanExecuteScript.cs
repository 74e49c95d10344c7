/*
 * Edits a task plan's script, which is held in its CustomField1 text. Bind copies the text into a
 * multiline box and decides whether the box is editable. Fill writes the text back.
 */
using System.ComponentModel;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    public class TaskPlanExecuteScript : Welvorio.RichClient.MC3Controls.View.Base.AppViewBase
    {
        #region Form Overrides
        public TaskPlanExecuteScript()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Private

        #region Components

        private AppTextBox textBoxCustomField1;
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// The caption is docked above a 241-pixel-high multiline text area inside a 260-pixel
        /// control.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxCustomField1 = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.SuspendLayout();
            //
            // textBoxCustomField1
            //
            this.textBoxCustomField1.Caption = "Script";
            this.textBoxCustomField1.CaptionHeight = 19;
            this.textBoxCustomField1.CaptionWidth = 420;
            this.textBoxCustomField1.DockCaption = System.Windows.Forms.DockStyle.Top;
            this.textBoxCustomField1.Location = new System.Drawing.Point(3, 3);
            this.textBoxCustomField1.MaxLength = 0;
            this.textBoxCustomField1.Multiline = true;
            this.textBoxCustomField1.Name = "textBoxCustomField1";
            this.textBoxCustomField1.Size = new System.Drawing.Size(420, 260);
            this.textBoxCustomField1.TabIndex = 19;
            this.textBoxCustomField1.TextBoxHeight = 241;
            //
            // TaskPlanExecuteScript
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.textBoxCustomField1);
            this.Name = "TaskPlan";
            this.Size = new System.Drawing.Size(560, 291);
            this.ResumeLayout(false);
        }
        #endregion

        #region Public
        /// <summary>
        /// Bind the custom script of the task plan.
        /// </summary>
        /// <param name="doBase">$M$ task plan. DOTaskPlan M</param>
        
        public override void Bind(DOBase doBase)
        {
            var task = doBase as DOTaskPlan;
            if (task!= null)
            {
                // Only a DOTaskPlan updates the text; any other input leaves the previous text in
                // place.
                this.textBoxCustomField1.Value = task.CustomField1;
            }
            // This runs for any input, including null, so the enabled state is refreshed on every
            // Bind.
            textBoxCustomField1.Enabled = GetIsCustomScriptEnabled();
        }

        /// <summary>
        /// Fill the custom script of the task plan.
        /// </summary>
        /// <param name="doBase">$M$ task plan. DOTaskPlan M</param>
        public override void Fill(DOBase doBase)
        {
            var task = doBase as DOTaskPlan;
            if (task != null)
            {
                // The text is written back whether or not the box was enabled.
                task.CustomField1 = textBoxCustomField1.Value; 
            }
        }
        #endregion

        #endregion //Form Overrides
    }
}
