/*
 * Display hooks for a plugin: callbacks before and after the world render, the display context to
 * draw into, and pick, move and release notifications.
 */
using Havok.Graphics;

namespace Havok.Tool;

public interface IPluginDisplay
{
	void preWorldRender(hkgViewportCLR v);

	void postWorldRender(hkgViewportCLR v);

	void setContext(hkgDisplayWorldCLR world, hkgDisplayContextCLR ctx, hkgWindowCLR window);

	hkgDisplayObjectCLR getSelectedDisplayObject();

	void objectPicked(PickInfo obj, System.ValueType worldPos);

	void objectMoved(System.ValueType worldPos);

	void objectReleased();
}
