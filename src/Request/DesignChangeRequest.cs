/*
 * Request models for design change orders: a key request, list and paged filter requests, and two
 * set requests that carry a whole change order. SetDesignChangeRequest and SetStatusRequest each
 * turn their before- and after-change attachment lists into JSON strings through get-only
 * properties, which return string.Empty when the list's HasVal() is false. The object-list version
 * first passes each item's Text through ToImageRelativeUrl; the string-list version serializes the
 * paths as given. These derived properties carry JsonIgnore, so Newtonsoft output of a request
 * holds only the lists. The paged app request starts Status at -1024 rather than null.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RenneVik.Enums;
using RenneVik.Request;

namespace RenneVik.EvnoZa.Request
{
    #region KeyRequest

    /// <summary>
    /// 带存储变更单基本信息，作为全流程核心关联主键请求类
    /// </summary>
    [Serializable]
    [Description("带存储变更单基本信息，作为全流程核心关联主键请求类")]
    [DisplayName("带存储变更单基本信息，作为全流程核心关联主键请求类")]
    public class KeyDesignChangeRequest : IBaseId
    {
        /// <summary>
        /// Key of the change order the request targets, paired with the caller's position name.
        /// Unlike PositionName, it has empty Display and DisplayName values, so any text built from
        /// these attributes gets no label for it.
        /// </summary>
        [Display(Name = "")]
        [DisplayName("")]
        public virtual long Id { get; set; }

        /// <summary>
        /// 岗位
        /// </summary>
        [Display(Name = "岗位")]
        [DisplayName("岗位")]
        public virtual string PositionName { get; set; } = null!;
    }

    #endregion KeyRequest

    #region ListRequest

    /// <summary>
    /// 获取存储变更单基本信息，作为全流程核心关联列表请求类
    /// </summary>
    [Serializable]
    [Description("获取存储变更单基本信息，作为全流程核心关联列表请求类")]
    [DisplayName("获取存储变更单基本信息，作为全流程核心关联列表请求类")]
    public class ListDesignChangeRequest : IRequest
    {
    }

    /// <summary>
    /// 获取未确认变更主列表请求类
    /// </summary>
    [Serializable]
    [Description("获取未确认变更主列表请求类")]
    [DisplayName("获取未确认变更主列表请求类")]
    public class ListUnconfirmedRequest : PageRequest
    {
        /// <summary>
        /// 变更开始日期
        /// </summary>
        [Display(Name = "变更开始日期")]
        [DisplayName("变更开始日期")]
        public virtual DateTime? StartDate { get; set; }

        /// <summary>
        /// 变更结束日期
        /// </summary>
        [Display(Name = "变更结束日期")]
        [DisplayName("变更结束日期")]
        public virtual DateTime? EndDate { get; set; }

        /// <summary>
        /// 关联分部分项ID
        /// </summary>
        [Display(Name = "关联分部分项表ID")]
        [DisplayName("关联分部分项表ID")]
        public virtual new long? DId { get; set; }
    }

    /// <summary>
    /// APP获取存储变更单基本信息，作为全流程核心关联分页列表请求类
    /// </summary>
    [Serializable]
    [Description("APP获取存储变更单基本信息，作为全流程核心关联分页列表请求类")]
    [DisplayName("APP获取存储变更单基本信息，作为全流程核心关联分页列表请求类")]
    public class PageAPPDesignChangeRequest : PageRequest
    {
        /// <summary>
        /// 关联分部分项ID
        /// </summary>
        [Display(Name = "关联分部分项表ID")]
        [DisplayName("关联分部分项表ID")]
        public virtual new long? DId { get; set; }

        /// <summary>
        /// 变更名称
        /// </summary>
        [Display(Name = "变更名称")]
        [DisplayName("变更名称")]
        public virtual string? ChangeTitle { get; set; }

        /// <summary>
        /// 变更状态 这里是经理确认操作
        /// </summary>
        [Display(Name = "变更状态 这里是经理确认操作")]
        [DisplayName("变更状态 这里是经理确认操作")]
        public virtual int? Status { get; set; } = -1024;
    }

    /// <summary>
    /// 获取存储变更单基本信息，作为全流程核心关联分页列表请求类
    /// </summary>
    [Serializable]
    [Description("获取存储变更单基本信息，作为全流程核心关联分页列表请求类")]
    [DisplayName("获取存储变更单基本信息，作为全流程核心关联分页列表请求类")]
    public class PageDesignChangeRequest : PageRequest
    {
        /// <summary>
        /// 变更开始日期
        /// </summary>
        [Display(Name = "变更开始日期")]
        [DisplayName("变更开始日期")]
        public virtual DateTime? StartDate { get; set; }

        /// <summary>
        /// 变更结束日期
        /// </summary>
        [Display(Name = "变更结束日期")]
        [DisplayName("变更结束日期")]
        public virtual DateTime? EndDate { get; set; }

        /// <summary>
        /// 关联分部分项ID
        /// </summary>
        [Display(Name = "关联分部分项表ID")]
        [DisplayName("关联分部分项表ID")]
        public virtual new long? DId { get; set; }

        /// <summary>
        /// 变更状态 这里是经理确认操作
        /// </summary>
        [Display(Name = "变更状态 这里是经理确认操作（0、待确认，1确认，-1 驳回）")]
        [DisplayName("变更状态 这里是经理确认操作（0、待确认，1确认，-1 驳回）")]
        public virtual int? Status { get; set; }

        /// <summary>
        /// 到出文件名称
        /// </summary>
        [Display(Name = "导出文件名称")]
        [DisplayName("导出文件名称")]
        public virtual string? ExportStr { get; set; }
    }

    #endregion ListRequest

    #region SetRequest

    /// <summary>
    /// 设置存储变更单基本信息，作为全流程核心关联请求类
    /// </summary>
    [Serializable]
    [Description("设置存储变更单基本信息，作为全流程核心关联请求类")]
    [DisplayName("设置存储变更单基本信息，作为全流程核心关联请求类")]
    public class SetDesignChangeRequest : INotes, IBaseId
    {
        /// <summary>
        /// Key of the change order being saved; as a non-nullable long it reads 0 when a client
        /// sends none. The strings below that are initialised with null! only silence nullable
        /// warnings and stay null when omitted from the request. Status and AddressType start at 0.
        /// DepartmentName, Notes, OwnerId and the attachment lists are the only members typed as
        /// optional.
        /// </summary>
        [Display(Name = "")]
        [DisplayName("")]
        public virtual new long Id { get; set; }

        /// <summary>
        /// 变更单号
        /// </summary>
        [Display(Name = "变更单号")]
        [DisplayName("变更单号")]
        public virtual string ChangeNo { get; set; } = null!;

        /// <summary>
        /// 变更标题
        /// </summary>
        [Display(Name = "变更标题")]
        [DisplayName("变更标题")]
        public virtual string Title { get; set; } = null!;

        /// <summary>
        /// 关联分部分项ID
        /// </summary>
        [Display(Name = "关联分部分项表ID")]
        [DisplayName("关联分部分项表ID")]
        public virtual long DId { get; set; }

        /// <summary>
        /// 关联分部分项名称 -做冗余展示使用
        /// </summary>
        [Display(Name = "关联分部分项表名称")]
        [DisplayName("关联分部分项表名称")]
        public virtual string? DepartmentName { get; set; }

        /// <summary>
        /// 变更状态 这里是经理确认操作
        /// </summary>
        [Display(Name = "变更状态 这里是经理确认操作")]
        [DisplayName("变更状态 这里是经理确认操作")]
        public virtual int Status { get; set; } = 0;

        /// <summary>
        /// 位置所属类型
        /// </summary>
        [Display(Name = "位置所属类型")]
        [DisplayName("位置所属类型")]
        public virtual int AddressType { get; set; } = 0;

        /// <summary>
        /// 变更位置
        /// </summary>
        [Display(Name = "变更位置")]
        [DisplayName("变更位置")]
        public virtual string Address { get; set; } = null!;

        /// <summary>
        /// 位置坐标 第一个0表示经度,第二个0表示纬度
        /// </summary>
        [Display(Name = "位置坐标 第一个0表示经度/楼栋ID,第二个0表示纬度/楼层ID")]
        [DisplayName("位置坐标 第一个0表示经度/楼栋ID,第二个0表示纬度/楼层ID")]
        public virtual string LatAndLong { get; set; } = null!;

        /// <summary>
        /// 影响区域
        /// </summary>
        [Display(Name = "影响区域")]
        [DisplayName("影响区域")]
        public virtual string AffectedArea { get; set; } = null!;

        /// <summary>
        /// 变更原因
        /// </summary>
        [Display(Name = "变更原因")]
        [DisplayName("变更原因")]
        public virtual string ReasonChange { get; set; } = null!;

        /// <summary>
        /// 变更描述
        /// </summary>
        [Display(Name = "变更描述")]
        [DisplayName("变更描述")]
        public virtual string? Notes { get; set; }

        /// <summary>
        /// 检查单附件
        /// </summary>
        [Display(Name = "检查单附件")]
        [DisplayName("检查单附件")]
        public virtual IEnumerable<ValueText<string>>? BeginAttachmentpath { get; set; }

        /// <summary>
        /// 变更前附件
        /// </summary>
        [Display(Name = "变更前附件")]
        [DisplayName("变更前附件")]
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public virtual string? BeginAttachment
        {
            // Each read rebuilds the string from the current BeginAttachmentpath, so it always
            // reflects the latest list. Nothing is cached and there is no setter.
            get
            {
                // When the list is null or HasVal() is false, this step is skipped and the return
                // below yields string.Empty instead of null.
                if (BeginAttachmentpath.HasVal())
                {
                    // The loop writes into the items the collection yields. Reading
                    // BeginAttachment therefore changes the Text of those list elements, not just
                    // the returned string.
                    foreach (var v in BeginAttachmentpath)
                    {
                        // Text is replaced with the ToImageRelativeUrl form before serializing, so
                        // the stored JSON holds the rewritten values. Each later read applies
                        // ToImageRelativeUrl again to the text that is already there.
                        v.Text = v.Text.ToImageRelativeUrl();
                    }
                }

                // With two items, the result is a JSON array holding two objects built from the
                // rewritten ValueText items. With no items, the result is string.Empty. Because of
                // JsonIgnore, this string is left out whenever the request itself is serialized
                // with Newtonsoft.
                return BeginAttachmentpath.HasVal()
                    ? Newtonsoft.Json.JsonConvert.SerializeObject(BeginAttachmentpath)
                    : string.Empty;
            }
        }

        /// <summary>
        /// 变更后附件
        /// </summary>
        [Display(Name = "变更后附件")]
        [DisplayName("变更后附件")]
        public virtual IEnumerable<ValueText<string>>? EndAttachmentpath { get; set; }

        /// <summary>
        /// 变更后附件
        /// </summary>
        [Display(Name = "变更后附件")]
        [DisplayName("变更后附件")]
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public virtual string? EndAttachment
        {
            // Mirrors BeginAttachment for the after-change list. It is rebuilt from
            // EndAttachmentpath on every read, and there is no setter to bind.
            get
            {
                // A null or empty result from HasVal() skips the rewrite, and the return below
                // gives string.Empty.
                if (EndAttachmentpath.HasVal())
                {
                    // This writes back into the elements of EndAttachmentpath itself.
                    foreach (var v in EndAttachmentpath)
                    {
                        // The same ToImageRelativeUrl rewrite as the before-change list. It runs
                        // again on every read of EndAttachment.
                        v.Text = v.Text.ToImageRelativeUrl();
                    }
                }

                // Serializes the rewritten list to a JSON array string. If HasVal() is false, it
                // returns string.Empty rather than null.
                return EndAttachmentpath.HasVal()
                    ? Newtonsoft.Json.JsonConvert.SerializeObject(EndAttachmentpath)
                    : string.Empty;
            }
        }

        /// <summary>
        /// 企业Id
        /// </summary>
        [Display(Name = "企业Id")]
        [DisplayName("企业Id")]
        public virtual long? OwnerId { get; set; }

        /// <summary>
        /// 项目Id
        /// </summary>
        [Display(Name = "项目Id")]
        [DisplayName("项目Id")]
        public virtual long ProjectId { get; set; }

        /// <summary>
        /// 创建人昵称
        /// </summary>
        [Display(Name = "创建人姓名")]
        [DisplayName("创建人姓名")]
        public virtual string CreateByName { get; set; } = null!;

        /// <summary>
        /// 创建人岗位
        /// </summary>
        [Display(Name = "创建人岗位")]
        [DisplayName("创建人岗位")]
        public virtual string PositionName { get; set; } = null!;

        /// <summary>
        /// 变更影响
        /// </summary>
        [Display(Name = "变更影响")]
        [DisplayName("变更影响")]
        public virtual IEnumerable<SetChangeImpactMappingRequest>? ChangeImpactMapping { get; set; }
    }

    /// <summary>
    /// 设置存储变更单基本信息，作为全流程核心关联请求类
    /// </summary>
    [Serializable]
    [Description("设置存储变更单基本信息，作为全流程核心关联请求类")]
    [DisplayName("设置存储变更单基本信息，作为全流程核心关联请求类")]
    public class SetStatusRequest : IRequest
    {
        /// <summary>
        /// Key of the change order whose status is being set. This request repeats the change-order
        /// fields of SetDesignChangeRequest and adds the confirmer's name, id, time and position.
        /// Its attachment lists are plain strings, and they are serialized to JSON with no
        /// ToImageRelativeUrl step. ConfirmTime is a non-nullable DateTime, so it reads
        /// DateTime.MinValue when not supplied.
        /// </summary>
        [Display(Name = "")]
        [DisplayName("")]
        public virtual new long Id { get; set; }

        /// <summary>
        /// 变更单号
        /// </summary>
        [Display(Name = "变更单号")]
        [DisplayName("变更单号")]
        public virtual string ChangeNo { get; set; } = null!;

        /// <summary>
        /// 变更标题
        /// </summary>
        [Display(Name = "变更标题")]
        [DisplayName("变更标题")]
        public virtual string Title { get; set; } = null!;

        /// <summary>
        /// 关联分部分项ID
        /// </summary>
        [Display(Name = "关联分部分项表ID")]
        [DisplayName("关联分部分项表ID")]
        public virtual long DId { get; set; }

        /// <summary>
        /// 关联分部分项名称 -做冗余展示使用
        /// </summary>
        [Display(Name = "关联分部分项表名称")]
        [DisplayName("关联分部分项表名称")]
        public virtual string? DepartmentName { get; set; }

        /// <summary>
        /// 变更状态 这里是经理确认操作
        /// </summary>
        [Display(Name = "变更状态 这里是经理确认操作")]
        [DisplayName("变更状态 这里是经理确认操作")]
        public virtual int Status { get; set; } = 0;

        /// <summary>
        /// 位置所属类型
        /// </summary>
        [Display(Name = "位置所属类型")]
        [DisplayName("位置所属类型")]
        public virtual int AddressType { get; set; } = 0;

        /// <summary>
        /// 变更位置
        /// </summary>
        [Display(Name = "变更位置")]
        [DisplayName("变更位置")]
        public virtual string Address { get; set; } = null!;

        /// <summary>
        /// 位置坐标 第一个0表示经度,第二个0表示纬度
        /// </summary>
        [Display(Name = "位置坐标 第一个0表示经度/楼栋ID,第二个0表示纬度/楼层ID")]
        [DisplayName("位置坐标 第一个0表示经度/楼栋ID,第二个0表示纬度/楼层ID")]
        public virtual string LatAndLong { get; set; } = null!;

        /// <summary>
        /// 影响区域
        /// </summary>
        [Display(Name = "影响区域")]
        [DisplayName("影响区域")]
        public virtual string AffectedArea { get; set; } = null!;

        /// <summary>
        /// 变更原因
        /// </summary>
        [Display(Name = "变更原因")]
        [DisplayName("变更原因")]
        public virtual string ReasonChange { get; set; } = null!;

        /// <summary>
        /// 变更描述
        /// </summary>
        [Display(Name = "变更描述")]
        [DisplayName("变更描述")]
        public virtual string? Notes { get; set; }

        /// <summary>
        /// 检查单附件
        /// </summary>
        [Display(Name = "检查单附件")]
        [DisplayName("检查单附件")]
        public virtual IEnumerable<string>? BeginAttachmentpath { get; set; }

        /// <summary>
        /// 变更前附件
        /// </summary>
        [Display(Name = "变更前附件")]
        [DisplayName("变更前附件")]
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public virtual string? BeginAttachment => BeginAttachmentpath.HasVal()
            ? Newtonsoft.Json.JsonConvert.SerializeObject(BeginAttachmentpath)
            : string.Empty;

        /// <summary>
        /// 变更后附件
        /// </summary>
        [Display(Name = "变更后附件")]
        [DisplayName("变更后附件")]
        public virtual IEnumerable<string>? EndAttachmentpath { get; set; }

        /// <summary>
        /// 变更后附件
        /// </summary>
        [Display(Name = "变更后附件")]
        [DisplayName("变更后附件")]
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public virtual string? EndAttachment => EndAttachmentpath.HasVal()
            ? Newtonsoft.Json.JsonConvert.SerializeObject(EndAttachmentpath)
            : string.Empty;

        /// <summary>
        /// 确认人姓名
        /// </summary>
        [Display(Name = "确认人姓名")]
        [DisplayName("确认人姓名")]
        public virtual string ConfirmName { get; set; } = null!;

        /// <summary>
        /// 确认人主键
        /// </summary>
        [Display(Name = "确认人")]
        [DisplayName("确认人")]
        public virtual long ConfirmId { get; set; }

        /// <summary>
        /// 确认时间
        /// </summary>
        [Display(Name = "确认时间")]
        [DisplayName("确认时间")]
        public virtual DateTime ConfirmTime { get; set; }

        /// <summary>
        /// 确认人岗位
        /// </summary>
        [Display(Name = "确认人岗位")]
        [DisplayName("确认人岗位")]
        public virtual string ConfirmPositionName { get; set; } = null!;

        /// <summary>
        /// 企业Id
        /// </summary>
        [Display(Name = "企业Id")]
        [DisplayName("企业Id")]
        public virtual long? OwnerId { get; set; }

        /// <summary>
        /// 项目Id
        /// </summary>
        [Display(Name = "项目Id")]
        [DisplayName("项目Id")]
        public virtual long ProjectId { get; set; }

        /// <summary>
        /// 创建人昵称
        /// </summary>
        [Display(Name = "创建人姓名")]
        [DisplayName("创建人姓名")]
        public virtual string CreateByName { get; set; } = null!;

        /// <summary>
        /// 创建人岗位
        /// </summary>
        [Display(Name = "创建人岗位")]
        [DisplayName("创建人岗位")]
        public virtual string PositionName { get; set; } = null!;
    }

    #endregion SetRequest
}
