/*
 * Contract that each content plugin implements: a lifecycle of init, repeated step calls and quit;
 * loading content from memory, a file or packfile bytes; saving it in one of three formats for a
 * given platform layout; serving it to a network host; and hooks for drag and drop and a
 * first-person controller. Bool returns and parameters are marshalled as one-byte values for
 * native implementers.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Havok.Tool;

public interface IPlugin
{
	public enum ExportFormat
	{
		XML,
		HKT,
		HKX
	}

	/// <summary>
	/// Target memory layout passed to saveContentsToFile; each field, including the flags, is an
	/// int rather than a bool.
	/// </summary>
	public struct PlatformLayout
	{
		public int m_bytesInPointer;

		public int m_littleEndian;

		public int m_reusePaddingOptimization;

		public int m_emptyBaseClassOptimization;
	}

	void init();

	[return: MarshalAs(UnmanagedType.U1)]
	bool step(float dt);

	[return: MarshalAs(UnmanagedType.U1)]
	bool isPlaying();

	void setContentsFromMemory(System.IntPtr root, System.IntPtr vtableReg, [MarshalAs(UnmanagedType.U1)] bool copyData, [MarshalAs(UnmanagedType.U1)] bool allowInstances);

	void setContentsFromFile(string path, [MarshalAs(UnmanagedType.U1)] bool dragIn, int dragX, int dragY, [MarshalAs(UnmanagedType.U1)] bool prompt);

	void updateContentsFromPackfile(byte[] data);

	void serveContentsToHost(string hostName, int port, Label statusField, Form form);

	System.IntPtr getObjectOfType(System.IntPtr klass);

	void saveContentsToFile(string fileName, ExportFormat format, PlatformLayout layout, [MarshalAs(UnmanagedType.U1)] bool writeMeta);

	void startDragDrop(string filename);

	void endDragDrop();

	/// <summary>
	/// Position, direction and up are typed as ValueType, so any boxed vector struct fits the
	/// signature.
	/// </summary>
	void createFirstPersonController(System.ValueType pos, System.ValueType dir, System.ValueType up);

	void deleteFirstPersonController();

	void quit();
}
