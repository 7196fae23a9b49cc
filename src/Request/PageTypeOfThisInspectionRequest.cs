using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request;

/// <summary>
/// 获取本次检查类型分页列表请求类
/// </summary>
[Description("获取本次检查类型分页列表请求类"), DisplayName("获取本次检查类型分页列表请求类")]
[Serializable]
public class PageTypeOfThisInspectionRequest : PageRequest
{
    /// <summary>
    /// 主键
    /// </summary>
    [Display(Name = "主键"), DisplayName("主键")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 工程报检Id
    /// </summary>
    [Display(Name = "工程报检Id"), DisplayName("工程报检Id")]
    public virtual long? ProjectReportInspectionId { get; set; }
}
