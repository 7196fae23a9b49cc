/*
 * Carries one change-impact mapping to be set. It links a change record (DCId) and an ITId to an
 * impact type name and impact text, and Id names the mapping itself. It holds data only, and none
 * of its fields carries a validation attribute.
 */
using System;
using RenneVik.Request;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// 设置变更影响关联请求类
    /// </summary>
    [Serializable]
    [Description("设置变更影响关联请求类")]
    [DisplayName("设置变更影响关联请求类")]
    public class SetChangeImpactMappingRequest : IBaseId, IEntity, IRequest
    {
        /// <summary>
        /// Id has neither a display name nor Required, so a default 0 arrives without any
        /// validation.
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
        public virtual string ImpactTypeName { get; set; }

        /// <summary>
        /// 影响内容
        /// </summary>
        [Display(Name = "影响内容")]
        [DisplayName("影响内容")]
        public virtual string ImpactContext { get; set; }
    }
}
