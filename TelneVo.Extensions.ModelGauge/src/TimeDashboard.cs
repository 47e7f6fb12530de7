/*
 * Shows four time readings, time to full and time to empty, each plain and at-rate, taken from
 * ModelGauge bits. When HAL raises Ready, each bit carrying the TIMETO_LABEL_BIND attribute is
 * tied to the value label named by that attribute's first value, and the label is filled at once.
 * SyncUp later refreshes every tied label from its bit's current value. Values are shown as days,
 * hours, minutes and seconds, with "N/A" for offline bits and "Calculating..." for very long
 * times.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Setup;

namespace TelneVo.Extensions.ModelGauge
{
    internal class TimeDashboard : TelneVoUserControlBase
    {
        private const String TimeLabelBindAttrKey = "TIMETO_LABEL_BIND";
        private const string InvalidTimeText = "N/A";
        private const string InfiniteTimeText = "Calculating...";

        /// <summary>
        /// Maps the binding keys used in the attribute ("TTF", "ATTTF", "TTE", "ATTTE") to the four
        /// value labels; the constructor fills it.
        /// </summary>
        private PublicStringIndexedDictionaryType<Label> m_TimeLables = new PublicStringIndexedDictionaryType<Label>(true, (Label)null, (IEnumerable<KeyValuePair<string, Label>>)null);

        // Dynamic state
        private Dictionary<TelneVo.Data.ProgramData.Bit, Label> m_BitToLabelMap = new Dictionary<TelneVo.Data.ProgramData.Bit, Label>();

        public TimeDashboard()
        {
            this.InitializeComponent();

            // Init static state
            this.m_TimeLables.SetValue("TTF", this.m_TTF, true);
            this.m_TimeLables.SetValue("ATTTF", this.m_AtRateTTF, true);
            this.m_TimeLables.SetValue("TTE", this.m_TTE, true);
            this.m_TimeLables.SetValue("ATTTE", this.m_AtRateTTE, true);

            // Bindings are built only on Ready, so until it fires the bit map is empty and SyncUp
            // does nothing.
            HAL.Ready += this.onHALReady;
        }

        public void SyncUp()
        {
            foreach (var bit in this.m_BitToLabelMap.Keys)
                this.syncUpBindedBit(bit);

            this.Refresh();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // The bold monospace font goes only on the four value labels, not on their caption
            // labels.
            this.m_TimeLables.Values.SetPrivateMonospaceFont(1.1f, System.Drawing.FontStyle.Bold);
        }

        private void syncUpBindedBit(TelneVo.Data.ProgramData.Bit bit)
        {
            this.SuspendLayout();
            this.m_TableLayoutPanelRoot.SuspendLayout();

            // The bit must already be in the map; the dictionary indexer throws for an unknown
            // key, while a null label is only logged.
            var label = this.m_BitToLabelMap[bit];
            if (label == null)
            {
                LogCenter.ErrorLine("No time-to label binded to {0}.", bit.FullID);
            }
            else if (bit == null || !bit.Online)
            {
                label.Text = InvalidTimeText;
            }
            else
            {
                // A null result means the value is not a number of seconds, so the bit's own
                // display string is shown instead.
                double? second = bit.DecodedBitValueToHumanValue();
                if (second != null)
                {
                    double totalSeconds = second.Value;
                    // Example: 93784 seconds gives 1 day with 7384 left, then 2 hours with 184
                    // left, then 3 minutes and 4 seconds, shown as "01d 02h 03m 04s". Under one
                    // day the day field is dropped.
                    int days = (int)(totalSeconds / 86400);
                    totalSeconds %= 86400;

                    // From 100 days, that is 8,640,000 seconds, the label shows "Calculating..."
                    // instead of a count.
                    if (days >= 100)
                    {
                        label.Text = InfiniteTimeText;
                    }
                    else
                    {
                        int hours = (int)(totalSeconds/3600);
                        totalSeconds %= 3600;
                        int minutes = (int)(totalSeconds / 60);
                        // The seconds stay a double, so the "00" format rounds any fraction.
                        totalSeconds %= 60;
                        if (days > 0)
                        {
                            label.Text = MyString.Format("{0:00}d {1:00}h {2:00}m {3:00}s", days, hours, minutes, totalSeconds);
                        }
                        else
                        {
                            label.Text = MyString.Format("{0:00}h {1:00}m {2:00}s", hours, minutes, totalSeconds);
                        }
                    }
                }
                else
                {
                    label.Text = bit.DecodedBitValueToHumanValueString(false);
                }
            }

            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void onHALReady(object sender, System.EventArgs e)
        {
            var bits = HAL.ModelGaugeBits;

            this.SuspendLayout();
            this.m_TableLayoutPanelRoot.SuspendLayout();

            // Every value label starts as "N/A", so a label with no bound bit keeps that text.
            this.m_TimeLables.Values.Text(InvalidTimeText);

            foreach (var bit in bits.AttrDefined(TimeLabelBindAttrKey))
            {
                // Only the first value of the attribute is used as the label key.
                var key = bit.Attrs.GetNameableValues(TimeLabelBindAttrKey).Values().ElementAt(0);
                var label = this.m_TimeLables[key];
                if (this.m_BitToLabelMap.ContainsKey(bit))
                {
                    AppData.DataLoadLog.WarningLine(
                        "{0} has binded to multiple time-to lables.", bit.FullID);
                }

                // A bit met again keeps only the label from its last binding, after the warning
                // above.
                this.m_BitToLabelMap[bit] = this.m_TimeLables[key];
                this.syncUpBindedBit(bit);
            }

            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private Label m_TTFLabel;
        private Label m_TTF;
        private Label m_AtRateTTFLabel;
        private Label m_AtRateTTF;
        private Label m_TTELabel;
        private Label m_TTE;
        private Label m_AtRateTTELabel;
        private Label m_AtRateTTE;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Captions fill the auto-sized middle column and values the fixed 140-pixel right column,
        /// one reading per row across four equal rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TTFLabel = new Label();
            this.m_TTF = new Label();
            this.m_AtRateTTFLabel = new Label();
            this.m_AtRateTTF = new Label();
            this.m_TTELabel = new Label();
            this.m_TTE = new Label();
            this.m_AtRateTTELabel = new Label();
            this.m_AtRateTTE = new Label();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 3;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new ColumnStyle());
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TTFLabel, 1, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TTF, 2, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_AtRateTTFLabel, 1, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_AtRateTTF, 2, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TTELabel, 1, 2);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TTE, 2, 2);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_AtRateTTELabel, 1, 3);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_AtRateTTE, 2, 3);
            this.m_TableLayoutPanelRoot.Dock = DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 4;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(360, 120);
            this.m_TableLayoutPanelRoot.TabIndex = 6;
            // 
            // m_TTFLabel
            // 
            this.m_TTFLabel.AutoSize = true;
            this.m_TTFLabel.Dock = DockStyle.Fill;
            this.m_TTFLabel.Location = new System.Drawing.Point(93, 0);
            this.m_TTFLabel.Name = "m_TTFLabel";
            this.m_TTFLabel.Size = new System.Drawing.Size(124, 30);
            this.m_TTFLabel.TabIndex = 1;
            this.m_TTFLabel.Text = "Time to Full";
            this.m_TTFLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TTF
            // 
            this.m_TTF.AutoSize = true;
            this.m_TTF.Dock = DockStyle.Fill;
            this.m_TTF.Location = new System.Drawing.Point(223, 0);
            this.m_TTF.Name = "m_TTF";
            this.m_TTF.Size = new System.Drawing.Size(134, 30);
            this.m_TTF.TabIndex = 1;
            this.m_TTF.Text = "00d 00h 00m 00s";
            this.m_TTF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_AtRateTTFLabel
            // 
            this.m_AtRateTTFLabel.AutoSize = true;
            this.m_AtRateTTFLabel.Dock = DockStyle.Fill;
            this.m_AtRateTTFLabel.Location = new System.Drawing.Point(93, 30);
            this.m_AtRateTTFLabel.Name = "m_AtRateTTFLabel";
            this.m_AtRateTTFLabel.Size = new System.Drawing.Size(124, 30);
            this.m_AtRateTTFLabel.TabIndex = 1;
            this.m_AtRateTTFLabel.Text = "AtRate Time to Full";
            this.m_AtRateTTFLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_AtRateTTF
            // 
            this.m_AtRateTTF.AutoSize = true;
            this.m_AtRateTTF.Dock = DockStyle.Fill;
            this.m_AtRateTTF.Location = new System.Drawing.Point(223, 30);
            this.m_AtRateTTF.Name = "m_AtRateTTF";
            this.m_AtRateTTF.Size = new System.Drawing.Size(134, 30);
            this.m_AtRateTTF.TabIndex = 1;
            this.m_AtRateTTF.Text = "00d 00h 00m 00s";
            this.m_AtRateTTF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_TTELabel
            // 
            this.m_TTELabel.AutoSize = true;
            this.m_TTELabel.Dock = DockStyle.Fill;
            this.m_TTELabel.Location = new System.Drawing.Point(93, 60);
            this.m_TTELabel.Name = "m_TTELabel";
            this.m_TTELabel.Size = new System.Drawing.Size(124, 30);
            this.m_TTELabel.TabIndex = 1;
            this.m_TTELabel.Text = "Time to Empty";
            this.m_TTELabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TTE
            // 
            this.m_TTE.AutoSize = true;
            this.m_TTE.Dock = DockStyle.Fill;
            this.m_TTE.Location = new System.Drawing.Point(223, 60);
            this.m_TTE.Name = "m_TTE";
            this.m_TTE.Size = new System.Drawing.Size(134, 30);
            this.m_TTE.TabIndex = 1;
            this.m_TTE.Text = "00d 00h 00m 00s";
            this.m_TTE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_AtRateTTELabel
            // 
            this.m_AtRateTTELabel.AutoSize = true;
            this.m_AtRateTTELabel.Dock = DockStyle.Fill;
            this.m_AtRateTTELabel.Location = new System.Drawing.Point(93, 90);
            this.m_AtRateTTELabel.Name = "m_AtRateTTELabel";
            this.m_AtRateTTELabel.Size = new System.Drawing.Size(124, 30);
            this.m_AtRateTTELabel.TabIndex = 1;
            this.m_AtRateTTELabel.Text = "AtRate Time to Empty";
            this.m_AtRateTTELabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_AtRateTTE
            // 
            this.m_AtRateTTE.AutoSize = true;
            this.m_AtRateTTE.Dock = DockStyle.Fill;
            this.m_AtRateTTE.Location = new System.Drawing.Point(223, 90);
            this.m_AtRateTTE.Name = "m_AtRateTTE";
            this.m_AtRateTTE.Size = new System.Drawing.Size(134, 30);
            this.m_AtRateTTE.TabIndex = 1;
            this.m_AtRateTTE.Text = "00d 00h 00m 00s";
            this.m_AtRateTTE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TimeDashboard
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "TimeDashboard";
            this.Size = new System.Drawing.Size(360, 120);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
