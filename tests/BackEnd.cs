using System.Collections.Concurrent;
using System.Text;
using DotNetCore.CAP;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Npgsql;
using Xunit;

namespace RenneVik.EvnoZa.Tests;

/// <summary>
/// The back end as it starts, on a database of this run's own (created at start, dropped at the end), with CAP
/// running; what the program logs is kept in Log.
/// </summary>
public class BackEnd : WebApplicationFactory<Program>, IAsyncLifetime
{
    private const string PostgreSql = "Host=localhost;Username=postgres;Password=postgres";
    private readonly string _database = "evnoza_test_" + Guid.NewGuid().ToString("N");

    public ConcurrentQueue<string> Log { get; } = new();

    public BackEnd() => Environment.SetEnvironmentVariable("ConnectionStrings__EvnoZa", $"{PostgreSql};Database={_database}");

    protected override void ConfigureWebHost(IWebHostBuilder builder)
        => builder.ConfigureLogging(l => l.AddProvider(new LogCapture(Log)));

    public Task InitializeAsync() => Task.CompletedTask;

    async Task IAsyncLifetime.DisposeAsync()
    {
        await DisposeAsync();
        await using var connection = new NpgsqlConnection($"{PostgreSql};Database=postgres");
        await connection.OpenAsync();
        await new NpgsqlCommand($"DROP DATABASE IF EXISTS {_database} WITH (FORCE)", connection).ExecuteNonQueryAsync();
    }

    /// <summary>
    /// POSTs body as JSON to path as the given user (id, name, permissions) and returns the JSON answer.
    /// </summary>
    public async Task<JToken> PostAsync(string path, object? body, long user = 0, string name = "", string permissions = "")
    {
        var (status, text) = await SendAsync(path, body, user, name, permissions);
        Assert.True(status == 200 || status == 204, $"{path}: {status} {text}");
        return text.Length == 0 ? JValue.CreateNull() : JToken.Parse(text);
    }

    public async Task<(int Status, string Text)> SendAsync(string path, object? body, long user = 0, string name = "", string permissions = "")
    {
        using var request = new HttpRequestMessage(HttpMethod.Post, path)
        {
            Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json"),
        };
        request.Headers.Add("X-User-Id", user.ToString());
        request.Headers.Add("X-User-Name", Uri.EscapeDataString(name));
        request.Headers.Add("X-Project-Id", "3");
        request.Headers.Add("X-Owner-Id", "4");
        request.Headers.Add("X-Permissions", permissions);
        using var response = await CreateClient().SendAsync(request);
        return ((int)response.StatusCode, await response.Content.ReadAsStringAsync());
    }

    /// <summary>
    /// Publishes a message through the program's own CAP publisher.
    /// </summary>
    public Task PublishAsync(string topic, object message) => Services.GetRequiredService<ICapPublisher>().PublishAsync(topic, message);

    /// <summary>
    /// Waits (15 s at most) until condition holds, as messages are handled in the background.
    /// </summary>
    public static async Task WaitForAsync(Func<Task<bool>> condition, string what)
    {
        for (var i = 0; i < 150; i++)
        {
            if (await condition()) return;
            await Task.Delay(100);
        }
        Assert.Fail("timed out waiting for " + what);
    }

    private sealed class LogCapture(ConcurrentQueue<string> log) : ILoggerProvider, ILogger
    {
        public ILogger CreateLogger(string categoryName) => this;
        public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;
        public bool IsEnabled(LogLevel logLevel) => logLevel >= LogLevel.Information;
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
            => log.Enqueue(formatter(state, exception));
        public void Dispose() { }
    }
}

[CollectionDefinition(nameof(BackEnd))]
public class BackEndCollection : ICollectionFixture<BackEnd>;
