// Stand-in for the maker's base library (not served): the contract types the project's files use.
using System.Reflection;

namespace RenneVik
{
    /// <summary>
    /// 请求类标记
    /// </summary>
    public interface IRequest { }

    /// <summary>
    /// 响应类标记
    /// </summary>
    public interface IResponse { }

    /// <summary>
    /// 实体标记
    /// </summary>
    public interface IEntity { }

    /// <summary>
    /// 带主键
    /// </summary>
    public interface IBaseId
    {
        /// <summary>
        /// 主键
        /// </summary>
        long Id { get; set; }
    }

    /// <summary>
    /// 带备注
    /// </summary>
    public interface INotes
    {
        /// <summary>
        /// 备注
        /// </summary>
        string? Notes { get; set; }
    }

    /// <summary>
    /// A client of another service that can set one kind of record.
    /// </summary>
    public interface ISetClient<TSet>
    {
        /// <summary>
        /// 设置
        /// </summary>
        Task<bool> SetAsync(TSet request, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A value with its display text.
    /// </summary>
    public class ValueText<T>
    {
        /// <summary>
        /// 值
        /// </summary>
        public virtual T Value { get; set; } = default!;

        /// <summary>
        /// 文本
        /// </summary>
        public virtual string Text { get; set; } = null!;
    }

    /// <summary>
    /// A value with a typed text.
    /// </summary>
    public class ValueText<TValue, TText>
    {
        /// <summary>
        /// 值
        /// </summary>
        public virtual TValue Value { get; set; } = default!;

        /// <summary>
        /// 文本
        /// </summary>
        public virtual TText Text { get; set; } = default!;
    }

    /// <summary>
    /// Base of the class-style enumerations (a name with its text).
    /// </summary>
    public abstract class Enum(string name, string text)
    {
        /// <summary>
        /// 文本
        /// </summary>
        public virtual string Text { get; } = string.IsNullOrEmpty(text) ? name : text;
    }

    /// <summary>
    /// Localisation: no resources ship here, so every key gives its default text.
    /// </summary>
    public static class L
    {
        /// <summary>
        /// The text for key; the default text.
        /// </summary>
        public static string Get(string key, string text) => text;
    }
}

namespace RenneVik.Request
{
    /// <summary>
    /// 分页请求
    /// </summary>
    public class PageRequest : IRequest
    {
        /// <summary>
        /// 页码，从1开始
        /// </summary>
        public virtual int PageIndex { get; set; } = 1;

        /// <summary>
        /// 每页条数
        /// </summary>
        public virtual int PageSize { get; set; } = 20;
    }

    /// <summary>
    /// 同步请求：每一项按设置处理
    /// </summary>
    public class SyncRequest<T> : IRequest
    {
        /// <summary>
        /// 同步项
        /// </summary>
        public virtual IEnumerable<T> Items { get; set; } = [];
    }

    /// <summary>
    /// 分页列表
    /// </summary>
    public interface IPagedList<T>
    {
        int PageIndex { get; }
        int PageSize { get; }
        int TotalCount { get; }
        int TotalPages { get; }
        IEnumerable<T> Items { get; }
    }
}

namespace RenneVik.Response
{
    using RenneVik.Request;

    /// <summary>
    /// 分页列表
    /// </summary>
    public class PagedList<T> : IPagedList<T>
    {
        public virtual int PageIndex { get; set; }
        public virtual int PageSize { get; set; }
        public virtual int TotalCount { get; set; }
        public virtual int TotalPages => PageSize > 0 ? (TotalCount + PageSize - 1) / PageSize : 0;
        public virtual IEnumerable<T> Items { get; set; } = [];
    }
}

namespace RenneVik.Service
{
    /// <summary>
    /// Marks a service class that the web API exposes.
    /// </summary>
    public interface IService { }
}

namespace RenneVik.Entity
{
    /// <summary>
    /// Base of the stored records: a key the database generates.
    /// </summary>
    public abstract class EntityBase : IEntity, IBaseId
    {
        /// <summary>
        /// 主键
        /// </summary>
        public virtual long Id { get; set; }
    }
}
