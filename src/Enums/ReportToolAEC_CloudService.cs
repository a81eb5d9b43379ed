/*
 * Declares the shared value sets: data-source channels, aggregation algorithms, dialog modes,
 * equipment data items, file, form, report and sheet types, and message keys. EnumString
 * attributes attach a display label to members of AeEnum and ModelTypeEnum. Members without one,
 * such as ModelTypeEnum.Common, carry no label. Most enums begin with None at zero, so a
 * default-initialized field of those types reads as None.
 */
namespace ReportTool.Enums
{
    /// <summary>
    /// EXP1–EXP8 take 0–7 and NOT_M_NET1–NOT_M_NET8 take 9–16, so 8 is unassigned and casting 8 to
    /// AeEnum gives an undefined value. NONE is -1 with an empty label, outside both ranges.
    /// </summary>
    public enum AeEnum
    {
        [EnumString("系統１")]
        EXP1 = 0,

        [EnumString("系統２")]
        EXP2 = 1,

        [EnumString("系統３")]
        EXP3 = 2,

        [EnumString("系統４")]
        EXP4 = 3,

        [EnumString("系統５")]
        EXP5 = 4,

        [EnumString("系統６")]
        EXP6 = 5,

        [EnumString("系統７")]
        EXP7 = 6,

        [EnumString("系統８")]
        EXP8 = 7,

        /// <summary>
        /// Subtracting 9 from these values gives a zero-based position in the group: NOT_M_NET3 =
        /// 11 gives 11 − 9 = 2, the same number as EXP3.
        /// </summary>
        [EnumString("（ハイ）クオリティコントローラ(系統１)")]
        NOT_M_NET1 = 9,

        [EnumString("（ハイ）クオリティコントローラ(系統２)")]
        NOT_M_NET2 = 10,

        [EnumString("（ハイ）クオリティコントローラ(系統３)")]
        NOT_M_NET3 = 11,

        [EnumString("（ハイ）クオリティコントローラ(系統４)")]
        NOT_M_NET4 = 12,

        [EnumString("（ハイ）クオリティコントローラ(系統５)")]
        NOT_M_NET5 = 13,

        [EnumString("（ハイ）クオリティコントローラ(系統６)")]
        NOT_M_NET6 = 14,

        [EnumString("（ハイ）クオリティコントローラ(系統７)")]
        NOT_M_NET7 = 15,

        [EnumString("（ハイ）クオリティコントローラ(系統８)")]
        NOT_M_NET8 = 16,

        [EnumString("")]
        NONE = -1,
    }

    public enum AlgorithmEnum
    {
        None,

        INS,

        AVE,

        MAX,

        MIN,
    }

    public enum ConfigurationEnum
    {
        None,
    }

    public enum DialogOpenModeEnum
    {
        Add,

        Edit,

        Remove,
    }

    /// <summary>
    /// None is kept apart from Disabled, so an unset value (0) can be told from an explicit
    /// Disabled (1).
    /// </summary>
    public enum EnabledEnum
    {
        None,

        Disabled,

        Enabled,
    }

    /// <summary>
    /// 機器データ項目
    /// </summary>
    public enum EquipDataItemEnum
    {
        /// <summary>
        /// Each member is a distinct single bit, so items can be combined with bitwise OR and
        /// tested with AND. For example, LowPressure | DischargeTemp = 0x0001 | 0x0010 = 0x0011.
        /// Without a Flags attribute, ToString on that combination returns "17" rather than member
        /// names.
        /// </summary>
        LowPressure = 0x0001,                   // 低圧

        HighPressure = 0x0002,                  // 高圧

        HighPressureSaturationTemp = 0x0004,    // 高圧飽和温度

        LiquidPipeTemp = 0x0008,                // 液管温度

        DischargeTemp = 0x0010,                 // 吐出温度

        SuctionTemp = 0x0020,                   // 吸込温度

        OutdoorTemp = 0x0040,                   // 外気温度
        TargetEvaporatingTemp = 0x0080,         // 目標蒸発温度

        TargetCondensingTemp = 0x0100,          // 目標凝縮温度

