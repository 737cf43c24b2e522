/*
 * Defines the preview window that the filter runs on its own thread, a record that ties a native
 * filter pointer to its form and thread, and a static list for such records. FilterMainForm's
 * constructor calls InitializeComponent and then InitializeHavokCtrl with the renderer name. If
 * either call throws, it disposes the half-built form. The window closes the ToolUI splash screen
 * when it is first shown, and disposal sends managed cleanup through Dispose_Managed before the
 * base class runs.
 */
#pragma warning disable 1591
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

using System.Security;
using System.Threading;

using Havok.Tool;

public class ActiveThreadInfo
{
    /// <summary>
    /// Native filter that the form belongs to, stored as given.
    /// </summary>
    public unsafe hctFilterToolStubImpl* filter;
    public Form form;
    public Thread thread;
}

public class ActiveThreadContainer
{
    /// <summary>
    /// Static, so one list is shared by every preview thread in the process.
    /// </summary>
    public static ArrayList s_activeThreads = new ArrayList();
}

//
// Filter form
//

public partial class FilterMainForm : Form
{
    public ToolUI havokUI;
    public IContainer components;

    public FilterMainForm(String renderer)
    {
        bool bSuccess = false;
        try
        {
            havokUI = null;
            components = null;

            System.Resources.ResourceManager resources = new System.Resources.ResourceManager("hctFilterToolStub.hctFilterToolStubImplManaged", GetType().Assembly);

            InitializeComponent();
            InitializeHavokCtrl(renderer);
            bSuccess = true;
        }
        finally
        {
            // bSuccess is still false only if InitializeComponent or InitializeHavokCtrl threw, so
            // the partly built form is disposed before the exception propagates.
            if ( !bSuccess )
            {
                base.Dispose( true );
            }
        }
    }

    private void Dispose_Managed()
    {
        IContainer oldComponent = this.components;
        if (oldComponent != null)
        {
            oldComponent.Dispose();
            IDisposable oldToolUI = this.havokUI;
            if (oldToolUI != null)
            {
                oldToolUI.Dispose();
            }
            this.havokUI = null;
        }
    }


    public void InitializeHavokCtrl(String renderer)
    {
        this.havokUI = new ToolUI(renderer);
        this.havokUI.Dock = DockStyle.Fill;
        this.Controls.Add(this.havokUI);
    }

    public void MainForm_Shown(object sender, EventArgs e)
    {
        // Runs on the Shown event wired in InitializeComponent, so havokUI must already be set
        // when the window first appears.
        this.havokUI.CloseSplashScreen();
    }


    //
    // Windows Form Designer generated code
    //
    public void InitializeComponent()
    {
        this.ClientSize = new System.Drawing.Size(1079, 656);
        this.Name = "MainForm";
        this.Text = "Havok Tools Framework [Filter I/F]";
        this.Shown += new System.EventHandler(this.MainForm_Shown);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // When finalizing (disposing false), only the base class is told, because managed members
        // may already have been collected.
        if (disposing)
        {
            try
            {
                Dispose_Managed();
            }
            finally
            {
                base.Dispose( true );
            }
        }
        else
        {
            base.Dispose(false);
        }
    }
}
