/*
 * Declares the dictionary categories as an enum and the contract for reading entries of those
 * categories. Each IDicHelper member takes one category or a list of them and returns entries as
 * DataDicTionary lists, a single entry, DataTables or type codes, with flags to reload; GetXZQDic
 * instead takes a level and returns BasicDataModel items.
 */
using System.Collections.Generic;
using System.Data;

namespace TALDAVEL.Framework.Platform
{
    /// <summary>
    /// 枚举字典项类型
    /// </summary>
    public enum DicTypeEnum
    {
        /// <summary>
        /// Members are numbered by declaration order from 0, so CZCSX is 29; new members added at
        /// the end keep the existing numbers unchanged.
        /// </summary>
        QSDM = 0,
        DLBM,
        KZDLX,
        BSLX,
        BZLX,
        JXLX,
        JXXZ,
        DGXLX,
        PDJB,
        QLXZ,
        QSXZ,
        QLLX,
        TBXHLX,
        ZZSX,
        KFYQLX,
        BHQLXDM,
        CZCJGKYD,
        GDLX,
        SF,
        GDDB,
        JBNTLX,
        ZLDJDM,
        PZWJSLX,
        LSYDYTFL,
        LSYDJTXMYTFL,
        PZNZYXMYWLX,
        STBHHXLX,
        WJMHDLYXZ,
        KZDDJ,
        CZCSX
    };
}

namespace TALDAVEL.Framework.Platform.Interface
{
    public interface IDicHelper
    {
        BasicDataModel[] GetXZQDic(int pLevel);
        /// <summary>
        /// 获取字典项编码
        /// </summary>
        /// <param name="pDicType">字典类型</param>
        /// <param name="GetNewDic">是否返回新的行政区列表</param>
        /// <returns>字典项编码</returns>
        string GetDicTypeID(DicTypeEnum pDicType, bool GetNewDic = false);

        /// <summary>
        /// The list overload returns the codes for several categories in one DataTable instead of
        /// one string per call.
        /// </summary>
        DataTable GetDicTypeID(List<DicTypeEnum> pDicType, bool GetNewDic = false);

        List<DataDicTionary> GetDic(DicTypeEnum pDicType, bool IsReset = false);

        List<DataDicTionary> GetDlbmDic(DicTypeEnum pDicType, bool IsReset = false);

        DataDicTionary GetSingleDlbmDic(DicTypeEnum pDicType, bool IsReset = false);

        List<DataDicTionary> GetNoGroupDic(DicTypeEnum pDicType, List<DataDicTionary> dicList = null);

        List<DataDicTionary> GetNoGroupDic2(DicTypeEnum pDicType,List<DataDicTionary> dicList=null,bool isRepeat=true,bool IsSupply=false,char SupplyValue='\0');
        /// <summary>
        /// 获取枚举类型
        /// </summary>
        /// <param name="lstDicType"></param>
        /// <returns></returns>
        DataTable GetDic(List<DicTypeEnum> lstDicType);

        DataTable resetGetDic(List<DicTypeEnum> lstDicType);

        List<DataDicTionary> GetAllDic();
    }
}
