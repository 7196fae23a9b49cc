using RenneVik.Entity;

namespace RenneVik.EvnoZa.Entity;

/// <summary>
/// 本次检查类型
/// </summary>
public class TypeOfThisInspection : EntityBase, ICreated, IModified
{
    /// <summary>
    /// 工程报检Id
    /// </summary>
    public virtual long ProjectReportInspectionId { get; set; }

    /// <summary>
    /// 检查类型Id
    /// </summary>
    public virtual long CheckTypeId { get; set; }

    /// <summary>
    /// 检查类型名称
    /// </summary>
    public virtual string? CheckTypeName { get; set; }

    /// <summary>
    /// 状态(1：批准，2、按批注批准，-1：不批准)
    /// </summary>
    public virtual int Status { get; set; }

    /// <summary>
    /// 拍照时间
    /// </summary>
    public virtual DateTime PhotoTime { get; set; }

    /// <summary>
    /// 拍照位置
    /// </summary>
    public virtual string? PhotoLocation { get; set; }

    /// <summary>
    /// 是否签到
    /// </summary>
    public virtual bool IsCheck { get; set; }

    /// <summary>
    /// 签到图片
    /// </summary>
    public virtual string? CheckInImage { get; set; }

    /// <summary>
    /// 检查批注
    /// </summary>
    public virtual string? Comments { get; set; }

    /// <summary>
    /// 是否已复核
    /// </summary>
    public virtual bool IsReviewed { get; set; }

    /// <summary>
    /// 创建人姓名
    /// </summary>
    public virtual string? CreateName { get; set; }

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
