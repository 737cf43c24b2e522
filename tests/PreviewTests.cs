/*
 * Runs processManaged as the native host would, then drives the preview form on its own thread. It
 * finds the thread's record by filter pointer and waits for the window. It reads the viewer's text
 * through the form's thread, closes the form, and checks that the thread ended and left the active
 * list.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

public unsafe class PreviewTests
{
    // Lays out the filter as the native host does: the renderer name as an hkStringOld at 24.
    private static hctFilterToolStubImpl* StartPreview(string renderer, out IntPtr contents)
    {
        IntPtr filter = Marshal.AllocHGlobal(sizeof(hctFilterToolStubImpl));
        *(hctFilterToolStubImpl*)filter = default;
        *(IntPtr*)(filter + 24) = Marshal.StringToHGlobalAnsi(renderer);
        contents = Marshal.AllocHGlobal(sizeof(hkRootLevelContainer));
        Module1.processManaged((hctFilterToolStubImpl*)filter, (hkRootLevelContainer*)contents);
        return (hctFilterToolStubImpl*)filter;
    }

    // The record is there before the window is; waits until the window is shown.
    private static ActiveThreadInfo Record(hctFilterToolStubImpl* filter)
    {
        ActiveThreadInfo record;
        // The list is shared with the preview threads, which add records to it, so it is read
        // under its own lock.
        lock (ActiveThreadContainer.s_activeThreads)
        {
            record = ActiveThreadContainer.s_activeThreads.Cast<ActiveThreadInfo>().Single(info => info.filter == filter);
        }
        // Up to 1000 sleeps of 10 ms, about ten seconds, before giving up and returning the record
        // anyway.
        for (int i = 0; i < 1000 && !record.form.IsHandleCreated; i++)
        {
            System.Threading.Thread.Sleep(10);
        }
        return record;
    }

    private static string CloseAndGetText(ActiveThreadInfo info)
    {
        var form = (FilterMainForm)info.form;
        // Controls belong to the form's thread, so both reading the text and closing the form go
        // through Invoke.
        string text = (string)form.Invoke(new Func<string>(() => form.havokUI.Controls[0].Text));
        form.Invoke(new Action(form.Close));
        Assert.True(info.thread.Join(10000));
        Assert.False(Module1.IsOnActiveList(info.thread));
        return text;
    }

    [Fact]
    public void ProcessManagedShowsThePreviewUntilItIsClosed()
    {
        hctFilterToolStubImpl* filter = StartPreview("MyRenderer", out IntPtr contents);
        ActiveThreadInfo info = Record(filter);
        Assert.True(Module1.IsOnActiveList(info.thread));
        Assert.Equal("Havok Tools Framework [Filter I/F]", (string)info.form.Invoke(new Func<string>(() => info.form.Text)));
        string text = CloseAndGetText(info);
        // The expected address is the contents pointer cut to its low 32 bits and sign-extended
        // back, then formatted as hex.
        Assert.StartsWith("Renderer: MyRenderer\nContents: 0x" + new IntPtr((int)(long)contents).ToString("X") + "\n", text);
    }

    [Fact]
    public void AnEmptyRendererNameGivesNoRenderer()
    {
        // ToolUI prints (none) only for a null name, so an empty name must reach it as null.
        hctFilterToolStubImpl* filter = StartPreview("", out _);
        Assert.StartsWith("Renderer: (none)\n", CloseAndGetText(Record(filter)));
    }
}
