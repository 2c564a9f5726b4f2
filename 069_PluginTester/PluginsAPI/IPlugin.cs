/*
 * Declares what a plugin type must provide: a read-only name.
 */
namespace CALDEMEX.LorveNix.Plugins.API
{
    public interface IPlugin
    {
        string PluginName { get; }
    }
}
