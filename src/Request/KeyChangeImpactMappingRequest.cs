/*
 * Identifies one change-impact mapping record by its Id for key-based requests.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// 带变更影响关联主键请求类
    /// </summary>
    [Serializable]
    [Description("带变更影响关联主键请求类")]
    [DisplayName("带变更影响关联主键请求类")]
    public class KeyChangeImpactMappingRequest : IBaseId, IEntity, IRequest
    {
        /// <summary>
        /// Required cannot reject a long, which is never null, so an Id of 0 still passes
        /// validation.
        /// </summary>
        [Display(Name = "")]
        [DisplayName("")]
        [Required(ErrorMessage = "{0}不能为空")]
        public virtual long Id { get; set; }
    }
}
