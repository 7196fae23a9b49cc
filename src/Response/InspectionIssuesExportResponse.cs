using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using MiniExcelLibs.Attributes;
using RenneVik.Enums;

namespace RenneVik.EvnoZa.Response;

/// <summary>
/// 巡检问题主导出对象响应类
/// </summary>
[Serializable]
[Description("巡检问题主导出对象响应类")]
[DisplayName("巡检问题主导出对象响应类")]
public class InspectionIssuesExportResponse : IResponse
{
    /// <summary>
    /// 编号
    /// </summary>
    [Display(Name = "编号")]
    [DisplayName("编号")]
    [ExcelColumnName("编号")]
    public int RowNumber { get; set; }

    /// <summary>
    /// 标题
    /// </summary>
    [Display(Name = "标题")]
    [DisplayName("标题")]
    [ExcelColumnName("标题")]
    public virtual string Title { get; set; }

    /// <summary>
    /// 变更位置
    /// </summary>
    [Display(Name = "变更位置")]
    [DisplayName("位置")]
    [ExcelColumnName("位置")]
    public virtual string Address { get; set; }

    /// <summary>
    /// 描述
    /// </summary>
    [Display(Name = "描述")]
    [DisplayName("描述")]
    [ExcelColumnName("描述")]
    public virtual string Description { get; set; }

    /// <summary>
    /// 整改措施
    /// </summary>
    [Display(Name = "整改措施")]
    [DisplayName("整改措施")]
    [ExcelColumnName("整改措施")]
    public virtual string RectificationMeasures { get; set; }

    /// <summary>
    /// 状态；2：已确认；3：待整改；4：已整改待审核；5：已验收；6：已关闭）
    /// </summary>
    [Display(Name = "状态；2：已确认；3：待整改；4：已整改待审核；5：已验收；6：已关闭）")]
    [DisplayName("状态；2：已确认；3：待整改；4：已整改待审核；5：已验收；6：已关闭）")]
    [ExcelIgnore]
    public virtual int State { get; set; }

    /// <summary>
    /// 状态
    /// </summary>
    [Display(Name = "状态")]
    [DisplayName("状态")]
    [ExcelColumnName("状态")]
    public virtual string StateText => ((InspectionIssuesState)State).GetDescription();
    /// <summary>
    /// 上报日期
    /// </summary>
    [Display(Name = "上报日期")]
    [DisplayName("上报日期")]
    [ExcelColumnName("上报日期")]
    public virtual string CreateTime { get; set; }

    /// <summary>
    /// 上报人
    /// </summary>
    [Display(Name = "上报人")]
    [DisplayName("上报人")]
    [ExcelColumnName("上报人")]
    public virtual string CreateUserName { get; set; }
}
