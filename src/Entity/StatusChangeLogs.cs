using RenneVik.Entity;

namespace RenneVik.EvnoZa.Entity;

/// <summary>
/// 状态变更日志
/// </summary>
public class StatusChangeLogs : EntityBase, ICreated, IModified
{
    /// <summary>
    /// 需求表Id
    /// </summary>
    public virtual long OrderId { get; set; }

    /// <summary>
    /// 审批状态
    /// </summary>
    public virtual int Status { get; set; }

    /// <summary>
    /// 内容
    /// </summary>
    public virtual string? MessageStr { get; set; }

    /// <summary>
    /// 创建人姓名
    /// </summary>
    public virtual string? CreateName { get; set; }

    /// <summary>
    /// 来源（1、订单状态变更，）
    /// </summary>
    public virtual int SourceType { get; set; }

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
