using Furion.DataValidation;
using Furion.DependencyInjection;
using Furion.DynamicApiController;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.ModelBinding.Binders;
using Microsoft.EntityFrameworkCore;
using RenneVik;
using RenneVik.Broker;
using RenneVik.Extension;
using RenneVik.EvnoZa.Data;
using RenneVik.MessageCentre;
using System.Text.Json;
using System.Text.Json.Serialization;

var builder = WebApplication.CreateBuilder(args);
var connectionString = builder.Configuration.GetConnectionString("EvnoZa")!;
Extensions.ImageHost = builder.Configuration["ImageHost"];

// A date in the route is read as the web API's JSON reads it, a zone to local time.
builder.Services.AddControllers(o => o.ModelBinderProviders.RemoveType<DateTimeModelBinderProvider>())
    .AddNewtonsoftJson(o =>
    {
        o.SerializerSettings.ContractResolver = new ImageAbsoluteUrlContractResolver();
        // A date with a zone is read as that instant in local time, the database's times; dates go out as before.
        o.SerializerSettings.DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.Local;
        o.SerializerSettings.DateFormatString = "yyyy'-'MM'-'dd'T'HH':'mm':'ss.FFFFFFF";
    })
    .AddDynamicApiControllers()
    .AddDataValidation();
builder.Services.AddHeaderSignIn();
builder.Services.AddDbContext<EvnoZaDbContext>(o => o.UseNpgsql(connectionString));
builder.Services.AddInjectables(typeof(Program).Assembly);
builder.Services.AddMessageCentre();
builder.Services.AddCap(o =>
{
    o.UsePostgreSql(connectionString);
    o.UseDatabaseQueue(connectionString);
    o.JsonSerializerOptions.PropertyNameCaseInsensitive = true;
    o.JsonSerializerOptions.Converters.Add(new LocalDateTimeConverter());
});

var app = builder.Build();
using (var scope = app.Services.CreateScope())
    scope.ServiceProvider.GetRequiredService<EvnoZaDbContext>().Database.EnsureCreated();
app.MapControllers();
app.Run();

/// <summary>
/// The start; public for the tests' WebApplicationFactory.
/// </summary>
public partial class Program;

/// <summary>
/// CAP's JSON reads a date with a zone as that instant in local time, as the web API's JSON does.
/// </summary>
class LocalDateTimeConverter : JsonConverter<DateTime>
{
    /// <inheritdoc />
    public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        var date = reader.GetDateTime();
        return date.Kind == DateTimeKind.Utc ? date.ToLocalTime() : date;
    }

    /// <inheritdoc />
    public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options) => writer.WriteStringValue(value);
}
