/*
 * Edits a named reflected object, working with an attached data source.
 */
using System.Windows.Forms;

namespace Havok.Tool;

public interface IDataEditor
{
	void setDataSource(IDataSource dataSource);

	void editData(HavokReflectedObject obj, string name);
}
