/*
 * Contract for starting and quitting the native base system, pushing and popping error handlers,
 * and reporting versions.
 */
namespace Havok.Tool;

public interface IBaseSystem
{
	void initBaseSystem(nint baseInfo, nint graphicsInfo);

	void pushErrorHandler(nint errorInstance);

	void popErrorHandler();

	void getVersionInfo(ref string interfaceVersion, ref string havokSdkVersion);

	void quitBaseSystem();
}
