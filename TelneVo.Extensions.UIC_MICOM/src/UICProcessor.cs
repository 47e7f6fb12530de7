// The request/response protocol of the UIC, the micro-controller behind a slave's command
// registers. A request is an opcode and its argument bytes, written to the command (request)
// registers, the opcode register first; the controller answers in the response registers: the
// opcode it answers, then its data bytes. Both sides are lists of register values, opcode first
// (SplitReq/SplitResp take them apart, WriteReq puts a request together).
//
// The slave's UI data ("<SLAVE>.UIDATA", column 0 the key) describes it:
//   REQ      the request registers in order, opcode register first (the row's cells; rows add up)
//   RESP     the response registers in the same way
//   POLLING  how a synchronous request waits for its answer (UICOpCodeFlagHandler): TYPE=
//            FLAG_POLLING (until every FLAG_n= | bit | value holds) or DAT_IN_OPCODE_POLLING (until
//            the response opcode register holds the request's opcode); TIMEOUT=ms (5000). Without
//            POLLING the response is read at once.
//   <opcode> one key per opcode (e.g. 0x35): see UICOpCode.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Setup;

namespace TelneVo.Extensions.UIC_MICOM
{
    public static partial class UICProcessor
    {
        #region Constants

        public const string UIDataSuffix = ".UIDATA";
        private const int DefaultTimeout = 5000;    // ms
        private const int PollingInterval = 10;     // ms

        #endregion

        #region Fields

        private static readonly object s_SyncRoot = new object();
        private static ProgramData.Register[] s_ReqRegisters = new ProgramData.Register[0];
        private static ProgramData.Register[] s_RespRegisters = new ProgramData.Register[0];
        private static UICOpCodeFlagHandler s_FlagHandler = new UICOpCodeFlagHandler(null);
        private static int s_Timeout = DefaultTimeout;

        #endregion

        #region Properties

        /// <summary>
        /// The slave whose registers carry the protocol.
        /// </summary>
        public static ProgramData.Slave UIC { get; private set; }

        public static OpCodeCollection UICOpCodes { get; private set; } = new OpCodeCollection(new UICOpCode[0]);

        public static IOCollection IOs { get; private set; } = new IOCollection(new UICOpCode[0]);

