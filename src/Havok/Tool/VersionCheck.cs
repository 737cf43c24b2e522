/*
 * Reports fixed version strings for the tool interface and the SDK through ref parameters.
 */
namespace Havok.Tool;

public class VersionCheck
{
	public static void getVersionInfo(ref string interfaceVersion, ref string havokSdkVersion)
	{
		interfaceVersion = "2014.1.0.1";
		havokSdkVersion = "hk_2014.1.0-r1";
	}
}
