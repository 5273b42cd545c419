namespace BelriLin
{
    /// <summary>
    /// 网页下载的应用信息
    /// </summary>
    public class ApkInfo
    {
    }
}
