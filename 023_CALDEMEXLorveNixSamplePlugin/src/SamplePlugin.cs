/*
 * Two sample plugins each report a display name, which a shared helper looks up by key in the
 * assembly's embedded string resources, building a new resource manager on each call.
 */
using System;
using System.Reflection;
using System.Text;
using System.Resources;
using CALDEMEX.LorveNix.Plugins.API;

namespace CALDEMEX.LorveNix.SamplePlugin{
    /// <summary>
    /// Deriving from MarshalByRefObject lets a host in another AppDomain call the plugin through a
    /// proxy.
    /// </summary>
    public class BluePlugin : MarshalByRefObject, IPlugin
    {
        public BluePlugin()
        {
        }

        public string PluginName
        {
            get { return PluginTool.GetResourceString("BluePlugin"); }
        }
    }

    public class RedPlugin : MarshalByRefObject, IPlugin
    {
        public RedPlugin()
        {
        }

        public string PluginName
        {
            get { return PluginTool.GetResourceString("RedPlugin"); }
        }
    }

    internal class PluginTool
    {
        internal static string GetResourceString(string id)
        {
            var manager = new ResourceManager("CALDEMEX.LorveNix.SamplePlugin.Strings", Assembly.GetExecutingAssembly());
            // Lookup uses the current UI culture and falls back to neutral resources; a missing
            // key yields null.
            return manager.GetString(id);
        }
    }
}
