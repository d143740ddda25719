// Stand-in for the VS200 cloud: the SignalR hubs /permanenthub (header "id" = the site's product
// key; CallCloud, and the CallSite pushes) and /onetimehub (RequestCloud) on 127.0.0.1, holding
// hosts and visitors in memory. A test or a try adds hosts and visitors and confirms a visitor
// over plain HTTP:
//   POST /hosts     body <Host>...</Host>        (pushed to the site as VS200_HostChanged)
//   POST /visitors  body <Visitor>...</Visitor>  (pushed to the site as VS200_NewVisitor)
//   POST /confirm?id=<visitor ID number>&accept=true|false  (the host answers a VS200_Confirm)
//   GET  /state     what the site sent: commits, arrivals, departures, logs, waiting confirmations
// Start: dotnet VS200Cloud.dll --urls http://127.0.0.1:5200
using Microsoft.AspNetCore.SignalR;
using VS200Cloud;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSignalR(o => o.MaximumReceiveMessageSize = 1024 * 1024);
builder.Services.AddSingleton<Cloud>();
var app = builder.Build();

app.MapHub<PermanentHub>("/permanenthub");
app.MapHub<OneTimeHub>("/onetimehub");

app.MapPost("/hosts", async (HttpRequest request, Cloud cloud) => cloud.AddHost(await new StreamReader(request.Body).ReadToEndAsync()));
app.MapPost("/visitors", async (HttpRequest request, Cloud cloud) => cloud.AddVisitor(await new StreamReader(request.Body).ReadToEndAsync()));
app.MapPost("/confirm", (string id, bool accept, Cloud cloud) => cloud.Confirm(id, accept));
app.MapGet("/state", (Cloud cloud) => Results.Text(cloud.State(), "application/xml"));

app.Run();
