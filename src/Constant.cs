namespace RenneVik.EvnoZa;

/// <summary>
/// 常量
/// </summary>
public static class Constant
{
    /// <summary>
    /// 应用分组名称
    /// </summary>
    public const string GroupName = "EvnoZa";

    /// <summary>
    /// 权限模块
    /// </summary>
    public const string Module = "evnoza";

    /// <summary>
    /// 咨询巡检型问题
    /// </summary>
    public const int INSPECTION_ISSUES = 1;

    /// <summary>
    /// 咨询巡检型编码前缀
    /// </summary>
    public const string INSPECTION_ISSUES_STR = "咨询巡检";

    /// <summary>
    /// 工程督查型问题
    /// </summary>
    public const int ENGINEERING_INSPECTION = 2;

    /// <summary>
    /// 整改任务处理即将逾期
    /// </summary>
    public const string ABOUT_TO_BE_OVERDUE_STR = "即将逾期";

    /// <summary>
    /// 整改任务处理已逾期
    /// </summary>
    public const string OVERDUE_STR = "已逾期";

    /// <summary>
    /// 巡检问题所需权限
    /// </summary>
    public const string EVNOZA_INSPECTION_HANDLEPROBLEM = $"{Module}:inspection:handleProblem";

    /// <summary>
    /// 巡检问题批注权限
    /// </summary>
    public const string EVNOZA_INSPECTION_OPINION = $"{Module}:inspection:opinion";

    /// <summary>
    /// 工程督查环境联检权限
    /// </summary>
    public const string EVNOZA_ENGINEERING_CHECK = $"{Module}:engineering:check";

    /// <summary>
    /// 工程督查批复权限
    /// </summary>
    public const string EVNOZA_ENGINEERING_AUDIT = $"{Module}:engineering:audit";

    /// <summary>
    /// 工程督查环境代表复查权限
    /// </summary>
    public const string EVNOZA_ENGINEERING_REVIEW = $"{Module}:engineering:review";

    /// <summary>
    /// 工程督查审批权限
    /// </summary>
    public const string EVNOZA_ENGINEERING_OPINION = $"{Module}:engineering:opinion";
}
