/*
 * Runs each message's service call in its own DI scope, disposed when the call ends, so scoped
 * services such as the DbContext are not shared between messages.
 */
using Microsoft.Extensions.DependencyInjection;

namespace RenneVik.EvnoZa.Service;

/// <summary>
/// 订阅服务基类：每条消息在自己的 DI 作用域里调用对应服务
/// </summary>
public abstract class SubscriberServiceBase<TService>(IServiceScopeFactory scopeFactory) where TService : notnull
{
    /// <summary>
    /// 在新作用域中调用服务
    /// </summary>
    protected virtual async Task CallAsync(Func<TService, Task> call)
    {
        await using var scope = scopeFactory.CreateAsyncScope();
        await call(scope.ServiceProvider.GetRequiredService<TService>());
    }
}
