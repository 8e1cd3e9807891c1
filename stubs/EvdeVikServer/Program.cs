// Replacement for the EvdeVik backend on net10.0: an ASP.NET Core minimal API on 127.0.0.1 that serves,
// under /api, every route of ApiService/DataAccess/IEvdeVikApi.cs, the two live streams, apps/GetVersionValid
// and logon/TokenLogOn, from in-memory state seeded by seed.json. Not the backend's code.
//
// Command line: dotnet run --project stubs/EvdeVikServer -- --urls http://127.0.0.1:5080
//   options: --EvdeVik:AccessTokenSeconds=900 --EvdeVik:RefreshTokenSeconds=2592000
//            --EvdeVik:StreamIntervalSeconds=5 --EvdeVik:Seed=path/seed.json --EvdeVik:AnchorDate=2025-01-15
// In process: await using var server = await EvdeVikServerHost.StartAsync(); // port 0 → server.ApiUrl
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;

namespace EvdeVikServer;

public static class Program
{
    public static Task Main(string[] args) => EvdeVikServerHost.Build(args).RunAsync();
}

/// <summary>A server started in process: its address and its state, for tests.</summary>
public sealed class RunningServer : IAsyncDisposable
{
    public required WebApplication App { get; init; }
    /// <summary>http://127.0.0.1:port/ (the app's BaseApplicationUrl; logon/TokenLogOn is under it).</summary>
    public required Uri BaseAddress { get; init; }
    /// <summary>http://127.0.0.1:port/api (the app's BaseApiUrl, without a trailing slash).</summary>
    public string ApiUrl => BaseAddress.ToString().TrimEnd('/') + "/api";
    public Store Store => App.Services.GetRequiredService<Store>();
    public TokenService Tokens => App.Services.GetRequiredService<TokenService>();

    public async ValueTask DisposeAsync()
    {
        await App.StopAsync();
        await App.DisposeAsync();
    }
}

public static class EvdeVikServerHost
{
    public const string DefaultUrl = "http://127.0.0.1:5080";

    /// <summary>Builds the server. Without --urls it listens on 127.0.0.1:5080; any other host than 127.0.0.1 is refused.</summary>
    public static WebApplication Build(string[] args, string? seedPath = null, Action<ServerOptions>? configure = null)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
        builder.Logging.SetMinimumLevel(LogLevel.Warning).AddFilter("Microsoft.Hosting.Lifetime", LogLevel.Information);

        var urls = builder.Configuration["urls"];
        if (string.IsNullOrWhiteSpace(urls)) builder.WebHost.UseUrls(DefaultUrl);
        else
            foreach (var url in urls.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                if (!Uri.TryCreate(url, UriKind.Absolute, out var uri) || uri.Host != "127.0.0.1" || uri.Scheme != "http")
                    throw new ArgumentException($"EvdeVikServer binds http://127.0.0.1 only, not '{url}'.");

        var section = builder.Configuration.GetSection("EvdeVik");
        var options = new ServerOptions
        {
            AccessTokenLifetime = TimeSpan.FromSeconds(section.GetValue("AccessTokenSeconds", 900.0)),
            RefreshTokenLifetime = TimeSpan.FromSeconds(section.GetValue("RefreshTokenSeconds", 30 * 24 * 3600.0)),
            StreamInterval = TimeSpan.FromSeconds(section.GetValue("StreamIntervalSeconds", 5.0)),
            SeedPath = seedPath ?? section["Seed"] ?? Path.Combine(AppContext.BaseDirectory, "seed.json"),
            AnchorDate = DateTime.TryParse(section["AnchorDate"], out var anchor) ? anchor.Date : null,
        };
        configure?.Invoke(options);

        builder.Services.AddSingleton(options);
        builder.Services.AddSingleton(_ => Store.Load(options.SeedPath!, options));
        builder.Services.AddSingleton<TokenService>();
        builder.Services.AddHostedService<Simulation>();

        var app = builder.Build();
        Routes.Map(app);
        return app;
    }

