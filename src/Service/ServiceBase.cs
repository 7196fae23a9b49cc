/*
 * Gives each table service the shared steps: paging and listing ordered by Id, lookup by key,
 * insert-or-update with audit stamps, update through a callback, direct delete and xlsx export.
 * SaveAsync and the readers rely on the static reflection copier, which moves values between
 * same-named properties from request to entity and from entity to response. RemoveAsync deletes in
 * the database with ExecuteDeleteAsync, outside the change tracker, while SaveAsync and
 * UpdateAsync save tracked entities.
 */
using MiniExcelLibs;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel;
using System.Reflection;
using RenneVik.Entity;
using RenneVik.EvnoZa.Data;
using RenneVik.EvnoZa.Entity;
using RenneVik.Response;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 服务基类：一张表按主键的设置、查询、分页与删除；请求与实体、实体与响应按同名字段对应
/// </summary>
public abstract class ServiceBase<TEntity>(EvnoZaDbContext db, ICurrentUser currentUser) where TEntity : EntityBase, new()
{
    /// <summary>
    /// 数据库上下文
    /// </summary>
    protected virtual EvnoZaDbContext Db => db;

    /// <summary>
    /// 当前用户
    /// </summary>
    protected virtual ICurrentUser CurrentUser => currentUser;

    /// <summary>
    /// 本服务的表
    /// </summary>
    protected virtual DbSet<TEntity> Table => db.Set<TEntity>();

    /// <summary>
    /// 分页，最新的在前
    /// </summary>
    protected virtual async Task<IPagedList<T>> PageAsync<T>(IQueryable<TEntity> query, PageRequest request, CancellationToken cancellationToken) where T : notnull, new()
    {
        // A page index below 1 is treated as 1, while PageSize is used as given; rows come by Id
        // descending, e.g. index 3 with size 10 skips 20 rows and takes rows 21 to 30.
        var index = Math.Max(request.PageIndex, 1);
        var rows = await query.OrderByDescending(e => e.Id).Skip((index - 1) * request.PageSize).Take(request.PageSize).ToListAsync(cancellationToken);
        return new PagedList<T>
        {
            PageIndex = index,
            PageSize = request.PageSize,
            TotalCount = await query.CountAsync(cancellationToken),
            Items = rows.Select(Map<T>).ToList(),
        };
    }

    /// <summary>
    /// 列表，最新的在前（oldestFirst 时最早的在前）
    /// </summary>
    protected virtual async Task<IEnumerable<T>> ListAsync<T>(IQueryable<TEntity> query, CancellationToken cancellationToken, bool oldestFirst = false) where T : notnull, new()
        => (await (oldestFirst ? query.OrderBy(e => e.Id) : query.OrderByDescending(e => e.Id)).ToListAsync(cancellationToken)).Select(Map<T>).ToList();

    /// <summary>
    /// 按主键获取，不存在时为 null
    /// </summary>
    protected virtual async Task<T?> FindAsync<T>(long id, CancellationToken cancellationToken) where T : class, new()
        => await Table.FindAsync([id], cancellationToken) is { } entity ? Map<T>(entity) : null;

    /// <summary>
    /// 设置：Id 为 0 时新增，否则修改该行（不存在时为 null）；请求的同名字段写入，fill 补充其余字段，创建人/修改人及时间取当前用户与时钟
    /// </summary>
    protected virtual async Task<TEntity?> SaveAsync(object request, long id, Action<TEntity>? fill, CancellationToken cancellationToken)
    {
        // Id 0 adds a fresh tracked entity; any other id loads the row, and a missing one returns
        // null before anything is copied.
        var entity = id == 0 ? Table.Add(new TEntity()).Entity : await Table.FindAsync([id], cancellationToken);
        if (entity is null) return null;
        Copy(request, entity);
        // Copy may have written an Id from the request; resetting it keeps the row targeted by the
        // id argument, and 0 on an added row.
        entity.Id = id;
        // fill runs after the copy so its values win, and before the audit stamps so the stamps
        // win over it.
        fill?.Invoke(entity);
        // Creator fields are set only on insert; Touch stamps the modifier on insert and update
        // alike.
        if (id == 0 && entity is ICreated created)
        {
            created.CreateBy = CurrentUser.Id;
            created.CreateTime = DateTime.Now;
        }
        Touch(entity);
        await Db.SaveChangesAsync(cancellationToken);
        return entity;
    }

