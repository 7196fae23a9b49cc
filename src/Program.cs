using Furion.DataValidation;
using Furion.DependencyInjection;
using Furion.DynamicApiController;
using Microsoft.EntityFrameworkCore;
using RenneVik;
using RenneVik.Broker;
using RenneVik.Extension;
using RenneVik.EvnoZa.Data;
using RenneVik.MessageCentre;

var builder = WebApplication.CreateBuilder(args);
var connectionString = builder.Configuration.GetConnectionString("EvnoZa")!;
Extensions.ImageHost = builder.Configuration["ImageHost"];

builder.Services.AddControllers()
    .AddNewtonsoftJson(o => o.SerializerSettings.ContractResolver = new ImageAbsoluteUrlContractResolver())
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
