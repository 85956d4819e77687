// Stand-in for the outside class SubClass, which no package registry serves: a NativeWindow on a given
// handle whose messages go first to the SubClassedWndProc event. A handler's non-zero answer
// swallows the message; otherwise it goes on to the window.
using System;
using System.Windows.Forms;

namespace LKZ_Rechner
{
	public class SubClass : System.Windows.Forms.NativeWindow
	{
		public delegate int SubClassWndProcEventHandler(ref Message m);
		public event SubClassWndProcEventHandler SubClassedWndProc;

		public SubClass(IntPtr handle, bool subclass)
		{
			if (subclass == true)
			{
				this.AssignHandle(handle);
			}
		}

		protected override void WndProc(ref Message m)
		{
			if (SubClassedWndProc != null && SubClassedWndProc(ref m) != 0)
			{
				return;
			}
			base.WndProc(ref m);
		}
	}
}
