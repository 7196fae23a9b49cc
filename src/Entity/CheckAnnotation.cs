using RenneVik.Entity;

namespace RenneVik.EvnoZa.Entity;

/// <summary>
/// 检查批注
/// </summary>
public class CheckAnnotation : EntityBase, ICreated, IModified
{
    /// <summary>
    /// 批注标题
    /// </summary>
    public virtual string? Title { get; set; }

    /// <summary>
    /// 批注内容
    /// </summary>
    public virtual string? Content { get; set; }

    /// <summary>
    /// 创建人
    /// </summary>
    public virtual long CreateBy { get; set; }

    /// <summary>
    /// 创建时间
    /// </summary>
    public virtual DateTime CreateTime { get; set; }

    /// <summary>
    /// 修改人
    /// </summary>
    public virtual long ModifyBy { get; set; }

    /// <summary>
    /// 修改时间
    /// </summary>
    public virtual DateTime ModifyTime { get; set; }
}