    /// <summary>Starts the server in process on 127.0.0.1 (port 0 picks a free port).</summary>
    public static async Task<RunningServer> StartAsync(int port = 0, string? seedPath = null, Action<ServerOptions>? configure = null)
    {
        var app = Build(["--urls", $"http://127.0.0.1:{port}"], seedPath, configure);
        await app.StartAsync();
        var address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
        return new RunningServer { App = app, BaseAddress = new Uri(address.TrimEnd('/') + "/") };
    }
}

/// <summary>Moves the running vehicles every stream interval.</summary>
sealed class Simulation(Store store, ServerOptions options) : BackgroundService
{
    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        using var timer = new PeriodicTimer(options.StreamInterval);
        try
        {
            while (await timer.WaitForNextTickAsync(stoppingToken)) store.Advance();
        }
        catch (OperationCanceledException) { }
    }
}

static class Routes
{
    static IResult Json(object? value) => value is null ? Results.Text("null", "application/json") : Results.Json(value, J.Out);
    /// <summary>A 400 with a plain-text body: the app's JSON reader fails on it, so it is never taken for data.</summary>
    static IResult Bad(string message) => Results.Text(message, "text/plain", Encoding.UTF8, 400);
    static IResult NotFound(string what) => Results.Text($"{what} not found", "text/plain", Encoding.UTF8, 404);
    static IResult Unauthorized(HttpContext c)
    {
        c.Response.Headers.WWWAuthenticate = "Bearer";
        return Results.StatusCode(401);
    }
    static User Me(HttpContext c) => (User)c.Items["user"]!;
    static IResult? Deny(HttpContext c, Store s, string right) => s.HasRight(Me(c).Id, right) ? null : Results.StatusCode(403);

