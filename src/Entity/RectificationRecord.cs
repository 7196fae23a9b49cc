using RenneVik.Entity;

namespace RenneVik.EvnoZa.Entity;

/// <summary>
/// 整改记录
/// </summary>
public class RectificationRecord : EntityBase, ICreated
{
    /// <summary>
    /// 巡检问题ID
    /// </summary>
    public virtual long IIId { get; set; }

    /// <summary>
    /// 类型
    /// </summary>
    public virtual int Type { get; set; }

    /// <summary>
    /// 整改描述
    /// </summary>
    public virtual string? Description { get; set; }

    /// <summary>
    /// 附件
    /// </summary>
    public virtual string? Attachment { get; set; }

    /// <summary>
    /// 来源
    /// </summary>
    public virtual int? SourceType { get; set; }

    /// <summary>
    /// 子状态
    /// </summary>
    public virtual int State { get; set; }

    /// <summary>
    /// 创建人姓名
    /// </summary>
    public virtual string? CreateUserName { get; set; }

    /// <summary>
    /// 创建人岗位
    /// </summary>
    public virtual string? PositionName { get; set; }

    /// <summary>
    /// 创建人
    /// </summary>
    public virtual long CreateBy { get; set; }

    /// <summary>
    /// 创建时间
    /// </summary>
    public virtual DateTime CreateTime { get; set; }
}
