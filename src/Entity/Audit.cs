namespace RenneVik.EvnoZa.Entity;

/// <summary>
/// 记录创建人及创建时间
/// </summary>
public interface ICreated
{
    /// <summary>
    /// 创建人
    /// </summary>
    long CreateBy { get; set; }

    /// <summary>
    /// 创建时间
    /// </summary>
    DateTime CreateTime { get; set; }
}

/// <summary>
/// 记录修改人及修改时间
/// </summary>
public interface IModified
{
    /// <summary>
    /// 修改人
    /// </summary>
    long ModifyBy { get; set; }

    /// <summary>
    /// 修改时间
    /// </summary>
    DateTime ModifyTime { get; set; }
}
