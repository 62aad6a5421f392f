// Stand-in for the LandaLia JSON back end (the server behind BaseModel.MakeProperApiCallUrl).
// A small ASP.NET Core app on the configured base URL; data lives in memory (Store), seeded from
// Data/*.json. Every route the app calls is mapped by a class in Routes/ (one file per module).
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace ApiServer
{
    public static class Server
    {
        /// <summary>
        /// Options for every JSON body: C# property names as declared (as Newtonsoft writes and
        /// reads them), case-insensitive reading, DateTime as ISO 8601.
        /// </summary>
        public static readonly JsonSerializerOptions Json = new JsonSerializerOptions
        {
            PropertyNamingPolicy = null,
            PropertyNameCaseInsensitive = true,
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
        };

        /// <summary>
        /// Builds the server for a base URL such as "http://127.0.0.1:5087/api/": it listens on that
        /// host and port, maps every route under the URL's path, starts and returns it.
        /// Stop it with StopAsync/DisposeAsync. Its data: Server.StoreOf(app).
        /// </summary>
        public static WebApplication Start(string baseUrl)
        {
            var uri = new Uri(baseUrl);

            var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.WebHost.UseUrls($"{uri.Scheme}://{uri.Host}:{uri.Port}");

            var store = new Store(Store.FindDataDirectory());
            builder.Services.AddSingleton(store);

            var app = builder.Build();

            // Errors that no route answered (unknown route, wrong verb) still get a text body.
            app.UseStatusCodePages("text/plain; charset=utf-8", "HTTP {0}: no such route or verb.");

            var prefix = uri.AbsolutePath.TrimEnd('/');
            var api = new Api(app.MapGroup(prefix.Length == 0 ? "/" : prefix), store);

            // Every static class in ApiServer.Routes with "public static void Map(Api api)" adds its module.
            var modules = typeof(Server).Assembly.GetTypes()
                .Where(t => t.Namespace == "ApiServer.Routes" && t.IsAbstract && t.IsSealed)
                .OrderBy(t => t.Name);
            foreach (var module in modules)
            {
                module.GetMethod("Map", BindingFlags.Public | BindingFlags.Static, new[] { typeof(Api) })?.Invoke(null, new object[] { api });
            }

            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }

        /// <summary>The in-memory data of a server returned by Start.</summary>
        public static Store StoreOf(WebApplication app)
        {
            return app.Services.GetRequiredService<Store>();
        }
    }
}
