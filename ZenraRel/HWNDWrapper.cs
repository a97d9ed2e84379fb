/*
 * Wraps a raw 64-bit window handle value as an IWin32Window for WinForms calls.
 */
using System;
using System.Windows.Forms;


namespace ZenraRel
{
    public class HWNDWrapper : IWin32Window
    {
        public HWNDWrapper(Int64 pParent)
        {
            // In a 32-bit process, values beyond 32 bits throw OverflowException.
            m_Handle = new IntPtr(pParent);
        }

        public IntPtr Handle { get { return m_Handle; } }
        private IntPtr m_Handle;
    }
}
