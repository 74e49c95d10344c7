using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarveRo.Core.Common.Constants;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Date/time field with a caption; when the check box is shown and unchecked, the field holds a
    /// default date (minimum or maximum) and displays UncheckedText instead.
    /// </summary>
    public class AppDateTimeBox : AppEditibleControlBase
    {
        private DateTimePickerFormat tempFormat = DateTimePickerFormat.Short;
        private string tempCustomFormat = string.Empty;
        private Container components;
        private AppDateTimePicker pickerValue;
        private AppLabel labelCaption;
        private bool currentShowCheckBoxState;
        private string uncheckedText = null;
        private bool defaultMaximumDate;
        private bool defaultMinimumDate;
        private DateTime originalValue;
        private bool isInitializingDisplay = false;
        private bool isValueChanging;
        private Panel defaultValueColorPanel;

        public AppDateTimeBox()
        {
            this.InitializeComponent();
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pickerValue = new AppDateTimePicker();
            this.labelCaption = new AppLabel();

            this.SuspendLayout();

            // 
            // _pickerDate
            // 
            this.pickerValue.Dock = DockStyle.Fill;
            this.pickerValue.Format = DateTimePickerFormat.Short;
            this.pickerValue.Location = new Point(140, 0);
            this.pickerValue.Name = "pickerDate";
            this.pickerValue.Size = new Size(126, 22);
            this.pickerValue.TabIndex = 0;
            this.pickerValue.ValueChanged += new System.EventHandler(this.OnPickerValueChanged);
            this.pickerValue.CloseUp += new System.EventHandler(this.OnCloseUp);
            this.pickerValue.DropDown += new System.EventHandler(this.OnDropDown);

            // 
            // _labelCaption
            // 
            this.labelCaption.Dock = DockStyle.Left;
            this.labelCaption.Location = new Point(0, 0);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Padding = new Padding(0, 4, 0, 0);
            this.labelCaption.Size = new Size(140, 20);
            this.labelCaption.TabIndex = 2;
            this.labelCaption.Text = "Caption:";

            // 
            // AppDateField
            // 
            this.Controls.Add(this.pickerValue);
            this.Controls.Add(this.labelCaption);
            this.Name = "AppDateField";
            this.Size = new Size(266, 20);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>Gets or sets the value.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DateTime Value
        {
            get
            {
                DateTime tempDateTime = this.pickerValue.Value;

                // An unchecked picker reports the default date instead of the date still held in
                // the picker.
                if ((this.ShowCheckBox == true) && (this.pickerValue.Checked == false))
                {
                    tempDateTime = this.GetDefaultDate();
                }

                // In Short format the time part is dropped, so callers comparing values are
                // unaffected by a leftover time of day.
                if (this.pickerValue.Format == DateTimePickerFormat.Short)
                {
                    return tempDateTime.Date;
                }
                else
                {
                    return tempDateTime;
                }
            }

            set
            {
                // Assigning the default date does not change the check state; UpdateDisplay then
                // unchecks the picker because the value equals the default.
                if (value != this.GetDefaultDate())
                {
                    this.pickerValue.Checked = true;
                }

                this.pickerValue.Value = value;

                // set the original value to the new value
                this.InitialiseOriginalValue();

                this.UpdateDisplay();
            }
        }

        /// <summary>Gets or sets a value indicating whether the checked format has been cached.</summary>
        private bool IsFormatCached
        {
            get
            {
                return this.currentShowCheckBoxState;
            }

            set
            {
                this.currentShowCheckBoxState = value;
            }
        }

        /// <summary>Gets or sets the last cached format.</summary>
        private DateTimePickerFormat CachedFormat
        {
            get
            {
                return this.tempFormat;
            }

            set
            {
                this.tempFormat = value;
            }
        }

        /// <summary>Gets or sets the last cached custom format.</summary>
        private string CachedCustomFormat
        {
            get
            {
                return this.tempCustomFormat;
            }

            set
            {
                this.tempCustomFormat = value;
            }
        }

        /// <summary>Gets or sets the display format of the date.</summary>
        [Browsable(true)]
        [DefaultValue(DateTimePickerFormat.Short)]
        [Category("Application")]
        [Description("Sets the date format.")]
        public DateTimePickerFormat Format
        {
            get
            {
                return this.pickerValue.Format;
            }

            set
            {
                this.pickerValue.Format = value;
                this.SetUpDownStyle();
            }
        }

        /// <summary>Gets or sets the display format of the date.</summary>
        [Browsable(true)]
        [DefaultValue(null)]
        [Category("Application")]
        [Description("Sets the date format.")]
        public string CustomFormat
        {
            get
            {
                return this.pickerValue.CustomFormat;
            }

            set
            {
                this.pickerValue.CustomFormat = value;
                this.SetUpDownStyle();
            }
        }

        /// <summary>Gets or sets the text displayed in the unchecked state</summary>
        [Browsable(true)]
        [DefaultValue(null)]
        [Category("Application")]
        [Description("Sets the text displayed when the datetime picker is unchecked.")]
        public string UncheckedText
        {
            get
            {
                return this.uncheckedText;
            }

            set
            {
                this.uncheckedText = value;
            }
        }

        /// <summary>Set the up down style based on the format/custom format.</summary>
        private void SetUpDownStyle()
        {
            // Guards against re-entry, because UpdateDisplay sets Format and CustomFormat, and
            // each setter calls this method again.
            if (this.isInitializingDisplay == false)
            {
                try
                {
                    this.isInitializingDisplay = true;
                    if ((this.pickerValue.Format == DateTimePickerFormat.Long) || (this.pickerValue.Format == DateTimePickerFormat.Short))
                    {
                        this.pickerValue.ShowUpDown = false;
                    }
                    else if (this.pickerValue.Format == DateTimePickerFormat.Time)
                    {
                        this.pickerValue.ShowUpDown = true;
                    }
                    else if ((this.pickerValue.Format == DateTimePickerFormat.Custom) && (this.pickerValue.CustomFormat != null))
                    {
                        // Any time specifier in the custom format switches to the spin buttons,
                        // since the calendar drop down cannot edit times; the test is
                        // case-sensitive, so an upper-case M for month does not count.
                        if ((this.pickerValue.CustomFormat.Contains("h") == true) ||
                            (this.pickerValue.CustomFormat.Contains("H") == true) ||
                            (this.pickerValue.CustomFormat.Contains("m") == true) ||
                            (this.pickerValue.CustomFormat.Contains("s") == true) ||
                            (this.pickerValue.CustomFormat.Contains("t") == true))
                        {
                            this.pickerValue.ShowUpDown = true;
                        }
                        else
                        {
                            this.pickerValue.ShowUpDown = false;
                        }
                    }
                }
                finally
                {
                    this.isInitializingDisplay = false;
                }
            }
        }

        /// <summary>Gets or sets a value indicating whether a check box is displayed to the left of the selected date.</summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Application")]
        [Description("Gets or sets a value indicating whether a check box is displayed to the left of the selected date.")]
        public bool ShowCheckBox
        {
            get
            {
                return this.pickerValue.ShowCheckBox;
            }

            set
            {
                this.pickerValue.ShowCheckBox = value;
            }
        }

        /// <summary>Gets or sets a value indicating whether to default the date to the maximum value.</summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Application")]
        [Description("Sets the default date to the minimum date.")]
        public bool IsDefaultMaximumDate
        {
            get
            {
                return this.defaultMaximumDate;
            }

            set
            {
                this.defaultMaximumDate = value;
            }
        }

        /// <summary>Gets or sets a value indicating whether to default the date to the minimum value.</summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Application")]
        [Description("Sets the default date to the maximum date.")]
        public bool IsDefaultMinimumDate
        {
            get
            {
                return this.defaultMinimumDate;
            }

            set
            {
                this.defaultMinimumDate = value;
            }
        }

        /// <summary>Returns the default date used to identify the date is not checked.</summary>
        private DateTime GetDefaultDate()
        {
            // The minimum date is the default unless IsDefaultMaximumDate is set;
            // IsDefaultMinimumDate is not read here.
            DateTime tempDefaultDate = GeneralConstants.MinimumDate;
            if (this.IsDefaultMaximumDate == true)
            {
                tempDefaultDate = GeneralConstants.MaximumDate;
            }

            return tempDefaultDate;
        }

        /// <summary>Gets or sets a value indicating whether the label part of the control is visible.</summary>
        [Browsable(true)]
        [DefaultValue(true)]
        [Category("Application")]
        [Description("Gets or sets the visibility of the caption.")]
        public bool ShowCaption
        {
            // convenience property to avoid exposing the inner control
            get
            {
                return this.labelCaption.Visible;
            }

            set
            {
                this.labelCaption.Visible = value;
            }
        }

        /// <summary>Gets or sets the width used to display the label.</summary>
        [Browsable(true)]
        [DefaultValue(140)]
        [Category("Application")]
        [Description("Gets or sets the width of the caption.")]
        public int CaptionWidth
        {
            // convenience property to avoid exposing the inner control
            get
            {
                return this.labelCaption.Width;
            }

            set
            {
                this.labelCaption.Width = value;
            }
        }

        /// <summary>Gets or sets the label on the control.</summary>
        [Browsable(true)]
        [Category("Application")]
        [Description("Gets or sets caption of the control.")]
        public string Caption
        {
            get
            {
                return this.labelCaption.Text;
            }

            set
            {
                this.labelCaption.Text = value;
            }
        }

        /// <summary>Returns the internal intial value</summary>
        /// <remarks>Setting this will overwrite the current initial value</remarks>
        [Browsable(true)]
        [Category("Application")]
        [Description("Gets the original value")]
        public DateTime OriginalValue
        {
            get { return this.originalValue; }
            set { this.originalValue = value; }
        }

        /// <summary>Gets or sets whether the Date/Time picker drop down is open.</summary>
        private bool IsValueChanging
        {
            get
            {
                return this.isValueChanging;
            }

            set
            {
                this.isValueChanging = value;
            }
        }

        /// <summary>Raises the value changed event.</summary>
        private void OnPickerValueChanged(object sender, EventArgs e)
        {
            // While the drop down is open each calendar move would raise a change; changes are
            // held back and raised once in OnCloseUp.
            if (this.IsValueChanging == false)
            {
                this.OnValueChanged(sender, e);
            }
        }

        private void OnDropDown(object sender, EventArgs e)
        {
            this.IsValueChanging = true;
        }

        private void OnCloseUp(object sender, EventArgs e)
        {
            this.IsValueChanging = false;
            this.OnValueChanged(sender, e);
        }

        /// <summary>Gets or sets a value indicating whether the display is being initialized.</summary>
        private bool IsInitializingDisplay
        {
            get
            {
                return this.isInitializingDisplay;
            }

            set
            {
                this.isInitializingDisplay = value;
            }
        }

        /// <summary>Fires an update to the value being displayed.</summary>
        protected override void UpdateDisplay()
        {
            if (this.IsInitializingDisplay == false)
            {
                try
                {
                    this.IsInitializingDisplay = true;

                    if (this.ShowCheckBox)
                    {
                        // An unchecked picker is forced to the default date so the equality test
                        // below always treats it as unchecked.
                        if (this.pickerValue.Checked == false)
                        {
                            this.pickerValue.Value = this.GetDefaultDate();
                        }

                        // set to unchecked
                        if (this.pickerValue.Value == this.GetDefaultDate())
                        {
                            this.pickerValue.Checked = false;

                            // The real format is saved only once, so repeated unchecked updates do
                            // not overwrite it with the placeholder format.
                            if (this.IsFormatCached == false)
                            {
                                this.CachedCustomFormat = this.CustomFormat;
                                this.CachedFormat = this.Format;
                                this.IsFormatCached = true;
                            }

                            // The unchecked text is shown as a quoted literal in the custom format;
                            // an empty UncheckedText gives an empty custom format.
                            this.CustomFormat = (string.IsNullOrEmpty(this.UncheckedText)) ? string.Empty : "'" + this.UncheckedText.Replace("'", "''") + "'";
                            this.Format = DateTimePickerFormat.Custom;
                        }
                        else
                        {
                            this.pickerValue.Checked = true;
                            // The saved format is restored once and the cached flag cleared, so a
                            // later change of Format is kept.
                            if (this.IsFormatCached == true)
                            {
                                this.CustomFormat = this.CachedCustomFormat;
                                this.Format = this.CachedFormat;
                                this.IsFormatCached = false;
                            }
                        }
                    }

                    bool emptyControl = (this.Value == this.GetDefaultDate());

                    // with date time picker, there's no direct way to change the back color when disabled,
                    // so we're making a mockup panel to mimic the back color
                    this.DefaultValueColorPanel.BackColor = this.GetColor(emptyControl);

                    // if empty control, we want to display the default display panel
                    if ((emptyControl == true) && (this.DefaultValueColorPanel.BackColor != this.BackColor))
                    {
                        // Offsets keep the overlay over the text area only; with a check box
                        // shown, the text starts 18 pixels further right, so a 126-wide picker
                        // gives a panel 28 wide at X 80 plus the picker's X.
                        int shift = (this.ShowCheckBox == true) ? 18 : 0;
                        this.DefaultValueColorPanel.Location = new Point(this.pickerValue.Location.X + 62 + shift, this.pickerValue.Location.Y + 2); // we arbitrarily shift the coords for default value
                        this.DefaultValueColorPanel.Size = new Size(this.pickerValue.Width - 98 - shift, this.pickerValue.Height - 4);
                    }
                    else
                    {
                        // hide - cannot hide it because we need the copy of the default displayed color
                        this.DefaultValueColorPanel.Location = new Point(0, 0);
                        this.DefaultValueColorPanel.Size = new Size(0, 0);
                    }
                }
                finally
                {
                    this.IsInitializingDisplay = false;
                }
            }
        }

        /// <summary>Gets the default value panel, creating it when needed.</summary>
        private Panel DefaultValueColorPanel
        {
            get
            {
                if (this.defaultValueColorPanel == null)
                {
                    this.defaultValueColorPanel = new Panel();
                    this.defaultValueColorPanel.TabStop = false;
                    this.Controls.Add(this.defaultValueColorPanel);
                    // Brought to the front so it covers the picker text when shown.
                    this.defaultValueColorPanel.BringToFront();
                }

                return this.defaultValueColorPanel;
            }
        }

        /// <summary>Initialise the <see cref="OriginalValue" /></summary>
        public void InitialiseOriginalValue()
        {
            // Both bounds are exclusive, so a value equal to either default date is stored as the
            // current default date, matching the unchecked value.
            if (this.Value > GeneralConstants.MinimumDate && this.Value < GeneralConstants.MaximumDate)
            {
                this.OriginalValue = this.Value;
            }
            else
            {
                this.OriginalValue = this.GetDefaultDate();
            }
        }

        /// <summary>Resets the value to the <see cref="OriginalValue"/></summary>
        public void ResetValue()
        {
            this.Value = this.OriginalValue;
        }

        /// <summary>Determines whether the value has changed.</summary>
        /// <returns>If the value has changed since it was last initialised</returns>
        public Boolean ValueHasChanged()
        {
            return this.Value != this.OriginalValue;
        }
    }
}
