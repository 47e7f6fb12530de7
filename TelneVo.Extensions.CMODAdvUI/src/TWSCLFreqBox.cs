/*
 * Lets the user read and write the CMOD link's I2C speed configuration byte through a
 * SpeedByteBox. The box is filled from CmodComm.I2CSpeed at construction and on each connect, and
 * the panel is disabled on disconnect. Preset choices come from a fixed frequency list converted
 * to config bytes.
 */
using TelneVo.Cmod;
using TelneVo.Library;
using TelneVo.Library.GUI;
using System;
using System.ComponentModel;
using System.Linq;
using TelneVo.Resources;

namespace TelneVo.Extensions.CMODAdvUI
{
  /// <summary>
  /// Defines an interface for selecting the CMOD's operating SCL frequency.
  /// </summary>
	internal class TWSCLFreqBox
    :ExtUserControlBase
	{
    private IContainer components;
    private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
    private SpeedByteBox m_SpeedByteBox;
    private System.Windows.Forms.ToolTip m_ToolTip;

    public TWSCLFreqBox()
    {
      this.InitializeComponent();

      // Select is deferred, so SpeedConfigByte runs when the box enumerates the presets, not here.
      m_SpeedByteBox.PresetSpeedBytes = PresetFrequencies.Select(_freq => CmodComm.SpeedConfigByte(_freq));

      // Before a connection this returns early, so the box keeps its default value.
      this.updateSpeedByteBox();
    }

    protected override void HandleCmodCommConnected()
    {
      base.HandleCmodCommConnected();

      // Re-reads on connect so the box shows the device's current byte.
      this.updateSpeedByteBox();

      m_TableLayoutPanelRoot.Enabled = true;
    }

    protected override void HandleCmodCommDisconnected()
    {
      base.HandleCmodCommDisconnected();

      m_TableLayoutPanelRoot.Enabled = false;
    }

    private void updateSpeedByteBox()
    {
      // Reading I2CSpeed needs a live connection, so the box is left unchanged otherwise.
      if (!this.IsCmodConnected)
        return;

      m_SpeedByteBox.SpeedByte = this.CmodComm.I2CSpeed;
    }

    private void SpeedByteBox_QueryButtonClick(object sender, EventArgs e)
    {
      this.updateSpeedByteBox();
    }

    private void SpeedByteBox_SetButtonClick(object sender, EventArgs e)
    {
      this.SetServerWaitCursor(true);
      try
      {
        this.ClearServerStatusMessage();
        // Throwing here routes a missing connection into the same error dialog as a failed write.
        if (!this.IsCmodConnected)
          throw Exceptions.CMODNotConnException;

        byte configByte = m_SpeedByteBox.SpeedByte;
        this.CmodComm.I2CSpeed = configByte;
        this.SetServerStatusMessage("SCL freq written {0}", SyntaxTool.HexStringPrefixed0x(configByte));
        // Reads back after writing so the box shows the byte the device now holds.
        this.updateSpeedByteBox();
      }
      catch (Exception x)
      {
        ErrMsgBox.Show(this.FindForm(), x, "Set SCL Frequency", TelneVoFontType.NormalText);
      }
      finally
      {
        // Runs even when the write throws, so the wait cursor is always cleared.
        this.SetServerWaitCursor(false);
      }
    }

    protected override void Dispose(bool disposing)
    {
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
      this.m_SpeedByteBox = new TelneVo.Extensions.CMODAdvUI.SpeedByteBox();
      this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.m_TableLayoutPanelRoot.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_TableLayoutPanelRoot
      // 
      this.m_TableLayoutPanelRoot.AutoSize = true;
      this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
      this.m_TableLayoutPanelRoot.ColumnCount = 1;
      this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_TableLayoutPanelRoot.Controls.Add(this.m_SpeedByteBox, 0, 0);
      this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
      this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
      this.m_TableLayoutPanelRoot.RowCount = 2;
      this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(635, 179);
      this.m_TableLayoutPanelRoot.TabIndex = 1;
      // 
      // m_SpeedByteBox
      // 
      this.m_SpeedByteBox.AutoSize = true;
      this.m_SpeedByteBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_SpeedByteBox.Location = new System.Drawing.Point(3, 3);
      this.m_SpeedByteBox.Name = "m_SpeedByteBox";
      this.m_SpeedByteBox.Size = new System.Drawing.Size(629, 90);
      this.m_SpeedByteBox.TabIndex = 2;
      this.m_SpeedByteBox.SetButtonClick += new System.EventHandler(this.SpeedByteBox_SetButtonClick);
      // 
      // TWSCLFreqBox
      // 
      this.Controls.Add(this.m_TableLayoutPanelRoot);
      this.Name = "TWSCLFreqBox";
      this.Size = new System.Drawing.Size(635, 179);
      this.m_TableLayoutPanelRoot.ResumeLayout(false);
      this.m_TableLayoutPanelRoot.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    /// <summary>
    /// Each entry goes through SpeedConfigByte in the constructor to form one preset byte.
    /// </summary>
    private static readonly uint[] PresetFrequencies = new uint[] { 100000, 200000, 400000, 800000, 1000000 };
  }
}
