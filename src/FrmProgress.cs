namespace IntelligentPlanning
{
    /// <summary>
    /// 进度提示窗体
    /// </summary>
    public class FrmProgress : ExForm
    {
    }
}
