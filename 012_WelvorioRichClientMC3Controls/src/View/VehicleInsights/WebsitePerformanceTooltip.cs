/*
 * Builds a tooltip with a title, rows of names and values, a total footer and an optional set of
 * highlighted extra rows, then resizes itself to fit. ShowData rebuilds both row panels through
 * BuildTooltip, which sizes each panel to its rows. It then stacks the footer below the main rows
 * and the extra panel below the footer. The formatting callbacks share two fonts that are created
 * on first use.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;


namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    public partial class WebsitePerformanceTooltip : AppViewBase
    {
        public WebsitePerformanceTooltip()
        {
            InitializeComponent();
        }

        #region Overrides of AppViewBase

        public override void Bind(DOBase doBase)
        {
        }

        #endregion Overrides of AppViewBase

        #region Constants
        private const int topMargin = 12;
        private const int loweredMargin = 4;
        private const int horizontalMargin = 2;
        private const int valueLabelOffsetLeft = 32;
        private const int evolvedVehicleValueOffset = 48;
        private const int parentPanelMargin = 8;
        #endregion Constants

        /// <summary>
        /// Each font is created once and then reused for every label of its style, so repeated
        /// ShowData calls create no new fonts.
        /// </summary>
        private Font dataFont;
        private Font improvementFont;

        #region Public Methods
        public void ShowData(string title, string total, Dictionary<string, string> mainItems, Dictionary<string, string> extraItems)
        {
            this.titleLabel.Text = title;
            this.totalLabel.Text = total;

            // Both panels must be rebuilt before the positions below are worked out, because
            // BuildTooltip sets their heights.
            this.BuildTooltip(this.linesPanel, mainItems, this.SetDataFormatting, false);

            this.BuildTooltip(this.mobilePanel, extraItems, this.SetImprovementFormatting, true);

            // For example, with a lines panel at Y 26 and three main items (height 42), the footer
            // moves to Y 76. Its height of 12 puts the extra panel at Y 96, and two extra items
            // (height 28) give a total height of 124 + 8 = 132.
            int extraHeadingLocationY = this.linesPanel.Location.Y + this.linesPanel.Size.Height + parentPanelMargin;
            this.bottomPanel.Location = new Point(this.bottomPanel.Location.X, extraHeadingLocationY);

            int mobilePanelLocationY = this.bottomPanel.Location.Y + this.bottomPanel.Size.Height + parentPanelMargin;
            this.mobilePanel.Location = new Point(this.mobilePanel.Location.X, mobilePanelLocationY);

            //total Height
            int totalHeight = this.mobilePanel.Location.Y + this.mobilePanel.Size.Height;
            // With no extra rows, the tooltip ends one margin below the footer.
            if (extraItems != null && extraItems.Count > 0)
            {
                totalHeight += parentPanelMargin;
            }

            this.Size = new Size(this.Size.Width, totalHeight);
        }
        #endregion


        #region Private Methods
        private void BuildTooltip(Panel parentPanel, Dictionary<string, string> items, ObjectLabelDelegate callback, bool isEvolvedCategory)
        {
            // Going from the end keeps the remaining indices valid while disposed labels leave the
            // collection.
            for (int i = parentPanel.Controls.Count - 1; i >= 0; i--)
            {
                parentPanel.Controls[i].Dispose();
            }
            parentPanel.Controls.Clear();
            parentPanel.Width = this.Width;
            int panelWidth = parentPanel.Width;

            if (items != null && items.Count > 0)
            {
                int labelCount = 0;
                foreach (string label in items.Keys)
                {
                    // Line Label 
                    int valueOffsetLeft = isEvolvedCategory ? evolvedVehicleValueOffset : valueLabelOffsetLeft; ;

                    Label lineLabel = new Label();
                    // Rows are 14 pixels apart (horizontalMargin + 12), so row i starts at Y = 14
                    // * i.
                    lineLabel.Location = new Point(loweredMargin, labelCount * (horizontalMargin + 12));
                    lineLabel.Width = panelWidth - (loweredMargin * 2) - valueOffsetLeft;
                    lineLabel.Height = 12;
                    lineLabel.Text = label;
                    lineLabel.Padding = new Padding(0, lineLabel.Padding.Top, lineLabel.Padding.Right, lineLabel.Padding.Bottom);
                    lineLabel.BackColor = Color.Transparent;

                    // Value Label
                    Label lineValueLabel = new Label();
                    // At a width of 102 with the 32-pixel offset, the value label spans x 66 to 98
                    // and the name label is 62 wide. Extra rows, with the 48-pixel offset, start
                    // their value label at x 50.
                    lineValueLabel.Location = new Point(panelWidth - loweredMargin - valueOffsetLeft, labelCount * (horizontalMargin + 12));
                    lineValueLabel.TextAlign = ContentAlignment.TopRight;
                    lineValueLabel.Width = valueOffsetLeft;
                    lineValueLabel.Height = 12;
                    lineValueLabel.Text = items[label];
                    lineValueLabel.BackColor = Color.Transparent;

                    // The callback sets the font on both labels before they are added, and for
                    // extra rows it also sets the green colour.
                    if (callback != null)
                    {
                        callback(lineLabel);
                        callback(lineValueLabel);
                    }

                    parentPanel.Controls.Add(lineLabel);
                    parentPanel.Controls.Add(lineValueLabel);

                    labelCount++;
                }
                // The height is the row pitch times the entry count, so three entries give 42.
                parentPanel.Height = items.Count * (horizontalMargin + 12);
            }
            else
            {
                parentPanel.Height = 0;
            }
        }

        private void SetDataFormatting(Label label)
        {
            if (this.dataFont == null)
            {
                this.dataFont = new Font(this.titleLabel.Font.FontFamily, 7, GraphicsUnit.Point);
            }
            label.Font = this.dataFont;
        }

        private void SetImprovementFormatting(Label label)
        {
            label.ForeColor = Color.Green;
            if (this.improvementFont == null)
            {
                this.improvementFont = new Font(this.titleLabel.Font.FontFamily, 7, FontStyle.Bold, GraphicsUnit.Point);
            }
            label.Font = this.improvementFont;
        }

        delegate void ObjectLabelDelegate(Label labelObject); 
        #endregion Private Methods
    }
}
