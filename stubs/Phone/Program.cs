// Stand-in for the phone (Android with MAUI's webview and share sheet), which these machines lack.
// It starts the app as the phone does, with MauiProgram.CreateMauiApp(), takes the host page and the
// root components from the app's own MainPage BlazorWebView, and plays that webview for a browser:
// files come from WebViewManager.TryGetResponseContent, and the host page gets a script that carries
// the webview's messages over a WebSocket. Sharing a file copies it into the outbox folder.
// Settings: --urls (default http://127.0.0.1:5080), --api for Core.ApiEndpoint (default the web API
// stand-in, http://127.0.0.1:5081/), --outbox (default outbox/ in the working folder).
using System.Net.WebSockets;
using System.Reflection;
using System.Text;
using System.Threading.Channels;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebView;
using Microsoft.AspNetCore.Components.WebView.Maui;
using Microsoft.Extensions.FileProviders;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Controls;
using NorriDor;

var builder = WebApplication.CreateBuilder(args);
var urls = builder.Configuration["urls"] ?? "http://127.0.0.1:5080";
builder.WebHost.UseUrls(urls);
var appBaseUri = new Uri(urls.Split(';')[0].TrimEnd('/') + "/");
Core.ApiEndpoint = builder.Configuration["api"] ?? "http://127.0.0.1:5081/";
var outbox = Path.GetFullPath(builder.Configuration["outbox"] ?? "outbox");
typeof(Share).GetMethod("SetDefault", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new OutboxShare(outbox) });

var mauiApp = MauiProgram.CreateMauiApp();
var window = (Window)mauiApp.Services.GetRequiredService<IApplication>().CreateWindow(null);
var webView = (BlazorWebView)((ContentPage)window.Page).Content;
var contentRoot = Path.Combine(AppContext.BaseDirectory, Path.GetDirectoryName(webView.HostPage));
var webViewManager = new BrowserWebViewManager(mauiApp.Services, appBaseUri, new PhysicalFileProvider(contentRoot), Path.GetFileName(webView.HostPage));
foreach (var rootComponent in webView.RootComponents)
    await webViewManager.AddRootComponentAsync(rootComponent.ComponentType, rootComponent.Selector, ParameterView.Empty);

var app = builder.Build();
app.UseWebSockets();
app.Run(async context =>
{
    if (context.WebSockets.IsWebSocketRequest)
        await webViewManager.Connect(await context.WebSockets.AcceptWebSocketAsync());
    else
        await webViewManager.Respond(context, new Uri(appBaseUri, context.Request.Path + context.Request.QueryString));
});
Console.WriteLine($"Open {appBaseUri} in a browser; the app's web API is {Core.ApiEndpoint}");
app.Run();

/// <summary>
/// The webview: serves the app's files and relays Blazor's messages over the current page's WebSocket.
/// </summary>
class BrowserWebViewManager(IServiceProvider services, Uri baseUri, IFileProvider files, string hostPage)
    : WebViewManager(services, Microsoft.AspNetCore.Components.Dispatcher.CreateDefault(), baseUri, files, new JSComponentConfigurationStore(), hostPage)
{
    // Defines the webview's message channel over a WebSocket, then starts Blazor.
    private const string Bridge = """
        <script>
            (() => {
                const socket = new WebSocket(location.origin.replace(/^http/, 'ws') + '/_webview');
                const receivers = [];
                socket.onmessage = event => receivers.forEach(receive => receive(event.data));
                window.external = { sendMessage: message => socket.send(message), receiveMessage: receive => receivers.push(receive) };
                socket.onopen = () => Blazor.start();
            })();
        </script>
        """;

    private Channel<string> _outgoing = Channel.CreateUnbounded<string>();

    public async Task Respond(HttpContext context, Uri uri)
    {
        if (!TryGetResponseContent(uri.ToString(), true, out var status, out _, out var content, out var headers))
        {
            context.Response.StatusCode = 404;
            return;
        }
        context.Response.StatusCode = status;
        foreach (var (name, value) in headers.Where(h => h.Key != "Content-Length"))
            context.Response.Headers[name] = value;
        await using (content)
        {
            if (!headers.TryGetValue("Content-Type", out var type) || !type.StartsWith("text/html"))
            {
                await content.CopyToAsync(context.Response.Body);
                return;
            }
            var page = await new StreamReader(content).ReadToEndAsync();
            await context.Response.WriteAsync(page.Replace("</body>", Bridge + "</body>"));
        }
    }

    /// <summary>
    /// A page loaded: its socket becomes the webview's channel until the next page loads.
    /// </summary>
    public async Task Connect(WebSocket socket)
    {
        var outgoing = _outgoing = Channel.CreateUnbounded<string>();
        var sending = Task.Run(async () =>
        {
            await foreach (var message in outgoing.Reader.ReadAllAsync())
                await socket.SendAsync(Encoding.UTF8.GetBytes(message), WebSocketMessageType.Text, true, default);
        });
        var buffer = new byte[16 * 1024];
        var message = new MemoryStream();
        try
        {
            while (true)
            {
                var received = await socket.ReceiveAsync(buffer, default);
                if (received.MessageType == WebSocketMessageType.Close)
                    break;
                message.Write(buffer, 0, received.Count);
                if (!received.EndOfMessage)
                    continue;
                MessageReceived(baseUri, Encoding.UTF8.GetString(message.ToArray()));
                message.SetLength(0);
            }
        }
        catch (WebSocketException)
        {
        }
        outgoing.Writer.TryComplete();
        await sending.ContinueWith(_ => { });
    }

    protected override void SendMessage(string message) => _outgoing.Writer.TryWrite(message);

    // The browser loads its pages itself.
    protected override void NavigateCore(Uri absoluteUri)
    {
    }
}

/// <summary>
/// The share sheet: a shared file is copied into the outbox folder.
/// </summary>
class OutboxShare(string outbox) : IShare
{
    public Task RequestAsync(ShareFileRequest request)
    {
        Directory.CreateDirectory(outbox);
        var path = Path.Combine(outbox, request.File.FileName);
        File.Copy(request.File.FullPath, path, true);
        Console.WriteLine($"Shared \"{request.Title}\": {path}");
        return Task.CompletedTask;
    }

    public Task RequestAsync(ShareTextRequest request) => throw new NotSupportedException();

    public Task RequestAsync(ShareMultipleFilesRequest request) => throw new NotSupportedException();
}
