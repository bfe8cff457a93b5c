// The example host: loads the host's records and one plug-in assembly, creates its plug-in class
// as the host program does, prints its identity, then carries out the actions on the command line:
//   PluginHost.exe DATA.xml PLUGIN.dll [exec N "param"] [query N] [about N] [config N] [perms N] ...
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using DotNetPluginCommon;

namespace PluginHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: PluginHost.exe DATA.xml PLUGIN.dll [exec N \"param\"] [query N] [about N] [config N] [perms N] ...");
                return 2;
            }
            HostRecords.Load(args[0]);
            // As the host does, a plug-in's own references are looked for beside it.
            string pluginFolder = Path.GetDirectoryName(Path.GetFullPath(args[1]));
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                string fileName = Path.Combine(pluginFolder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(fileName) ? Assembly.LoadFrom(fileName) : null;
            };
            Type pluginType = Assembly.LoadFrom(args[1]).GetTypes().First(t => typeof(ITadbirPluginInterface).IsAssignableFrom(t) && !t.IsAbstract);
            ITadbirPluginInterface plugin = (ITadbirPluginInterface)Activator.CreateInstance(pluginType);
            Console.WriteLine("name: " + plugin.GetPluginName());
            Console.WriteLine("description: " + plugin.GetPluginDescription());
            Console.WriteLine("guid: " + plugin.GetPluginGuid().ToString("B"));
            Console.WriteLine("api version: " + plugin.GetAPIVersion());
            for (int i = 2; i + 1 < args.Length; i += 2)
            {
                int command = int.Parse(args[i + 1]);
                switch (args[i])
                {
                    case "exec":
                        string parameter = i + 2 < args.Length ? args[i + 2] : "";
                        i++;
                        Console.WriteLine("exec {0} \"{1}\": {2}", command, parameter, plugin.ExecuteCommand(command, parameter));
                        break;
                    case "query":
                        string text, description;
                        bool answered = plugin.QueryCommand(command, out text, out description);
                        Console.WriteLine("query {0}: {1}\n  text: {2}\n  description: {3}", command, answered, text, description);
                        break;
                    case "about":
                        bool displaysAbout = plugin.DisplaysAbout(command);
                        Console.WriteLine("about {0}: {1}", command, displaysAbout);
                        if (displaysAbout)
                            Console.WriteLine("  executed: " + plugin.ExecuteAbout(command));
                        break;
                    case "config":
                        bool displaysConfig = plugin.DisplaysConfig(command);
                        Console.WriteLine("config {0}: {1}", command, displaysConfig);
                        if (displaysConfig)
                            Console.WriteLine("  executed: " + plugin.ExecuteConfig(command));
                        break;
                    case "perms":
                        TadbirSubsystem system;
                        TadbirForm form;
                        TadbirRight rights;
                        for (int query = 0; ; query++)
                        {
                            bool needed = plugin.QueryRequiredPermissions(command, query, out system, out form, out rights);
                            Console.WriteLine("perms {0} [{1}]: {2}" + (needed ? " {3} {4} {5}" : ""), command, query, needed, system, form, rights);
                            if (!needed)
                                break;
                        }
                        break;
                    default:
                        Console.WriteLine("unknown action: " + args[i]);
                        return 2;
                }
            }
            return 0;
        }
    }
}
