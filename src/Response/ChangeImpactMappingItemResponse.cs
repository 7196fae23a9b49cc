/*
 * Carries one change-impact link as flat, settable, virtual properties: its own key, the parent
 * change key DCId, the ITId type key with its type name, the impact text, and creator and modifier
 * ids with timestamps. The class has no logic. Its string properties start as null through the
 * null! initialisers, so a freshly built instance holds null there until they are set.
 * DesignChangeItemResponse lists ChangeImpactMappingResponse rather than this type.
 */
using System.ComponentModel;

using RenneVik.Requests;

namespace RenneVik.EvnoZa.Response;

/// <summary>
/// 变更影响关联列表元素响应类
/// </summary>
[Serializable, Description("变更影响关联列表元素响应类"), DisplayName("变更影响关联列表元素响应类")]
public class ChangeImpactMappingItemResponse : IResponse, IEntity
{

    #region 公共属性

    /// <summary>
    /// Row key. Unlike every other property in the class, its Display and DisplayName captions are
    /// empty strings.
    /// </summary>
    [Display(Name = "")]
    [DisplayName("")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 变更主表Id
    /// </summary>
    [Display(Name = "变更主表Id")]
    [DisplayName("变更主表Id")]
    public virtual long DCId { get; set; }

    /// <summary>
    /// 枚举类型
    /// </summary>
    [Display(Name = "枚举类型")]
    [DisplayName("枚举类型")]
    public virtual long ITId { get; set; }

    /// <summary>
    /// 影响类型名称
    /// </summary>
    [Display(Name = "影响类型名称")]
    [DisplayName("影响类型名称")]
    public virtual string ImpactTypeName { get; set; } = null!;

    /// <summary>
    /// 影响内容
    /// </summary>
    [Display(Name = "影响内容")]
    [DisplayName("影响内容")]
    public virtual string ImpactContext { get; set; } = null!;

    /// <summary>
    /// 创建人
    /// </summary>
    [Display(Name = "创建人")]
    [DisplayName("创建人")]
    public virtual long CreateBy { get; set; }

    /// <summary>
    /// 创建时间
    /// </summary>
    [Display(Name = "创建时间")]
    [DisplayName("创建时间")]
    public virtual DateTime CreateTime { get; set; }

    /// <summary>
    /// 修改人
    /// </summary>
    [Display(Name = "修改人")]
    [DisplayName("修改人")]
    public virtual long ModifyBy { get; set; }

    /// <summary>
    /// 修改时间
    /// </summary>
    [Display(Name = "修改时间")]
    [DisplayName("修改时间")]
    public virtual DateTime ModifyTime { get; set; }

    #endregion
}
