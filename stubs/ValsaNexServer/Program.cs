// Stands in for everything the app talks to over HTTP (its own API, Square's back end, the sign-in providers): one in-memory web server.
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;

namespace ValsaNexServer;

public static class Program
{
    /// <summary>dotnet run --project stubs/ValsaNexServer -- --urls http://127.0.0.1:5080</summary>
    public static void Main(string[] args) => StandInServer.Build(args).Run();
}

public static class StandInServer
{
    /// <summary>The server with fresh, empty state; --urls (or ASPNETCORE_URLS) picks the address, http://127.0.0.1:5080 by default.</summary>
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        if (string.IsNullOrEmpty(builder.Configuration["urls"]))
            builder.WebHost.UseUrls("http://127.0.0.1:5080");
        builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
        builder.Services.AddSingleton(new ServerState());

        var app = builder.Build();
        Api.Map(app);
        Providers.Map(app);
        Square.Map(app);
        return app;
    }

    /// <summary>Starts a server in this process; port 0 (the default) takes a free loopback port, see <see cref="RunningServer.Url"/>.</summary>
    public static async Task<RunningServer> StartAsync(string url = "http://127.0.0.1:0")
    {
        var app = Build(new[] { "--urls", url });
        await app.StartAsync();
        var bound = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
        return new RunningServer(app, bound.TrimEnd('/'), app.Services.GetRequiredService<ServerState>());
    }

    public static RunningServer Start(string url = "http://127.0.0.1:0") => StartAsync(url).GetAwaiter().GetResult();
}

/// <summary>A started server: its address (no trailing slash; the app's API base is Url + "/api"), its state, and Stop/Dispose.</summary>
public sealed class RunningServer : IDisposable, IAsyncDisposable
{
    public WebApplication App { get; }
    public string Url { get; }
    public string ApiUrl => Url + "/api";
    public ServerState State { get; }

    internal RunningServer(WebApplication app, string url, ServerState state)
    {
        App = app;
        Url = url;
        State = state;
    }

    bool _stopped;

    public async Task StopAsync()
    {
        if (_stopped)
            return;
        _stopped = true;
        await App.StopAsync();
        await App.DisposeAsync();
    }

    public ValueTask DisposeAsync() => new(StopAsync());

    public void Dispose() => StopAsync().GetAwaiter().GetResult();
}
