/*
 * Holds static flags, a counter and a name string on the home setting form that any form can read
 * or set, so state passes between screens without references; they start false, zero or empty and
 * keep their values until code resets them.
 */
using System.Windows.Forms;
using PCtool.Common;

namespace PCtool.View
{
    public partial class HomeSettingForm : Form
    {
        public static int intAbnormalClose = 0;
        public static bool boolCheckChangeValueLobbyDoor = false;
        /// <summary>
        /// システムカメラおよびDP種別変更状態確認メンバ（システムカメラ、DP種別切り替え時にTrue）
        /// </summary>
        public static bool booCheckChangeValueIPC = false;
        public static bool booCheckChangeValueCallCenter = false;
        /// <summary>
        /// Form間の画面遷移に使用する変数
        /// </summary>
        public static bool booFromAddDelete = false;
        /// <summary>
        /// Starts as string.Empty rather than null, so readers can use it without a null check.
        /// </summary>
        public static string strLobbyServerName = string.Empty;

        /// <summary>
        /// 居室マック・親子関係設定フォームのクローズ時に設定増減反映ボタンの背景再設定判断フラグ
        /// </summary>
        public static bool booReSettingSensor = false;

        /// <summary>
        /// 各種窓口アドレス設定フォーム上で設定増減反映ボタンの背景ON再設定判断フラグ
        /// </summary>
        public static bool booReSettingLobbyDoor = false;
        public static bool booReSettingMonitor = false;
    }
}
