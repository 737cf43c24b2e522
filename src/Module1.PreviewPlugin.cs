/*
 * Connects the preview plug-in's Windows Forms interface to native Havok routines. The static
 * extern declarations bind native release, free and patch-registration routines. The small
 * wrappers below cast plug-in pointer types to the parameter types those routines take. The free
 * helpers release an object's contents before they optionally return its memory.
 * RegisterAllPatches creates one patch manager and gives it each of the 59 declared patch sets,
 * grouped by release. The remaining helpers recolour a tree-node subtree, turn native byte strings
 * into status text, error boxes and a registry value, and rescale stick input beyond a dead zone.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows.Forms;
using Microsoft.Win32;

/////////////////////////////////////////////////////////////////////
// General
/////////////////////////////////////////////////////////////////////

unsafe internal partial class Module1
{
    /// <summary>
    /// Every static extern marked MethodImplOptions.Unmanaged has its body in native code.
    /// PreserveSig hands the native return value back unchanged. SuppressUnmanagedCodeSecurity
    /// skips the runtime's unmanaged-code permission stack walk on each call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ReleaseReferencedObject(hkReferencedObject* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ReleaseXmlNameFromAddress(hkXmlObjectWriter.NameFromAddress* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void DestroyStringOld(hkStringOld* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ReleaseBlockContents(NativeBlock* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ReleaseTreeViewManagerBase(TreeViewManagerBase* p0);

    /// <summary>
    /// The int argument is whatever FreeTempBuffer receives as n, forwarded without checks.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ReleaseBlock(NativeBlock* p0, int p1);

    /// <summary>
    /// Takes an address and a byte count as ulong; FreeAndReturnBlock always passes a fixed count
    /// of 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void FreeBlockMemory(void* p0, ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ReleaseStream(NativeStream* p0);

    /// <summary>
    /// Same shape as FreeBlockMemory; FreeDropTarget always passes a fixed count of 48.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void FreeDropTargetMemory(void* p0, ulong p1);

    /// <summary>
    /// Returns the native manager that RegisterAllPatches passes to every register* routine
    /// declared here.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern hkVersionPatchManager* CreateVersionPatchManager();

    /// <summary>
    /// Returns either null or a pointer to a null-terminated UTF-16 buffer; WideStringFromUtf8
    /// handles both cases.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern char* GetWideCString(hkUtf8.WideFromUtf8* p0);

    /// <summary>
    /// Each register* routine takes the manager from CreateVersionPatchManager. The suffix names a
    /// release and the prefix names a patch set. RegisterAllPatches calls them grouped by release,
    /// not in the order they are declared here.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerAnimationPatches_2013_3(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCommonPatches_2013_3(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerAnimationPatches_2013_1(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCollidePatches_2012_2(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerAnimationPatches_700(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCollidePatches_2013_3(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerAnimationPatches_2011_2(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerPhysicsPatches_2010_2(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerAnimationPatches_2010_2(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCommonPatches_2010_2(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCollidePatches_710(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCommonPatches_710(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerAnimationPatches_2013_2(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerAnimationPatches_2012_2(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerAnimationPatches_660(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerPhysicsConstraintPatches_2013_3(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerPhysicsConstraintPatches_2013_1(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerPhysicsPatches_2012_2(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerPhysicsPatches_2011_3(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCollidePatches_2011_2(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCommonPatches_2011_2(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCollidePatches_2011_1(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCommonPatches_2013_2(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerAnimationPatches_710(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCollidePatches_Legacy(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCollidePatches_2010_2(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerPhysicsPatches_2010_1(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerAnimationPatches_2010_1(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCommonPatches_2010_1(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerPhysicsConstraintPatches_2013_2(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCommonPatches_700(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCollidePatches_2013_1(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerPhysicsPatches_2011_2(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCommonPatches_2011_1(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCollidePatches_2010_1(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCollidePatches_660(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCommonPatches_2013_1(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerPhysicsPatches_2012_1(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCommonPatches_660(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerPhysicsPatches_2013_2(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCommonPatches_2012_2(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCollidePatches_2012_1(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCollidePatches_2011_3(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerAnimationPatches_2011_1(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerPhysicsPatches_700(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCollidePatches_700(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerAnimationPatches_Legacy(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerPhysicsPatches_2011_1(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerPhysicsPatches_710(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCommonPatches_2012_1(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerPhysicsPatches_Legacy(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerPhysicsPatches_2013_3(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerPhysicsPatches_2013_1(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerPhysicsPatches_660(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCommonPatches_Legacy(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCollidePatches_2013_2(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerAnimationPatches_2012_1(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerAnimationPatches_2011_3(hkVersionPatchManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void registerCommonPatches_2011_3(hkVersionPatchManager* p0);

    /// <summary>
    /// Sets the node's colour and then walks its Nodes collection depth first, so the whole subtree
    /// ends up with colour c. A null node ends the call without effect. Recursion depth equals tree
    /// depth: a root with one child and one grandchild makes three nested calls.
    /// </summary>
    internal static void SetTreeNodeColor(System.Windows.Forms.TreeNode node, Color c)
    {
        if (node != null)
        {
            node.ForeColor = c;
            System.Windows.Forms.TreeNodeCollection children = node.Nodes;
            for (int i = 0; i < children.Count; ++i)
            {
                SetTreeNodeColor(children[i], c);
            }
        }
    }

    /// <summary>
    /// The pointer cast only reinterprets the address. The release therefore acts correctly only if
    /// the scene-tree object begins with the native NameFromAddress layout.
    /// </summary>
    internal static void ReleaseSceneTreeViewNameFromAddress(PreviewSceneTreeViewNameFromAddress* nameFromAddress)
    {
        ReleaseXmlNameFromAddress((hkXmlObjectWriter.NameFromAddress*)nameFromAddress);
    }

    /// <summary>
    /// Object writers are released through the generic referenced-object routine, with the writer's
    /// address treated as an hkReferencedObject.
    /// </summary>
    internal static void ReleaseObjectWriter(hkObjectWriter* writer)
    {
        ReleaseReferencedObject((hkReferencedObject*)writer);
    }

    /// <summary>
    /// n goes to ReleaseBlock unchanged; no range check happens here.
    /// </summary>
    internal static void FreeTempBuffer(TempBuffer* buffer, int n)
    {
        ReleaseBlock((NativeBlock*)buffer, n);
    }

    /// <summary>
    /// Passes the table's address to ReleaseStream unchanged, retyped as a NativeStream pointer.
    /// </summary>
    internal static void ReleaseLookupTable(LookupTable* table)
    {
        ReleaseStream((NativeStream*)table);
    }

    /// <summary>
    /// U1 marshalling makes the returned bool one byte wide for native callers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool _compareExportableLess(hkRootLevelContainer.NamedVariant* a, hkRootLevelContainer.NamedVariant* b)
    {
        // Returns true only when a passes _isExportable and b does not. Used as a less-than test,
        // it places every exportable entry ahead of every other entry. Two entries of the same
        // kind compare false both ways. Example: (exportable, not) gives true, while (not,
        // exportable) and (exportable, exportable) give false.
        if (_isExportable(a) && !_isExportable(b))
        {
            return true;
        }
        return false;
    }

    internal static void _status(sbyte* msg, System.Windows.Forms.Label statusField, System.Windows.Forms.Form form)
    {
        // new string(sbyte*) reads bytes up to the first zero byte and decodes them with the
        // system's default ANSI code page, so msg must be null-terminated.
        statusField.Text = new string(msg);
        // Refresh invalidates the form and redraws it at once. The new text therefore appears even
        // if the UI thread keeps working before it next handles messages.
        form.Refresh();
    }

    internal static void* FreeAndReturnBlock(NativeBlock* block, uint flags)
    {
        // The block's contents are released first, while its memory is still valid; only after
        // that may the memory itself be freed.
        ReleaseBlockContents(block);
        // Bit 0 of flags alone decides whether the 16 bytes are also freed. Flags 1 or 3 free
        // them; 0 or 2 leave the memory with the caller. Other bits are ignored.
        if ((flags & 1u) != 0u)
        {
            FreeBlockMemory(block, 16ul);
        }
        // The same address is returned in both cases. After a call with bit 0 set, it no longer
        // points to live memory, so callers may compare it but must not read through it.
        return block;
    }

    internal static void SaveDefaultCameraName(sbyte* name)
    {
        // Registry.SetValue creates the key under the current user's hive if it is missing. It
        // stores the name as a string value and replaces any earlier value. The bytes are decoded
        // with the default ANSI code page up to the first zero byte.
        Registry.SetValue("HKEY_CURRENT_USER\\Software\\Havok\\ManagedTools_x64", "defaultCameraName", new string(name));
    }

    internal static void ShowPreviewError(sbyte* err)
    {
        // The box is modal, so the calling thread waits until the user presses OK. The Hand icon
        // shows the stop/error symbol.
        MessageBox.Show(new string(err), "Havok Preview Asset", MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }

    /// <summary>
    /// Releases run from Legacy through 660, 700 and 710, then 2010_1 to 2013_3. Within each
    /// release the order is Common, Collide, Animation, then Physics.
    /// </summary>
    internal static void RegisterAllPatches()
    {
        // Each register call below adds its patches to this one manager instance.
        hkVersionPatchManager* patchManager = CreateVersionPatchManager();
        registerCommonPatches_Legacy(patchManager);
        registerCollidePatches_Legacy(patchManager);
        registerAnimationPatches_Legacy(patchManager);
        registerPhysicsPatches_Legacy(patchManager);
        registerCommonPatches_660(patchManager);
        registerCollidePatches_660(patchManager);
        registerAnimationPatches_660(patchManager);
        registerPhysicsPatches_660(patchManager);
        registerCommonPatches_700(patchManager);
        registerCollidePatches_700(patchManager);
        registerAnimationPatches_700(patchManager);
        registerPhysicsPatches_700(patchManager);
        registerCommonPatches_710(patchManager);
        registerCollidePatches_710(patchManager);
        registerAnimationPatches_710(patchManager);
        registerPhysicsPatches_710(patchManager);
        registerCommonPatches_2010_1(patchManager);
        registerCollidePatches_2010_1(patchManager);
        registerAnimationPatches_2010_1(patchManager);
        registerPhysicsPatches_2010_1(patchManager);
        registerCommonPatches_2010_2(patchManager);
        registerCollidePatches_2010_2(patchManager);
        registerAnimationPatches_2010_2(patchManager);
        registerPhysicsPatches_2010_2(patchManager);
        registerCommonPatches_2011_1(patchManager);
        registerCollidePatches_2011_1(patchManager);
        registerAnimationPatches_2011_1(patchManager);
        registerPhysicsPatches_2011_1(patchManager);
        registerCommonPatches_2011_2(patchManager);
        registerCollidePatches_2011_2(patchManager);
        registerAnimationPatches_2011_2(patchManager);
        registerPhysicsPatches_2011_2(patchManager);
        registerCommonPatches_2011_3(patchManager);
        registerCollidePatches_2011_3(patchManager);
        registerAnimationPatches_2011_3(patchManager);
        registerPhysicsPatches_2011_3(patchManager);
        registerCommonPatches_2012_1(patchManager);
        registerCollidePatches_2012_1(patchManager);
        registerAnimationPatches_2012_1(patchManager);
        registerPhysicsPatches_2012_1(patchManager);
        registerCommonPatches_2012_2(patchManager);
        registerCollidePatches_2012_2(patchManager);
        registerAnimationPatches_2012_2(patchManager);
        registerPhysicsPatches_2012_2(patchManager);
        registerCommonPatches_2013_1(patchManager);
        registerCollidePatches_2013_1(patchManager);
        registerAnimationPatches_2013_1(patchManager);
        // From 2013_1 onward, each release also has a PhysicsConstraint set, registered after that
        // release's Animation set and before its Physics set.
        registerPhysicsConstraintPatches_2013_1(patchManager);
        registerPhysicsPatches_2013_1(patchManager);
        registerCommonPatches_2013_2(patchManager);
        registerCollidePatches_2013_2(patchManager);
        registerAnimationPatches_2013_2(patchManager);
        registerPhysicsConstraintPatches_2013_2(patchManager);
        registerPhysicsPatches_2013_2(patchManager);
        registerCommonPatches_2013_3(patchManager);
        registerCollidePatches_2013_3(patchManager);
        registerAnimationPatches_2013_3(patchManager);
        registerPhysicsConstraintPatches_2013_3(patchManager);
        registerPhysicsPatches_2013_3(patchManager);
    }

    internal static void ReleaseTreeViewManager(hctPreviewTreeViewManager* manager)
    {
        // The cast passes the address unchanged, so the base part has to sit at the very start of
        // hctPreviewTreeViewManager.
        ReleaseTreeViewManagerBase((TreeViewManagerBase*)manager);
    }

    internal static void* FreeDropTarget(PreviewPlugin.PreviewAssetManager.DropTarget* target, uint flags)
    {
        // The string is destroyed while the target is still valid. If this came after the 48 bytes
        // were freed, it would read freed memory.
        ReleaseDropTargetStrings(target);
        // As in FreeAndReturnBlock, bit 0 chooses whether the memory is freed. Flags 1 frees it;
        // flags 0 only destroys the string. The address is returned either way.
        if ((flags & 1u) != 0u)
        {
            FreeDropTargetMemory(target, 48ul);
        }
        return target;
    }

    internal static void ReleaseDropTargetStrings(PreviewPlugin.PreviewAssetManager.DropTarget* target)
    {
        // The whole target is treated as an hkStringOld at offset zero, so this destroys the
        // string stored at the start of the DropTarget.
        DestroyStringOld((hkStringOld*)target);
    }

    internal static string WideStringFromUtf8(hkUtf8.WideFromUtf8* converter)
    {
        // A null buffer from the converter yields a null string, not an empty one.
        if (GetWideCString(converter) == null)
        {
            return null;
        }
        // The converter is queried a second time for the copy. new string(char*) copies UTF-16
        // characters up to the first null character.
        return new string(GetWideCString(converter));
    }

    /// <summary>
    /// Each axis is mapped on its own. Values within ±0.15 become 0. Values outside that range are
    /// moved 0.15 toward zero and multiplied by 1.1764706, which is 1/0.85, so output runs from 0
    /// at the edge of the dead zone to 1 at full deflection. Example: 0.5 becomes 0.35 × 1.1764706
    /// ≈ 0.412, -1.0 stays -1.0, and 0.1 becomes 0.
    /// </summary>
    internal static void ApplyStickDeadZone(float* stickX, float* stickY)
    {
        // Both values are read and written through their pointers, so the caller's stick values
        // are overwritten in place.
        float x = *stickX;
        // Exactly ±0.15 falls to the else branch and becomes 0, so the output is continuous at the
        // edge of the dead zone. Inputs beyond ±1 are not clamped: 1.2 maps to about 1.235.
        if (x < -0.15f)
        {
            *stickX = (x + 0.15f) * 1.1764706f;
        }
        else if (x > 0.15f)
        {
            *stickX = (x - 0.15f) * 1.1764706f;
        }
        else
        {
            *stickX = 0f;
        }

        // Y uses the same mapping, independent of X, so the dead zone is a square, not a circle.
        // For example, (0.1, 0.9) becomes (0, ≈0.882).
        float y = *stickY;
        if (y < -0.15f)
        {
            *stickY = (y + 0.15f) * 1.1764706f;
        }
        else if (y > 0.15f)
        {
            *stickY = (y - 0.15f) * 1.1764706f;
        }
        else
        {
            *stickY = 0f;
        }
    }
}
