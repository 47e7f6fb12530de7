// A group box around a bit table layout panel, titled with the panel's table name.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TelneVo.Extensions.Base.UI;

namespace TelneVo.Extensions.MQ81FPGA_UIC
{
  [ToolboxItem(false)]
  internal class BitGroupBox : TelneVo.Library.GUI.GroupBox
  {
    private BitTableLayoutPanel m_BitTableLayoutPanel;

    /// <summary>
    /// The panel filling the box; a panel set before is taken out.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public BitTableLayoutPanel BitTableLayoutPanel
    {
      get { return m_BitTableLayoutPanel; }
      set
      {
        SuspendLayout();
        if (m_BitTableLayoutPanel != null)
        {
          m_BitTableLayoutPanel.TableNameChanged -= onBitTableLayoutPanelTableNameChanged;
          Controls.Remove(m_BitTableLayoutPanel);
        }
        m_BitTableLayoutPanel = value;
        if (value != null)
        {
          value.AutoSize = true;
          value.Dock = DockStyle.Fill;
          value.TableNameChanged += onBitTableLayoutPanelTableNameChanged;
          Controls.Add(value);
        }
        Text = value == null ? null : value.TableName;
        ResumeLayout(false);
        PerformLayout();
      }
    }

    private void onBitTableLayoutPanelTableNameChanged(object sender, EventArgs e)
    {
      Text = ((BitTableLayoutPanel)sender).TableName;
    }
  }
}
