// Codes shared by the config block update forms (CustomDataUpdate, DGCustomUpdateForm): result
// codes, config file kinds and the opcode bytes they send. The values are those the sibling
// update forms write as plain numbers.
namespace TelneVo.Library.CmodFirmwareUpgrader
{
    /// <summary>
    /// Result of an update run; the same numbers the action and firmware update forms report.
    /// </summary>
    public enum CustomUpdateError
    {
        OK = 0,
        Unknown = -1,
        Length = -2,
        Verification = -3,
        RetryCountExceed = -4,
        UserCanceled = -5,
        CheckVersion = -6,
        CheckDevice = -7,
        DeviceReset = -9,
        DongleSIDBack = -10,
        DongleFwUpdare = -11,
        DongleCfgUpdatedisabled = -12,
    }

    /// <summary>
    /// Kind of a config block file, given by its first byte: the opcode the file was saved from
    /// (UIC command page "Bin": 0x56 customer config, 0x58 device config).
    /// </summary>
    public enum CustomUpdateData : byte
    {
        CustomConfigData = 0x56,
        DeviceCfgData = 0x58,
    }

    /// <summary>
    /// First byte of an opcode frame and the dongle commands sent in it.
    /// </summary>
    public enum MAX77958C_FW_OPCode : byte
    {
        /// <summary>
        /// Opcode write register: a frame starts here.
        /// </summary>
        DG = 0x21,
    }

    public enum MAX77958C_FW_InnerOPCode : byte
    {
        Mode_Chg = 0x06,
        Write_Cmd1 = 0x34,
        Read_Cmd1 = 0x35,
    }

    public enum MAX77958C_FW_ModeChg : byte
    {
        ActiveNormal_Pass = 0x12,
    }

    public enum MAX77673_FW_OPCode : byte
    {
        /// <summary>
        /// Last register of the opcode frame; writing it runs the command.
        /// </summary>
        ActionWrite = 0x41,
    }
}
