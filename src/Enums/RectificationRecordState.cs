using System.ComponentModel;

namespace RenneVik.Enums;

/// <summary>
/// 整改记录子状态：记录所报告的结果
/// </summary>
[Description("整改记录子状态")]
public enum RectificationRecordState
{
    /// <summary>
    /// 已提交整改
    /// </summary>
    [Description("已提交整改")]
    Submitted = 0,

    /// <summary>
    /// 复核通过
    /// </summary>
    [Description("复核通过")]
    Passed = 1,

    /// <summary>
    /// 复核驳回
    /// </summary>
    [Description("复核驳回")]
    Rejected = -1,
}
