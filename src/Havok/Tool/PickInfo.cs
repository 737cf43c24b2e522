/*
 * Records what a pick hit on a display object: a face set by flat index, plus primitive, face,
 * vertex indices, local hit position and closest vertex, with -1 meaning nothing picked.
 * getPickedFaceSet walks the object's geometries to turn the flat index into a face set, and
 * getPickedPrimitive then indexes into that face set.
 */
using System;
using Havok.Graphics;

namespace Havok.Tool;

public class PickInfo
{
	public hkgDisplayObjectCLR m_object;

	public int m_faceSetIndex;

	public int m_geomIndex;

	public int m_facePrimIndex;

	public int m_faceIndex;

	public int[] m_vertexIndices;

	public ValueType m_localPos;

	public int m_closestVert;

	public PickInfo()
	{
		m_object = null;
		m_faceSetIndex = -1;
		m_geomIndex = -1;
		m_facePrimIndex = -1;
		m_faceIndex = -1;
		m_localPos = null;
		m_closestVert = -1;
		m_vertexIndices = new int[3];
		m_localPos = default(hkgVector3CLR);
	}

	public hkgFaceSetCLR getPickedFaceSet()
	{
		int faceSetsBefore = 0;
		if (m_object == null || m_faceSetIndex < 0)
		{
			return null;
		}
		int numGeometry = m_object.getNumGeometry();
		for (int i = 0; i < numGeometry; i++)
		{
			hkgGeometryCLR geometry = m_object.getGeometry(i);
			int numMaterialFaceSets = geometry.getNumMaterialFaceSets();
			for (int j = 0; j < numMaterialFaceSets; j++)
			{
				hkgMaterialFaceSetCLR materialFaceSet = geometry.getMaterialFaceSet(j);
				int numFaceSets = materialFaceSet.getNumFaceSets();
				// The index counts face sets across all geometries in order; with material face
				// sets holding 2 and 3 face sets, index 4 passes the first (faceSetsBefore becomes
				// 2) and returns face set 4-2=2 of the second.
				if (m_faceSetIndex < numFaceSets + faceSetsBefore)
				{
					return materialFaceSet.getFaceSet(m_faceSetIndex - faceSetsBefore);
				}
				faceSetsBefore += numFaceSets;
			}
		}
		return null;
	}

	public hkgFaceSetPrimitiveCLR getPickedPrimitive()
	{
		hkgFaceSetCLR pickedFaceSet = getPickedFaceSet();
		// Returns null when no face set is found.
		return pickedFaceSet?.getPrimitive(m_facePrimIndex);
	}
}
