using System.Windows.Forms;

namespace EditLorlarix
{
    /// <summary>
    /// The open project's database file and the program's own version.
    /// </summary>
    class ControlAccessData
    {
        //当前打开的项目数据库，没有打开项目时为null
        public static string openProjectDataBasePath = null;
        //导入或下载窗口中选中要打开的项目数据库
        public static string openProjectDataBasePath_Temp = null;
        //软件版本号
        public static string softVersionNumber = Application.ProductVersion;
    }
}
