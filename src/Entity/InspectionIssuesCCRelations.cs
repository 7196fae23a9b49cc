using RenneVik.Entity;

namespace RenneVik.EvnoZa.Entity;

/// <summary>
/// 巡检问题抄送人关联
/// </summary>
public class InspectionIssuesCCRelations : EntityBase
{
    /// <summary>
    /// 巡检问题ID
    /// </summary>
    public virtual long IIId { get; set; }

    /// <summary>
    /// 人员ID
    /// </summary>
    public virtual long UserId { get; set; }

    /// <summary>
    /// 人员姓名
    /// </summary>
    public virtual string? UserName { get; set; }

    /// <summary>
    /// 岗位名称
    /// </summary>
    public virtual string? PositionName { get; set; }

    /// <summary>
    /// 来源
    /// </summary>
    public virtual int SourceType { get; set; }
}
