namespace TALDAVEL.Framework.Platform
{
    /// <summary>
    /// 基础数据模型, named by IDicHelper.GetXZQDic; no member of it is read in this library.
    /// </summary>
    public class BasicDataModel
    {
    }
}
