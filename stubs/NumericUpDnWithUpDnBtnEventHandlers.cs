// Stand-in for the outside control NumUpDnWithUpDnBtnEventHandlersDemo.NumericUpDnWithUpDnBtnEventHandlers,
// which no package registry serves: a NumericUpDown whose arrow buttons raise events of their own,
// and whose edit box hands key releases and clicks on to the control, as on Windows.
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

		public NumericUpDnWithUpDnBtnEventHandlers()
		{
			this.Controls[1].KeyUp += new KeyEventHandler(this.Edit_KeyUp);
			this.Controls[1].Click += new EventHandler(this.Edit_Click);
		}

		/// <summary>
		/// A click into the edit box raises the control's own Click, as on Windows.
		/// </summary>
		void Edit_Click(object sender, EventArgs e)
		{
			this.OnClick(e);
		}

		/// <summary>
		/// A key released in the edit box raises the control's own KeyUp, as on Windows. Typed text
		/// counts as the user's edit, so Value reads it again; an emptied box is none, so reading
		/// Value does not write the number back into it.
		/// </summary>
		void Edit_KeyUp(object sender, KeyEventArgs e)
		{
			this.UserEdit = (this.Controls[1].Text.Length > 0);
			this.OnKeyUp(e);
		}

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
