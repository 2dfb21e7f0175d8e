namespace IntelligentPlanning
{
    /// <summary>
    /// 系统地址配置
    /// </summary>
    public static class SystemConfig
    {
        /// <summary>
        /// 用户登录地址，{0} 为用户名，{1} 为密码
        /// </summary>
        public static string UserAddress
        {
            get { return Properties.Settings.Default.verify_WebReference_Service1 + "/UserLogin?UserName={0}&PassWord={1}"; }
        }
    }
}
