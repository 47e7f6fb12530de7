// One row of the GPIO Monitor: a lamp box (PinUIBox) for each pin given, then empty boxes up to
// the row's column count, so every row is as wide as the others.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Cmod;
using TelneVo.Library;

namespace TelneVo.Extensions.CMODPinMon
{
  //============================================================================
  internal class PinRowBox : ExtUserControlBase, IBusyFlagContainer
  {
    private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRow;
    private PinUIBox[] m_PinUIBoxes;
    private bool m_Busy;

    //==========================================================================

    public bool Busy
    {
      get { return m_Busy; }
      set { m_Busy = value; m_PinUIBoxes.SetBusy(value); }
    }

    public IEnumerable<PinUIBox> PinUIBoxes { get { return m_PinUIBoxes; } }

    /// <summary>
    /// Enables or disables every pin of the row; empty boxes stay disabled.
    /// </summary>
    public bool PinEnabled
    {
      set { foreach (var _box in m_PinUIBoxes) { _box.PinEnabled = value; } }
    }

    //==========================================================================

    #region Setup

    public PinRowBox(int columns, IEnumerable<CmodComm.PinInfo> pinInfos)
    {
      m_PinUIBoxes = pinInfos.Take(columns).Select(_info => new PinUIBox(_info)).ToArray();
      m_PinUIBoxes = m_PinUIBoxes.Concat(Enumerable.Range(0, columns - m_PinUIBoxes.Length).Select(_i => PinUIBox.Empty)).ToArray();

      SuspendLayout();
      m_TableLayoutPanelRow = new TelneVo.Library.GUI.TableLayoutPanel();
      m_TableLayoutPanelRow.SuspendLayout();
      m_TableLayoutPanelRow.AutoSize = true;
      m_TableLayoutPanelRow.BackColor = System.Drawing.Color.White;
      m_TableLayoutPanelRow.Dock = DockStyle.Fill;
      m_TableLayoutPanelRow.Margin = new Padding(0);
      m_TableLayoutPanelRow.RowCount = 1;
      m_TableLayoutPanelRow.RowStyles.Add(new RowStyle());
      m_TableLayoutPanelRow.ColumnCount = columns;
      for (int _column = 0; _column < columns; _column++)
      {
        m_TableLayoutPanelRow.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / columns));
        m_PinUIBoxes[_column].Anchor = AnchorStyles.None;
        m_TableLayoutPanelRow.Controls.Add(m_PinUIBoxes[_column], _column, 0);
      }
      Controls.Add(m_TableLayoutPanelRow);
      m_TableLayoutPanelRow.ResumeLayout(false);
      m_TableLayoutPanelRow.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion

    #region GUI

    /// <summary>
    /// Reads the pin of each column; boxes show the states the reads bring.
    /// </summary>
    public void ReadColumns()
    {
      foreach (var _box in m_PinUIBoxes) { _box.ReadPinState(); }
    }

    #endregion
  }
}
