/*
 * Shows charger and UIC register bits, a fixed set of UIC opcodes, and a log that a background
 * worker fills by polling the UIC. The enable check box in the log box starts and stops the
 * worker, and a comm disconnect stops it too. Each poll sends opcode 0x6E and decodes the reply
 * into 14 16-bit fields. A line is appended only when the reply's first two fields change. While
 * the worker runs, the comm link's QoS flag is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TelneVo.Data;
using TelneVo.Extensions.Base.UI;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Setup;
using TelneVo.Extensions.UIC_MICOM;

namespace TelneVo.Extensions.MQ81FPGA_UIC
{
  [ToolboxItem(false)]
  internal partial class ChargingPage : ExtUserControlBase
  {
    /// <summary>
    /// Opcode sent on every poll; LogWorkerInterval is the base wait between polls, in
    /// milliseconds.
    /// </summary>
    private const int AdaptiveChargingLogOpCode = 0x6E;
    private const int LogWorkerInterval = 3000;

    /// <summary>
    /// Made in code, not by the designer; while unchecked, the poll loop reports no exceptions.
    /// </summary>
    private Library.GUI.CheckBox m_CheckBoxShowError;
    private Worker m_LogWorker;

    /// <summary>
    /// Builds the designer layout and puts the "Show Error" check box into the log box's
    /// user-control slot. The public constructor runs this first.
    /// </summary>
    private ChargingPage()
    {
      SuspendLayout();
      InitializeComponent();
      m_TableLayoutPanelRoot.SuspendLayout();
      m_GroupBoxAdaptiveChargingLog.SuspendLayout();
      m_LogBox.SuspendLayout();

      m_CheckBoxShowError = new Library.GUI.CheckBox()
      {
        Checked = true,
        AutoCheck = true,
        Text = "Show Error",
        AutoSize = true,
        Dock = DockStyle.Fill,
      };
      m_LogBox.SetUserControl(m_CheckBoxShowError);

      m_LogBox.ResumeLayout(false);
      m_LogBox.PerformLayout();
      m_GroupBoxAdaptiveChargingLog.ResumeLayout(false);
      m_GroupBoxAdaptiveChargingLog.PerformLayout();
      m_TableLayoutPanelRoot.ResumeLayout(false);
      m_TableLayoutPanelRoot.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }

    public ChargingPage(ExtUIData extUIData)
      : this()
    {
      // Both slave lookups feed the bit expressions below, and their FullID becomes each bit
      // table's name.
      var chgrList = AppData.ProgramData.Device.Slave("CHGR");
      var uicList = AppData.ProgramData.Device.Slave("UIC");

      SuspendLayout();
      m_TableLayoutPanelRoot.SuspendLayout();
      m_TableLayoutPanelRegisters.SuspendLayout();

      {
        // One named bit field is picked from each of several charger registers.
        var chgrBits = new List<ProgramData.Bit>();
        {
          chgrBits.Add(ProgramData.ParseBitExpression("CHG_CNFG_06.CHGPROT", chgrList));
          chgrBits.Add(ProgramData.ParseBitExpression("CHG_CNFG_04.CHG_CV_PRM", chgrList));
          chgrBits.Add(ProgramData.ParseBitExpression("CHG_CNFG_09.CHGIN_ILIM", chgrList));
          chgrBits.Add(ProgramData.ParseBitExpression("CHG_DTLS_00.CHGIN_DTLS", chgrList));
          chgrBits.Add(ProgramData.ParseBitExpression("CHG_CNFG_00.MODE", chgrList));
          chgrBits.Add(ProgramData.ParseBitExpression("CHG_DTLS_01.CHG_DTLS", chgrList));
          chgrBits.Add(ProgramData.ParseBitExpression("CHG_CNFG_02.CHG_CC", chgrList));
        }
        m_ChargerBitGroupBox.BitTableLayoutPanel = new IOAbleBitTableLayoutPanel(chgrBits);
        m_ChargerBitGroupBox.BitTableLayoutPanel.TableName = chgrList.FullID;
      }

      {
        // Unlike the charger side, every bit of each of these three UIC registers is shown.
        var uicBits = new List<ProgramData.Bit>();
        {
          uicBits.AddRange(ProgramData.ParseRegisterExpression("USBC_STATUS1", uicList).Bits);
          uicBits.AddRange(ProgramData.ParseRegisterExpression("USBC_STATUS2", uicList).Bits);
          uicBits.AddRange(ProgramData.ParseRegisterExpression("BC_STATUS", uicList).Bits);
        }
        m_UICBitGroupBox.BitTableLayoutPanel = new IOAbleBitTableLayoutPanel(uicBits);
        m_UICBitGroupBox.BitTableLayoutPanel.TableName = uicList.FullID;
      }

      m_TableLayoutPanelRegisters.ResumeLayout(false);
      m_TableLayoutPanelRegisters.PerformLayout();

      // The opcodes are added while the flag from GetOneTimeFlag is held, and the using block
      // releases it after the last Add.
      using (m_ChargingUICOpCodeBox.UICOpCodeListUpdateTap.GetOneTimeFlag())
      {
        m_ChargingUICOpCodeBox.UICOpCodes.Add(0x20);
        m_ChargingUICOpCodeBox.UICOpCodes.Add(0x22);
        m_ChargingUICOpCodeBox.UICOpCodes.Add(0x61);
        m_ChargingUICOpCodeBox.UICOpCodes.Add(0x6D);
        m_ChargingUICOpCodeBox.UICOpCodes.Add(0x70);
        m_ChargingUICOpCodeBox.UICOpCodes.Add(0x64);
      }

      // Pins the opcode row to the box's preferred height plus its vertical margin. The designer
      // gave that row an auto-size style.
      int height = m_ChargingUICOpCodeBox.PreferredSize.Height;
      height += m_ChargingUICOpCodeBox.Margin.Vertical;
      var cellPosition = m_TableLayoutPanelRoot.GetCellPosition(m_ChargingUICOpCodeBox);
      m_TableLayoutPanelRoot.RowStyles[cellPosition.Row] = new RowStyle(SizeType.Absolute, height);

      m_TableLayoutPanelRoot.ResumeLayout(false);
      m_TableLayoutPanelRoot.PerformLayout();

      ResumeLayout(false);
      PerformLayout();
    }
    /// <summary>
    /// Without this, the worker would keep polling a link that is going away.
    /// </summary>
    protected override void HandleCmodCommDisconnecting()
    {
      base.HandleCmodCommDisconnecting();

      stopLogWorker();
    }
    #region Worker, Listener

    /// <summary>
    /// Only one worker may exist. m_LogWorker stays set until stopLogWorker or the completion
    /// handler clears it, so a second start throws.
    /// </summary>
    private void startLogWorker()
    {
      if (m_LogWorker != null)
        throw Exceptions.New<InvalidOperationException>("Log Listener is already started.");

      m_LogWorker = new Worker("MQ81FPGA Logger");
      m_LogWorker.WorkStarted += onLogWorkerStarted;
      m_LogWorker.WorkCompleted += onLogWorkerCompleted;
      m_LogWorker.ProgressChanged += onLogWorkerProgressChanged;
      m_LogWorker.DoWork += onLogWorkerDo;
      m_LogWorker.RunWorkerAsync();
    }
    private void stopLogWorker()
    {
      Worker.SafeDestroy(ref m_LogWorker);
    }
    /// <summary>
    /// QoS is raised for as long as the worker runs and lowered in onLogWorkerCompleted.
    /// </summary>
    private void onLogWorkerStarted(object sender, EventArgs e)
    {
      AppData.CmodComm.QoS = true;
    }
    private void onLogWorkerCompleted(object sender, EventArgs e)
    {
      AppData.CmodComm.QoS = false;

      var worker = (Worker)sender;
      // An exception that aborted the loop is shown to the user before the worker is destroyed,
      // which lets a later start succeed.
      if (worker.ExceptionAborted)
      {
        ErrMsgBox.Show(FindForm(), worker.Exception, "Adaptive Charging Log", Resources.TelneVoFontType.RichiaNeuStn22);
      }
      Worker.SafeDestroy(ref m_LogWorker);
    }
    /// <summary>
    /// The loop posts its text through ReportProgressAsync, and this handler appends it to the log
    /// box.
    /// </summary>
    private void onLogWorkerProgressChanged(object sender, Library.GUI.Worker.ProgressChangedEventArgs e)
    {
      var worker = (Worker)sender;
      m_LogBox.AppendLog(e.Message);
    }
    private void onLogWorkerDo(object sender, EventArgs e)
    {
      var worker = (Worker)sender;
      long elapsed = 0;
      int sleepTimerDurationOffset = 0;
      // Both start at 0xffff, so the first reply is logged unless its first two fields are both
      // 0xffff.
      ushort tsOld = 0xffff;
      ushort tsNow = 0xffff;
      while (!worker.Aborting)
      {
        worker.TimeStamp = DateTime.Now;
        // The wait is the base interval plus a back-off that grows by 5000 ms with each
        // consecutive timeout. For example, after two timeouts in a row the next wait is 3000 +
        // 10000 = 13000 ms. The first successful reply resets it to 3000.
        worker.ResetSleepTimer(LogWorkerInterval + sleepTimerDurationOffset);
        try
        {
          // The abort check is passed in, so a stop can end the request while it waits.
          var reply = UICProcessor.SendReqSync(() => worker.Aborting, AdaptiveChargingLogOpCode);
          elapsed = 0;
          sleepTimerDurationOffset = 0;

          int num;
          int[] array;
          // Each int in the array holds one byte of the reply. Consecutive pairs form
          // little-endian 16-bit values, so the 14 fields use entries 0 to 27.
          UICProcessor.SplitReq(reply, out num, out array);
          const bool isRcvDataLittleEndian = true;
          var ts = array.Skip(0).Take(2).CastToBytes().ToUInt16(isRcvDataLittleEndian);
          var ts2 = array.Skip(2).Take(2).CastToBytes().ToUInt16(isRcvDataLittleEndian);
          var elapsedMs = array.Skip(4).Take(2).CastToBytes().ToUInt16(isRcvDataLittleEndian);
          var iter = array.Skip(6).Take(2).CastToBytes().ToUInt16(isRcvDataLittleEndian);
          var tw_s = array.Skip(8).Take(2).CastToBytes().ToUInt16(isRcvDataLittleEndian);
          var inow_mA = array.Skip(10).Take(2).CastToBytes().ToUInt16(isRcvDataLittleEndian);
          var chgCC = array.Skip(12).Take(2).CastToBytes().ToUInt16(isRcvDataLittleEndian);
          var q0_As = array.Skip(14).Take(2).CastToBytes().ToUInt16(isRcvDataLittleEndian);
          var t_K = array.Skip(16).Take(2).CastToBytes().ToUInt16(isRcvDataLittleEndian);
          var soc0 = array.Skip(18).Take(2).CastToBytes().ToUInt16(isRcvDataLittleEndian);
          var fgCurr = array.Skip(20).Take(2).CastToBytes().ToUInt16(isRcvDataLittleEndian);
          var uo_V = array.Skip(22).Take(2).CastToBytes().ToUInt16(isRcvDataLittleEndian);
          var vcell_V = array.Skip(24).Take(2).CastToBytes().ToUInt16(isRcvDataLittleEndian);
          var qmax_As = array.Skip(26).Take(2).CastToBytes().ToUInt16(isRcvDataLittleEndian);
          // A line is written only when ts or ts2 differs from the previous reply, so repeated
          // replies add nothing to the log.
          if (tsOld != ts || tsNow != ts2)
          {
            var sb = new StringBuilder();
            sb.AppendFormat("{0:X4}:", ts);
            // If bit 15 of ts is clear, the line has only the "XXXX:" prefix. If it is set, the
            // remaining fields follow, and the low 15 bits select the layout.
            if ((ts & 0x8000) != 0)
            {
              sb.AppendFormat("ts={0:X4}", ts2);
              // When the low 15 bits equal 1, the elapsed, iter, tw, Inow and ChgCC fields are
              // left out. The last field is then printed as FullCapNom instead of Qmax and Q0.
              if ((ts & 0x7fff) != 0x0001)
              {
                sb.AppendFormat(",elapsed={0,5}ms", elapsedMs.ToString());
                sb.AppendFormat(",iter={0,2}", iter.ToString());
                sb.AppendFormat(",tw={0,4}s", tw_s.ToString());
                sb.AppendFormat(",Inow={0,4}mA", inow_mA.ToString());
                sb.AppendFormat(",ChgCC={0}", chgCC.HexStringPrefixed0x());
              }
              // These fields are converted through Half and then scaled. Multiplying by 100 or
              // 1000 turns the values into a percentage or into milli-units.
              sb.AppendFormat(",T={0,3}K", ((double)(Half)t_K).DoubleToString("F0"));
              sb.AppendFormat(",SOC0={0,3}%", ((double)(Half)soc0 * 100).DoubleToString("F0"));
              sb.AppendFormat(",fgCurr={0,5}mA", ((double)(Half)fgCurr * 1000).DoubleToString("F0"));
              sb.AppendFormat(",Uo={0,4}mV", ((double)(Half)uo_V * 1000).DoubleToString("F0"));
              sb.AppendFormat(",Vcell={0,4}mV", ((double)(Half)vcell_V * 1000).DoubleToString("F0"));
              if ((ts & 0x7fff) != 0x0001)
              {
                sb.AppendFormat(",Qmax={0,9}", ((double)(Half)qmax_As).DoubleToString("F3"));
                sb.AppendFormat(",Q0={0,5}", ((double)(Half)q0_As).DoubleToString("F3"));
              }
              else
              {
                sb.AppendFormat(",FullCapNom={0,4}mAh", ((double)(Half)qmax_As).DoubleToString("F0"));
              }
            }
            worker.ReportProgressAsync(sb.ToString() + Environment.NewLine);
            tsOld = ts;
            tsNow = ts2;
          }
        }
        catch (TimeoutException)
        {
          // The 5000 ms added to elapsed, together with the sleep time added below, accumulates
          // how long the UIC has been silent. For example, the first timeout reports 5 s.
          elapsed += 5000;
          sleepTimerDurationOffset += 5000;
          if (m_CheckBoxShowError.Checked)
            worker.ReportProgressAsync("Exception thrown: UIC not responding ... {0,3}s" + Environment.NewLine, elapsed / 1000);
          elapsed += worker.SleepTimerDuration;
        }
        catch (Exception ex)
        {
          if (m_CheckBoxShowError.Checked)
            worker.ReportProgressAsync("Exception thrown: {0}" + Environment.NewLine, ex.Message);
        }
        // Waits on the sleep timer that was reset at the top of the loop, then checks Aborting
        // again.
        worker.Sleep();
      }
    }

    #endregion

    #region LogBox

    private void LogBox_EnableCheckBoxClick(object sender, EventArgs e)
    {
      // Without a connection, the check box state is left unchanged and an error is shown. The
      // worker therefore cannot start while disconnected.
      if (!AppData.IsCmodConnected)
      {
        ErrMsgBox.NotConnException.Show(FindForm(), "Adaptive Charging Log");
        return;
      }
      m_LogBox.ToggleEnableCheckBoxChecked();
    }
    /// <summary>
    /// Every change of the enable check box starts or stops the worker. The check box is toggled
    /// only through the click handler above.
    /// </summary>
    private void LogBox_EnableCheckBoxCheckedChanged(object sender, EventArgs e)
    {
      if (m_LogBox.EnableCheckBoxChecked)
        startLogWorker();
      else
        stopLogWorker();
    }

    #endregion
  }
}
