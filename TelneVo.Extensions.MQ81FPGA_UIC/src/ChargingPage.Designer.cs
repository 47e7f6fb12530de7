using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using TelneVo.Extensions.Base.UI;
using TelneVo.Extensions.UIC_MICOM;
using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.MQ81FPGA_UIC
{
  partial class ChargingPage
  {
    private System.ComponentModel.IContainer components;
    private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
    private TelneVo.Library.GUI.GroupBox m_GroupBoxAdaptiveChargingLog;
    private TelneVo.Library.GUI.TextLogBox m_LogBox;
    private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanelRegisters;
    private TelneVo.Extensions.MQ81FPGA_UIC.BitGroupBox m_ChargerBitGroupBox;
    private TelneVo.Extensions.MQ81FPGA_UIC.BitGroupBox m_UICBitGroupBox;
    private TelneVo.Extensions.MQ81FPGA_UIC.ChargingUICOpCodeBox m_ChargingUICOpCodeBox;

    protected override void Dispose(bool disposing)
    {
      // The log worker polls the controller until it is stopped, so it goes with the page.
      if (disposing)
        stopLogWorker();
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
      this.m_GroupBoxAdaptiveChargingLog = new TelneVo.Library.GUI.GroupBox();
      this.m_LogBox = new TelneVo.Library.GUI.TextLogBox();
      this.m_TableLayoutPanelRegisters = new System.Windows.Forms.TableLayoutPanel();
      this.m_ChargerBitGroupBox = new TelneVo.Extensions.MQ81FPGA_UIC.BitGroupBox();
      this.m_UICBitGroupBox = new TelneVo.Extensions.MQ81FPGA_UIC.BitGroupBox();
      this.m_ChargingUICOpCodeBox = new TelneVo.Extensions.MQ81FPGA_UIC.ChargingUICOpCodeBox();
      this.m_TableLayoutPanelRoot.SuspendLayout();
      this.m_GroupBoxAdaptiveChargingLog.SuspendLayout();
      this.m_TableLayoutPanelRegisters.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_TableLayoutPanelRoot
      // 
      this.m_TableLayoutPanelRoot.AutoSize = true;
      this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
      this.m_TableLayoutPanelRoot.ColumnCount = 1;
      this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_TableLayoutPanelRoot.Controls.Add(this.m_GroupBoxAdaptiveChargingLog, 0, 2);
      this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelRegisters, 0, 0);
      this.m_TableLayoutPanelRoot.Controls.Add(this.m_ChargingUICOpCodeBox, 0, 1);
      this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
      this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
      this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
      this.m_TableLayoutPanelRoot.RowCount = 3;
      this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(640, 480);
      this.m_TableLayoutPanelRoot.TabIndex = 0;
      // 
      // m_GroupBoxAdaptiveChargingLog
      // 
      this.m_GroupBoxAdaptiveChargingLog.AutoSize = true;
      this.m_GroupBoxAdaptiveChargingLog.BackgroundColor = System.Drawing.Color.White;
      this.m_GroupBoxAdaptiveChargingLog.Controls.Add(this.m_LogBox);
      this.m_GroupBoxAdaptiveChargingLog.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_GroupBoxAdaptiveChargingLog.Location = new System.Drawing.Point(3, 154);
      this.m_GroupBoxAdaptiveChargingLog.Name = "m_GroupBoxAdaptiveChargingLog";
      this.m_GroupBoxAdaptiveChargingLog.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
      this.m_GroupBoxAdaptiveChargingLog.Size = new System.Drawing.Size(634, 323);
      this.m_GroupBoxAdaptiveChargingLog.TabIndex = 0;
      this.m_GroupBoxAdaptiveChargingLog.TabStop = false;
      this.m_GroupBoxAdaptiveChargingLog.Text = "Adaptive Charging Log";
      // 
      // m_LogBox
      // 
      this.m_LogBox.AutoScrollCheckBoxChecked = true;
      this.m_LogBox.AutoSize = true;
      this.m_LogBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_LogBox.Location = new System.Drawing.Point(3, 23);
      this.m_LogBox.Name = "m_LogBox";
      this.m_LogBox.Size = new System.Drawing.Size(628, 297);
      this.m_LogBox.TabIndex = 0;
      this.m_LogBox.Timestamp = false;
      this.m_LogBox.TimestampColor = System.Drawing.Color.Empty;
      this.m_LogBox.EnableCheckBoxClick += new System.EventHandler(this.LogBox_EnableCheckBoxClick);
      this.m_LogBox.EnableCheckBoxCheckedChanged += new System.EventHandler(this.LogBox_EnableCheckBoxCheckedChanged);
      // 
      // m_TableLayoutPanelRegisters
      // 
      this.m_TableLayoutPanelRegisters.AutoSize = true;
      this.m_TableLayoutPanelRegisters.ColumnCount = 2;
      this.m_TableLayoutPanelRegisters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.m_TableLayoutPanelRegisters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.m_TableLayoutPanelRegisters.Controls.Add(this.m_ChargerBitGroupBox, 0, 0);
      this.m_TableLayoutPanelRegisters.Controls.Add(this.m_UICBitGroupBox, 1, 0);
      this.m_TableLayoutPanelRegisters.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_TableLayoutPanelRegisters.Location = new System.Drawing.Point(0, 0);
      this.m_TableLayoutPanelRegisters.Margin = new System.Windows.Forms.Padding(0);
      this.m_TableLayoutPanelRegisters.Name = "m_TableLayoutPanelRegisters";
      this.m_TableLayoutPanelRegisters.RowCount = 1;
      this.m_TableLayoutPanelRegisters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_TableLayoutPanelRegisters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.m_TableLayoutPanelRegisters.Size = new System.Drawing.Size(640, 90);
      this.m_TableLayoutPanelRegisters.TabIndex = 1;
      // 
      // m_ChargerBitGroupBox
      // 
      this.m_ChargerBitGroupBox.AutoSize = true;
      this.m_ChargerBitGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_ChargerBitGroupBox.Location = new System.Drawing.Point(3, 3);
      this.m_ChargerBitGroupBox.Name = "m_ChargerBitGroupBox";
      this.m_ChargerBitGroupBox.Size = new System.Drawing.Size(314, 84);
      this.m_ChargerBitGroupBox.TabIndex = 0;
      // 
      // m_UICBitGroupBox
      // 
      this.m_UICBitGroupBox.AutoSize = true;
      this.m_UICBitGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_UICBitGroupBox.Location = new System.Drawing.Point(323, 3);
      this.m_UICBitGroupBox.Name = "m_UICBitGroupBox";
      this.m_UICBitGroupBox.Size = new System.Drawing.Size(314, 84);
      this.m_UICBitGroupBox.TabIndex = 0;
      // 
      // m_ChargingUICOpCodeBox
      // 
      this.m_ChargingUICOpCodeBox.AutoSize = true;
      this.m_ChargingUICOpCodeBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_ChargingUICOpCodeBox.Location = new System.Drawing.Point(3, 93);
      this.m_ChargingUICOpCodeBox.Name = "m_ChargingUICOpCodeBox";
      this.m_ChargingUICOpCodeBox.Size = new System.Drawing.Size(634, 55);
      this.m_ChargingUICOpCodeBox.TabIndex = 2;
      // 
      // ChargingPage
      // 
      this.Controls.Add(this.m_TableLayoutPanelRoot);
      this.Name = "ChargingPage";
      this.Size = new System.Drawing.Size(640, 480);
      this.m_TableLayoutPanelRoot.ResumeLayout(false);
      this.m_TableLayoutPanelRoot.PerformLayout();
      this.m_GroupBoxAdaptiveChargingLog.ResumeLayout(false);
      this.m_GroupBoxAdaptiveChargingLog.PerformLayout();
      this.m_TableLayoutPanelRegisters.ResumeLayout(false);
      this.m_TableLayoutPanelRegisters.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