    public static void Map(WebApplication app)
    {
        var store = app.Services.GetRequiredService<Store>();
        var tokens = app.Services.GetRequiredService<TokenService>();
        var options = app.Services.GetRequiredService<ServerOptions>();
        var lifetime = app.Services.GetRequiredService<IHostApplicationLifetime>();

        var api = app.MapGroup("/api");

        // ------------------------------------------------------------ open routes
        api.MapGet("/version/info", () => Results.Text("EvdeVikServer 1.0", "text/plain"));

        // Refit sends {"platform":"android",…}; SettingsViewModel sends {"Platform":1,…} through Newtonsoft. 200 = URL accepted.
        api.MapPost("/Apps/GetVersionValid", async (HttpContext c) =>
        {
            var o = await J.ReadObject(c.Request);
            var platform = J.ParseEnum<AppPlatform>(o.Get("platform"));
            return o is null ? Bad("An AppVersionDTO body is required") : Json(new { IsValid = platform is AppPlatform.Android or AppPlatform.IOs });
        });

        api.MapPost("/session/login", async (HttpContext c) =>
        {
            var o = await J.ReadObject(c.Request);
            if (o is null || !store.ValidClient(o.Str("client_id"), o.Str("client_secret"))) return Unauthorized(c);
            if (store.FindLogin(o.Str("username")) is not { } login || !SameText(login.Account.Password, o.Str("password"))) return Unauthorized(c);
            if (!string.IsNullOrEmpty(login.Account.OneTimeCode))
            {
                var code = o.Str("user_token");
                if (string.IsNullOrEmpty(code))
                    return Json(new { access_token = (string?)null, refresh_token = (string?)null, token_type = (string?)null, expires_in = (double?)null, login_result_type = 2 });
                if (!SameText(login.Account.OneTimeCode, code.Trim())) return Unauthorized(c);
            }
            var (access, refresh, expiresIn) = tokens.Issue(login.User.Id, o.Str("client_id") ?? "");
            return Json(new { access_token = access, refresh_token = refresh, token_type = "bearer", expires_in = expiresIn, login_result_type = 1 });
        });

        api.MapPost("/session/token", async (HttpContext c) =>
        {
            var o = await J.ReadObject(c.Request);
            var clientId = o.Str("client_id");
            if (o is null || !store.ValidClient(clientId, o.Str("client_secret"))) return Unauthorized(c);
            (string Access, string Refresh, double ExpiresIn)? pair = o.Str("grant_type") switch
            {
                "refresh_token" => tokens.Refresh(o.Str("refresh_token"), clientId),
                "microsoft_identity_id_token" => store.FindMicrosoftLogin(o.Str("microsoft_identity_id_token")) is { } account ? tokens.Issue(account.UserId, clientId ?? "") : null,
                _ => null,
            };
            return pair is { } p ? Json(new { access_token = p.Access, refresh_token = p.Refresh, token_type = "bearer", expires_in = p.ExpiresIn }) : Unauthorized(c);
        });

        // The app posts to {BaseApplicationUrl}logon/TokenLogOn (site root); /api/logon/TokenLogOn is served as well.
        Delegate tokenLogOn = (HttpContext c) =>
        {
            if (tokens.UserOf(c.S("token")) is null) return Unauthorized(c);
            c.Response.Cookies.Append("EvdeVikSession", Convert.ToHexString(RandomNumberGenerator.GetBytes(16)), new CookieOptions { HttpOnly = true, Path = "/" });
            return Results.Content("<html><body>Logged on</body></html>", "text/html");
        };
        app.MapMethods("/logon/TokenLogOn", ["GET", "POST"], tokenLogOn);
        api.MapMethods("/logon/TokenLogOn", ["GET", "POST"], tokenLogOn);

        // ------------------------------------------------------------ bearer routes
        var secured = api.MapGroup("").AddEndpointFilter(async (ctx, next) =>
        {
            var c = ctx.HttpContext;
            var header = c.Request.Headers.Authorization.ToString();
            var token = header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header[7..].Trim() : null;
            if (tokens.UserOf(token) is not long userId || store.User(userId) is not { } user) return Unauthorized(c);
            c.Items["user"] = user;
            return await next(ctx);
        });

        secured.MapGet("/users/GetSessionUser", (HttpContext c) => Json(Me(c)));
        secured.MapGet("/Users/Get/{userId:long}", (long userId) => store.User(userId) is { } u ? Json(u) : NotFound("User"));
        secured.MapGet("/Users/GetUsersPaged", (HttpContext c) =>
            Json(store.UsersPaged(c.S("searchQuery"), (int)(c.L("page") ?? 1), (int)(c.L("pageSize") ?? 20))));
        secured.MapGet("/Employee/Get/{employeeId:long}", (long employeeId) => store.EmployeeDto(employeeId) is { } e ? Json(e) : NotFound("Employee"));
        secured.MapGet("/Employee/GetEmployees", () => Json(store.EmployeeDtos()));

        secured.MapGet("/authorization/GetMobileRights", (HttpContext c) =>
            c.S("objectType") is { } type && c.L("objectId") is { } id ? Json(store.ObjectRights(Me(c).Id, type, id)) : Json(store.Rights(Me(c).Id)));
        secured.MapGet("/authorization/GetActiveSoftwareModules", (HttpContext c) => Json(store.Modules(Me(c).Id)));
        secured.MapGet("/Signal/Get", (HttpContext c) => Json(store.SignalDefinitions(Me(c))));
        secured.MapGet("/PointsOfInterest/GetPointsOfInterest", () => Json(store.PoiDtos()));

        // Vehicles
        secured.MapGet("/equipment/GetFleet", (HttpContext c) => Json(store.EquipmentDtos(c.L("groupId"), c.B("hasDeviceOnly") ?? false)));
        secured.MapGet("/equipment/GetEquipments", (HttpContext c) => Json(store.EquipmentDtos(c.L("groupId"), c.B("hasDeviceOnly") ?? false)));
        secured.MapGet("/equipment/GetEquipment", (HttpContext c) =>
            c.L("equipmentId") is not { } id ? Bad("equipmentId is required") : store.EquipmentDto(id) is { } e ? Json(e) : NotFound("Equipment"));
        secured.MapGet("/equipment/GetAdministrations", (HttpContext c) =>
        {
            var kinds = new List<AdminKind>();
            foreach (var name in c.Multi("administrationTypes"))
            {
                if (J.ParseEnum<AdminKind>(name) is not { } kind) return Bad($"Unknown administration type '{name}'");
                if (kind != AdminKind.Unknown) kinds.Add(kind);
            }
            return Json(store.BaseAdministrationDtos(c.L("groupId"), c.B("hasDeviceOnly") ?? false, kinds));
        });
        secured.MapGet("/Administration/GetAdministrations", (HttpContext c) => Json(store.AdministrationDtos(c.L("groupId"), c.B("hasDeviceOnly") ?? false)));
        secured.MapGet("/Administration/GetAdministration", (HttpContext c) =>
            c.L("id") is not { } id ? Bad("id is required") : store.AdministrationDto(id) is { } a ? Json(a) : NotFound("Administration"));
        secured.MapPut("/Administration", async (HttpContext c) =>
        {
            if (Deny(c, store, "Administration_Edit") is { } denied) return denied;
            var o = await J.ReadObject(c.Request);
            return o is null ? Bad("An Administration body is required") : store.SaveAdministration(o) is { } a ? Json(a) : NotFound("Administration");
        });
        secured.MapPost("/Administration/CreateVehicleWithoutDevice", async (HttpContext c) =>
        {
            if (Deny(c, store, "Administration_NewVehicleWithoutDevice") is { } denied) return denied;
            var o = await J.ReadObject(c.Request);
            return o is null ? Bad("An Administration body is required") : store.CreateVehicleWithoutDevice(o) is { } a ? Json(a) : Bad("licensePlate is required");
        });
        secured.MapPost("/Equipment", async (HttpContext c) =>
        {
            if (Deny(c, store, "Administration_New") is { } denied) return denied;
            var o = await J.ReadObject(c.Request);
            return o is null ? Bad("An EquipmentDTO body is required") : Json(store.SaveNewEquipment(o));
        });
        secured.MapPut("/Equipment", async (HttpContext c) =>
        {
            if (Deny(c, store, "Administration_Edit") is { } denied) return denied;
            var o = await J.ReadObject(c.Request);
            return o is null ? Bad("An EquipmentDTO body is required") : store.UpdateEquipment(o) is { } e ? Json(e) : NotFound("Equipment");
        });

        // Trips
        secured.MapGet("/trips/Get", (HttpContext c) =>
            c.L("id") is not { } id ? Bad("id is required") : store.TripDto(id, c.B("extendedInfo") ?? false) is { } t ? Json(t) : NotFound("Trip"));
        secured.MapGet("/trips/GetTrips", (HttpContext c) =>
            c.L("equipmentId") is not { } id || c.D("from") is not { } from || c.D("to") is not { } to
                ? Bad("equipmentId, from and to are required")
                : Json(store.Trips(id, null, from, to, c.B("extendedInfo") ?? false)));
        secured.MapGet("/trips/GetEmployeeTrips", (HttpContext c) =>
            c.L("employeeId") is not { } id || c.D("from") is not { } from || c.D("to") is not { } to
                ? Bad("employeeId, from and to are required")
                : Json(store.Trips(null, id, from, to, c.B("extendedInfo") ?? false)));
        secured.MapGet("/trips/GetLastTripBeforeDate", (HttpContext c) =>
            c.L("equipmentId") is not { } id || c.D("beforeDate") is not { } before
                ? Bad("equipmentId and beforeDate are required")
                : Json(store.LastTripBefore(id, null, before, c.B("includeCorrectionTrips") ?? true)));
        secured.MapGet("/Trips/GetLastEmployeeTripBeforeDate", (HttpContext c) =>
            c.L("employeeId") is not { } id || c.D("to") is not { } before
                ? Bad("employeeId and to are required")
                : Json(store.LastTripBefore(null, id, before, c.B("includeCorrectionTrips") ?? true)));
        // The app's query: ?adminIds=1,2 (or repeated) &minDate=.
        secured.MapGet("/Trips/GetLastTripOfAdministrations", (HttpContext c) =>
        {
            var ids = new List<long>();
            foreach (var text in c.Multi("adminIds"))
                if (long.TryParse(text, out var id)) ids.Add(id);
                else return Bad($"adminIds: '{text}' is not a number");
            return Json(store.LastTripOfAdministrations(ids, c.D("minDate")));
        });
        secured.MapGet("/trips/GetTripTypes", () => Json(store.TripTypes()));
        secured.MapPut("/Trips/SetTripType", async (HttpContext c) =>
        {
            if (Deny(c, store, "Trip_EditCharistics") is { } denied) return denied;
            var o = await J.ReadObject(c.Request);
            if (o.Long("tripId") is not { } tripId || o.Enum<RideKind>("tripType") is not { } kind) return Bad("tripId and tripType are required");
            return store.SetTripType(tripId, (int)kind) ? Results.Ok() : NotFound("Trip");
        });
        secured.MapPut("/trips", async (HttpContext c) =>
        {
            if (Deny(c, store, "Trip_Edit") is { } denied) return denied;
            var o = await J.ReadObject(c.Request);
            return o is null ? Bad("A RideDTO body is required") : store.UpdateTrip(o) is { } t ? Json(t) : NotFound("Trip");
        });
        secured.MapPost("/trips/CreateCorrectionTrip", async (HttpContext c) =>
        {
            if (Deny(c, store, "Trip_NewCorrectionTrip") is { } denied) return denied;
            var o = await J.ReadObject(c.Request);
            if (o is null || o.Long("equipmentId") is null || o.Dec("mileage") is not { } mileage || mileage < 0) return Bad("equipmentId and a mileage of 0 or more are required");
            return store.CreateCorrectionTrip(o) is { } t ? Json(t) : NotFound("Equipment");
        });
        secured.MapGet("/trips/GetEquipmentTotalDistance", (HttpContext c) =>
            c.L("year") is not { } year || c.L("equipmentId") is not { } id ? Bad("year and equipmentId are required") : Json(store.TotalDistance((int)year, id, null)));
        secured.MapGet("/trips/GetEmployeeTotalDistance", (HttpContext c) =>
            c.L("year") is not { } year || c.L("employeeId") is not { } id ? Bad("year and employeeId are required") : Json(store.TotalDistance((int)year, null, id)));

        // Vehicle inspections
        secured.MapGet("/VehicleInspections/GetVehicleInspectionCustomSheets", (HttpContext c) =>
        {
            var types = new List<int>();
            foreach (var name in c.Multi("vehicleTypes"))
            {
                if (J.ParseEnum<SheetVehicleType>(name) is not { } type) return Bad($"Unknown vehicle type '{name}'");
                if (type != SheetVehicleType.None) types.Add((int)type);
            }
            return Json(store.Sheets(types));
        });
        secured.MapPost("/VehicleInspections", async (HttpContext c) =>
        {
            var o = await J.ReadObject(c.Request);
            if (o is null) return Bad("A NewVehicleInspectionDto body is required");
            var (result, error) = store.NewInspection(o, Me(c).Id);
            return result is not null ? Json(result) : Bad(error!);
        });
        secured.MapGet("/VehicleInspectionItemResults/Get", (HttpContext c) =>
            c.L("inspectionId") is not { } id ? Bad("inspectionId is required") : store.InspectionItems(id, c.S("culture")) is { } items ? Json(items) : NotFound("Inspection"));
        secured.MapPatch("/VehicleInspectionItemResults/Patch", async (HttpContext c) =>
        {
            var o = await J.ReadObject(c.Request);
            if (o.Long("inspectionId") is not { } inspectionId || o.Long("itemId") is not { } itemId) return Bad("inspectionId and itemId are required");
            var conclusion = o.Get("conclusion") is null ? null : o.Enum<InspectionConclusion>("conclusion");
            if (o.Get("conclusion") is not null && conclusion is null) return Bad("Unknown conclusion");
            return Edited(store.UpdateItem(inspectionId, itemId, (int?)conclusion, o.Str("comment")));
        });
        secured.MapPost("/VehicleInspectionItemResults/AddAttachmentsToInspectionItem", async (HttpContext c) =>
        {
            var o = await J.ReadObject(c.Request);
            if (o.Long("inspectionId") is not { } inspectionId || o.Long("itemId") is not { } itemId || o.Get("attachments") is not JsonArray list)
                return Bad("inspectionId, itemId and attachments are required");
            var files = list.Select(n => n is JsonValue v && v.TryGetValue<string>(out var s) ? s : "").ToList();
            return Edited(store.AddAttachments(inspectionId, itemId, files));
        });
        secured.MapPatch("/VehicleInspections/Patch", async (HttpContext c) =>
        {
            var o = await J.ReadObject(c.Request);
            return c.L("id") is not { } id ? Bad("id is required") : Edited(store.Sign(id, o.Str("signature")));
        });
        secured.MapGet("/VehicleInspections/GetLastVehicleInspectionResults", (HttpContext c) =>
            Json(store.InspectionHistory(c.D("signedOnOrBeforeDate"), (int)(c.L("skip") ?? 0), (int)(c.L("take") ?? 20),
                c.L("administrationId"), c.S("administrationRegistrationNumber"))));
        secured.MapGet("/VehicleInspections/CreateVehicleInspectionReport", (HttpContext c) =>
            c.L("vehicleInspectionId") is not { } id ? Bad("vehicleInspectionId is required") : store.InspectionReport(id) is { } r ? Json(r) : NotFound("Inspection"));

        // Live streams: `data: "heartbeat"` at once and every interval, each followed by the current data.
        secured.MapGet("/equipment/SubscribeAdministrations", (HttpContext c) =>
            Stream(c, options, lifetime, () => store.FleetSnapshot(c.L("groupId"), c.L("equipmentId"))));
        secured.MapGet("/signal/subscribe", (HttpContext c) => Stream(c, options, lifetime, store.SignalSnapshot));
    }

