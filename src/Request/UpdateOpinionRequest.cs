using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request;

/// <summary>
/// 修改本次检查类型请求类
/// </summary>
[Description("修改本次检查类型请求类"), DisplayName("修改本次检查类型请求类")]
[Serializable]
public class UpdateOpinionRequest : IRequest
{
    /// <summary>
    /// 主键
    /// </summary>
    [Display(Name = "主键"), DisplayName("主键")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 状态
    /// </summary>
    [Display(Name = "状态"), DisplayName("状态")]
    public virtual int Status { get; set; }

    /// <summary>
    /// 检查批注
    /// </summary>
    [Display(Name = "检查批注"), DisplayName("检查批注")]
    public virtual string? Comments { get; set; }
}
