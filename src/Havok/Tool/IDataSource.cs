/*
 * Turns a picked display object into reflected data, checks a klass, and commits new native data
 * against the original object.
 */
using System.Windows.Forms;

namespace Havok.Tool;

public interface IDataSource
{
	void getDataAndClassForObject(PickInfo currentDisplayObject, ref HavokReflectedObject obj);

	void verifyClass(nint klass);

	void commit(HavokReflectedObject origObject, nint newData);
}
