// User Buffer of the script panels: the register buffers that hold values given by the user or a
// script (the register's user bits) and that the device has not been written with yet.
using System;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Setup;

namespace TelneVo.Extensions
{
  public partial class UserBufferForm : Form
  {
    #region Constructors

    public UserBufferForm()
    {
      InitializeComponent();
    }

    #endregion

    #region Overrides

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      m_ListView.BeginUpdate();
      m_ListView.Items.Clear();
      foreach (ProgramData.Register register in AppData.ProgramData.Device.Slaves
                                                       .SelectMany(_slave => _slave.Registers)
                                                       .Where(_register => _register.IsValueOvr))
      {
        m_ListView.Items.Add(new ListViewItem(new string[]
        {
          register.FullID,
          register.GetAddressHexString(),
          "0x" + register.IntValue.HexString(register.BitLength),
          "0x" + register.OvrMask.HexString(register.BitLength)
        }));
      }
      m_ListView.EndUpdate();

      m_Label.Text = m_ListView.Items.Count == 0
                     ? "No register buffer holds a value that the device has not been written with."
                     : "Register buffers holding values that the device has not been written with:";
    }

    #endregion
  }
}
