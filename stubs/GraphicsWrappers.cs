/*
 * Stand-ins for the renderer's managed wrappers, which cannot be had here. The window, world and
 * context each own a native block that getInternalPtr returns. A display object is built by its
 * caller from its geometries, a geometry from its material face sets, those from their face sets
 * and a face set from its primitives; only the counts and getters that PickInfo calls are here.
 */
using System;
using System.Runtime.InteropServices;

namespace Havok.Graphics
{
    public class hkgWindowCLR
    {
        private readonly IntPtr m_native = Marshal.AllocHGlobal(8);
        public IntPtr getInternalPtr() { return m_native; }
    }

    public class hkgDisplayWorldCLR
    {
        private readonly IntPtr m_native = Marshal.AllocHGlobal(8);
        public IntPtr getInternalPtr() { return m_native; }
    }

    public class hkgDisplayContextCLR
    {
        private readonly IntPtr m_native = Marshal.AllocHGlobal(8);
        public IntPtr getInternalPtr() { return m_native; }
    }

    public class hkgViewportCLR
    {
    }

    public struct hkgVector3CLR
    {
    }

    public class hkgDisplayObjectCLR
    {
        private readonly hkgGeometryCLR[] m_geometry;
        public hkgDisplayObjectCLR(params hkgGeometryCLR[] geometry) { m_geometry = geometry; }
        public int getNumGeometry() { return m_geometry.Length; }
        public hkgGeometryCLR getGeometry(int i) { return m_geometry[i]; }
    }

    public class hkgGeometryCLR
    {
        private readonly hkgMaterialFaceSetCLR[] m_materialFaceSets;
        public hkgGeometryCLR(params hkgMaterialFaceSetCLR[] materialFaceSets) { m_materialFaceSets = materialFaceSets; }
        public int getNumMaterialFaceSets() { return m_materialFaceSets.Length; }
        public hkgMaterialFaceSetCLR getMaterialFaceSet(int i) { return m_materialFaceSets[i]; }
    }

    public class hkgMaterialFaceSetCLR
    {
        private readonly hkgFaceSetCLR[] m_faceSets;
        public hkgMaterialFaceSetCLR(params hkgFaceSetCLR[] faceSets) { m_faceSets = faceSets; }
        public int getNumFaceSets() { return m_faceSets.Length; }
        public hkgFaceSetCLR getFaceSet(int i) { return m_faceSets[i]; }
    }

    public class hkgFaceSetCLR
    {
        private readonly hkgFaceSetPrimitiveCLR[] m_primitives;
        public hkgFaceSetCLR(params hkgFaceSetPrimitiveCLR[] primitives) { m_primitives = primitives; }
        public hkgFaceSetPrimitiveCLR getPrimitive(int i) { return m_primitives[i]; }
    }

    public class hkgFaceSetPrimitiveCLR
    {
    }
}
