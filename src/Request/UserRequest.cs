using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request;

/// <summary>
/// 人员请求类
/// </summary>
public class UserRequest : IRequest
{
    /// <summary>
    /// 人员ID
    /// </summary>
    [Display(Name = "人员ID"), DisplayName("人员ID")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 人员姓名
    /// </summary>
    [Display(Name = "人员姓名"), DisplayName("人员姓名")]
    public virtual string Name { get; set; } = null!;

    /// <summary>
    /// 岗位名称
    /// </summary>
    [Display(Name = "岗位名称"), DisplayName("岗位名称")]
    public virtual string PositionName { get; set; } = null!;
}
