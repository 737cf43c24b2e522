/*
 * Receives text messages tagged as a report, warning or error.
 */
namespace Havok.Tool;

public interface IConsole
{
	public enum MessageType
	{
		REPORT,
		WARNING,
		ERROR
	}

	void addMessage(MessageType t, string message);
}
