/*
 * Outlines a focused text box in red by painting over its border each time the non-client area is
 * redrawn.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace RendaVan
{
    class CustomEditBox : TextBox
    {
        const int WM_NCPAINT = 0x85;

        [DllImport("user32")]
        static extern IntPtr GetWindowDC(IntPtr hwnd);

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == WM_NCPAINT && Focused == true)
            {
                // The window DC covers the whole window including its border, so the origin 0,0 is
                // the outer corner.
                using (Graphics g = Environment.OSVersion.Platform == PlatformID.Unix ? Graphics.FromHwnd(Handle) : Graphics.FromHdc(GetWindowDC(Handle)))
                {
                    g.DrawRectangle(Pens.Red, 0, 0, Width - 1, Height - 1);
                }
            }
        }
    }
}