        /// <summary>
        /// The buffered values of the response registers, opcode first (ReadResp reads them).
        /// </summary>
        public static IEnumerable<int> RespRegisterValues
        {
            get { return s_RespRegisters.Select(_register => _register.IntValue).ToArray(); }
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Takes the registers, the answer polling and the opcodes of <paramref name="uic"/> from its
        /// UI data.
        /// </summary>
        public static void Initialize(ProgramData.Slave uic)
        {
            if (uic == null)
                throw Exceptions.New<InvalidOperationException>("The UIC panel's ext UI data names no SLAVE.");

            UIData uiData = AppData.ProgramData.FindUIData(uic.Name + UIDataSuffix) ?? AppData.ProgramData.FindUIData(uic.ID + UIDataSuffix);
            if (uiData == null)
                throw Exceptions.New<FormatException>("UI data \"{0}{1}\" is not found.", uic.Name, UIDataSuffix);

            UIC = uic;
            s_ReqRegisters = registersOf(uiData, "REQ");
            s_RespRegisters = registersOf(uiData, "RESP");

            UIDataItem[] polling = uiData.ContainsKey("POLLING") ? uiData["POLLING"] : new UIDataItem[0];
            s_FlagHandler = new UICOpCodeFlagHandler(polling);
            s_Timeout = polling.NamedSingle("TIMEOUT") == null ? DefaultTimeout : polling.NamedSingle("TIMEOUT").Int32Value;

            var opCodes = new List<UICOpCode>();
            foreach (KeyValuePair<string, UIDataItem[]> pair in uiData.Items)
            {
                int opCode;
                if (pair.Key.TryConvertSigned(out opCode))
                    opCodes.Add(new UICOpCode(opCode, pair.Value));
            }//foreach
            UICOpCodes = new OpCodeCollection(opCodes);
            IOs = new IOCollection(opCodes);
        }

        private static ProgramData.Register[] registersOf(UIData uiData, string key)
        {
            if (!uiData.ContainsKey(key))
                throw Exceptions.New<FormatException>("UI data \"{0}\" has no {1} registers.", uiData.ID, key);

            return uiData[key].SelectMany(_item => new[] { _item.Value }.Concat(_item.Children.Select(_child => _child.Value)))
                .Select(_expr => ProgramData.ParseRegisterExpression(_expr, UIC)).ToArray();
        }

        #endregion

        #region Request and response values

        /// <summary>
        /// The register values of a request: the opcode, then the arguments; with
        /// <paramref name="fillRegisters"/>, padded with 0 to every request register, as it is written.
        /// </summary>
        public static int[] WriteReq(int opCode, IEnumerable<int> args, bool fillRegisters)
        {
            int[] values = new[] { opCode }.Concat(args).ToArray();
            if (!fillRegisters)
                return values;

            if (values.Length > s_ReqRegisters.Length)
                throw Exceptions.New<ArgumentException>("Opcode {0} has {1} arguments; the UIC takes {2}.",
                    UIC.GetRegisterDataHexString(opCode), values.Length - 1, s_ReqRegisters.Length - 1);
            return values.Concat(Enumerable.Repeat(0, s_ReqRegisters.Length - values.Length)).ToArray();
        }

        /// <summary>
        /// Takes request values apart: the opcode (0 when there is none) and the arguments.
        /// </summary>
        public static void SplitReq(IEnumerable<int> values, out int opCode, out int[] args)
        {
            int[] array = values == null ? new int[0] : values.ToArray();
            opCode = array.Length > 0 ? array[0] : 0;
            args = array.Skip(1).ToArray();
        }

        /// <summary>
        /// Takes response values apart: the opcode answered and the data.
        /// </summary>
        public static void SplitResp(IEnumerable<int> values, out int opCode, out int[] data)
        {
            SplitReq(values, out opCode, out data);
        }

        #endregion

        #region Device access

        /// <summary>
        /// Writes the request to the request registers in their order and returns without waiting
        /// for the answer.
        /// </summary>
        public static void SendReqAsync(int opCode, params int[] args)
        {
            lock (s_SyncRoot)
            {
                int[] values = WriteReq(opCode, args, true);
                for (int i = 0; i < values.Length; i++)
                    s_ReqRegisters[i].WriteDev(values[i]);
            }
        }

        /// <summary>
        /// Writes the request, waits for the answer as POLLING says and returns the response
        /// register values. Throws TimeoutException when no answer comes in time and
        /// OperationCanceledException when <paramref name="aborting"/> turns true meanwhile.
        /// </summary>
        public static int[] SendReqSync(Func<bool> aborting, int opCode, params int[] args)
        {
            lock (s_SyncRoot)
            {
                SendReqAsync(opCode, args);
                waitForResp(aborting, opCode);
                ReadResp();
                return RespRegisterValues.ToArray();
            }
        }

        /// <summary>
        /// Reads the response registers into their buffers (RespRegisterValues).
        /// </summary>
        public static void ReadResp()
        {
            lock (s_SyncRoot)
            {
                foreach (ProgramData.Register register in s_RespRegisters)
                    register.ReadDev();
            }
        }

        private static void waitForResp(Func<bool> aborting, int opCode)
        {
            if (!s_FlagHandler.FlagPollingType && !s_FlagHandler.DatInOpCodePollingType)
                return;

            Stopwatch stopwatch = Stopwatch.StartNew();
            while (!isRespReady(opCode))
            {
                if (aborting != null && aborting())
                    throw Exceptions.New<OperationCanceledException>("UIC opcode {0} aborted.", UIC.GetRegisterDataHexString(opCode));
                if (stopwatch.ElapsedMilliseconds >= s_Timeout)
                    throw Exceptions.New<TimeoutException>("UIC did not answer opcode {0} in {1} ms.", UIC.GetRegisterDataHexString(opCode), s_Timeout);
                Thread.Sleep(PollingInterval);
            }//while
        }

        private static bool isRespReady(int opCode)
        {
            if (s_FlagHandler.FlagPollingType)
            {
                s_FlagHandler.WaitingBits.NonBurstReadDev();
                return s_FlagHandler.IsAllFlagsAsserted();
            }

            ProgramData.Register respOpCode = s_RespRegisters[0];
            respOpCode.ReadDev();
            return respOpCode.IntValue == respOpCode.BitMask(opCode);
        }

        #endregion
    }
}
