/*
 * Defines named table identifiers as shared static instances built on the Enum base with a name
 * and a caption. Two instances count as equal when their names match, ignoring case. An instance
 * converts to its Name string, and a null instance converts to an empty string. A string converts
 * back to the matching static instance, or to a new unlisted instance when no listed name matches.
 * The Name initialiser throws ArgumentNullException for a null, empty or whitespace name during
 * construction.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace RenneVik.EvnoZa;

/// <summary>
/// 数据库表名
/// </summary>
public class TableNames(string name, string text = "") : Enum(name, text), IEquatable<TableNames>
{

    /// <summary>
    /// 存储变更单基本信息，作为全流程核心关联
    /// </summary>
    [Description("存储变更单基本信息，作为全流程核心关联")]
    public static readonly TableNames DesignChange = new(nameof(DesignChange), "存储变更单基本信息，作为全流程核心关联");
    /// <summary>
    /// 变更影响关联
    /// </summary>
    [Description("变更影响关联")]
    public static readonly TableNames ChangeImpactMapping = new(nameof(ChangeImpactMapping), "变更影响关联");
    /// <summary>
    /// 整改记录
    /// </summary>
    [Description("整改记录")]
    public static readonly TableNames RectificationRecord = new(nameof(RectificationRecord), "整改记录");
    /// <summary>
    /// 巡检问题主
    /// </summary>
    [Description("巡检问题主")]
    public static readonly TableNames InspectionIssues = new(nameof(InspectionIssues), "巡检问题主");
    /// <summary>
    /// 检查批注
    /// </summary>
    [Description("检查批注")]
    public static readonly TableNames CheckAnnotation = new(nameof(CheckAnnotation), "检查批注");
    /// <summary>
    /// 工程报检
    /// </summary>
    [Description("工程报检")]
    public static readonly TableNames ProjectReportInspection = new(nameof(ProjectReportInspection), "工程报检");
    /// <summary>
    /// 本次检查类型
    /// </summary>
    [Description("本次检查类型")]
    public static readonly TableNames TypeOfThisInspection = new(nameof(TypeOfThisInspection), "本次检查类型");
    /// <summary>
    /// 巡检问题抄送人关联
    /// </summary>
    [Description("巡检问题抄送人关联")]
    public static readonly TableNames InspectionIssuesCCRelations = new(nameof(InspectionIssuesCCRelations), "巡检问题抄送人关联");

    /// <summary>
    /// 表名
    /// </summary>
    public string Name { get; private set; } = string.IsNullOrWhiteSpace(name) ? throw new ArgumentNullException(nameof(name)) : name;

    /// <summary>
    /// Compares Name only, ignoring case under the current culture. A null other gives false,
    /// because Name cannot be null after construction.
    /// </summary>
    public bool Equals([NotNullWhen(true)] TableNames? other)
           => string.Equals(Name, other?.Name, StringComparison.CurrentCultureIgnoreCase);

    /// <summary>
    /// Any object that is not a TableNames becomes null through the as cast, so it compares
    /// unequal.
    /// </summary>
    public override bool Equals([NotNullWhen(true)] object? obj) => Equals(obj as TableNames);

    /// <summary>
    /// Returns Name alone; the caption text never appears here.
    /// </summary>
    public override string ToString() => Name;

    /// <summary>
    /// Upper-cases Name before hashing, so DesignChange and DESIGNCHANGE share a hash code,
    /// matching how Equals treats them.
    /// </summary>
    public override int GetHashCode() => Name.ToUpper().GetHashCode();

    /// <summary>
    /// Two nulls compare equal. A null left operand is handled without calling Equals on it.
    /// </summary>
    public static bool operator ==(TableNames left, TableNames right) => left is null ? right is null : left.Equals(right);

    /// <summary>
    /// Negates the == rules: a null and a non-null differ, and two nulls do not.
    /// </summary>
    public static bool operator !=(TableNames left, TableNames right) => left is null ? right is not null : !left.Equals(right);

    /// <summary>
    /// Never yields null: a null instance becomes an empty string.
    /// </summary>
    public static implicit operator string(TableNames? name) => name is null ? string.Empty : name.Name;

    /// <summary>
    /// Known names return the shared static fields, so the result for those names is also
    /// reference-equal to the field.
    /// </summary>
    public static implicit operator TableNames?(string? name)
    {
        // Blank input returns null before the switch. This also keeps the final new(name) from
        // throwing in the Name initialiser.
        if (string.IsNullOrWhiteSpace(name))
            return null;
        // Invariant upper-casing makes matching case-blind; "designChange" becomes "DESIGNCHANGE"
        // and returns DesignChange.
        switch (name.ToUpperInvariant())
        {
            case "CHANGEIMPACTMAPPING":
                {
                    return ChangeImpactMapping;
                }
            case "CHECKANNOTATION":
                {
                    return CheckAnnotation;
                }
            case "DESIGNCHANGE":
                {
                    return DesignChange;
                }
            case "INSPECTIONISSUES":
                {
                    return InspectionIssues;
                }
            case "INSPECTIONISSUESCCRELATIONS":
                {
                    return InspectionIssuesCCRelations;
                }
            case "PROJECTREPORTINSPECTION":
                {
                    return ProjectReportInspection;
                }
            case "RECTIFICATIONRECORD":
                {
                    return RectificationRecord;
                }
            case "TYPEOFTHISINSPECTION":
                {
                    return TypeOfThisInspection;
                }
        }
        // Unlisted names yield a new instance with an empty caption on every call. It equals other
        // instances of the same name but is none of the static fields.
        return new(name, string.Empty);
    }
}
