using System.ComponentModel;

using RenneVik.Requests;

namespace RenneVik.EvnoZa.Response;

/// <summary>
/// 检查批注对象响应类
/// </summary>
[Serializable, Description("检查批注对象响应类"), DisplayName("检查批注对象响应类")]
public class CheckAnnotationResponse : IResponse, IEntity
{

    #region 公共属性

    /// <summary>
    /// 主键
    /// </summary>
    [Display(Name = "主键")]
    [DisplayName("主键")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 批注标题
    /// </summary>
    [Display(Name = "批注标题")]
    [DisplayName("批注标题")]
    public virtual string Title { get; set; } = null!;

    /// <summary>
    /// 批注内容
    /// </summary>
    [Display(Name = "批注内容")]
    [DisplayName("批注内容")]
    public virtual string Content { get; set; } = null!;

    /// <summary>
    /// 创建人
    /// </summary>
    [Display(Name = "创建人")]
    [DisplayName("创建人")]
    public virtual long CreateBy { get; set; }

    /// <summary>
    /// 创建时间
    /// </summary>
    [Display(Name = "创建时间")]
    [DisplayName("创建时间")]
    public virtual DateTime CreateTime { get; set; }

    /// <summary>
    /// 修改人
    /// </summary>
    [Display(Name = "修改人")]
    [DisplayName("修改人")]
    public virtual long ModifyBy { get; set; }

    /// <summary>
    /// 修改时间
    /// </summary>
    [Display(Name = "修改时间")]
    [DisplayName("修改时间")]
    public virtual DateTime ModifyTime { get; set; }

    #endregion
}
