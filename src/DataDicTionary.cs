namespace TALDAVEL.Framework.Platform
{
    /// <summary>
    /// 字典项, named by IDicHelper's lookups; no member of it is read in this library.
    /// </summary>
    public class DataDicTionary
    {
    }
}
