using RenneVik.Entity;

namespace RenneVik.EvnoZa.Entity;

/// <summary>
/// 巡检问题主
/// </summary>
public class InspectionIssues : EntityBase, ICreated, IModified
{
    /// <summary>
    /// 企业Id
    /// </summary>
    public virtual long OwnerId { get; set; }

    /// <summary>
    /// 项目Id
    /// </summary>
    public virtual long ProjectId { get; set; }

    /// <summary>
    /// 标题
    /// </summary>
    public virtual string? Title { get; set; }

    /// <summary>
    /// 位置所属类型
    /// </summary>
    public virtual int AddressType { get; set; }

    /// <summary>
    /// 变更位置
    /// </summary>
    public virtual string? Address { get; set; }

    /// <summary>
    /// 所在位置
    /// </summary>
    public virtual string? LatAndLong { get; set; }

    /// <summary>
    /// 状态
    /// </summary>
    public virtual int State { get; set; }

    /// <summary>
    /// 描述
    /// </summary>
    public virtual string? Description { get; set; }

    /// <summary>
    /// 整改措施
    /// </summary>
    public virtual string? RectificationMeasures { get; set; }

    /// <summary>
    /// 附件
    /// </summary>
    public virtual string? Attachment { get; set; }

    /// <summary>
    /// 整改负责人
    /// </summary>
    public virtual long RectificationId { get; set; }

    /// <summary>
    /// 整改负责人姓名
    /// </summary>
    public virtual string? RectificationName { get; set; }

    /// <summary>
    /// 整改负责人岗位
    /// </summary>
    public virtual string? RectificationPositionName { get; set; }

    /// <summary>
    /// 整改截至时间
    /// </summary>
    public virtual DateTime RectificationEndTime { get; set; }

    /// <summary>
    /// 整改提交时间
    /// </summary>
    public virtual DateTime RectificationApplyTime { get; set; }

    /// <summary>
    /// 审核意见
    /// </summary>
    public virtual string? ReviewComments { get; set; }

    /// <summary>
    /// 整改说明
    /// </summary>
    public virtual string? RectificationDescribe { get; set; }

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

    /// <summary>
    /// 修改人
    /// </summary>
    public virtual long ModifyBy { get; set; }

    /// <summary>
    /// 修改时间
    /// </summary>
    public virtual DateTime ModifyTime { get; set; }
}
