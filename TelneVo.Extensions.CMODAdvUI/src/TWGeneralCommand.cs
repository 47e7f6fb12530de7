// One general command (protocol) of the 2-Wire page: the General Commands box lists them, the page
// fills the execution arguments from the target device and the box, runs it on the command module
// and shows what was executed and what came back.
using System.Collections.Generic;
using System.Linq;
using TelneVo.Cmod;
using TelneVo.Library;
using TelneVo.Setup;

namespace TelneVo.Extensions.CMODAdvUI
{
    /// <summary>
    /// A 2-Wire general command: Write sends the command bytes and the data in one transfer; Read
    /// sends the command bytes, then reads RdLen bytes after a repeated start.
    /// </summary>
    internal class TWGeneralCommand
    {
        #region Types

        public enum Protocol
        {
            Write,
            Read,
        }

        #endregion

        #region Constructor

        public TWGeneralCommand(Protocol protocol)
        {
            Kind = protocol;
        }

        #endregion

        #region Properties

        public Protocol Kind { get; private set; }

        public string Text { get { return Kind.ToString(); } }

        public bool WritesData { get { return Kind == Protocol.Write; } }

        public bool ReadsData { get { return Kind == Protocol.Read; } }

        /// <summary>
        /// 8-bit slave address; the read bit is set by the command module.
        /// </summary>
        public int ExeArgAddress { get; set; }

        /// <summary>
        /// Command bytes, already in the target's byte order; ExeArgCmdByteLen of them are sent.
        /// </summary>
        public byte[] ExeArgCmdBuf { get; set; }

        public int ExeArgCmdByteLen { get; set; }

        public bool ExeArgLittleEndian { get; set; }

        /// <summary>
        /// Data bytes after the command, already in the target's byte order.
        /// </summary>
        public byte[] ExeArgWrBuf { get; set; }

        public int ExeArgRdLen { get; set; }

        /// <summary>
        /// The data text the user typed for this execution.
        /// </summary>
        public string UserInput { get; set; }

        /// <summary>
        /// The bytes read, or the outcome of a write; "(Failure)" until the transfer succeeds.
        /// </summary>
        public string UserOutput { get; private set; }

        /// <summary>
        /// The bus messages of the last execution, e.g. "WR SLAVE 0xA0 LEN 1 0x10; RD SLAVE 0xA0
        /// LEN 2".
        /// </summary>
        public string ExecutedString { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Runs the command with the execution arguments on the connected command module.
        /// </summary>
        /// <returns>false when the transfer fails (no acknowledge, for instance).</returns>
        public bool Execute()
        {
            var cmdBuf = (ExeArgCmdBuf ?? new byte[0]).Take(ExeArgCmdByteLen).ToArray();
            var msgs = new List<CmodComm.I2CMsg>();
            if (WritesData)
            {
                msgs.Add(CmodComm.I2CMsg.WrMsg(ExeArgAddress, cmdBuf.Concat(ExeArgWrBuf ?? new byte[0])));
            }
            else
            {
                if (cmdBuf.Length > 0)
                    msgs.Add(CmodComm.I2CMsg.WrMsg(ExeArgAddress, cmdBuf));
                msgs.Add(CmodComm.I2CMsg.RdMsg(ExeArgAddress, ExeArgRdLen));
            }

            ExecutedString = string.Join("; ", msgs.Select(_msg => _msg.ToString()));
            UserOutput = "(Failure)";
            if (!AppData.CmodComm.I2CTransfer(msgs))
                return false;

            UserOutput = WritesData ? "(Success)" : msgs.Last().RdBuf.ByteArrayToString();
            return true;
        }

        /// <summary>
        /// The text the box's protocol list shows.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }

        #endregion
    }
}
