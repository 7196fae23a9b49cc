using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Response;

/// <summary>
/// 巡检问题主列表元素响应类
/// </summary>
[Serializable]
[Description("巡检问题主列表元素响应类")]
[DisplayName("巡检问题主列表元素响应类")]
public class InspectionIssuesItemResponse : BaseInspectionIssuesItemResponse
{
    /// <summary>
    /// 企业Id
    /// </summary>
    [Display(Name = "企业Id")]
    [DisplayName("企业Id")]
    public virtual long OwnerId { get; set; }

    /// <summary>
    /// 项目Id
    /// </summary>
    [Display(Name = "项目Id")]
    [DisplayName("项目Id")]
    public virtual long ProjectId { get; set; }
    /// <summary>
    /// 位置所属类型
    /// </summary>
    [Display(Name = "位置所属类型")]
    [DisplayName("位置所属类型")]
    public virtual int AddressType { get; set; }
    /// <summary>
    /// 所在位置 第一个0表示经度/楼栋ID,第二个0表示纬度/楼层ID
    /// </summary>
    [Display(Name = "所在位置 第一个0表示经度/楼栋ID,第二个0表示纬度/楼层ID")]
    [DisplayName("所在位置 第一个0表示经度/楼栋ID,第二个0表示纬度/楼层ID")]
    public virtual string LatAndLong { get; set; }

    /// <summary>
    /// 整改负责人
    /// </summary>
    [Display(Name = "整改负责人")]
    [DisplayName("整改负责人")]
    public virtual long RectificationId { get; set; }
    /// <summary>
    /// 整改负责人姓名
    /// </summary>
    [Display(Name = "整改负责人姓名")]
    [DisplayName("整改负责人姓名")]
    public virtual string RectificationName { get; set; }
    /// <summary>
    /// 整改负责人岗位
    /// </summary>
    [Display(Name = "整改负责人岗位")]
    [DisplayName("整改负责人岗位")]
    public virtual string RectificationPositionName { get; set; }


    /// <summary>
    /// 整改提交时间
    /// </summary>
    [Display(Name = "整改提交时间")]
    [DisplayName("整改提交时间")]
    public virtual DateTime RectificationApplyTime { get; set; }

    /// <summary>
    /// 审核意见
    /// </summary>
    [Display(Name = "审核意见")]
    [DisplayName("审核意见")]
    public virtual string ReviewComments { get; set; }

    /// <summary>
    /// 整改说明
    /// </summary>
    [Display(Name = "整改说明")]
    [DisplayName("整改说明")]
    public virtual string RectificationDescribe { get; set; }
    /// <summary>
    /// 创建人姓名
    /// </summary>
    [Display(Name = "创建人姓名")]
    [DisplayName("创建人姓名")]
    public virtual string CreateUserName { get; set; }
    /// <summary>
    /// 创建人
    /// </summary>
    [Display(Name = "创建人")]
    [DisplayName("创建人")]
    public virtual long CreateBy { get; set; }
    /// <summary>
    /// 创建日期
    /// </summary>
    [Display(Name = "创建日期")]
    [DisplayName("创建日期")]
    public virtual DateTime CreateTime { get; set; }
    /// <summary>
    /// 创建人岗位
    /// </summary>
    [Display(Name = "创建人岗位")]
    [DisplayName("创建人岗位")]
    public virtual string PositionName { get; set; }
    /// <summary>
    /// 修改人
    /// </summary>
    [Display(Name = "修改人")]
    [DisplayName("修改人")]
    public virtual long ModifyBy { get; set; }
    /// <summary>
    /// 修改日期
    /// </summary>
    [Display(Name = "修改日期")]
    [DisplayName("修改日期")]
    public virtual DateTime ModifyTime { get; set; }
}
