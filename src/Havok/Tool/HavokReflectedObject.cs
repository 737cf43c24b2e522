/*
 * Holds two native handles, an instance and its klass, passed together between data sources and
 * editors.
 */
namespace Havok.Tool;

public struct HavokReflectedObject
{
	public nint instance;

	public nint klass;
}
