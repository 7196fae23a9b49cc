// Another service of the platform, in short: it calls the back end through the client interfaces,
// and publishes CAP messages to the back end's subscribers.
//   client <Name> <Method> '<json>'   calls I<Name>Client.<Method> with the JSON as its request
//   publish <topic> '<json>'          publishes the message
using System.Text.Json;
using DotNetCore.CAP;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json;
using Npgsql;
using RenneVik.Broker;
using RenneVik.EvnoZa.Client;
using RenneVik.Requests;

if (args.Length != 3 && args.Length != 4)
{
    Console.Error.WriteLine("usage: client <Name> <Method> '<json>' | publish <topic> '<json>'");
    return 2;
}
var builder = Host.CreateApplicationBuilder(new HostApplicationBuilderSettings { ContentRootPath = AppContext.BaseDirectory });
var connectionString = builder.Configuration.GetConnectionString("EvnoZa")!;

if (args[0] == "client")
{
    builder.Services.AddRemoteClients(builder.Configuration["BackEnd"]!, typeof(ICheckAnnotationClient).Assembly);
    using var host = builder.Build();
    var type = typeof(ICheckAnnotationClient).Assembly.GetType($"{typeof(ICheckAnnotationClient).Namespace}.I{args[1]}Client")!;
    var method = new[] { type }.Concat(type.GetInterfaces()).SelectMany(t => t.GetMethods()).First(m => m.Name == args[2]);
    var request = JsonConvert.DeserializeObject(args[3], method.GetParameters()[0].ParameterType);
    var task = (Task)method.Invoke(host.Services.GetRequiredService(type), [request, CancellationToken.None])!;
    await task;
    Console.WriteLine(JsonConvert.SerializeObject(task.GetType().GetProperty("Result")!.GetValue(task), Formatting.Indented));
    return 0;
}

builder.Services.AddCap(o =>
{
    o.UsePostgreSql(connectionString);
    o.UseDatabaseQueue(connectionString);
});
using (var host = builder.Build())
{
    // Start CAP and wait until it runs: a message published before that waits for CAP's retry.
    await host.Services.GetRequiredService<IBootstrapper>().BootstrapAsync();
    var headers = new Dictionary<string, string?>();
    await host.Services.GetRequiredService<ICapPublisher>().PublishAsync(args[1], JsonDocument.Parse(args[2]).RootElement, headers);
    // Wait until CAP has handed this stored message on to the broker.
    await using var connection = new NpgsqlConnection(connectionString);
    await connection.OpenAsync();
    for (var i = 0; i < 50; i++)
    {
        await using var pending = new NpgsqlCommand("""SELECT "StatusName" FROM cap.published WHERE "Id" = @id""", connection);
        pending.Parameters.AddWithValue("id", long.Parse(headers[DotNetCore.CAP.Messages.Headers.MessageId]!));
        if ((string?)await pending.ExecuteScalarAsync() == "Succeeded") break;
        await Task.Delay(200);
    }
    await host.StopAsync();
}
Console.WriteLine($"published {args[1]}");
return 0;
