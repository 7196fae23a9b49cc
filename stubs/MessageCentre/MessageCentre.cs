// Stand-in for the platform's message centre: a CAP subscriber on EvnoZa.Message.Send that writes each
// message to users (user id, params, query) to the log.
using DotNetCore.CAP;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace RenneVik.MessageCentre
{
    /// <summary>
    /// A message to one user, as the message centre reads it.
    /// </summary>
    public class UserMessage
    {
        public long UserId { get; set; }
        public Dictionary<string, string>? Params { get; set; }
        public Dictionary<string, string>? Query { get; set; }
    }

    public class MessageCentreSubscriber(ILogger<MessageCentreSubscriber> logger) : ICapSubscribe
    {
        public const string Topic = "EvnoZa.Message.Send";

        [CapSubscribe(Topic)]
        public virtual void Send(UserMessage message)
            => logger.LogInformation("Message to user {UserId}: params {Params}; query {Query}", message.UserId,
                Format(message.Params), Format(message.Query));

        private static string Format(Dictionary<string, string>? values)
            => values is null ? string.Empty : string.Join(", ", values.Select(p => $"{p.Key}={p.Value}"));
    }

    public static class MessageCentreExtensions
    {
        public static IServiceCollection AddMessageCentre(this IServiceCollection services)
            => services.AddSingleton<MessageCentreSubscriber>();
    }
}