    /// <summary>
    /// 记修改人及修改时间
    /// </summary>
    protected virtual void Touch(TEntity entity)
    {
        if (entity is not IModified modified) return;
        modified.ModifyBy = CurrentUser.Id;
        modified.ModifyTime = DateTime.Now;
    }

    /// <summary>
    /// 修改一行（不存在时为 false），并记修改人及时间
    /// </summary>
    protected virtual async Task<bool> UpdateAsync(long id, Action<TEntity> change, CancellationToken cancellationToken)
    {
        if (await Table.FindAsync([id], cancellationToken) is not { } entity) return false;
        change(entity);
        Touch(entity);
        await Db.SaveChangesAsync(cancellationToken);
        return true;
    }

    /// <summary>
    /// 同步：每一项按设置处理
    /// </summary>
    protected virtual async Task<bool> SyncEachAsync<TSet>(IEnumerable<TSet> items, Func<TSet, CancellationToken, Task<bool>> set, CancellationToken cancellationToken)
    {
        // Items run one after another and each result is discarded, so true is returned even if
        // some items were not saved, and also for an empty list.
        foreach (var item in items) await set(item, cancellationToken);
        return true;
    }

    /// <summary>
    /// 按主键删除，不存在时为 false
    /// </summary>
    protected virtual async Task<bool> RemoveAsync(long id, CancellationToken cancellationToken)
        => await Table.Where(e => e.Id == id).ExecuteDeleteAsync(cancellationToken) > 0;

    /// <summary>
    /// xlsx 文件：每行一条，列名取行类型各字段的 DisplayName（无名字段与列表字段不导出），文件名为 name.xlsx
    /// </summary>
    protected virtual XlsxFileResult Xlsx<T>(IEnumerable<T> rows, string name)
    {
        // Columns are properties with a non-empty DisplayName; string is kept although it is
        // IEnumerable, other collections are dropped, and when two properties share a display name
        // the first from GetProperties wins.
        var columns = typeof(T).GetProperties()
            .Where(p => p.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName.HasVal() == true && (p.PropertyType == typeof(string) || !typeof(System.Collections.IEnumerable).IsAssignableFrom(p.PropertyType)))
            .GroupBy(p => p.GetCustomAttribute<DisplayNameAttribute>()!.DisplayName).Select(g => g.First()).ToList();
        var stream = new MemoryStream();
        // MiniExcel's SaveAs writes one row per dictionary, using the keys as the header row.
        stream.SaveAs(rows.Select(r => columns.ToDictionary(c => c.GetCustomAttribute<DisplayNameAttribute>()!.DisplayName, c => c.GetValue(r))).ToList());
        return new XlsxFileResult(stream.ToArray(), name + ".xlsx");
    }

    /// <summary>
    /// 新建 T，并写入 source 的同名字段
    /// </summary>
    public static T Map<T>(object source) where T : notnull, new() => Copy(source, new T());

    /// <summary>
    /// 把 source 的可读字段写入 target 的同名可写字段（枚举写作整数，空值不写入非空字段）
    /// </summary>
    public static T Copy<T>(object source, T target) where T : notnull
    {
        // Grouping by name keeps one property when a derived type hides a base one of the same
        // name; indexers are skipped.
        var sources = source.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
            .GroupBy(p => p.Name).ToDictionary(g => g.Key, g => g.First());
        foreach (var property in target.GetType().GetProperties().Where(p => p.CanWrite))
        {
            if (!sources.TryGetValue(property.Name, out var from)) continue;
            var value = from.GetValue(source);
            var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            // An enum bound for a primitive or nullable primitive target is converted, e.g. an
            // enum member whose value is 2 becomes int 2.
            if (value is System.Enum && type.IsPrimitive) value = Convert.ChangeType(value, type);
            // Null is written only to reference or Nullable targets, so null into an int is
            // skipped; other values are written only if they fit the target type, so an int into a
            // long is skipped.
            if (value is null ? !property.PropertyType.IsValueType || type != property.PropertyType : property.PropertyType.IsInstanceOfType(value))
                property.SetValue(target, value);
        }
        return target;
    }
}