    static IResult Edited(Store.EditResult result) => result switch
    {
        Store.EditResult.Done => Results.Ok(),
        Store.EditResult.NotFound => NotFound("Inspection or item"),
        Store.EditResult.Signed => Results.Text("The inspection is already signed", "text/plain", Encoding.UTF8, 409),
        _ => Bad("Invalid value"),
    };

    static bool SameText(string? expected, string? given) =>
        expected is not null && given is not null && CryptographicOperations.FixedTimeEquals(Encoding.UTF8.GetBytes(expected), Encoding.UTF8.GetBytes(given));

    static async Task Stream<T>(HttpContext c, ServerOptions options, IHostApplicationLifetime lifetime, Func<List<T>> snapshot)
    {
        c.Response.ContentType = "text/event-stream";
        c.Response.Headers.CacheControl = "no-cache";
        using var cts = CancellationTokenSource.CreateLinkedTokenSource(c.RequestAborted, lifetime.ApplicationStopping);
        async Task Send(string data)
        {
            await c.Response.WriteAsync($"data: {data}\n\n", cts.Token);
            await c.Response.Body.FlushAsync(cts.Token);
        }
        try
        {
            using var timer = new PeriodicTimer(options.StreamInterval);
            do
            {
                await Send("\"heartbeat\"");
                var items = snapshot();
                if (items.Count > 0) await Send(JsonSerializer.Serialize(items, J.Out));
            } while (await timer.WaitForNextTickAsync(cts.Token));
        }
        catch (OperationCanceledException) { }
        catch (IOException) { }
    }
}

/// <summary>AppPlatform.</summary>
enum AppPlatform { Unknown = 0, Android = 1, IOs = 2, WindowsUWP = 10 }
