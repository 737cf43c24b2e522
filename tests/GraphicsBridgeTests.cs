using System;
using Havok.Graphics;
using Havok.Tool;
using Xunit;

public class GraphicsBridgeTests
{
    [Fact]
    public void BaseSystemAndBridgeRunTheirLifecycleInOrder()
    {
        // Calls is static and every stub call adds to it, so clearing it first leaves only this
        // test's sequence to compare.
        HavokNative.Calls.Clear();
        var baseSystem = new GraphicsBridgeBaseSystem();
        baseSystem.initBaseSystem(new IntPtr(16), IntPtr.Zero);
        string interfaceVersion = null, sdkVersion = null, toolInterface = null, toolSdk = null;
        baseSystem.getVersionInfo(ref interfaceVersion, ref sdkVersion);
        VersionCheck.getVersionInfo(ref toolInterface, ref toolSdk);
        Assert.Equal(toolInterface, interfaceVersion);
        Assert.Equal(toolSdk, sdkVersion);

        var bridge = new GraphicsBridge(new hkgDisplayWorldCLR(), new hkgDisplayContextCLR(), new hkgWindowCLR());
        // The true flag shows up as vdb True in the recorded init call, with the one context built
        // from the bridge's wrappers.
        bridge.init(true);
        bridge.render();
        Assert.NotEqual(IntPtr.Zero, bridge.getInternalPtr());
        bridge.Dispose();
        baseSystem.quitBaseSystem();

        // A null graphicsInfo skips only the creation functions.
        Assert.Equal(new[] {
            "hkMemoryInitUtil_init", "hkMemoryInitUtil_initThreadSystem", "hkBaseSystem_init", "hkGraphicsGlobalsInit",
            "new", "GraphicsBridgeImpl_Constructor", "hkHeapAllocate", "hkgConstructDisplayHandler",
            "GraphicsBridgeImpl_init(1 contexts, vdb True)", "hkgDisplayHandler_updateCamera", "hkDefaultGraphicsGlobalEnv_applyChanges",
            "GraphicsBridgeImpl_quit", "hkReferencedObject_removeReference", "GraphicsBridgeImpl_Destructor", "delete",
            "hkGraphicsGlobalsQuit", "hkBaseSystem_quit", "hkMemoryInitUtil_quitThreadSystem", "hkMemoryInitUtil_quit" }, HavokNative.Calls);
        // Every block was freed: delete released the impl, and dropping the handler's single
        // reference to zero freed its heap block.
        Assert.Empty(HavokNative.Blocks);
        Assert.Equal(IntPtr.Zero, bridge.getInternalPtr());
    }

    [Fact]
    public void PickingFindsTheFaceSetByItsFlatIndex()
    {
        var primitive = new hkgFaceSetPrimitiveCLR();
        var wanted = new hkgFaceSetCLR(new hkgFaceSetPrimitiveCLR(), primitive);
        var picked = new PickInfo();
        picked.m_object = new hkgDisplayObjectCLR(
            new hkgGeometryCLR(new hkgMaterialFaceSetCLR(new hkgFaceSetCLR(), new hkgFaceSetCLR())),
            new hkgGeometryCLR(new hkgMaterialFaceSetCLR(new hkgFaceSetCLR()), new hkgMaterialFaceSetCLR(new hkgFaceSetCLR(), wanted)));
        // Index 4 counts face sets across geometry 0 (0 and 1), then geometry 1's two material
        // face sets (2, then 3 and 4), and lands on wanted.
        picked.m_faceSetIndex = 4;
        picked.m_facePrimIndex = 1;
        Assert.Same(wanted, picked.getPickedFaceSet());
        Assert.Same(primitive, picked.getPickedPrimitive());

        // 5 is one past the last face set, so both getters return null instead of throwing.
        picked.m_faceSetIndex = 5;
        Assert.Null(picked.getPickedFaceSet());
        Assert.Null(picked.getPickedPrimitive());
        Assert.Null(new PickInfo().getPickedPrimitive());
    }
}
