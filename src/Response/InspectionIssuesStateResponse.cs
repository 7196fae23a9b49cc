using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Response;

/// <summary>
/// 巡检问题主列表元素统计类
/// </summary>
[Serializable]
[Description("巡检问题主列表元素统计类")]
[DisplayName("巡检问题主列表元素统计类")]
public class InspectionIssuesStateResponse : ValueText<int>
{
    /// <summary>
    /// 统计数量
    /// </summary>
    [Display(Name = "统计数量")]
    [DisplayName("统计数量")]
    public virtual int Num { get; set; }

    /// <summary>
    /// 统计数量
    /// </summary>
    [Display(Name = "统计数量")]
    [DisplayName("统计数量")]
    public override string Text => Value switch
    {
        0 => L.Get("InspectionStatus0_Name", "全部"), // 全部的item
        1 => L.Get("InspectionStatus1_Name", "待处理"), // 待处理的item
        2 => L.Get("InspectionStatus2_Name", "已处理"), // 已处理的item 
        3 => L.Get("InspectionStatus3_Name", "抄送给我的"), // 抄送给我的item 
        4 => L.Get("InspectionStatus4_Name", "待修复"), // 待修复的item  
        5 => L.Get("InspectionStatus5_Name", "待验证"), // 待验证的item    
        6 => L.Get("InspectionStatus6_Name", "已验证"), // 已验证的item 
        _ => L.Get("InspectionStatus7_Name", "已逾期"), // 已逾期的item  
    };
}
