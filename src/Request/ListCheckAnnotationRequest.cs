using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace RenneVik.EvnoZa.Request{
/// <summary>
/// 获取检查批注列表请求类
/// </summary>
[Serializable]
[Description("获取检查批注列表请求类")]
[DisplayName("获取检查批注列表请求类")]
public class ListCheckAnnotationRequest : IRequest, IEntity{
    }
}
