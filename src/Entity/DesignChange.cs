using RenneVik.Entity;

namespace RenneVik.EvnoZa.Entity;

/// <summary>
/// 存储变更单基本信息，作为全流程核心关联
/// </summary>
public class DesignChange : EntityBase, ICreated, IModified
{
    /// <summary>
    /// 变更单号
    /// </summary>
    public virtual string? ChangeNo { get; set; }

    /// <summary>
    /// 变更标题
    /// </summary>
    public virtual string? Title { get; set; }

    /// <summary>
    /// 关联分部分项表ID
    /// </summary>
    public virtual long DId { get; set; }

    /// <summary>
    /// 关联分部分项表名称
    /// </summary>
    public virtual string? DepartmentName { get; set; }

    /// <summary>
    /// 变更状态 这里是经理确认操作
    /// </summary>
    public virtual int Status { get; set; }

    /// <summary>
    /// 位置所属类型
    /// </summary>
    public virtual int AddressType { get; set; }

    /// <summary>
    /// 变更位置
    /// </summary>
    public virtual string? Address { get; set; }

    /// <summary>
    /// 位置坐标
    /// </summary>
    public virtual string? LatAndLong { get; set; }

    /// <summary>
    /// 影响区域
    /// </summary>
    public virtual string? AffectedArea { get; set; }

    /// <summary>
    /// 变更原因
    /// </summary>
    public virtual string? ReasonChange { get; set; }

    /// <summary>
    /// 变更描述
    /// </summary>
    public virtual string? Notes { get; set; }

    /// <summary>
    /// 变更前附件
    /// </summary>
    public virtual string? BeginAttachment { get; set; }

    /// <summary>
    /// 变更后附件
    /// </summary>
    public virtual string? EndAttachment { get; set; }

    /// <summary>
    /// 确认人姓名
    /// </summary>
    public virtual string? ConfirmName { get; set; }

    /// <summary>
    /// 确认人
    /// </summary>
    public virtual long ConfirmId { get; set; }

    /// <summary>
    /// 确认时间
    /// </summary>
    public virtual DateTime ConfirmTime { get; set; }

    /// <summary>
    /// 确认人岗位
    /// </summary>
    public virtual string? ConfirmPositionName { get; set; }

    /// <summary>
    /// 企业Id
    /// </summary>
    public virtual long? OwnerId { get; set; }

    /// <summary>
    /// 项目Id
    /// </summary>
    public virtual long ProjectId { get; set; }

    /// <summary>
    /// 创建人姓名
    /// </summary>
    public virtual string? CreateByName { get; set; }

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
