/*
 * Stand-in for the tools framework's viewer control, Havok.Tool.ToolUI, which draws the contents
 * through the named renderer and cannot be had here. It shows in plain text the renderer name and
 * the contents and class registry that it was handed.
 */
using System;
using System.Windows.Forms;

namespace Havok.Tool
{
    public class ToolUI : UserControl
    {
        private readonly Label m_text = new Label();

        public ToolUI(String renderer)
        {
            m_text.Dock = DockStyle.Fill;
            m_text.Text = "Renderer: " + (renderer ?? "(none)");
            Controls.Add(m_text);
        }

        public void SetContentsFromMemory(IntPtr contents, IntPtr registry, bool copyData, bool allowInstances)
        {
            m_text.Text += "\nContents: 0x" + contents.ToString("X") + "\nClass registry: 0x" + registry.ToString("X");
        }

        public void CloseSplashScreen()
        {
            // The stand-in shows no splash screen.
        }
    }
}
