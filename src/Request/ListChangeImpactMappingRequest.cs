using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Request
{
    /// <summary>
    /// 获取变更影响关联列表请求类
    /// </summary>
    [Serializable]
    [Description("获取变更影响关联列表请求类")]
    [DisplayName("获取变更影响关联列表请求类")]
    public class ListChangeImpactMappingRequest : IRequest, IEntity
    {
    }
}