        CompressorOperatingFreq = 0x0200,       // 圧縮機運転周波数

        ErrorLevel = 0x0400,                    //エラーレベルを追加
        
        /// <summary>
        /// These continue the bit sequence after ErrorLevel (0x0400), so the next item would need
        /// 0x2000 to stay distinct.
        /// </summary>
        PreAlarmLackOfRefrigerant =  0x0800,    // 事前警告 冷媒不足
        PreAlarmOther =  0x1000,    // 事前警告 その他
    }

    /// <summary>
    /// Values are explicit, so reordering members leaves the stored numbers unchanged.
    /// </summary>
    public enum FileTypeEnum
    {
        IC_5MIN = 0,   // 低温機器用 5Min

        HIQ_5MIN = 1,  // 空調機用 5Min

        CU_30MIN = 2,  // 冷凍機用 30Min

        CU_REF = 3,    // 冷凍機用 機器データ

        DU_5MIN = 4,   // 除湿機用 5Min
    }

    public enum ImportSourceEnum
    {
        None,

        USB,

        LAN,
    }

    /// <summary>
    /// Values are implicit and follow declaration order. Inserting a member in the middle renumbers
    /// every later member and shifts anything keyed on the number.
    /// </summary>
    public enum MessageEnum
    {
        E_CannotRegistUnits,

        E_CombinationWrong,

        E_CommunicationError,

        E_ContainsInvalidChars,

        E_ControllerLoginFailure,

        E_ControllerMNETDisabled,

        E_ControllerModelWrong1,

        E_ControllerModelWrong2,

        E_ControllerSerialNoWrong,

        E_ControllerVersionNotSupport,

        E_CopyFailure,

        E_CsvFileNotFound,

        E_DriveTypeIsNotFixed,

        E_ExcelNotInstalled,

        E_ExcelVersionNotSupport,

        E_ExceptionOccurred,

        E_ExportUnitNotSelected,

        E_InputFormatWrong,

        E_InputHasWrong,

        E_InputRequire,

        E_InputTooLong,

        E_InputTooShort,

        E_OtherProcessIsUsing,

        E_PathNotFound,

        E_SelectRequire,

        E_SettingDuplicated,

        E_SettingFileFormatWrong,

        E_SettingSaveFailure,

        E_SettingUpperLimitFailure,

        E_TemplateHasWrong,

        E_TermTooLong,

        E_UnitNotRegistered,

        I_ConnectionSuccess,

        I_CsvImportSuccess,

        Q_RemoveSelectionConfirm,

        W_DoNotOperateExcel,

        I_DailyBunchExportSuccess,

        E_DailyBuncuExportFailure,

        E_GetHostError,

        E_TokenError,

        E_CaValidationError,

        E_MissingFile,
    }

    /// <summary>
    /// None is 0 with no label, and HiQ through DU are 1–4 by position.
    /// </summary>
    public enum ModelTypeEnum
    {
        None,

        [EnumString("低温機器")]
        HiQ,

        [EnumString("空調機")]
        PAC,

        [EnumString("冷凍機")]
        CU,

        [EnumString("除湿機")]
        DU,

        Common,
    }

    /// <summary>
    /// 温度欄項目
    /// </summary>
    public enum RefTempItemEnum
    {
        /// <summary>
        /// Implicit values run 0–3 in declaration order.
        /// </summary>
        InsideTemp,  // 室内機吸込温度

        OutsideTemp,  // 外気温度

        OptionSensor,  // オプションセンサ温度

        InsideHumidity,  // 室内機吸込湿度
    }

    public enum ReportFormEnum
    {
        None,

        RefTemp,

        EquipData,
    }

    /// <summary>
    /// Values run None = 0 through Hourly = 5 in declaration order.
    /// </summary>
    public enum ReportTypeEnum
    {
        None,

        Yearly,

        Monthly,

        DailyBunch,

        Daily,

        Hourly,
    }

    public enum SheetTypeEnum
    {
        None,

        Data, // 標準

        Inspection, // 検査
    }
}
