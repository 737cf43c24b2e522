/*
 * Lets a plugin report its name, attach to the host's controls, menu and toolbar, and reset its
 * properties.
 */
using System.Windows.Forms;

namespace Havok.Tool;

public interface IPluginUI
{
	string getName();

	void setPluginOwner(IPluginOwner owner);

	void setParentControl(Control parent, IConsole errorConsole);

	void setParentMenu(MenuStrip parent);

	void setNavigationToolBar(ToolStrip navigationToolBar);

	void restoreDefaultProperties();
}
