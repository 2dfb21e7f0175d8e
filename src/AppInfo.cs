using System.Drawing;

namespace IntelligentPlanning
{
    /// <summary>
    /// 程序运行状态：提示设置与当前彩种
    /// </summary>
    public static class AppInfo
    {
        /// <summary>
        /// 播放提示声音
        /// </summary>
        public static bool PlaySound = false;

        /// <summary>
        /// 显示提示信息
        /// </summary>
        public static bool PlayHint = false;

        /// <summary>
        /// 深红色显示
        /// </summary>
        public static bool DarkRed = false;

        /// <summary>
        /// 当前彩种配置
        /// </summary>
        public static ConfigurationStatus Current;

        public static Color whiteColor = Color.White;
    }
}
