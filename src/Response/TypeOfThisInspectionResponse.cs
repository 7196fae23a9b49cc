using RenneVik.Attributes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Response;

/// <summary>
/// 本次检查类型对象响应类
/// </summary>
[Serializable]
[Description("本次检查类型对象响应类")]
[DisplayName("本次检查类型对象响应类")]
public class TypeOfThisInspectionResponse : IResponse
{
    /// <inheritdoc />
    [Display(Name = "主键")]
    [DisplayName("主键")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 工程报检Id
    /// </summary>
    [Display(Name = "工程报检Id")]
    [DisplayName("工程报检Id")]
    public virtual long ProjectReportInspectionId { get; set; }

    /// <summary>
    /// 检查类型Id
    /// </summary>
    [Display(Name = "检查类型Id")]
    [DisplayName("检查类型Id")]
    public virtual long CheckTypeId { get; set; }
    
    /// <summary>
    /// 检查类型名称
    /// </summary>
    [Display(Name = "检查类型名称")]
    [DisplayName("检查类型名称")]
    public virtual string CheckTypeName { get; set; }

    /// <summary>
    /// 状态(1：批准，2、按批注批准，-1：不批准)
    /// </summary>
    [Display(Name = "状态(1：批准，2、按批注批准，-1：不批准)")]
    [DisplayName("状态(1：批准，2、按批注批准，-1：不批准)")]
    public virtual int Status { get; set; }

    /// <summary>
    /// 是否签到
    /// </summary>
    [Display(Name = "是否签到")]
    [DisplayName("是否签到")]
    public virtual bool IsCheck { get; set; }

    /// <summary>
    /// 签到图片
    /// </summary>
    [Display(Name = "签到图片")]
    [DisplayName("签到图片")]
    [ImageAbsoluteUrl(true)]
    public virtual string CheckInImage { get; set; }

    /// <summary>
    /// 检查批注
    /// </summary>
    [Display(Name = "检查批注")]
    [DisplayName("检查批注")]
    public virtual string Comments { get; set; }

    /// <summary>
    /// 是否已复核
    /// </summary>
    [Display(Name = "是否已复核")]
    [DisplayName("是否已复核")]
    public virtual bool IsReviewed { get; set; }

    /// <summary>
    /// 创建人
    /// </summary>
    [Display(Name = "创建人")]
    [DisplayName("创建人")]
    public virtual long CreateBy { get; set; }
    
    /// <summary>
    /// 创建人姓名
    /// </summary>
    [Display(Name = "创建人姓名")]
    [DisplayName("创建人姓名")]
    public virtual string CreateName { get; set; }

    /// <inheritdoc />
    [Display(Name = "创建时间")]
    [DisplayName("创建时间")]
    public virtual DateTime CreateTime { get; set; }

    /// <summary>
    /// 修改人
    /// </summary>
    [Display(Name = "修改人")]
    [DisplayName("修改人")]
    public virtual long ModifyBy { get; set; }

    /// <inheritdoc />
    [Display(Name = "修改时间")]
    [DisplayName("修改时间")]
    public virtual DateTime ModifyTime { get; set; }
}

/// <summary>
/// 本次检查类型列表元素响应类
/// </summary>
[Serializable]
[Description("本次检查类型列表元素响应类")]
[DisplayName("本次检查类型列表元素响应类")]
public class TypeOfThisInspectionItemResponse : IResponse
{
    /// <inheritdoc />
    [Display(Name = "主键")]
    [DisplayName("主键")]
    public virtual long Id { get; set; }

    /// <summary>
    /// 工程报检Id
    /// </summary>
    [Display(Name = "工程报检Id")]
    [DisplayName("工程报检Id")]
    public virtual long ProjectReportInspectionId { get; set; }

    /// <summary>
    /// 检查类型Id
    /// </summary>
    [Display(Name = "检查类型Id")]
    [DisplayName("检查类型Id")]
    public virtual long CheckTypeId { get; set; }
    
    /// <summary>
    /// 检查类型名称
    /// </summary>
    [Display(Name = "检查类型名称")]
    [DisplayName("检查类型名称")]
    public virtual string CheckTypeName { get; set; }

    /// <summary>
    /// 状态(1：批准，2、按批注批准，-1：不批准)
    /// </summary>
    [Display(Name = "状态(1：批准，2、按批注批准，-1：不批准)")]
    [DisplayName("状态(1：批准，2、按批注批准，-1：不批准)")]
    public virtual int Status { get; set; }

    /// <summary>
    /// 拍照时间
    /// </summary>
    [Display(Name = "拍照时间")]
    [DisplayName("拍照时间")]
    public virtual DateTime PhotoTime { get; set; }

    /// <summary>
    /// 拍照位置
    /// </summary>
    [Display(Name = "拍照位置")]
    [DisplayName("拍照位置")]
    [MaxLength(256)]
    public virtual string PhotoLocation { get; set; }

    /// <summary>
    /// 是否签到
    /// </summary>
    [Display(Name = "是否签到")]
    [DisplayName("是否签到")]
    public virtual bool IsCheck { get; set; }

    /// <summary>
    /// 签到图片
    /// </summary>
    [Display(Name = "签到图片")]
    [DisplayName("签到图片")]
    [ImageAbsoluteUrl(true)]
    public virtual string CheckInImage { get; set; }

    /// <summary>
    /// 检查批注
    /// </summary>
    [Display(Name = "检查批注")]
    [DisplayName("检查批注")]
    public virtual string Comments { get; set; }

    /// <summary>
    /// 是否已复核
    /// </summary>
    [Display(Name = "是否已复核")]
    [DisplayName("是否已复核")]
    public virtual bool IsReviewed { get; set; }

    /// <summary>
    /// 创建人
    /// </summary>
    [Display(Name = "创建人")]
    [DisplayName("创建人")]
    public virtual long CreateBy { get; set; }

    /// <summary>
    /// 创建人姓名
    /// </summary>
    [Display(Name = "创建人姓名")]
    [DisplayName("创建人姓名")]
    public virtual string CreateName { get; set; }

    /// <inheritdoc />
    [Display(Name = "创建时间")]
    [DisplayName("创建时间")]
    public virtual DateTime CreateTime { get; set; }

    /// <summary>
    /// 修改人
    /// </summary>
    [Display(Name = "修改人")]
    [DisplayName("修改人")]
    public virtual long ModifyBy { get; set; }

    /// <inheritdoc />
    [Display(Name = "修改时间")]
    [DisplayName("修改时间")]
    public virtual DateTime ModifyTime { get; set; }
}
