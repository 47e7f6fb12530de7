/*
 * Hosts a non-modal GPIO monitor panel that shows the CMOD's pins as two rows of up to fourteen
 * LED boxes and refreshes their states once or repeatedly. The row boxes are rebuilt when the
 * panel is constructed, when it is initialized and when the CMOD connection comes up, and each
 * rebuild reapplies the saved pin presets from this extension's UI data. The Refresh button
 * toggles a Worker. Starting it copies the interval box settings, and its loop asks every row to
 * read its pins until auto-refresh is off or the worker is aborted. The worker's start and
 * completion events lock and unlock the interval box and switch CmodComm.QoS and the rows' busy
 * flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using TelneVo.Cmod;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Data;

namespace TelneVo.Extensions.CMODPinMon
{
  //============================================================================
  [ToolboxItem(false)]
  public partial class CMODPinMon : ExtClient
  {
    #region Constants

    /// <summary>
    /// Together with PIN_ROW_COUNT this sets the grid to 2 × 14 = 28 pin boxes, so GPIO infos past
    /// the 28th get no box.
    /// </summary>
    private const int PINS_PER_ROW = 14;
    private const int PIN_ROW_COUNT = 2;

    #endregion

    #region Data

    /// <summary>
    /// Its one-time flag brackets each row rebuild. The constructor wires its Suspended and Resumed
    /// events to suspend and resume layout of this control and both panels.
    /// </summary>
    private Tap m_UISuspendResumeControl = new Tap();
    private List<PinRowBox> m_PinRows = new List<PinRowBox>();
    private UIData m_CmodPinUIData;

    #endregion

    #region Properties

    public override string ID { get { return "CMODPINMON"; } }

    public override string Version { get { return "1.0"; } }

    public override string ButtonName { get { return "GPIO Monitor"; } }

    public override string WindowsTitle { get { return "CMOD GPIO Monitor"; } }

    public override bool NonModal { get { return true; } }

    #endregion

    #region Setup

    public CMODPinMon()
    {
      InitializeComponent();
      m_UISuspendResumeControl.Suspended += new EventHandler((_sender, _e) => onUISuspended(_sender, _e));
      m_UISuspendResumeControl.Resumed += new EventHandler((_sender, _e) => onUIResumed(_sender, _e));
      // Rows are built here before Initialize has loaded UI data. Initialize and
      // HandleCmodCommConnected rebuild them later.
      createPinRowBoxes();
      updateRefreshButtonText();
    }

    public override void Initialize()
    {
      base.Initialize();
      // The preset data must be loaded before the rebuild, because createPinRowBoxes ends with
      // loadPinPreset.
      m_CmodPinUIData = ProgramData.FindUIData(ID);
      createPinRowBoxes();
    }

    public override void Deinitialize()
    {
      base.Deinitialize();
      // Stops any running refresh loop. stopRefreshWorker returns at once if none is running.
      stopRefreshWorker();
    }

    //--------------------------------------------------------------------------

    protected override void HandleCmodCommConnected()
    {
      base.HandleCmodCommConnected();
      // A new connection can bring a different GPIOInfos list, so the rows are recreated from it.
      createPinRowBoxes();
    }

    private void createPinRowBoxes()
    {
      // Layout stays suspended for the whole rebuild, so the panel is not laid out again after
      // every added row.
      using (m_UISuspendResumeControl.GetOneTimeFlag())
      {
        m_PinRows.Clear();
        m_TableLayoutPanelTop.DestroyChildren();
        m_TableLayoutPanelTop.Controls.Clear();
        m_TableLayoutPanelTop.RowStyles.Clear();
        // RowCount doubles as the loop counter. It restarts at 0 and each Add below increments it,
        // so exactly PIN_ROW_COUNT rows are added.
        m_TableLayoutPanelTop.RowCount = 0;
        while (m_TableLayoutPanelTop.RowCount < PIN_ROW_COUNT)
        {
          var _infos = (CmodComm == null) ? null : CmodComm.GPIOInfos;
          var _pinRow = createPinRowBox(_infos, m_TableLayoutPanelTop.RowCount);
          m_PinRows.Add(_pinRow);
          _pinRow.AutoSize = true;
          _pinRow.Dock = DockStyle.Fill;
          m_TableLayoutPanelTop.RowStyles.Add(new RowStyle());
          m_TableLayoutPanelTop.Controls.Add(_pinRow, 0, m_TableLayoutPanelTop.RowCount++);
        }
        loadPinPreset();
      }
    }

    private PinRowBox createPinRowBox(IEnumerable<CmodComm.PinInfo> pinInfos, int row)
    {
      // Each row takes the slice that starts at row × 14, limited to 14. With 20 infos, row 0 gets
      // pins 0–13 and row 1 gets pins 14–19. With 10 infos, row 1 starts at 14, which is at least
      // 10, so it gets an empty row box.
      int _pinInfoCount = pinInfos.SafeCount();
      int _start = row * PINS_PER_ROW;
      int _count = (_pinInfoCount - _start).LimitMax(PINS_PER_ROW);
      return (_start >= _pinInfoCount) ? new PinRowBox(PINS_PER_ROW, Enumerable.Empty<CmodComm.PinInfo>()) :
      new PinRowBox(PINS_PER_ROW, pinInfos.Skip(_start).Take(_count));
    }

    private void onUISuspended(object sender, EventArgs e)
    {
      // The outer control is suspended first here and resumed last in onUIResumed, so the nesting
      // unwinds innermost-first.
      SuspendLayout();
      m_TableLayoutPanelRoot.SuspendLayout();
      m_TableLayoutPanelTop.SuspendLayout();
    }

    private void onUIResumed(object sender, EventArgs e)
    {
      m_TableLayoutPanelTop.ResumeLayout(false);
      m_TableLayoutPanelTop.PerformLayout();
      m_TableLayoutPanelRoot.ResumeLayout(false);
      m_TableLayoutPanelRoot.PerformLayout();
      base.ResumeLayout(false);
      base.PerformLayout();
    }

    private void loadPinPreset()
    {
      // Every pin starts disabled, so pins with no matching preset stay unmonitored. When there is
      // no UI data at all, every pin stays unmonitored.
      m_PinRows.ForEach(_pinRow => _pinRow.PinEnabled = false);
      if (m_CmodPinUIData == null) { return; }
      var _pinUIBoxes = m_PinRows.SelectMany(_pinRow => _pinRow.PinUIBoxes).ToArray();
      // Matches items named CMODPIN, or CMODPIN_ followed by digits. Each item is read for ID,
      // MONITOR, ALIAS and DIRECTION children.
      foreach (var _item in m_CmodPinUIData.Filter(@"^CMODPIN(_\d+)?$"))
      {
        var _itemID = _item.Children().NamedSingle("ID");
        var _itemMonitor = _item.Children().NamedSingle("MONITOR");
        var _itemAlias = _item.Children().NamedSingle("ALIAS");
        var _itemDir = _item.Children().NamedSingle("DIRECTION");
        if (_itemID == null || _itemID.Value.IsNotMeaningful()) { continue; }
        // SingleOrDefault throws if two boxes match the same ID. An ID that matches no box is
        // skipped.
        var _pinUIBox = _pinUIBoxes.SingleOrDefault(_box => _box.MatchPin(_itemID.Value));
        if (_pinUIBox == null) { continue; }
        // A missing MONITOR leaves the pin disabled. A missing DIRECTION becomes an empty string,
        // which the PinDir setter ignores, so the pin keeps its current direction.
        var _enable = _itemMonitor == null ? false : _itemMonitor.Value.StringToBool();
        var _alias = _itemAlias == null ? "" : _itemAlias.Value;
        var _direction = _itemDir == null ? "" : _itemDir.Value;
        _pinUIBox.ConfigPin(_enable, _alias, _direction);
      }
    }

    //==========================================================================

    private void updateRefreshButtonText()
    {
      // RefreshWorker is set while a refresh run exists, so during a run the button offers Stop.
      m_ButtonRefresh.Text = RefreshWorker == null ? "Refresh" : "Stop";
    }

    private void refreshPinStates()
    {
      foreach (var _pinRow in m_PinRows)
      {
        // Each row's read is dispatched through BestInvokeAsync on that row control rather than
        // run inline in the worker loop.
        _pinRow.BestInvokeAsync(() => _pinRow.ReadColumns());
      }
    }

    //==========================================================================

    private Worker RefreshWorker { get; set; }

    private bool AutoRefresh { get; set; }

    private double AutoRefreshFreq { get; set; }

    private void startRefreshWorker()
    {
      // ButtonRefresh_Click checks RefreshWorker before calling this, so a second start while one
      // is running is treated as an error.
      if (RefreshWorker != null) { throw Exceptions.New<InvalidOperationException>("Auto-refresh is already started."); }
      // The interval box settings are copied once here, so changing the box mid-run has no effect.
      // WorkStarted also disables the box.
      AutoRefresh = m_EveryTimeBox.Checked;
      AutoRefreshFreq = m_EveryTimeBox.TimeValue;
      RefreshWorker = new Worker("CMOD GPIO Monitor");
      RefreshWorker.WorkStarted += new EventHandler(RefreshWorker_WorkStarted);
      RefreshWorker.WorkCompleted += new EventHandler(RefreshWorker_WorkCompleted);
      RefreshWorker.DoWork += new EventHandler(RefreshWorker_DoWork);
      RefreshWorker.RunWorkerAsync();
    }

    private void stopRefreshWorker()
    {
      if (RefreshWorker == null) { return; }
      RefreshWorker.CancelWorkerSync();
      RefreshWorker = null;
    }

    private void RefreshWorker_WorkStarted(object sender, EventArgs e)
    {
      updateRefreshButtonText();
      m_EveryTimeBox.Enabled = false;
      CmodComm.QoS = true;
      m_PinRows.SetBusy(true);
    }

    private void RefreshWorker_WorkCompleted(object sender, EventArgs e)
    {
      // Clearing RefreshWorker here lets a one-shot refresh end by itself and returns the button
      // text to Refresh.
      RefreshWorker = null;
      m_EveryTimeBox.Enabled = true;
      CmodComm.QoS = false;
      m_PinRows.SetBusy(false);
      updateRefreshButtonText();
    }

    private void RefreshWorker_DoWork(object sender, EventArgs e)
    {
      var _worker = (Worker)sender;
      // Always refreshes at least once. AutoRefreshFreq is used as a wait in milliseconds. With
      // 500 and auto-refresh on, the inner loop sleeps about five 100 ms steps before the next
      // refresh. With auto-refresh off, it returns right after the first refresh. An abort is
      // noticed within about 100 ms.
      do
      {
        refreshPinStates();
        _worker.TimeStamp = DateTime.Now;
        while (_worker.TimeStamp.AddMilliseconds(AutoRefreshFreq) > DateTime.Now)
        {
          if (!AutoRefresh || _worker.Aborting)
          {
            return;
          }
          System.Threading.Thread.Sleep(100);
        }
      } while (AutoRefresh && !_worker.Aborting);
    }

    //==========================================================================

    private void ButtonRefresh_Click(object sender, EventArgs e)
    {
      if (RefreshWorker != null)
      {
        stopRefreshWorker();
      }
      else
      {
        // Only starting a refresh needs a connection. Stopping is allowed at any time.
        if (!IsCmodConnected)
        {
          ErrMsgBox.NotConnException.Show(FindForm(), "Refresh GPIO");
          return;
        }
        startRefreshWorker();
      }
    }

    #endregion
  }
}
