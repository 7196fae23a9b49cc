using System.ComponentModel;

namespace RenneVik.Enums;

/// <summary>
/// 巡检问题状态
/// </summary>
[Description("巡检问题状态")]
public enum InspectionIssuesState
{
    /// <summary>
    /// 待确认
    /// </summary>
    [Description("待确认")]
    ToBeConfirmed = 0,

    /// <summary>
    /// 已确认
    /// </summary>
    [Description("已确认")]
    Confirmed = 2,

    /// <summary>
    /// 待整改
    /// </summary>
    [Description("待整改")]
    ToBeRectified = 3,

    /// <summary>
    /// 已整改待审核
    /// </summary>
    [Description("已整改待审核")]
    RectifiedToBeReviewed = 4,

    /// <summary>
    /// 已验收
    /// </summary>
    [Description("已验收")]
    Accepted = 5,

    /// <summary>
    /// 已关闭
    /// </summary>
    [Description("已关闭")]
    Closed = 6,
}
