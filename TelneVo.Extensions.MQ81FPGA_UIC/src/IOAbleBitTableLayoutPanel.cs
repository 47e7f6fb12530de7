// A bit table layout panel that reads and writes its bits itself: Read reads them from the device,
// Write writes the writeable ones.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Setup;

namespace TelneVo.Extensions.Base.UI
{
  public class IOAbleBitTableLayoutPanel : BitTableLayoutPanel
  {
    private MaximStyle.MaximButton m_ButtonRead;
    private MaximStyle.MaximButton m_ButtonWrite;

    /// <summary>
    /// A cell per bit, in the order given.
    /// </summary>
    public IOAbleBitTableLayoutPanel(IEnumerable<ProgramData.Bit> bits)
      : base(bits.Select(_bit => new BitTuple(null, null, _bit)))
    {
      // Layout stays suspended until the footer is added, so the panel lays out once.
      SuspendLayout();
      var tableLayoutPanelButtons = new TelneVo.Library.GUI.TableLayoutPanel()
      {
        AutoSize = true,
        ColumnCount = 2,
        Dock = DockStyle.Fill,
        Margin = new Padding(0),
        RowCount = 1,
      };
      tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      tableLayoutPanelButtons.RowStyles.Add(new RowStyle(SizeType.AutoSize));

      m_ButtonRead = new MaximStyle.MaximButton() { Text = "Read", Dock = DockStyle.Fill, UseVisualStyleBackColor = true };
      m_ButtonRead.Click += ButtonRead_Click;
      m_ButtonWrite = new MaximStyle.MaximButton() { Text = "Write", Dock = DockStyle.Fill, UseVisualStyleBackColor = true };
      m_ButtonWrite.Click += ButtonWrite_Click;
      // Write starts enabled only if at least one bit is writeable. OnBusyChanged applies the same
      // rule, so Write never turns on for a table with nothing to write.
      m_ButtonWrite.Enabled = Bits.Writeable().NotEmpty();
      tableLayoutPanelButtons.Controls.Add(m_ButtonRead, 0, 0);
      tableLayoutPanelButtons.Controls.Add(m_ButtonWrite, 1, 0);

      AddFooter(tableLayoutPanelButtons);
      ResumeLayout(false);
      PerformLayout();
    }

    protected override void OnBusyChanged(EventArgs e)
    {
      base.OnBusyChanged(e);
      m_ButtonRead.Enabled = !Busy;
      m_ButtonWrite.Enabled = !Busy && Bits.Writeable().NotEmpty();
    }

    /// <summary>
    /// Reads the readable bits, or writes the writeable ones, while the panel is busy.
    /// </summary>
    private void accessDev(bool write)
    {
      // Without a connected module, the error is shown and the panel never becomes busy, so the
      // buttons keep their state.
      if (!AppData.IsCmodConnected)
      {
        ErrMsgBox.NotConnException.Show(FindForm(), TableName);
        return;
      }

      try
      {
        // The using block releases the busy flag even when the device call throws, before the
        // catch shows the error.
        using (GetBusyOneTimeFlag())
        {
          if (write)
            Bits.Writeable().NonBurstWriteDev();
          else
            Bits.Readable().NonBurstReadDev();
        }
      }
      catch (Exception ex)
      {
        ErrMsgBox.Show(FindForm(), ex, TableName + (write ? " Write" : " Read"), TelneVoFontType.Error);
      }
    }

    private void ButtonRead_Click(object sender, EventArgs e)
    {
      accessDev(false);
    }

    private void ButtonWrite_Click(object sender, EventArgs e)
    {
      accessDev(true);
    }
  }
}
