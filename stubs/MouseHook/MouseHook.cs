// Stand-in for a global low-level mouse hook (Windows WH_MOUSE_LL): it sees left-button presses
// in this program's own windows only (a message filter), and reports them in screen pixels.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CS.AI.StateMachine.GP
{
    public class MouseHook : IMessageFilter
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int x;
            public int y;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct MSLLHOOKSTRUCT
        {
            public POINT pt;
            public uint mouseData;
            public uint flags;
            public uint time;
            public IntPtr dwExtraInfo;
        }

        public delegate void MouseHookCallback(MSLLHOOKSTRUCT mouseStruct);
        public event MouseHookCallback LeftButtonDown;

        const int WM_LBUTTONDOWN = 0x0201;
        bool bInstalled = false;

        public void Install()
        {
            if (bInstalled) return;
            Application.AddMessageFilter(this);
            bInstalled = true;
        }

        public void Uninstall()
        {
            if (!bInstalled) return;
            Application.RemoveMessageFilter(this);
            bInstalled = false;
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN && LeftButtonDown != null)
            {
                // Only pt is set here; time, flags, mouseData and dwExtraInfo stay zero, unlike a
                // real low-level hook.
                MSLLHOOKSTRUCT ms = new MSLLHOOKSTRUCT();
                ms.pt.x = Cursor.Position.X;
                ms.pt.y = Cursor.Position.Y;
                LeftButtonDown(ms);
            }
            return false;
        }
    }
}
