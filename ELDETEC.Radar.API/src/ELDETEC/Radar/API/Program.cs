/*
 * Starts the web host after hooking assembly resolution, so that three Radar libraries load from
 * the folder above the executable, and then hands configuration to Startup.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Hosting;

namespace ELDETEC.Radar.API
{
    public class Program
    {
        public static void Main(string[] args)
        {
            string[] Bibliotecas_Radar = new string[] { "ELDETEC.Radar.API.Model", "ELDETEC.Radar.API.Connection", "ELDETEC.Radar.API.Core" };
            // This handler runs only when normal probing fails. For example, a binary in /app/bin
            // that asks for ELDETEC.Radar.API.Core loads /app/ELDETEC.Radar.API.Core.dll.
            AppDomain.CurrentDomain.AssemblyResolve += (obj, c) => {
                var name = new AssemblyName(c.Name);
                string shortAssemblyName = name.Name;
                if (Bibliotecas_Radar.Contains(shortAssemblyName))
                {
                    string executableLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    var parentDir = Directory.GetParent(executableLocation).FullName;
                    return Assembly.LoadFile($"{Path.Combine(parentDir, shortAssemblyName)}.dll");
                }
                // Returning null for any other name leaves the failure to the runtime.
                return null;
            };
            // The handler is registered before the host is built so that Startup's use of those
            // libraries can resolve.
            CreateHostBuilder(args).Build().Run();
        }

        public static IHostBuilder CreateHostBuilder(string[] args) =>
            Host.CreateDefaultBuilder(args)
                .ConfigureWebHostDefaults(webBuilder =>
                {
                    webBuilder.UseStartup<Startup>();
                });
    }
}
