using RenneVik.Entity;

namespace RenneVik.EvnoZa.Entity;

/// <summary>
/// 工程报检
/// </summary>
public class ProjectReportInspection : EntityBase, ICreated, IModified
{
    /// <summary>
    /// 企业Id
    /// </summary>
    public virtual long? OwnerId { get; set; }

    /// <summary>
    /// 项目Id
    /// </summary>
    public virtual long ProjectId { get; set; }

    /// <summary>
    /// 部位
    /// </summary>
    public virtual string? Location { get; set; }

    /// <summary>
    /// 开工编号
    /// </summary>
    public virtual string? StartUpNumber { get; set; }

    /// <summary>
    /// 工程名称
    /// </summary>
    public virtual string? ProjectName { get; set; }

    /// <summary>
    /// 整改参建公司
    /// </summary>
    public virtual string? ReformCompany { get; set; }

    /// <summary>
    /// 报检编号
    /// </summary>
    public virtual string? ApplicationNumber { get; set; }

    /// <summary>
    /// 报检位置
    /// </summary>
    public virtual string? Address { get; set; }

    /// <summary>
    /// 参考图纸编号
    /// </summary>
    public virtual string? DrawingNumber { get; set; }

    /// <summary>
    /// 施工内容
    /// </summary>
    public virtual string? ConstructionContent { get; set; }

    /// <summary>
    /// 施工开始日期
    /// </summary>
    public virtual DateTime ConstructionStartDate { get; set; }

    /// <summary>
    /// 施工结束日期
    /// </summary>
    public virtual DateTime ConstructionEndDate { get; set; }

    /// <summary>
    /// 现场工程师Id
    /// </summary>
    public virtual long FieldEngineerId { get; set; }

    /// <summary>
    /// 现场工程师
    /// </summary>
    public virtual string? FieldEngineer { get; set; }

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
    /// 初次期望检查时间
    /// </summary>
    public virtual DateTime OldHopeCheckTime { get; set; }

    /// <summary>
    /// 期望检查时间
    /// </summary>
    public virtual DateTime HopeCheckTime { get; set; }

    /// <summary>
    /// 检查顾问Id
    /// </summary>
    public virtual long CheckingConsultantId { get; set; }

    /// <summary>
    /// 检查顾问
    /// </summary>
    public virtual string? CheckingConsultantName { get; set; }

    /// <summary>
    /// 报检附件
    /// </summary>
    public virtual string? Filepath { get; set; }

    /// <summary>
    /// 检查单附件
    /// </summary>
    public virtual string? ChecklistAttachment { get; set; }

    /// <summary>
    /// 数量附件
    /// </summary>
    public virtual string? QuantityAttachment { get; set; }

    /// <summary>
    /// 状态
    /// </summary>
    public virtual int Status { get; set; }

    /// <summary>
    /// 创建人姓名
    /// </summary>
    public virtual string? CreateName { get; set; }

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
