/*
 * A control panel for MD34 boards, built on the LDCTL panel, shows read-only board constants and
 * offers power and reset buttons above a panel that holds the channel tabs. Initialize copies the
 * constants from the first channel control into four boxes. CreateChannelTab and ChannelTabsParent
 * give the base class the MD34 tab type and its container. An observable PowerUp flag holds the
 * shown power state, and its change handler rewrites the power button caption. Connecting powers
 * the device up, resets it and sets the flag; disconnecting only clears the flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Extensions.LDCTL;

namespace TelneVo.Extensions.MD34_LDCTL
{
   public class MD34_LDCTL : LDCTL.LDCTL
   {
      public MD34_LDCTL()
      {
         InitializeComponent();

         // Each ValueChanged from m_PowerUp re-captions the power button, so the rest of the code
         // only needs to assign PowerUp.
         m_PowerUp.ValueChanged += (_sender, _e) =>
         {
            UpdatePowerButtonText();
         };

         // This call is needed to set the initial caption, because no change has fired yet.
         UpdatePowerButtonText();
      }

      /// <summary>
      /// Starts false, so the first caption reads "Power Up". Field initializers run before the
      /// constructor body, so this is already set when the handler is attached.
      /// </summary>
      private Observable<bool> m_PowerUp = new Observable<bool>(false);

      private bool PowerUp
      {
         get { return m_PowerUp.Value; }
         set { m_PowerUp.Value = value; }
      }

      private double DACDevLSB_V
      {
         // The box shows millivolts, as its "LSB [mV]" label says, while this property is in
         // volts. For example, 0.500 shown reads as 0.0005 V, and setting 0.0005 V shows 0.500.
         get { return m_TextBoxLSB.Number / 1000; }
         set { m_TextBoxLSB.Number = value * 1000; }
      }

      /// <summary>
      /// Ohm values pass through unscaled, unlike DACDevLSB_V.
      /// </summary>
      private double Rsense_ohm
      {
         get { return m_TextBoxRsns.Number; }
         set { m_TextBoxRsns.Number = value; }
      }

      private double Rfeedback_ohm
      {
         get { return m_TextBoxRf.Number; }
         set { m_TextBoxRf.Number = value; }
      }

      private double Rinput_ohm
      {
         get { return m_TextBoxRi.Number; }
         set { m_TextBoxRi.Number = value; }
      }

      #region Overrides

      public override bool Prereq(string id)
      {
         // This panel applies only to "MD34" boards, matched case-insensitively.
         return base.Prereq(id) && Version.InsensitivelyEquals("MD34");
      }

      public override void Initialize()
      {
         base.Initialize();

         // The shared constants are copied from the first channel control. First() throws if
         // DACControls is empty, so base.Initialize must run before this.
         DACDevLSB_V = DACControls.First().DACDevLSB_V;
         Rsense_ohm = DACControls.First().Rsense_ohm;
         Rfeedback_ohm = DACControls.First().Rfeedback_ohm;
         Rinput_ohm = DACControls.First().Rinput_ohm;
      }

      protected override void HandleCmodCommConnected()
      {
         base.HandleCmodCommConnected();

         // The device is powered on before it is reset. PowerUp is set only after both calls
         // return, so if either throws the button still reads "Power Up".
         SwitchDevicePower(true);
         ResetDevice();

         PowerUp = true;
      }

      protected override void HandleCmodCommDisconnected()
      {
         base.HandleCmodCommDisconnected();

         // Only the displayed state is cleared here; no power command is sent.
         PowerUp = false;
      }

      /// <summary>
      /// Returns an MD34_ChannelTab built from the global and per-channel settings passed in.
      /// </summary>
      protected override ChannelTab CreateChannelTab(IEnumerable<KeyValuePair<string, object>> globalCfgs, IEnumerable<KeyValuePair<string, object>> channelCfgs)
      {
         return new MD34_ChannelTab(globalCfgs, channelCfgs);
      }

      /// <summary>
      /// This is the panel in the outer table's second row, which fills the space left below the
      /// group boxes.
      /// </summary>
      protected override Control ChannelTabsParent
      {
         get { return m_PanelChannelTabs; }
      }

      #endregion

      #region Event Handlers

      private void ButtonPowerToggle_Click(object sender, EventArgs e)
      {
         try
         {
            // The device is switched first and the flag is assigned only afterwards. If
            // SwitchDevicePower throws, PowerUp keeps its old value, so the caption stays
            // unchanged.
            SwitchDevicePower(PowerUp.Toggle());
            PowerUp = PowerUp.Toggle();
         }
         catch (Exception ex)
         {
            // The caption names the action that the current PowerUp state stands for.
            ErrMsgBox.Show(this.FindForm(), ex, "Power " + (PowerUp ? "Down" : "Up") + " DAC");
         }
      }

      private void ButtonResetAll_Click(object sender, EventArgs e)
      {
         try
         {
            // A failed reset leaves PowerUp untouched. The error is shown in a box titled "Reset
            // DAC" and is not rethrown.
            ResetDevice();
         }
         catch (Exception ex)
         {
            ErrMsgBox.Show(this.FindForm(), ex, "Reset DAC");
         }
      }

      #endregion

      #region UI Helpers

      private void UpdatePowerButtonText()
      {
         // Example: with PowerUp true the button reads "Power Down", naming the action it offers.
         m_ButtonPowerToggle.Text = PowerUp ? "Power Down" : "Power Up";
      }

      #endregion

      #region GeneratedCode
      protected override void Dispose(bool disposing)
      {
         // The container owns the four layout panels and the tooltip that were created with it, so
         // disposing it releases them before the base class disposes the rest.
         if (disposing && (components != null))
         {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds a one-column outer table. Its auto-sized top row holds the Power/Reset group (33%)
      /// and the Constants group (67%), and m_PanelChannelTabs sits below. The four constant boxes
      /// are read-only and show three decimals.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.tableLayoutPanel1 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
         this.tableLayoutPanel2 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
         this.m_GroupBoxConst = new TelneVo.Library.GUI.GroupBox();
         this.tableLayoutPanel4 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
         this.m_TextBoxLSB = new TelneVo.Library.GUI.FractionTextBox();
         this.m_LabelRsns = new System.Windows.Forms.Label();
         this.m_LabelLSB = new System.Windows.Forms.Label();
         this.m_TextBoxRsns = new TelneVo.Library.GUI.FractionTextBox();
         this.m_LabelRf = new System.Windows.Forms.Label();
         this.m_TextBoxRf = new TelneVo.Library.GUI.FractionTextBox();
         this.m_TextBoxRi = new TelneVo.Library.GUI.FractionTextBox();
         this.m_LabelRi = new System.Windows.Forms.Label();
         this.m_GroupBoxPwrRes = new TelneVo.Library.GUI.GroupBox();
         this.tableLayoutPanel6 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
         this.m_ButtonPowerToggle = new MaximStyle.MaximButton();
         this.m_ButtonResetAll = new MaximStyle.MaximButton();
         this.m_PanelChannelTabs = new System.Windows.Forms.Panel();
         this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
         this.tableLayoutPanel1.SuspendLayout();
         this.tableLayoutPanel2.SuspendLayout();
         this.m_GroupBoxConst.SuspendLayout();
         this.tableLayoutPanel4.SuspendLayout();
         this.m_GroupBoxPwrRes.SuspendLayout();
         this.tableLayoutPanel6.SuspendLayout();
         this.SuspendLayout();
         // 
         // tableLayoutPanel1
         // 
         this.tableLayoutPanel1.ColumnCount = 1;
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
         this.tableLayoutPanel1.Controls.Add(this.m_PanelChannelTabs, 0, 1);
         this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         this.tableLayoutPanel1.RowCount = 2;
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this.tableLayoutPanel1.Size = new System.Drawing.Size(640, 540);
         this.tableLayoutPanel1.TabIndex = 0;
         // 
         // tableLayoutPanel2
         // 
         this.tableLayoutPanel2.AutoSize = true;
         this.tableLayoutPanel2.ColumnCount = 2;
         this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
         this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 67F));
         this.tableLayoutPanel2.Controls.Add(this.m_GroupBoxConst, 1, 0);
         this.tableLayoutPanel2.Controls.Add(this.m_GroupBoxPwrRes, 0, 0);
         this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
         this.tableLayoutPanel2.Name = "tableLayoutPanel2";
         this.tableLayoutPanel2.RowCount = 1;
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel2.Size = new System.Drawing.Size(634, 86);
         this.tableLayoutPanel2.TabIndex = 1;
         // 
         // m_GroupBoxConst
         // 
         this.m_GroupBoxConst.AutoSize = true;
         this.m_GroupBoxConst.BackgroundColor = System.Drawing.Color.White;
         this.m_GroupBoxConst.Controls.Add(this.tableLayoutPanel4);
         this.m_GroupBoxConst.Dock = System.Windows.Forms.DockStyle.Fill;
         this.m_GroupBoxConst.Location = new System.Drawing.Point(212, 3);
         this.m_GroupBoxConst.Name = "m_GroupBoxConst";
         this.m_GroupBoxConst.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
         this.m_GroupBoxConst.Size = new System.Drawing.Size(419, 80);
         this.m_GroupBoxConst.TabIndex = 3;
         this.m_GroupBoxConst.TabStop = false;
         this.m_GroupBoxConst.Text = "Constants";
         // 
         // tableLayoutPanel4
         // 
         this.tableLayoutPanel4.AutoSize = true;
         this.tableLayoutPanel4.ColumnCount = 5;
         this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
         this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
         this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
         this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel4.Controls.Add(this.m_TextBoxLSB, 1, 1);
         this.tableLayoutPanel4.Controls.Add(this.m_LabelRsns, 0, 0);
         this.tableLayoutPanel4.Controls.Add(this.m_LabelLSB, 0, 1);
         this.tableLayoutPanel4.Controls.Add(this.m_TextBoxRsns, 1, 0);
         this.tableLayoutPanel4.Controls.Add(this.m_LabelRf, 3, 0);
         this.tableLayoutPanel4.Controls.Add(this.m_TextBoxRf, 4, 0);
         this.tableLayoutPanel4.Controls.Add(this.m_TextBoxRi, 4, 1);
         this.tableLayoutPanel4.Controls.Add(this.m_LabelRi, 3, 1);
         this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 23);
         this.tableLayoutPanel4.Name = "tableLayoutPanel4";
         this.tableLayoutPanel4.RowCount = 2;
         this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel4.Size = new System.Drawing.Size(413, 54);
         this.tableLayoutPanel4.TabIndex = 1;
         // 
         // m_TextBoxLSB
         // 
         this.m_TextBoxLSB.BackColor = System.Drawing.SystemColors.Control;
         this.m_TextBoxLSB.DisplayFormat = "F3";
         this.m_TextBoxLSB.Dock = System.Windows.Forms.DockStyle.Fill;
         this.m_TextBoxLSB.Location = new System.Drawing.Point(66, 30);
         this.m_TextBoxLSB.Name = "m_TextBoxLSB";
         this.m_TextBoxLSB.ReadOnly = true;
         this.m_TextBoxLSB.Size = new System.Drawing.Size(117, 21);
         this.m_TextBoxLSB.TabIndex = 2;
         this.m_TextBoxLSB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // m_LabelRsns
         // 
         this.m_LabelRsns.AutoSize = true;
         this.m_LabelRsns.Dock = System.Windows.Forms.DockStyle.Fill;
         this.m_LabelRsns.Location = new System.Drawing.Point(3, 0);
         this.m_LabelRsns.Name = "m_LabelRsns";
         this.m_LabelRsns.Size = new System.Drawing.Size(57, 27);
         this.m_LabelRsns.TabIndex = 0;
         this.m_LabelRsns.Text = "Rsns [Ω]";
         this.m_LabelRsns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // m_LabelLSB
         // 
         this.m_LabelLSB.AutoSize = true;
         this.m_LabelLSB.Dock = System.Windows.Forms.DockStyle.Fill;
         this.m_LabelLSB.Location = new System.Drawing.Point(3, 27);
         this.m_LabelLSB.Name = "m_LabelLSB";
         this.m_LabelLSB.Size = new System.Drawing.Size(57, 27);
         this.m_LabelLSB.TabIndex = 1;
         this.m_LabelLSB.Text = "LSB [mV]";
         this.m_LabelLSB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // m_TextBoxRsns
         // 
         this.m_TextBoxRsns.BackColor = System.Drawing.SystemColors.Control;
         this.m_TextBoxRsns.DisplayFormat = "F3";
         this.m_TextBoxRsns.Dock = System.Windows.Forms.DockStyle.Fill;
         this.m_TextBoxRsns.Location = new System.Drawing.Point(66, 3);
         this.m_TextBoxRsns.Name = "m_TextBoxRsns";
         this.m_TextBoxRsns.ReadOnly = true;
         this.m_TextBoxRsns.Size = new System.Drawing.Size(117, 21);
         this.m_TextBoxRsns.TabIndex = 1;
         this.m_TextBoxRsns.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // m_LabelRf
         // 
         this.m_LabelRf.AutoSize = true;
         this.m_LabelRf.Dock = System.Windows.Forms.DockStyle.Fill;
         this.m_LabelRf.Location = new System.Drawing.Point(249, 0);
         this.m_LabelRf.Name = "m_LabelRf";
         this.m_LabelRf.Size = new System.Drawing.Size(37, 27);
         this.m_LabelRf.TabIndex = 0;
         this.m_LabelRf.Text = "Rf [Ω]";
         this.m_LabelRf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // m_TextBoxRf
         // 
         this.m_TextBoxRf.BackColor = System.Drawing.SystemColors.Control;
         this.m_TextBoxRf.DisplayFormat = "F3";
         this.m_TextBoxRf.Dock = System.Windows.Forms.DockStyle.Fill;
         this.m_TextBoxRf.Location = new System.Drawing.Point(292, 3);
         this.m_TextBoxRf.Name = "m_TextBoxRf";
         this.m_TextBoxRf.ReadOnly = true;
         this.m_TextBoxRf.Size = new System.Drawing.Size(118, 21);
         this.m_TextBoxRf.TabIndex = 1;
         this.m_TextBoxRf.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // m_TextBoxRi
         // 
         this.m_TextBoxRi.BackColor = System.Drawing.SystemColors.Control;
         this.m_TextBoxRi.DisplayFormat = "F3";
         this.m_TextBoxRi.Dock = System.Windows.Forms.DockStyle.Fill;
         this.m_TextBoxRi.Location = new System.Drawing.Point(292, 30);
         this.m_TextBoxRi.Name = "m_TextBoxRi";
         this.m_TextBoxRi.ReadOnly = true;
         this.m_TextBoxRi.Size = new System.Drawing.Size(118, 21);
         this.m_TextBoxRi.TabIndex = 1;
         this.m_TextBoxRi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // m_LabelRi
         // 
         this.m_LabelRi.AutoSize = true;
         this.m_LabelRi.Dock = System.Windows.Forms.DockStyle.Fill;
         this.m_LabelRi.Location = new System.Drawing.Point(249, 27);
         this.m_LabelRi.Name = "m_LabelRi";
         this.m_LabelRi.Size = new System.Drawing.Size(37, 27);
         this.m_LabelRi.TabIndex = 0;
         this.m_LabelRi.Text = "Ri [Ω]";
         this.m_LabelRi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // m_GroupBoxPwrRes
         // 
         this.m_GroupBoxPwrRes.AutoSize = true;
         this.m_GroupBoxPwrRes.BackgroundColor = System.Drawing.Color.White;
         this.m_GroupBoxPwrRes.Controls.Add(this.tableLayoutPanel6);
         this.m_GroupBoxPwrRes.Dock = System.Windows.Forms.DockStyle.Fill;
         this.m_GroupBoxPwrRes.Location = new System.Drawing.Point(3, 3);
         this.m_GroupBoxPwrRes.Name = "m_GroupBoxPwrRes";
         this.m_GroupBoxPwrRes.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
         this.m_GroupBoxPwrRes.Size = new System.Drawing.Size(203, 80);
         this.m_GroupBoxPwrRes.TabIndex = 4;
         this.m_GroupBoxPwrRes.TabStop = false;
         this.m_GroupBoxPwrRes.Text = "Power/Reset";
         // 
         // tableLayoutPanel6
         // 
         this.tableLayoutPanel6.ColumnCount = 1;
         this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel6.Controls.Add(this.m_ButtonPowerToggle, 0, 1);
         this.tableLayoutPanel6.Controls.Add(this.m_ButtonResetAll, 0, 3);
         this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 23);
         this.tableLayoutPanel6.Name = "tableLayoutPanel6";
         this.tableLayoutPanel6.RowCount = 5;
         this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
         this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
         this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
         this.tableLayoutPanel6.Size = new System.Drawing.Size(197, 54);
         this.tableLayoutPanel6.TabIndex = 0;
         // 
         // m_ButtonPowerToggle
         // 
         this.m_ButtonPowerToggle.Dock = System.Windows.Forms.DockStyle.Fill;
         this.m_ButtonPowerToggle.Location = new System.Drawing.Point(3, 1);
         this.m_ButtonPowerToggle.Name = "m_ButtonPowerToggle";
         this.m_ButtonPowerToggle.Size = new System.Drawing.Size(191, 23);
         this.m_ButtonPowerToggle.TabIndex = 0;
         this.m_ButtonPowerToggle.Text = "Toggle Power";
         this.m_ToolTip.SetToolTip(this.m_ButtonPowerToggle, "Power up/down all devices controlling loads.");
         this.m_ButtonPowerToggle.UseVisualStyleBackColor = true;
         this.m_ButtonPowerToggle.Click += new System.EventHandler(this.ButtonPowerToggle_Click);
         // 
         // m_ButtonResetAll
         // 
         this.m_ButtonResetAll.AutoSize = true;
         this.m_ButtonResetAll.Dock = System.Windows.Forms.DockStyle.Fill;
         this.m_ButtonResetAll.Location = new System.Drawing.Point(3, 28);
         this.m_ButtonResetAll.Name = "m_ButtonResetAll";
         this.m_ButtonResetAll.Size = new System.Drawing.Size(191, 25);
         this.m_ButtonResetAll.TabIndex = 0;
         this.m_ButtonResetAll.Text = "Reset All";
         this.m_ToolTip.SetToolTip(this.m_ButtonResetAll, "Reset all devices controlling loads.");
         this.m_ButtonResetAll.UseVisualStyleBackColor = true;
         this.m_ButtonResetAll.Click += new System.EventHandler(this.ButtonResetAll_Click);
         // 
         // m_PanelChannelTabs
         // 
         this.m_PanelChannelTabs.AutoSize = true;
         this.m_PanelChannelTabs.Dock = System.Windows.Forms.DockStyle.Fill;
         this.m_PanelChannelTabs.Location = new System.Drawing.Point(3, 95);
         this.m_PanelChannelTabs.Name = "m_PanelChannelTabs";
         this.m_PanelChannelTabs.Size = new System.Drawing.Size(634, 442);
         this.m_PanelChannelTabs.TabIndex = 2;
         // 
         // MD34_LDCTL
         // 
         this.Controls.Add(this.tableLayoutPanel1);
         this.Name = "MD34_LDCTL";
         this.Size = new System.Drawing.Size(640, 540);
         this.tableLayoutPanel1.ResumeLayout(false);
         this.tableLayoutPanel1.PerformLayout();
         this.tableLayoutPanel2.ResumeLayout(false);
         this.tableLayoutPanel2.PerformLayout();
         this.m_GroupBoxConst.ResumeLayout(false);
         this.m_GroupBoxConst.PerformLayout();
         this.tableLayoutPanel4.ResumeLayout(false);
         this.tableLayoutPanel4.PerformLayout();
         this.m_GroupBoxPwrRes.ResumeLayout(false);
         this.tableLayoutPanel6.ResumeLayout(false);
         this.tableLayoutPanel6.PerformLayout();
         this.ResumeLayout(false);

      }
      /// <summary>
      /// Holds the components created with this container, which Dispose releases.
      /// </summary>
      private System.ComponentModel.IContainer components;
      
      private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel1;
      private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel2;
      private TelneVo.Library.GUI.GroupBox m_GroupBoxConst;
      private TelneVo.Library.GUI.GroupBox m_GroupBoxPwrRes;
      private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel6;
      private MaximStyle.MaximButton m_ButtonPowerToggle;
      private System.Windows.Forms.ToolTip m_ToolTip;
      private MaximStyle.MaximButton m_ButtonResetAll;
      private System.Windows.Forms.Panel m_PanelChannelTabs;
      private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel4;
      private TelneVo.Library.GUI.FractionTextBox m_TextBoxLSB;
      private System.Windows.Forms.Label m_LabelRsns;
      private System.Windows.Forms.Label m_LabelLSB;
      private TelneVo.Library.GUI.FractionTextBox m_TextBoxRsns;
      private System.Windows.Forms.Label m_LabelRf;
      private TelneVo.Library.GUI.FractionTextBox m_TextBoxRf;
      private TelneVo.Library.GUI.FractionTextBox m_TextBoxRi;
      private System.Windows.Forms.Label m_LabelRi;

      #endregion
   }
}
