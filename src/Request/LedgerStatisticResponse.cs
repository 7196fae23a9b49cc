using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request;

/// <summary>
/// 获取变更台账统计数据请求类
/// </summary>
[Description("获取变更台账统计数据请求类"), DisplayName("获取变更台账统计数据请求类")]
[Serializable]
public class LedgerStatisticResponse
{
    /// <summary>
    /// 变更记录数
    /// </summary>
    [Display(Name = "变更记录数"), DisplayName("变更记录数")]
    public virtual int TotalNumber { get; set; }

    /// <summary>
    /// 待确认变更数
    /// </summary>
    [Display(Name = "待确认变更数"), DisplayName("待确认变更数")]
    public virtual int AwaitNumber { get; set; }

    /// <summary>
    /// 已确认变更数
    /// </summary>
    [Display(Name = "已确认变更数"), DisplayName("已确认变更数")]
    public virtual int ConfirmedNumber { get; set; }
}
