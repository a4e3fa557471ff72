using System.Windows.Forms;

namespace EditLorlarix
{
    /// <summary>
    /// Settings and helpers that every form shares: the language, the media server's state, the
    /// error box and the conversions between a stored switch or curtain value and its label.
    /// </summary>
    class clsGloba
    {
        //"1"-Chinese,"2"-English
        public static string enghlish_china = "2";
        //媒体服务器已连接
        public static bool isConnectMediaServer = false;
        //媒体列表已接收完毕
        public static bool isDoneMediaList = false;

        public static void MessageBoxError(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 开关：255-开，0-关；数字转为文字，文字转为数字，其它值原样返回
        /// </summary>
        public static string getOpenCloseType(string value)
        {
            if (value == "255") return Languages.aOn;
            if (value == "0") return Languages.aOff;
            if (value == Languages.aOn) return "255";
            if (value == Languages.aOff) return "0";
            return value;
        }

        /// <summary>
        /// 窗帘：1-开，2-关，0-停；数字转为文字，文字转为数字，其它值原样返回
        /// </summary>
        public static string allCurtainControlType(string value)
        {
            if (value == "1") return Languages.aOn;
            if (value == "2") return Languages.aOff;
            if (value == "0") return Languages.aStop;
            if (value == Languages.aOn) return "1";
            if (value == Languages.aOff) return "2";
            if (value == Languages.aStop) return "0";
            return value;
        }
    }
}
