using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request;

/// <summary>
/// 获取本次检查类型列表请求类
/// </summary>
[Description("获取本次检查类型列表请求类"), DisplayName("获取本次检查类型列表请求类")]
[Serializable]
public class ListTypeOfThisInspectionRequest : IRequest
{
    /// <summary>
    /// 工程报检Id
    /// </summary>
    [Display(Name = "工程报检Id"), DisplayName("工程报检Id")]
    public virtual long? ProjectReportInspectionId { get; set; }

    /// <summary>
    /// 工程报检Ids
    /// </summary>
    [Display(Name = "工程报检Ids"), DisplayName("工程报检Ids")]
    public virtual IEnumerable<long>? ProjectReportInspectionIds { get; set; }
}
