using System.ComponentModel;

namespace RenneVik.Enums;

/// <summary>
/// 变更状态（经理确认操作）
/// </summary>
[Description("变更状态")]
public enum ChangeStatus
{
    /// <summary>
    /// 驳回
    /// </summary>
    [Description("驳回")]
    Rejected = -1,

    /// <summary>
    /// 待确认
    /// </summary>
    [Description("待确认")]
    ToBeConfirmed = 0,

    /// <summary>
    /// 确认
    /// </summary>
    [Description("确认")]
    Confirmed = 1,
}
