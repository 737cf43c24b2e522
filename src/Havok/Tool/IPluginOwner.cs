/*
 * Gives a plugin access to every plugin its owner holds.
 */
namespace Havok.Tool;

public interface IPluginOwner
{
	IPlugin[] getAllPlugins();
}
