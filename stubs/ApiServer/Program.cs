// Runs the back-end stand-in on its own: `dotnet run --project stubs/ApiServer [-- URL]`.
// The URL comes from the first argument, else from LandaLiaDroid/Assets/config.xml
// (<appSettings><EnvironmentUrl>), found by walking up from the current and the program folder.
using System.Xml.Linq;

namespace ApiServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var url = args.Length > 0 ? args[0] : ConfiguredUrl();
            if (string.IsNullOrWhiteSpace(url))
            {
                Console.Error.WriteLine("No URL: pass it as the first argument, or create LandaLiaDroid/Assets/config.xml with <appSettings><EnvironmentUrl>.");
                return 1;
            }

            var app = Server.Start(url);
            Console.WriteLine($"LandaLia API stand-in listening on {url} (Ctrl+C to stop)");
            app.WaitForShutdownAsync().GetAwaiter().GetResult();
            return 0;
        }

        private static string ConfiguredUrl()
        {
            foreach (var start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            {
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    var path = Path.Combine(dir.FullName, "LandaLiaDroid", "Assets", "config.xml");
                    if (File.Exists(path))
                        return XDocument.Load(path).Descendants("EnvironmentUrl").FirstOrDefault()?.Value.Trim();
                }
            }
            return null;
        }
    }
}
