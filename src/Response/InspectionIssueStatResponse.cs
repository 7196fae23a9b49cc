using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Response;

/// <summary>
/// 巡检问题统计响应类
/// </summary>
[Serializable]
[Description("巡检问题统计响应类")]
[DisplayName("巡检问题统计响应类")]
public class InspectionIssueStatResponse : IResponse
{
    /// <summary>
    /// 状态；2：已确认；3：待整改；4：已整改待审核；5：已验收；6：已关闭）
    /// </summary>
    [Display(Name = "状态；2：已确认；3：待整改；4：已整改待审核；5：已验收；6：已关闭）")]
    [DisplayName("状态；2：已确认；3：待整改；4：已整改待审核；5：已验收；6：已关闭）")]
    public virtual int State { get; set; }

    /// <summary>
    /// 整改截至时间
    /// </summary>
    [Display(Name = "整改截至时间")]
    [DisplayName("整改截至时间")]
    public virtual DateTime RectificationEndTime { get; set; }

    /// <summary>
    /// 创建人
    /// </summary>
    [Display(Name = "创建人")]
    [DisplayName("创建人")]
    public virtual long CreateBy { get; set; }

    /// <summary>
    /// 整改负责人
    /// </summary>
    [Display(Name = "整改负责人")]
    [DisplayName("整改负责人")]
    public virtual long RectificationId { get; set; }

    /// <summary>
    /// 是否存在处理操作
    /// </summary>
    [Display(Name = "是否存在处理操作")]
    [DisplayName("是否存在处理操作")]
    public virtual bool IsExistsRecord { get; set; }

    /// <summary>
    /// 是否存在按钮权限
    /// </summary>
    [Display(Name = "是否存在按钮权限")]
    [DisplayName("是否存在按钮权限")]
    public virtual bool IsBtnAuth { get; set; }
}
