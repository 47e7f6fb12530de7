// Parses the UIC's answers to the USB-C PD commands (the response data, after the opcode):
// - a swap (DR/PR/VCONN): byte 0 is the control message the port partner answered with (USB PD
//   message types: Accept 0x03, Reject 0x04, Wait 0x0C, Not_Supported 0x10);
// - a VDM Discover Identity/SVIDs/Modes: byte 0 is the number of data objects received, then the
//   objects, 4 bytes each, low byte first: the VDM header, then the VDOs.
// The results go to a callback with the opcode: a swap gives the answer's name; Discover Identity
// gives the partner's product type, USB vendor ID and product ID; Discover SVIDs an "0xSSSS" per
// SVID; Discover Modes an "n: 0xVVVVVVVV" per mode.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using TelneVo.Library;

using UICOpCode = TelneVo.Extensions.UIC_MICOM.UICOpCode;

namespace TelneVo.Extensions.MQ81_UIC
{
    public static class USBCPDParser
    {
        #region Types

        /// <summary>
        /// This port's data role.
        /// </summary>
        public enum DataRole
        {
            UFP,
            DFP,
        }

        /// <summary>
        /// The addressee of a VDM: the port partner (SOP) or a cable plug (SOP', SOP'').
        /// </summary>
        public enum SOPs
        {
            SOP,
            SOP_PRIME,
            SOP_DOUBLE_PRIME,
        }

        public delegate void ParseCallback(UICOpCode uicOpCode, params object[] parsedObjs);

        #endregion

        #region Constants

        private const int VDMDiscoverIdentity = 1;
        private const int VDMDiscoverSVIDs = 2;
        private const int VDMDiscoverModes = 3;
        private const int VDMCommandTypeACK = 1;

        private static readonly Dictionary<int, string> s_ControlMessages = new Dictionary<int, string>()
        {
            { 0x03, "Accept" },
            { 0x04, "Reject" },
            { 0x0C, "Wait" },
            { 0x10, "Not_Supported" },
        };
        private static readonly string[] s_UFPProductTypes = { "Undefined", "PDUSB Hub", "PDUSB Peripheral", "PSD", null, "Alternate Mode Adapter" };
        private static readonly string[] s_DFPProductTypes = { "Undefined", "PDUSB Hub", "PDUSB Host", "Power Brick", "Alternate Mode Controller" };
        private static readonly string[] s_CablePlugProductTypes = { "Undefined", null, null, "Passive Cable", "Active Cable", null, "VCONN-Powered USB Device" };

        #endregion

        #region Methods

        public static void ParseSwapResp(UICOpCode uicOpCode, int[] regValues, ParseCallback callback)
        {
            if (regValues.NullOrEmpty())
                throw Exceptions.New<IOException>("{0} response has no data.", uicOpCode.Name);

            int messageType = regValues[0] & 0xFF;
            string answer;
            if (!s_ControlMessages.TryGetValue(messageType, out answer))
                throw Exceptions.New<IOException>("{0} response 0x{1:X2} is not a swap answer.", uicOpCode.Name, messageType);

            callback(uicOpCode, answer);
        }

        /// <summary>
        /// The product type of Discover Identity is the cable plug's for SOP'/SOP''; for SOP it is
        /// the partner's, which is a UFP when this port is a DFP and a DFP otherwise.
        /// </summary>
        public static void ParseVDMDiscoverResp(UICOpCode uicOpCode, int[] regValues, DataRole dataRole, SOPs sop, ParseCallback callback)
        {
            uint[] objects = dataObjectsOf(uicOpCode, regValues);

            uint header = objects[0];
            int commandType = (int)(header >> 6) & 0x3;
            int command = (int)header & 0x1F;
            if (commandType != VDMCommandTypeACK)
                throw Exceptions.New<IOException>("{0} was answered with {1}.", uicOpCode.Name, new[] { "REQ", "ACK", "NAK", "BUSY" }[commandType]);

            uint[] vdos = objects.Skip(1).ToArray();
            switch (command)
            {
                case VDMDiscoverIdentity:
                    if (vdos.Length < 3)
                        throw Exceptions.New<IOException>("{0} response has {1} VDOs; 3 are needed.", uicOpCode.Name, vdos.Length);
                    callback(uicOpCode, productTypeOf(vdos[0], dataRole, sop), hex16(vdos[0] & 0xFFFF), hex16(vdos[2] >> 16));
                    break;

                case VDMDiscoverSVIDs:
                    callback(uicOpCode, vdos.SelectMany(_vdo => new[] { _vdo >> 16, _vdo & 0xFFFF })
                        .TakeWhile(_svid => _svid != 0).Select(_svid => (object)hex16(_svid)).ToArray());
                    break;

                case VDMDiscoverModes:
                    callback(uicOpCode, vdos.Select((_vdo, _index) => (object)MyString.Format("{0}: 0x{1:X8}", _index + 1, _vdo)).ToArray());
                    break;

                default:
                    throw Exceptions.New<IOException>("{0} response is VDM command {1}.", uicOpCode.Name, command);
            }
        }

        private static uint[] dataObjectsOf(UICOpCode uicOpCode, int[] regValues)
        {
            int count = regValues.NullOrEmpty() ? 0 : regValues[0];
            if (count < 1 || regValues.Length < 1 + 4 * count)
                throw Exceptions.New<IOException>("{0} response holds no VDM.", uicOpCode.Name);

            return Enumerable.Range(0, count)
                .Select(_index => regValues.Skip(1 + 4 * _index).Take(4).Reverse().Aggregate(0u, (_acc, _byte) => (_acc << 8) | (uint)(_byte & 0xFF)))
                .ToArray();
        }

        private static string productTypeOf(uint idHeader, DataRole dataRole, SOPs sop)
        {
            string[] names;
            int type;
            if (sop != SOPs.SOP)
            {
                names = s_CablePlugProductTypes;
                type = (int)(idHeader >> 27) & 0x7;
            }
            else if (dataRole == DataRole.DFP)
            {
                names = s_UFPProductTypes;
                type = (int)(idHeader >> 27) & 0x7;
            }
            else
            {
                names = s_DFPProductTypes;
                type = (int)(idHeader >> 23) & 0x7;
            }
            return (type < names.Length ? names[type] : null) ?? MyString.Format("Reserved ({0})", type);
        }

        private static string hex16(uint value)
        {
            return MyString.Format("0x{0:X4}", value);
        }

        #endregion
    }
}
