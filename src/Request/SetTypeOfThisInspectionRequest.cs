using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request;

/// <summary>
/// 设置本次检查类型请求类
/// </summary>
[Description("设置本次检查类型请求类"), DisplayName("设置本次检查类型请求类")]
[Serializable]
public class SetTypeOfThisInspectionRequest : IBaseId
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
    public virtual long ProjectReportInspectionId { get; set; }

    /// <summary>
    /// 检查类型Id
    /// </summary>
    [Display(Name = "检查类型Id"), DisplayName("检查类型Id")]
    public virtual long CheckTypeId { get; set; }

    /// <summary>
    /// 检查类型名称
    /// </summary>
    [Display(Name = "检查类型名称"), DisplayName("检查类型名称")]
    public virtual string? CheckTypeName { get; set; }

    /// <summary>
    /// 状态
    /// </summary>
    [Display(Name = "状态"), DisplayName("状态")]
    public virtual int Status { get; set; }

    /// <summary>
    /// 是否签到
    /// </summary>
    [Display(Name = "是否签到"), DisplayName("是否签到")]
    public virtual bool IsCheck { get; set; }

    /// <summary>
    /// 签到图片
    /// </summary>
    [Display(Name = "签到图片"), DisplayName("签到图片")]
    public virtual string? CheckInImage { get; set; }

    /// <summary>
    /// 检查批注
    /// </summary>
    [Display(Name = "检查批注"), DisplayName("检查批注")]
    public virtual string? Comments { get; set; }
}
