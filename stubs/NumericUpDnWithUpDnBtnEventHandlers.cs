// Stand-in for the outside control NumUpDnWithUpDnBtnEventHandlersDemo.NumericUpDnWithUpDnBtnEventHandlers,
// which no package registry serves: a NumericUpDown whose arrow buttons raise events of their own.
// Only the members that TabDialog uses.
using System;
using System.Windows.Forms;

namespace NumUpDnWithUpDnBtnEventHandlersDemo
{
	public class NumericUpDnWithUpDnBtnEventHandlers : System.Windows.Forms.NumericUpDown
	{
		bool bCallBase = true;

		public event EventHandler UpButtonClicked;
		public event EventHandler DownButtonClicked;

		/// <summary>
		/// true: the standard step runs before the event is raised.
		/// </summary>
		public bool CallBase
		{
			get
			{
				return bCallBase;
			}
			set
			{
				bCallBase = value;
			}
		}

		public override void UpButton()
		{
			if (bCallBase == true)
				base.UpButton();

			if (UpButtonClicked != null)
			{
				UpButtonClicked(this, EventArgs.Empty);
			}
		}

		public override void DownButton()
		{
			if (bCallBase == true)
				base.DownButton();

			if (DownButtonClicked != null)
			{
				DownButtonClicked(this, EventArgs.Empty);
			}
		}
	}
}
