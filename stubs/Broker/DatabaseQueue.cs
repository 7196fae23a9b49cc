// Stand-in for the platform's message broker: a CAP transport over tables in the PostgreSQL database.
// Sending inserts the message (headers and body); each consumer group polls its topics and gets each
// message once: it marks the message as delivered to its group before handing it on, and unmarks it on reject.
using System.Text.Json;
using DotNetCore.CAP;
using DotNetCore.CAP.Messages;
using DotNetCore.CAP.Transport;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;

namespace RenneVik.Broker
{
    public static class DatabaseQueueExtensions
    {
        /// <summary>
        /// Carries CAP's messages through the tables of the given database.
        /// </summary>
        public static CapOptions UseDatabaseQueue(this CapOptions options, string connectionString)
        {
            options.RegisterExtension(new DatabaseQueueOptionsExtension(connectionString));
            return options;
        }
    }

    internal class DatabaseQueueOptionsExtension(string connectionString) : ICapOptionsExtension
    {
        public void AddServices(IServiceCollection services)
        {
            var queue = new DatabaseQueue(connectionString);
            services.AddSingleton(new CapMessageQueueMakerService("DatabaseQueue"));
            services.AddSingleton<ITransport>(queue);
            services.AddSingleton<IConsumerClientFactory>(queue);
        }
    }

    internal class DatabaseQueue(string connectionString) : ITransport, IConsumerClientFactory
    {
        private readonly NpgsqlDataSource _dataSource = NpgsqlDataSource.Create(connectionString);
        private Task? _created;

        public BrokerAddress BrokerAddress => new("DatabaseQueue", _dataSource.ConnectionString);

        private Task EnsureCreatedAsync() => _created is { IsFaulted: false } ? _created : _created = ExecuteAsync("""
            SELECT pg_advisory_xact_lock(4711);
            CREATE TABLE IF NOT EXISTS broker_message (id bigserial PRIMARY KEY, name text NOT NULL, headers text NOT NULL, body bytea NOT NULL);
            CREATE TABLE IF NOT EXISTS broker_delivery (message_id bigint NOT NULL, grp text NOT NULL, PRIMARY KEY (message_id, grp));
            """);

        private async Task ExecuteAsync(string sql, params object[] values)
        {
            await using var connection = await _dataSource.OpenConnectionAsync();
            await using var transaction = await connection.BeginTransactionAsync();
            await using var command = new NpgsqlCommand(sql, connection, transaction);
            foreach (var value in values) command.Parameters.Add(new NpgsqlParameter { Value = value });
            await command.ExecuteNonQueryAsync();
            await transaction.CommitAsync();
        }

        public async Task<OperateResult> SendAsync(TransportMessage message)
        {
            try
            {
                await EnsureCreatedAsync();
                await ExecuteAsync("INSERT INTO broker_message (name, headers, body) VALUES ($1, $2, $3)",
                    message.GetName(), JsonSerializer.Serialize(message.Headers), message.Body.ToArray());
                return OperateResult.Success;
            }
            catch (Exception e)
            {
                return OperateResult.Failed(e);
            }
        }

        public async Task<IConsumerClient> CreateAsync(string groupName, byte groupConcurrent)
        {
            await EnsureCreatedAsync();
            return new Consumer(this, groupName);
        }

        private class Consumer(DatabaseQueue queue, string group) : IConsumerClient
        {
            private string[] _topics = [];

            public BrokerAddress BrokerAddress => queue.BrokerAddress;
            public Func<TransportMessage, object?, Task>? OnMessageCallback { get; set; }
            public Action<LogMessageEventArgs>? OnLogCallback { get; set; }

            public Task<ICollection<string>> FetchTopicsAsync(IEnumerable<string> topicNames) => Task.FromResult<ICollection<string>>(topicNames.ToList());

            public Task SubscribeAsync(IEnumerable<string> topics)
            {
                _topics = topics.ToArray();
                return Task.CompletedTask;
            }

            /// <summary>
            /// Messages are polled: each pass claims up to 100 of the group's messages in id order
            /// and hands them on one by one, then waits the timeout CAP passes, so a new message
            /// can wait that long before delivery; CAP's RabbitMQ transport instead has the broker
            /// push messages to it.
            /// </summary>
            public async Task ListeningAsync(TimeSpan timeout, CancellationToken cancellationToken)
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    foreach (var (id, message) in await ClaimAsync(cancellationToken))
                        await OnMessageCallback!(message, id);
                    await Task.Delay(timeout, cancellationToken);
                }
            }

            /// <summary>
            /// Marks the group's undelivered messages of its topics as delivered, and returns them.
            /// </summary>
            private async Task<List<(long, TransportMessage)>> ClaimAsync(CancellationToken cancellationToken)
            {
                var claimed = new List<(long, TransportMessage)>();
                await using var connection = await queue._dataSource.OpenConnectionAsync(cancellationToken);
                await using var command = new NpgsqlCommand("""
                    WITH claimed AS (
                        INSERT INTO broker_delivery (message_id, grp)
                        SELECT m.id, $1 FROM broker_message m
                        WHERE m.name = ANY($2) AND NOT EXISTS (SELECT 1 FROM broker_delivery d WHERE d.message_id = m.id AND d.grp = $1)
                        ORDER BY m.id LIMIT 100
                        ON CONFLICT DO NOTHING RETURNING message_id)
                    SELECT m.id, m.headers, m.body FROM broker_message m JOIN claimed c ON c.message_id = m.id ORDER BY m.id
                    """, connection);
                command.Parameters.Add(new NpgsqlParameter { Value = group });
                command.Parameters.Add(new NpgsqlParameter { Value = _topics });
                await using var reader = await command.ExecuteReaderAsync(cancellationToken);
                while (await reader.ReadAsync(cancellationToken))
                {
                    var headers = JsonSerializer.Deserialize<Dictionary<string, string?>>(reader.GetString(1))!;
                    headers[Headers.Group] = group;
                    claimed.Add((reader.GetInt64(0), new TransportMessage(headers, reader.GetFieldValue<byte[]>(2))));
                }
                return claimed;
            }

            /// <summary>
            /// Commit does nothing here because claiming already recorded the message as delivered
            /// to the group, whereas CAP's broker transports acknowledge the message at this point.
            /// </summary>
            public Task CommitAsync(object? sender) => Task.CompletedTask;

            /// <summary>
            /// Reject deletes the group's delivery row, so the next poll claims the message again,
            /// much as a requeued reject does in a broker.
            /// </summary>
            public Task RejectAsync(object? sender)
                => queue.ExecuteAsync("DELETE FROM broker_delivery WHERE message_id = $1 AND grp = $2", (long)sender!, group);

            public ValueTask DisposeAsync() => ValueTask.CompletedTask;
        }
    }
}
