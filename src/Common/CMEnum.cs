/*
 * Gives further names to codes defined in CMReturnCode, CMConstant and IPAddressInfoModel, plus
 * plain integers and grid column indexes. Each alias equals its source value, so either name
 * compares equal. Enum members and const fields need constant expressions, so each referenced
 * source member must stay a compile-time constant.
 */
using PCtool.Model;

namespace PCtool.Common
{
    /// <summary>
    /// Results and message codes of the how-to guide buttons.
    /// </summary>
    public static class CMEnum
    {
        public enum RESPONSER
        {
            /// <summary>
            /// Equal to SUCCESS, which HandleResult returns when no Yes/No question is asked.
            /// </summary>
            RSP_NORMAL = CMReturnCode.SUCCESS
        }

        public enum POPUP
        {
            PUP_PDF_HAS_ERROR = CMReturnCode.ERR_CANNOT_PRINT_DATA
        }

        /// <summary>
        /// Extra rows added to the "Number of Users" count, and its cap (the control box device
        /// limit).
        /// </summary>
        public enum OTHER
        {
            /// <summary>
            /// Zero extra rows are added to the count.
            /// </summary>
            OTH_COUNT = 0,
            OTH_MAX_COUNT = CMConstant.MAXIMUM_DEVICE_TOTAL_CONTROLBOX
        }
    }

    /// <summary>
    /// Kinds of grid cell text, as returned by Validator.CheckDataGridViewCellType.
    /// </summary>
    public static class BMEnum
    {
        /// <summary>
        /// Each member carries the CMReturnCode value of its cell kind, so a result of
        /// Validator.CheckDataGridViewCellType can be cast straight to this enum to pick the text
        /// colour.
        /// </summary>
        public enum PublicVariablesOfDataType
        {
            BlankText = CMReturnCode.DGV_CELL_VALID_STRING,
            RedText = CMReturnCode.DGV_CELL_INVALID_STRING,
            GreenText = CMReturnCode.DGV_CELL_POSITIVE_NUMBER,
            BlueText = CMReturnCode.DGV_CELL_NUMBER_ZERO
        }
    }

    public static class ConstCommon
    {
        public const int MINUS_ONE = -1;
        public const int ZERO = 0;
        public const int ONE = 1;
        public const int TWO = 2;
        public const int THREE = 3;
        public const int FOUR = 4;
        public const int FIVE = 5;
        public const int SIX = 6;
    }

    public static class Constant
    {
        public static class CommonConstant
        {
            /// <summary>
            /// The "yes" answer of a confirmation message.
            /// </summary>
            public const int INT_ONE = CMConstant.DIALOG_YES;
            /// <summary>
            /// These two match BMEnum GreenText and BlueText, for comparing against a cell type
            /// result kept as int.
            /// </summary>
            public const int INT_703 = CMReturnCode.DGV_CELL_POSITIVE_NUMBER;
            public const int INT_704 = CMReturnCode.DGV_CELL_NUMBER_ZERO;
        }

        /// <summary>
        /// Message codes of CMReturnCode.
        /// </summary>
        public static class MessageConstant
        {
            /// <summary>
            /// ProcessResult.DataError and LogMessageID.Message_ID_14 hold this same code, the one
            /// dgvBuildingData_DataError shows when a commit fails.
            /// </summary>
            public const int INT_14 = CMReturnCode.ERR_DGV_COLUMN_WRONG_FORMAT;
            public const int INT_18 = CMReturnCode.ERR_DGV_COLUMN_OUT_OF_RANGE_MONITOR;
            public const int INT_19 = CMReturnCode.ERR_DGV_COLUMN_OUT_OF_MAX_LOBBY;
            public const int INT_20 = CMReturnCode.ERR_DGV_COLUMN_OUT_OF_MAX_TERMINAL;
            public const int INT_21 = CMReturnCode.ERR_DGV_COLUMN_OUT_OF_MAX_IPC;
            public const int INT_1007 = CMReturnCode.CFM_MESSAGE_CLOSE;
        }
    }

    public static class ConstSystemErrorNumber
    {
        public const int MSG_1008 = CMReturnCode.CFM_MESSAGE_EXIT_FORM;
    }

    public static class ProcessResult
    {
        public enum ERROR_MESSAGE
        {
            DataError = CMReturnCode.ERR_DGV_COLUMN_WRONG_FORMAT
        }
    }

    public static class RoomSettingGridCommon
    {
        /// <summary>
        /// Column indexes of the lift setting room grid.
        /// </summary>
        public enum GridColumnIndex
        {
            /// <summary>
            /// Positions of the floor columns in the grid; moving a column means changing these.
            /// </summary>
            RESIDENT_FLOOR = 2,
            COMMON_FLOOR = 3
        }
    }

    /// <summary>
    /// Column indexes of the sensor setting grids.
    /// </summary>
    public static class TableColumnConstant
    {
        /// <summary>
        /// Column 0 is the equipment name and columns 1 to 6 follow in grid order.
        /// </summary>
        public enum ARMSetting
        {
            EquipmentName = 0,
            Urgency = 1,
            Emergency = 2,
            DoorBell = 3,
            Alarm4 = 4,
            Alarm5 = 5,
            Alarm6 = 6
        }

        public enum CallSensorReaction
        {
            Call = 0,
            Emergency = 1,
            UrgencySensor = 2
        }

        public enum SensorDetail
        {
            AlarmNum = 0,
            TypeSensor = 1,
            Type = 2,
            AlarmTiming = 3,
            Delay = 4
        }
    }

    public enum LogMessageID
    {
        Message_ID_14 = CMReturnCode.ERR_DGV_COLUMN_WRONG_FORMAT,
        Message_ID_55 = CMReturnCode.ERR_NVR_OVER_ONE
    }

    public enum ResultCode
    {
        ERR_CODE_GET_IMAGE = CMReturnCode.ERR_CANNOT_FOUND_RESOURCE
    }

    /// <summary>
    /// Indexes for IPAddressInfoModel.GetIPAddress.
    /// </summary>
    public enum IPAddressDefaultIndex
    {
        /// <summary>
        /// The enum names differ from the slots they point at: Lobby is the SIP server slot,
        /// Intranet the gateway slot and LobbyNetmask the subnet mask slot.
        /// </summary>
        Lobby = IPAddressInfoModel.SIP_SERVER_ADDRESS,
        Intranet = IPAddressInfoModel.GATEWAY_ADDRESS,
        LobbyNetmask = IPAddressInfoModel.SUBNETMASK
    }

    public static class ECode
    {
        /// <summary>
        /// CheckSearchBuildingContent returns this code when the typed building is not in the list.
        /// </summary>
        public const int NoCorrectBuilding = CMReturnCode.ERR_CANNOT_FOUND_BUILDING;
    }
}
