using RenneVik.Entity;

namespace RenneVik.EvnoZa.Entity;

/// <summary>
/// 变更影响关联
/// </summary>
public class ChangeImpactMapping : EntityBase, ICreated, IModified
{
    /// <summary>
    /// 变更主表Id
    /// </summary>
    public virtual long DCId { get; set; }

    /// <summary>
    /// 枚举类型
    /// </summary>
    public virtual long ITId { get; set; }

    /// <summary>
    /// 影响类型名称
    /// </summary>
    public virtual string? ImpactTypeName { get; set; }

    /// <summary>
    /// 影响内容
    /// </summary>
    public virtual string? ImpactContext { get; set; }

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
