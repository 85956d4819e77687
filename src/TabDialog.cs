/*
 * Edits one player's won and lost game counts for three Paarkreuze in six up-down fields, and
 * keeps them in step with the shared CLKZ_Data record at nAktSpielerIndex. Arrow clicks, key
 * releases and the clear buttons each store a field into that record and keep each won/lost pair
 * within twice the main form's Punktspiele count. They then rerun the calculation through frmLKZ.
 * In auto-calc mode the players are re-sorted afterwards, and focus goes back to the field
 * recorded in mActiveControl on the dialog the main form reports as active. Invalid counts get
 * frames drawn around their fields, and per-field flags make the first click after entering a
 * field select its whole text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static LKZ_Rechner.CLKZ_Data;

namespace LKZ_Rechner
{
	public class TabDialog : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Windows message codes: WM_SETFOCUS is swallowed in WndProc, and WM_CONTEXTMENU is
		/// matched in the handler attached to the inner edit boxes.
		/// </summary>
		private const int WM_LBUTTONDBLCLK=0x0203;
		private const int WM_SETFOCUS = 0x7;
		private const int WM_CONTEXTMENU = 0x7B;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblPK1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnClearPK1;
		private System.Windows.Forms.Button btnClearPK2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnClearPK3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ToolTip toolTip1;
		private NumUpDnWithUpDnBtnEventHandlersDemo.NumericUpDnWithUpDnBtnEventHandlers UpDownSpieleGewonnenPK1;
		private NumUpDnWithUpDnBtnEventHandlersDemo.NumericUpDnWithUpDnBtnEventHandlers UpDownSpieleVerlorenPK1;
		private NumUpDnWithUpDnBtnEventHandlersDemo.NumericUpDnWithUpDnBtnEventHandlers UpDownSpieleGewonnenPK2;
		private NumUpDnWithUpDnBtnEventHandlersDemo.NumericUpDnWithUpDnBtnEventHandlers UpDownSpieleVerlorenPK2;
		private NumUpDnWithUpDnBtnEventHandlersDemo.NumericUpDnWithUpDnBtnEventHandlers UpDownSpieleGewonnenPK3;
		private NumUpDnWithUpDnBtnEventHandlersDemo.NumericUpDnWithUpDnBtnEventHandlers UpDownSpieleVerlorenPK3;
		/// <summary>
		/// Debounce timer: UpDownSpielePK starts it instead of recalculating at once for some typed
		/// values, and its tick runs the deferred calculation.
		/// </summary>
		private System.Windows.Forms.Timer timerKeyUp;

		/// <summary>
		/// Last field that received focus, set by the Enter handlers; it starts as KEIN and is used
		/// to put focus back after recalculation and sorting.
		/// </summary>
		private ePK mActiveControl = ePK.KEIN;
		/// <summary>
		/// Shared data object; the setters write into stSpieler at nAktSpielerIndex, and the Enter
		/// handlers and frame drawing read colors and line thickness from it.
		/// </summary>
		private CLKZ_Data mLKZData;
		/// <summary>
		/// Holds a SubClass attached to an inner edit box; bUpDownEdit records that all six have
		/// been attached, so Load does this only once.
		/// </summary>
		private SubClass scUpDownEdit;
		private bool bUpDownEdit;
		/// <summary>
		/// Tab control that hosts this dialog; ProcessCmdKey checks whether it has focus when Tab
		/// is pressed.
		/// </summary>
		private System.Windows.Forms.TabControl mParent;
		frmLKZ m_MainForm;
		/// <summary>
		/// Per-field "text already selected" flags: Tab navigation or the first Click sets them and
		/// Leave clears them, so only the first click after entering a field selects everything.
		/// </summary>
		bool fGewonnenPK1Select;
		bool fVerlorenPK1Select;
		bool fGewonnenPK2Select;
		bool fVerlorenPK2Select;
		bool fGewonnenPK3Select;
		bool fVerlorenPK3Select;
		/// <summary>
		/// True while a deferred calculation waits on timerKeyUp; while it is set, key releases
		/// start no further immediate calculation.
		/// </summary>
		bool fKeyupTimer;

		/// <summary>
		/// Disposes the designer container, which owns the tool tip and the timer, before the base
		/// control is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Constructor
		/// <summary>
		/// Stores only the shared data object; this overload creates no child controls.
		/// </summary>
		public TabDialog(CLKZ_Data lkz)
		{
			mLKZData = lkz; 
		}
		public TabDialog(System.Windows.Forms.TabControl Parent)
		{
			InitializeComponent();
			mParent = Parent;
		}
		public TabDialog(System.Windows.Forms.TabControl Parent, int nPK1G, int nPK1V, int nPK2G, int nPK2V, int nPK3G, int nPK3V)
		{
			InitializeComponent();
			this.mParent = Parent;
			// NumericUpDown throws ArgumentOutOfRangeException for a Value outside
			// Minimum..Maximum, and InitializeComponent sets no range, so each count here must lie
			// in the control's default range of 0 to 100.
			UpDownSpieleGewonnenPK1.Value = nPK1G;
			UpDownSpieleVerlorenPK1.Value = nPK1V;
			UpDownSpieleGewonnenPK2.Value = nPK2G;
			UpDownSpieleVerlorenPK2.Value = nPK2V;
			UpDownSpieleGewonnenPK3.Value = nPK3G;
			UpDownSpieleVerlorenPK3.Value = nPK3V;
		}
		public TabDialog(frmLKZ MainForm, System.Windows.Forms.TabControl Parent, int nPK1G, int nPK1V, int nPK2G, int nPK2V, int nPK3G, int nPK3V)
		{
			InitializeComponent();
			m_MainForm = MainForm;
			this.mParent = Parent;
			UpDownSpieleGewonnenPK1.Value = nPK1G;
			UpDownSpieleVerlorenPK1.Value = nPK1V;
			UpDownSpieleGewonnenPK2.Value = nPK2G;
			UpDownSpieleVerlorenPK2.Value = nPK2V;
			UpDownSpieleGewonnenPK3.Value = nPK3G;
			UpDownSpieleVerlorenPK3.Value = nPK3V;
		}
		/// <summary>
		/// This overload sets the data object, the main form and the parent together, and the event
		/// handlers and setters read all three.
		/// </summary>
		public TabDialog(CLKZ_Data lkz_data, frmLKZ MainForm, System.Windows.Forms.TabControl Parent, int nPK1G, int nPK1V, int nPK2G, int nPK2V, int nPK3G, int nPK3V)
		{
			InitializeComponent();
			mLKZData = lkz_data;
			m_MainForm = MainForm;
			this.mParent = Parent;
			UpDownSpieleGewonnenPK1.Value = nPK1G;
			UpDownSpieleVerlorenPK1.Value = nPK1V;
			UpDownSpieleGewonnenPK2.Value = nPK2G;
			UpDownSpieleVerlorenPK2.Value = nPK2V;
			UpDownSpieleGewonnenPK3.Value = nPK3G;
			UpDownSpieleVerlorenPK3.Value = nPK3V;
		}
		#endregion

		#region Overridden Functions
		// remove selection highlighting when form focus change
		protected override void WndProc(ref Message msg)
		{
			// WM_SETFOCUS returns without reaching base.WndProc, so the control never runs its own
			// focus handling for it; every other message goes on to the base.
			switch (msg.Msg)
			{
				case WM_SETFOCUS:
					return;
			}

			base.WndProc (ref msg);
		}
		private void TabDialog_Load(object sender, System.EventArgs e)
		{
			// Runs on Load because FindUpDownEdit needs the inner edit boxes' window handles;
			// reading Handle creates a handle if none exists yet.
			FindUpDownEdit();
		}
		/// <summary>
		/// Lets outside code set or clear the first won field's already-selected flag, which
		/// decides whether that field's next Click selects its text.
		/// </summary>
		public void SetGewonnenPK1Select(bool fSet)
		{
			fGewonnenPK1Select = fSet;
		}
		/// <summary>
		/// Tab and Shift+Tab set the "already selected" flag of the field that focus moves into. The
		/// Click handler then does not select its text a second time.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// The base call runs first; each check below then pairs the control that still has
			// focus with the field it leads to in the tab order set in InitializeComponent (0 won
			// PK1, 1 lost PK1, 2 clear PK1, 3 won PK2, and so on).
			bool fResult = base.ProcessCmdKey(ref msg, keyData);
			
			// Tab from the tab control itself lands on the first won field, which has TabIndex 0.
			if (keyData == (System.Windows.Forms.Keys.Tab) && mParent.Focused == true) { fGewonnenPK1Select = true; }
			// Shift+Tab from the lost field of Paarkreuz 1 goes back to its won field; the same
			// two patterns repeat for each field below.
			if (keyData == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Tab) && UpDownSpieleVerlorenPK1.Focused) { fGewonnenPK1Select = true; }

			if (keyData == (System.Windows.Forms.Keys.Tab) && UpDownSpieleGewonnenPK1.Focused) { fVerlorenPK1Select = true; }
			if (keyData == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Tab) && btnClearPK1.Focused) { fVerlorenPK1Select = true; }

			// Tab on the clear button of one Paarkreuz leads to the won field of the next one.
			if (keyData == (System.Windows.Forms.Keys.Tab) && btnClearPK1.Focused) { fGewonnenPK2Select = true; }
			if (keyData == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Tab) && UpDownSpieleVerlorenPK2.Focused) { fGewonnenPK2Select = true; }
			
			if (keyData == (System.Windows.Forms.Keys.Tab) && UpDownSpieleGewonnenPK2.Focused) { fVerlorenPK2Select = true; }
			if (keyData == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Tab) && btnClearPK2.Focused) { fVerlorenPK2Select = true; }

			if (keyData == (System.Windows.Forms.Keys.Tab) && btnClearPK2.Focused) { fGewonnenPK3Select = true; }
			if (keyData == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Tab) && UpDownSpieleVerlorenPK3.Focused) { fGewonnenPK3Select = true; }
			
			if (keyData == (System.Windows.Forms.Keys.Tab) && UpDownSpieleGewonnenPK3.Focused) { fVerlorenPK3Select = true; }
			if (keyData == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Tab) && btnClearPK3.Focused) { fVerlorenPK3Select = true; }
			
			return fResult;
		}
		/// <summary>
		/// Records the field for the later focus restore, tints it with BKColor and selects all
		/// text of the inner edit box, which NumericUpDown keeps at Controls[1].
		/// </summary>
		private void UpDownSpieleGewonnenPK1_Enter(object sender, System.EventArgs e)
		{
			mActiveControl = ePK.PK1G;
			UpDownSpieleGewonnenPK1.BackColor = mLKZData.BKColor;
			((System.Windows.Forms.TextBox)UpDownSpieleGewonnenPK1.Controls[1]).SelectAll();
		}

		/// <summary>
		/// Restores the system Window color and clears the flag, so on the next entry the first
		/// click selects all text again.
		/// </summary>
		private void UpDownSpieleGewonnenPK1_Leave(object sender, System.EventArgs e)
		{
			UpDownSpieleGewonnenPK1.BackColor = Color.FromName("Window");
			fGewonnenPK1Select = false;
		}

		private void UpDownSpieleVerlorenPK1_Enter(object sender, System.EventArgs e)
		{
			mActiveControl = ePK.PK1V;
			UpDownSpieleVerlorenPK1.BackColor = mLKZData.BKColor;
			((System.Windows.Forms.TextBox)UpDownSpieleVerlorenPK1.Controls[1]).SelectAll();
		}

		private void UpDownSpieleVerlorenPK1_Leave(object sender, System.EventArgs e)
		{
			UpDownSpieleVerlorenPK1.BackColor = Color.FromName("Window");
			fVerlorenPK1Select = false;
		}

		private void UpDownSpieleGewonnenPK2_Enter(object sender, System.EventArgs e)
		{
			mActiveControl = ePK.PK2G;
			UpDownSpieleGewonnenPK2.BackColor = mLKZData.BKColor;
			((System.Windows.Forms.TextBox)UpDownSpieleGewonnenPK2.Controls[1]).SelectAll();
		}

		private void UpDownSpieleGewonnenPK2_Leave(object sender, System.EventArgs e)
		{
			UpDownSpieleGewonnenPK2.BackColor = Color.FromName("Window");
			fGewonnenPK2Select = false;
		}

		private void UpDownSpieleVerlorenPK2_Enter(object sender, System.EventArgs e)
		{
			mActiveControl = ePK.PK2V;
			UpDownSpieleVerlorenPK2.BackColor = mLKZData.BKColor;
			((System.Windows.Forms.TextBox)UpDownSpieleVerlorenPK2.Controls[1]).SelectAll();
		}

		private void UpDownSpieleVerlorenPK2_Leave(object sender, System.EventArgs e)
		{
			UpDownSpieleVerlorenPK2.BackColor = Color.FromName("Window");
			fVerlorenPK2Select = false;
		}

		private void UpDownSpieleGewonnenPK3_Enter(object sender, System.EventArgs e)
		{
			mActiveControl = ePK.PK3G;
			UpDownSpieleGewonnenPK3.BackColor = mLKZData.BKColor;
			((System.Windows.Forms.TextBox)UpDownSpieleGewonnenPK3.Controls[1]).SelectAll();
		}

		private void UpDownSpieleGewonnenPK3_Leave(object sender, System.EventArgs e)
		{
			UpDownSpieleGewonnenPK3.BackColor = Color.FromName("Window");
			fGewonnenPK3Select = false;
		}

		private void UpDownSpieleVerlorenPK3_Enter(object sender, System.EventArgs e)
		{
			mActiveControl = ePK.PK3V;
			UpDownSpieleVerlorenPK3.BackColor = mLKZData.BKColor;
			((System.Windows.Forms.TextBox)UpDownSpieleVerlorenPK3.Controls[1]).SelectAll();
		}

		private void UpDownSpieleVerlorenPK3_Leave(object sender, System.EventArgs e)
		{
			UpDownSpieleVerlorenPK3.BackColor = Color.FromName("Window");
			fVerlorenPK3Select = false;
		}
		#endregion

		#region NumUpDown EventHandler
		/// <summary>
		/// Setting Value from code also raises ValueChanged; because these handlers are empty, such
		/// changes trigger no recalculation.
		/// </summary>
		private void UpDownSpieleGewonnenPK1_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void UpDownSpieleGewonnenPK2_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void UpDownSpieleVerlorenPK1_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void UpDownSpieleVerlorenPK2_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void UpDownSpieleVerlorenPK3_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void UpDownSpieleGewonnenPK3_ValueChanged(object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// The first click after entering selects all text and sets the flag; later clicks return
		/// early so the caret can be placed normally.
		/// </summary>
		void UpDownSpieleGewonnenPK1_Click(object sender, System.EventArgs e)
		{
			if(fGewonnenPK1Select == true)
			{
				return;
			}
			((TextBox)UpDownSpieleGewonnenPK1.Controls[1]).SelectAll();
			fGewonnenPK1Select = true;
		}

		void UpDownSpieleVerlorenPK1_Click(object sender, System.EventArgs e)
		{
			if(fVerlorenPK1Select == true)
			{
				return;
			}
			((TextBox)UpDownSpieleVerlorenPK1.Controls[1]).SelectAll();
			fVerlorenPK1Select = true;
		}

		void UpDownSpieleGewonnenPK2_Click(object sender, System.EventArgs e)
		{
			if(fGewonnenPK2Select == true)
			{
				return;
			}
			((TextBox)UpDownSpieleGewonnenPK2.Controls[1]).SelectAll();
			fGewonnenPK2Select = true;
		}

		void UpDownSpieleVerlorenPK2_Click(object sender, System.EventArgs e)
		{
			if(fVerlorenPK2Select == true)
			{
				return;
			}
			((TextBox)UpDownSpieleVerlorenPK2.Controls[1]).SelectAll();
			fVerlorenPK2Select = true;
		}

		void UpDownSpieleGewonnenPK3_Click(object sender, System.EventArgs e)
		{
			if(fGewonnenPK3Select == true)
			{
				return;
			}
			((TextBox)UpDownSpieleGewonnenPK3.Controls[1]).SelectAll();
			fGewonnenPK3Select = true;
		}

		void UpDownSpieleVerlorenPK3_Click(object sender, System.EventArgs e)
		{
			if(fVerlorenPK3Select == true)
			{
				return;
			}
			((TextBox)UpDownSpieleVerlorenPK3.Controls[1]).SelectAll();
			fVerlorenPK3Select = true;
		}
		#endregion

		#region Button EventHandler
		/// <summary>
		/// The active field is read before clearing because the recalculation and sorting below
		/// move focus.
		/// </summary>
		private void btnClearPK1_Click(object sender, System.EventArgs e)
		{
			ePK activePK = GetActiveControl();
			// Both counts of Paarkreuz 1 become 0, and the two setters copy them into the current
			// player's record before LKZBerechnung.
			UpDownSpieleGewonnenPK1.Value = 0;
			UpDownSpieleVerlorenPK1.Value = 0;
			SetPK1G();
			SetPK1V();
			LKZBerechnung();
			// In auto-calc mode the players are re-sorted, and focus plus selection return to the
			// same field on the dialog returned by GetActiveTabDialog.
			if(frmLKZ.MainForm.IsAutoCalc() == true)
			{
				mLKZData.SortiereSpieler(mLKZData.SortOrder);
				m_MainForm.GetActiveTabDialog().SetActiveControl(activePK);
				m_MainForm.GetActiveTabDialog().SelectActiveControl(activePK);
				m_MainForm.InvalidateLKZPanel();
			}
		}

		private void btnClearPK2_Click(object sender, System.EventArgs e)
		{
			ePK activePK = GetActiveControl();
			UpDownSpieleGewonnenPK2.Value = 0;
			UpDownSpieleVerlorenPK2.Value = 0;
			SetPK2G();
			SetPK2V();
			LKZBerechnung();
			if(m_MainForm.IsAutoCalc() == true)
			{
				mLKZData.SortiereSpieler(mLKZData.SortOrder);
				m_MainForm.GetActiveTabDialog().SetActiveControl(activePK);
				m_MainForm.GetActiveTabDialog().SelectActiveControl(activePK);
				m_MainForm.InvalidateLKZPanel();
			}
		}

		private void btnClearPK3_Click(object sender, System.EventArgs e)
		{
			ePK activePK = GetActiveControl();
			UpDownSpieleGewonnenPK3.Value = 0;
			UpDownSpieleVerlorenPK3.Value = 0;
			SetPK3G();
			SetPK3V();
			LKZBerechnung();
			if(m_MainForm.IsAutoCalc() == true)
			{
				mLKZData.SortiereSpieler(mLKZData.SortOrder);
				m_MainForm.GetActiveTabDialog().SetActiveControl(activePK);
				m_MainForm.GetActiveTabDialog().SelectActiveControl(activePK);
				m_MainForm.InvalidateLKZPanel();
			}
		}
		#endregion

		public int GetSpieleGewonnenPK1()
		{
			return (int)UpDownSpieleGewonnenPK1.Value;
		}

		public void SetSpieleGewonnenPK1(int nVal)
		{
			UpDownSpieleGewonnenPK1.Value = nVal;
		}

		public int GetSpieleGewonnenPK2()
		{
			return (int)UpDownSpieleGewonnenPK2.Value;
		}

		public void SetSpieleGewonnenPK2(int nVal)
		{
			UpDownSpieleGewonnenPK2.Value = nVal;
		}

		public int GetSpieleGewonnenPK3()
		{
			return (int)UpDownSpieleGewonnenPK3.Value;
		}

		public void SetSpieleGewonnenPK3(int nVal)
		{
			UpDownSpieleGewonnenPK3.Value = nVal;
		}

		public int GetSpieleVerlorenPK1()
		{
			return (int)UpDownSpieleVerlorenPK1.Value;
		}

		public void SetSpieleVerlorenPK1(int nVal)
		{
			UpDownSpieleVerlorenPK1.Value = nVal;
		}

		public int GetSpieleVerlorenPK2()
		{
			return (int)UpDownSpieleVerlorenPK2.Value;
		}

		public void SetSpieleVerlorenPK2(int nVal)
		{
			UpDownSpieleVerlorenPK2.Value = nVal;
		}

		public int GetSpieleVerlorenPK3()
		{
			return (int)UpDownSpieleVerlorenPK3.Value;
		}

		public void SetSpieleVerlorenPK3(int nVal)
		{
			UpDownSpieleVerlorenPK3.Value = nVal;
		}

		/// <summary>
		/// Fehlerrahmen um die Spielpunkte zeichnen
		/// </summary>
		private void TabDialog_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{			
			// Error frames are drawn only in auto-calc mode.
			if(m_MainForm.IsAutoCalc() == true)
			{
				PaintError();
			}

		}

		/// <summary>
		/// Clears this control's whole surface to the Window color, which erases frames drawn by
		/// PaintError.
		/// </summary>
		public void PaintNoError()
		{
			Graphics g = this.CreateGraphics();
			g.Clear(Color.FromName("Window"));
			g.Dispose();
		}

		/// <summary>
		/// Frames each field whose flag in the current player's stError is set; the flags are read
		/// as they stand, and LKZBerechnung refreshes them with ErrorToStruct before calling this.
		/// </summary>
		public void PaintError()
		{
			Pen myPen = new Pen(System.Drawing.Color.Red, 1f);

			if(mLKZData.stSpieler[mLKZData.nAktSpielerIndex].stError.fPK1G == true)
			{ 
				DrawRect(UpDownSpieleGewonnenPK1);	
			}
			if(mLKZData.stSpieler[mLKZData.nAktSpielerIndex].stError.fPK1V == true)
			{ 
				DrawRect(UpDownSpieleVerlorenPK1);	
			}
			if(mLKZData.stSpieler[mLKZData.nAktSpielerIndex].stError.fPK2G == true)
			{ 
				DrawRect(UpDownSpieleGewonnenPK2);	
			}
			if(mLKZData.stSpieler[mLKZData.nAktSpielerIndex].stError.fPK2V == true)
			{ 
				DrawRect(UpDownSpieleVerlorenPK2);	
			}
			if(mLKZData.stSpieler[mLKZData.nAktSpielerIndex].stError.fPK3G == true)
			{ 
				DrawRect(UpDownSpieleGewonnenPK3);	
			}
			if(mLKZData.stSpieler[mLKZData.nAktSpielerIndex].stError.fPK3V == true)
			{ 
				DrawRect(UpDownSpieleVerlorenPK3);	
			}

			myPen.Dispose();
			return;
		}

		/// <summary>
		/// zeichnet ein Rechteck um die übergebene Komponente
		/// </summary>
		/// <param name="ctrl">Komponente</param>
		void DrawRect(Control ctrl)
		{
			// Width and Height shrink by one because DrawRectangle covers Width+1 by Height+1
			// pixels; the rectangle is then moved to the field's position in this control's
			// coordinates.
			Rectangle r = ctrl.ClientRectangle;
			r.Width -= 1;
			r.Height -= 1;
			r.X = ctrl.Left;
			r.Y = ctrl.Top;

			// Growing by one pixel on each side puts the frame just outside the field: a 39 by 20
			// field at (97,16) gives (96,15) with size 40 by 21, spanning columns 96 to 136 around
			// the field's 97 to 135.
			r.Inflate(1,1);
			Pen myPen = new Pen(mLKZData.ErrorColor);
			// The frame is drawn through CreateGraphics rather than in a Paint event, so it
			// disappears when the surface is repainted; TabDialog_Paint draws it again.
			Graphics g = this.CreateGraphics();
			g.DrawRectangle(myPen, r);
			// With fThickLine, a second frame one pixel further out makes the border two pixels
			// wide.
			if(mLKZData.fThickLine == true)
			{
				r.Inflate(1,1);
				g.DrawRectangle(myPen, r);
			}

			g.Dispose();
			myPen.Dispose();
		}

		/// <summary>
		/// Shared handler for all twelve arrow buttons. It stores the value, balances the pair,
		/// stores both values again because balancing may have changed either one, and then
		/// recalculates.
		/// </summary>
		void UpDownSpielePKClicked(Control c, ePK PK, eRICHTUNG Richtung)
		{
			ePK activePK;
			switch(PK)
			{
				case ePK.PK1G:
					// The first store makes the record current before balancing; the two later
					// stores pick up whatever BalancePaarkreuz changed in either field.
					SetPK1G();
					if(Richtung == eRICHTUNG.DOWN)
					{
						// Example with 3 Punktspiele, cap 6: won at 5 and lost at 3 sum to 8, so
						// BalancePaarkreuz lowers lost to 6 - 5 = 1, and SetPK1G and SetPK1V then
						// store 5 and 1.
						BalancePaarkreuz(eRICHTUNG.DOWN, GetSpieleGewonnenPK1(), UpDownSpieleGewonnenPK1, UpDownSpieleVerlorenPK1);
					}
					else
					{
						BalancePaarkreuz(eRICHTUNG.UP, GetSpieleGewonnenPK1(), UpDownSpieleGewonnenPK1, UpDownSpieleVerlorenPK1);
					}
					SetPK1G();
					SetPK1V();
					break;

				// For a lost field the roles swap: the lost field is the one being changed, and
				// the won field is its counterpart.
				case ePK.PK1V:
					SetPK1V();
					if(Richtung == eRICHTUNG.DOWN)
					{
						BalancePaarkreuz(eRICHTUNG.DOWN, GetSpieleVerlorenPK1(), UpDownSpieleVerlorenPK1, UpDownSpieleGewonnenPK1);
					}
					else
					{
						BalancePaarkreuz(eRICHTUNG.UP, GetSpieleVerlorenPK1(), UpDownSpieleVerlorenPK1, UpDownSpieleGewonnenPK1);
					}
					SetPK1V();
					SetPK1G();
					break;

				case ePK.PK2G:
					SetPK2G();
					if(Richtung == eRICHTUNG.DOWN)
					{
						BalancePaarkreuz(eRICHTUNG.DOWN, GetSpieleGewonnenPK2(), UpDownSpieleGewonnenPK2, UpDownSpieleVerlorenPK2);
					}
					else
					{
						BalancePaarkreuz(eRICHTUNG.UP, GetSpieleGewonnenPK2(), UpDownSpieleGewonnenPK2, UpDownSpieleVerlorenPK2);
					}
					SetPK2G();
					SetPK2V();					
					break;

				case ePK.PK2V:
					SetPK2V();
					if(Richtung == eRICHTUNG.DOWN)
					{
						BalancePaarkreuz(eRICHTUNG.DOWN, GetSpieleVerlorenPK2(), UpDownSpieleVerlorenPK2, UpDownSpieleGewonnenPK2);
					}
					else
					{
						BalancePaarkreuz(eRICHTUNG.UP, GetSpieleVerlorenPK2(), UpDownSpieleVerlorenPK2, UpDownSpieleGewonnenPK2);
					}
					SetPK2V();
					SetPK2G();					
					break;

				case ePK.PK3G:
					SetPK3G();
					if(Richtung == eRICHTUNG.DOWN)
					{
						BalancePaarkreuz(eRICHTUNG.DOWN, GetSpieleGewonnenPK3(), UpDownSpieleGewonnenPK3, UpDownSpieleVerlorenPK3);
					}
					else
					{
						BalancePaarkreuz(eRICHTUNG.UP, GetSpieleGewonnenPK3(), UpDownSpieleGewonnenPK3, UpDownSpieleVerlorenPK3);
					}
					SetPK3G();
					SetPK3V();
					break;

				case ePK.PK3V:
					SetPK3V();
					if(Richtung == eRICHTUNG.DOWN)
					{
						BalancePaarkreuz(eRICHTUNG.DOWN, GetSpieleVerlorenPK3(), UpDownSpieleVerlorenPK3, UpDownSpieleGewonnenPK3);
					}
					else
					{
						BalancePaarkreuz(eRICHTUNG.UP, GetSpieleVerlorenPK3(), UpDownSpieleVerlorenPK3, UpDownSpieleGewonnenPK3);
					}
					SetPK3V();
					SetPK3G();					
					break;
			}

			LKZBerechnung();


			// The active field is read after the calculation and used to restore focus once the
			// tabs have been reloaded.
			activePK = GetActiveControl();
			if(m_MainForm.IsAutoCalc() == true)
			{
				// Auto-calc re-sorts the players, reloads the tab data and selects the tab at
				// nAktSpielerIndex as it stands after sorting.
				mLKZData.SortiereSpieler(mLKZData.SortOrder);
				m_MainForm.LoadLKZDataToTab();
				m_MainForm.tabControl1.SelectedIndex = mLKZData.nAktSpielerIndex;
			}
			// In both modes, focus and the two-character selection are restored on the dialog that
			// GetActiveTabDialog returns.
			m_MainForm.GetActiveTabDialog().SetActiveControl(activePK);
			m_MainForm.GetActiveTabDialog().SelectActiveControl(activePK);
			
			// The cap for each field is twice the Punktspiele count, and every click passes it to
			// the main form's SetPKUpDownMax.
			m_MainForm.SetPKUpDownMax(m_MainForm.GetAnzahlPunktspiele() * 2);
			m_MainForm.InvalidateLKZPanel();
		}

		/// <summary>
		/// Each arrow event only forwards the sender, its field and the direction to the shared
		/// handler.
		/// </summary>
		private void UpDownSpieleGewonnenPK1_DownButtonClicked(object sender, System.EventArgs e)
		{
			UpDownSpielePKClicked((Control)sender, ePK.PK1G, eRICHTUNG.DOWN);
		}

		private void UpDownSpieleGewonnenPK1_UpButtonClicked(object sender, System.EventArgs e)
		{
			UpDownSpielePKClicked((Control)sender, ePK.PK1G, eRICHTUNG.UP);
		}

		private void UpDownSpieleVerlorenPK1_DownButtonClicked(object sender, System.EventArgs e)
		{
			UpDownSpielePKClicked((Control)sender, ePK.PK1V, eRICHTUNG.DOWN);
		}

		private void UpDownSpieleVerlorenPK1_UpButtonClicked(object sender, System.EventArgs e)
		{
			UpDownSpielePKClicked((Control)sender, ePK.PK1V, eRICHTUNG.UP);
		}

		private void UpDownSpieleGewonnenPK2_DownButtonClicked(object sender, System.EventArgs e)
		{
			UpDownSpielePKClicked((Control)sender, ePK.PK2G, eRICHTUNG.DOWN);
		}

		private void UpDownSpieleGewonnenPK2_UpButtonClicked(object sender, System.EventArgs e)
		{
			UpDownSpielePKClicked((Control)sender, ePK.PK2G, eRICHTUNG.UP);
		}

		private void UpDownSpieleVerlorenPK2_DownButtonClicked(object sender, System.EventArgs e)
		{
			UpDownSpielePKClicked((Control)sender, ePK.PK2V, eRICHTUNG.DOWN);
		}

		private void UpDownSpieleVerlorenPK2_UpButtonClicked(object sender, System.EventArgs e)
		{
			UpDownSpielePKClicked((Control)sender, ePK.PK2V, eRICHTUNG.UP);
		}

		private void UpDownSpieleGewonnenPK3_DownButtonClicked(object sender, System.EventArgs e)
		{
			UpDownSpielePKClicked((Control)sender, ePK.PK3G, eRICHTUNG.DOWN);
		}

		private void UpDownSpieleGewonnenPK3_UpButtonClicked(object sender, System.EventArgs e)
		{
			UpDownSpielePKClicked((Control)sender, ePK.PK3G, eRICHTUNG.UP);
		}

		private void UpDownSpieleVerlorenPK3_DownButtonClicked(object sender, System.EventArgs e)
		{
			UpDownSpielePKClicked((Control)sender, ePK.PK3V, eRICHTUNG.DOWN);
		}

		private void UpDownSpieleVerlorenPK3_UpButtonClicked(object sender, System.EventArgs e)
		{
			UpDownSpielePKClicked((Control)sender, ePK.PK3V, eRICHTUNG.UP);
		}

		/// <summary>
		/// Copies the field value into the current player's record without changing the field.
		/// </summary>
		public void SetPK1G()
		{
			mLKZData.stSpieler[mLKZData.nAktSpielerIndex].nPK1G = (int)UpDownSpieleGewonnenPK1.Value;
		}

		/// <summary>
		/// A negative count becomes 0; a count above the field's Maximum makes the Value assignment
		/// throw ArgumentOutOfRangeException. The stored value is read back from the control
		/// afterwards.
		/// </summary>
		public void SetPK1G(int nAnzahl)
		{
			if(nAnzahl < 0)
			{
				nAnzahl = 0;
			}
			UpDownSpieleGewonnenPK1.Value = nAnzahl;
			mLKZData.stSpieler[mLKZData.nAktSpielerIndex].nPK1G = (int)UpDownSpieleGewonnenPK1.Value;
		}

		public void SetPK1V()
		{
			mLKZData.stSpieler[mLKZData.nAktSpielerIndex].nPK1V = (int)UpDownSpieleVerlorenPK1.Value;
		}

		public void SetPK1V(int nAnzahl)
		{
			if(nAnzahl < 0)
			{
				nAnzahl = 0;
			}
			UpDownSpieleVerlorenPK1.Value = nAnzahl;
			mLKZData.stSpieler[mLKZData.nAktSpielerIndex].nPK1V = (int)UpDownSpieleVerlorenPK1.Value;
		}

		public void SetPK2G()
		{
			mLKZData.stSpieler[mLKZData.nAktSpielerIndex].nPK2G = (int)UpDownSpieleGewonnenPK2.Value;
		}

		public void SetPK2G(int nAnzahl)
		{
			if(nAnzahl < 0)
			{
				nAnzahl = 0;
			}
			UpDownSpieleGewonnenPK2.Value = nAnzahl;
			mLKZData.stSpieler[mLKZData.nAktSpielerIndex].nPK2G = (int)UpDownSpieleGewonnenPK2.Value;
		}

		public void SetPK2V()
		{
			mLKZData.stSpieler[mLKZData.nAktSpielerIndex].nPK2V = (int)UpDownSpieleVerlorenPK2.Value;
		}

		public void SetPK2V(int nAnzahl)
		{
			if(nAnzahl < 0)
			{
				nAnzahl = 0;
			}
			UpDownSpieleVerlorenPK2.Value = nAnzahl;
			mLKZData.stSpieler[mLKZData.nAktSpielerIndex].nPK2V = (int)UpDownSpieleVerlorenPK2.Value;
		}

		public void SetPK3G()
		{
			mLKZData.stSpieler[mLKZData.nAktSpielerIndex].nPK3G = (int)UpDownSpieleGewonnenPK3.Value;
		}

		public void SetPK3G(int nAnzahl)
		{
			if(nAnzahl < 0)
			{
				nAnzahl = 0;
			}
			UpDownSpieleGewonnenPK3.Value = nAnzahl;
			mLKZData.stSpieler[mLKZData.nAktSpielerIndex].nPK3G = (int)UpDownSpieleGewonnenPK3.Value;
		}

		public void SetPK3V()
		{
			mLKZData.stSpieler[mLKZData.nAktSpielerIndex].nPK3V = (int)UpDownSpieleVerlorenPK3.Value;
		}

		public void SetPK3V(int nAnzahl)
		{
			if(nAnzahl < 0)
			{
				nAnzahl = 0;
			}
			UpDownSpieleVerlorenPK3.Value = nAnzahl;
			mLKZData.stSpieler[mLKZData.nAktSpielerIndex].nPK3V = (int)UpDownSpieleVerlorenPK3.Value;
		}

		/// <summary>
		/// Removes the existing frames on the main form and here, refreshes the error flags and
		/// runs LKZBerechnen for the current player. In auto-calc mode the result is written and
		/// the frames are drawn again; otherwise the shown value is cleared.
		/// </summary>
		void LKZBerechnung()
		{
			m_MainForm.PaintNoError();
			this.PaintNoError();
			mLKZData.ErrorToStruct(mLKZData.nAktSpielerIndex);
			mLKZData.LKZBerechnen(mLKZData.nAktSpielerIndex);
			if(m_MainForm.IsAutoCalc() == true)
			{
				m_MainForm.WriteLKZ();
				m_MainForm.PaintError();
				this.PaintError();
			}
			else
			{
				m_MainForm.ClearLKZ();
			}
		}

		/// <summary>
		/// Applies the same Maximum to all six fields; NumericUpDown lowers any Value that is above
		/// the new Maximum to that Maximum.
		/// </summary>
		public void SetPKUpDownMax(int nMax)
		{
			UpDownSpieleGewonnenPK1.Maximum = nMax;
			UpDownSpieleVerlorenPK1.Maximum = nMax;
			UpDownSpieleGewonnenPK2.Maximum = nMax;
			UpDownSpieleVerlorenPK2.Maximum = nMax;
			UpDownSpieleGewonnenPK3.Maximum = nMax;
			UpDownSpieleVerlorenPK3.Maximum = nMax;
		}

		/// <summary>
		/// klappert die vorgegebenen Grenzen ab und setzt ggf. Anfangswerte
		/// erscheint unsinnig, ist aber für die Eingabe mit den Hoch-/Runterpfeilen nötig.
		/// </summary>
		void BalancePaarkreuz(eRICHTUNG Richtung, int nCurValue, Control udFrom, Control udTo)
		{
			// Both directions run the same check: at or above the cap, the field is set to the cap
			// and its counterpart to 0.
			if(Richtung == eRICHTUNG.UP)
			{
				if(nCurValue >= m_MainForm.GetAnzahlPunktspiele() * 2)
				{
					((NumericUpDown)udFrom).Value = m_MainForm.GetAnzahlPunktspiele() * 2;
					((NumericUpDown)udTo).Value = 0;
				}
			}
			else
			{
				if(nCurValue >= m_MainForm.GetAnzahlPunktspiele() * 2)
				{
					((NumericUpDown)udFrom).Value = m_MainForm.GetAnzahlPunktspiele() * 2;
					((NumericUpDown)udTo).Value = 0;
				}
			}
			// The counterpart is read after that possible reset, so at the cap it is 0 and nothing
			// more changes.
			int nGegenpart = (int)((NumericUpDown)udTo).Value;
			if(nGegenpart > 0)
			{
				int nCompValue = 0;
				if(Richtung == eRICHTUNG.UP)
				{
					nCompValue = nCurValue + nGegenpart;
				}
				else
				{
					nCompValue = nCurValue + nGegenpart;
				}
				// If the pair sums past the cap, the counterpart is cut so that both add up to
				// exactly the cap: with cap 6, current 4 and counterpart 5, the counterpart
				// becomes 2.
				int nMax = m_MainForm.GetAnzahlPunktspiele() * 2;
				if(nCompValue > nMax)
				{
					if(Richtung == eRICHTUNG.UP)
					{
						((NumericUpDown)udTo).Value = nMax - nCurValue;
					}
					else
					{
						((NumericUpDown)udTo).Value = nMax - nCurValue;
					}
				}
			}
		}

		/// <summary>
		/// Event zur Anzeige des Kontextmenüs
		/// </summary>
		void TabDialog_MouseUp(object sender, MouseEventArgs e)
		{
			// Every mouse button release on this control's own surface is passed unchanged to the
			// main form's ShowContextMenu.
			m_MainForm.ShowContextMenu(sender, e);
		}

		void timerKeyUp_Tick(object sender, System.EventArgs e)
		{
			// Stops the timer and clears the flag before calculating, so a later key release can
			// start a new deferral.
			ePK activePK = GetActiveControl();
			timerKeyUp.Enabled = false;
			fKeyupTimer = false; 
			// If auto-calc has been switched off in the meantime, the deferred run does nothing.
			if(m_MainForm.IsAutoCalc() == true)
			{
				LKZBerechnung();
				mLKZData.SortiereSpieler(mLKZData.SortOrder);
				m_MainForm.GetActiveTabDialog().SetActiveControl(activePK);
				m_MainForm.GetActiveTabDialog().SelectActiveControl(activePK);
			}
		}

		/// <summary>
		/// Each key-up handler forwards its own field and ePK to UpDownSpielePK.
		/// </summary>
		private void UpDownSpieleGewonnenPK1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{			
			UpDownSpielePK(UpDownSpieleGewonnenPK1, ePK.PK1G, e);
		}

		private void UpDownSpieleVerlorenPK1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			UpDownSpielePK(UpDownSpieleVerlorenPK1, ePK.PK1V, e);
		}

		private void UpDownSpieleGewonnenPK2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			UpDownSpielePK(UpDownSpieleGewonnenPK2, ePK.PK2G, e);
		}

		private void UpDownSpieleVerlorenPK2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			UpDownSpielePK(UpDownSpieleVerlorenPK2, ePK.PK2V, e);
		}

		private void UpDownSpieleGewonnenPK3_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			UpDownSpielePK(UpDownSpieleGewonnenPK3, ePK.PK3G, e);
		}

		private void UpDownSpieleVerlorenPK3_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			UpDownSpielePK(UpDownSpieleVerlorenPK3, ePK.PK3V, e);
		}


		private void UpDownSpielePK(Control c, ePK PK, System.Windows.Forms.KeyEventArgs e)
		{
			ePK activePK = GetActiveControl();
			// Keys.D0 to D9 equal the character codes '0' to '9', so Char.IsNumber accepts the
			// top-row digits. Number pad digits, Delete and Backspace are accepted too; any other
			// key returns without action.
			char cKeyCode = (char)e.KeyCode;

			if(!(Char.IsNumber(cKeyCode) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) || e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back))
			{
				return;
			}
			int nVal = 0;
			String strVal = c.Text;
			// An emptied edit box counts as 0, and the field is set to 0 explicitly.
			if(String.IsNullOrEmpty(strVal))
			{
				nVal = 0;
				((NumericUpDown)c).Value = nVal;
			}
			else
			{
				nVal = (int)((NumericUpDown)c).Value;
			}
			// AnzahlDerPunktspiele * 2
			if((m_MainForm.GetAnzahlPunktspiele() * 2) < nVal)
			{
				// A typed value above the cap is stored as the cap, while nVal keeps the typed
				// value for the checks below.
				SetPK(c, PK, m_MainForm.GetAnzahlPunktspiele() * 2);
			}
			else
			{
				SetPK(c, PK, nVal);
			}

			if(m_MainForm.IsAutoCalc() == true)
			{
				int nAnzPunktspiele = m_MainForm.GetAnzahlPunktspiele();
				// The counterpart control is found by name and its ePK by GetGegenpartPK, so c
				// must be one of the six fields.
				Control neighbour = GetGegenpart(ref c);
				ePK partPK = GetGegenpartPK(PK);
				int nMaxPunkte = nAnzPunktspiele * 2;
				int nComp = (int)((NumericUpDown)neighbour).Value;
				// nVal is the value before capping, so when it exceeds the cap the field is
				// forced to the cap and the counterpart is forced to 0.
				if(nVal + nComp > nMaxPunkte)
				{
					if(nVal > nMaxPunkte)
					{
						SetPK(c, PK, nMaxPunkte);
						SetPK(neighbour, partPK, 0);
					}
					else
					{
						// With cap 6, typing 4 beside a counterpart of 5 sums to 9, so the
						// counterpart is set to 2.
						SetPK(neighbour, partPK, nMaxPunkte - nVal);
					}
				}

				// die Berechnung nicht zeitkritisch machen wegen zu vieler NumericUpDown-Änderungen
				if(fKeyupTimer == false)
				{
					// Typing 1 with at least 5 Punktspiele (cap 10 or more), or 2 with at least 10
					// (cap 20 or more), leaves room for a second digit, so the calculation waits
					// 1250 ms on the timer. Deleting down to such a value skips the calculation.
					bool fSkipBerechnung = false;
					if(!String.IsNullOrEmpty(strVal))
					{
						if(1 == nVal && m_MainForm.GetAnzahlPunktspiele() >= 5 || 2 == nVal && m_MainForm.GetAnzahlPunktspiele() >= 10)
						{
							if(e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
							{
								fSkipBerechnung = true;
							}
							else
							{
								timerKeyUp.Interval = 1250;
								timerKeyUp.Enabled = true;
								fKeyupTimer = true;
								return;
							}
						}
					}
					// The immediate path refreshes the error flags, runs the main form's
					// LKZBerechnung, re-sorts, restores focus on the active dialog and then
					// selects this field's text again.
					if(fSkipBerechnung == false)
					{
						mLKZData.ErrorToStruct(mLKZData.nAktSpielerIndex);
						m_MainForm.LKZBerechnung();
						mLKZData.SortiereSpieler(mLKZData.SortOrder);
						m_MainForm.GetActiveTabDialog().SetActiveControl(activePK);
						m_MainForm.GetActiveTabDialog().SelectActiveControl(activePK);
						((TextBox)((NumericUpDown)c).Controls[1]).SelectAll();
					}
				}
				// Reached unless a deferral was just started; if one is already pending, the 1 ms
				// interval makes its tick follow almost at once.
				timerKeyUp.Interval = 1;
			}
			else
			{
				// Outside auto-calc only the error flags of the current player are refreshed.
				mLKZData.ErrorToStruct(mLKZData.nAktSpielerIndex);
			}
		}

		Control GetGegenpart(ref Control c)
		{
			// Matches on the Name values set in InitializeComponent; any other control, or a
			// renamed field, yields null.
			String name = c.Name;

			switch(name)
			{
				case "UpDownSpieleGewonnenPK1":
					return UpDownSpieleVerlorenPK1;

				case "UpDownSpieleVerlorenPK1":
					return UpDownSpieleGewonnenPK1;

				case "UpDownSpieleGewonnenPK2":
					return UpDownSpieleVerlorenPK2;

				case "UpDownSpieleVerlorenPK2":
					return UpDownSpieleGewonnenPK2;

				case "UpDownSpieleGewonnenPK3":
					return UpDownSpieleVerlorenPK3;

				case "UpDownSpieleVerlorenPK3":
					return UpDownSpieleGewonnenPK3;
			}
			return null;
		}

		ePK GetGegenpartPK(ePK PK)
		{
			// Defaults to PK1G, so KEIN or any unlisted value maps to PK1G.
			ePK ret = ePK.PK1G;

			switch(PK)
			{
				case ePK.PK1G:
					ret = ePK.PK1V;
					break;
				case ePK.PK1V:
					ret = ePK.PK1G;
					break;
				case ePK.PK2G:
					ret = ePK.PK2V;
					break;
				case ePK.PK2V:
					ret = ePK.PK2G;
					break;
				case ePK.PK3G:
					ret = ePK.PK3V;
					break;
				case ePK.PK3V:
					ret = ePK.PK3G;
					break;
			}
			return ret;
		}

		/// <summary>
		/// One method serves all six fields; negative counts become 0. The stored value is read
		/// from the field that PK names, not from c, so callers pass a matching control and ePK.
		/// </summary>
		void SetPK(Control c, ePK PK, int nAnzahl)
		{
			if(nAnzahl < 0)
			{
				nAnzahl = 0;
			}
			((NumericUpDown)c).Value = nAnzahl;
			
			switch(PK)
			{
				case ePK.PK1G:
					mLKZData.stSpieler[mLKZData.nAktSpielerIndex].nPK1G = (int)UpDownSpieleGewonnenPK1.Value;
					break;
				case ePK.PK1V:
					mLKZData.stSpieler[mLKZData.nAktSpielerIndex].nPK1V = (int)UpDownSpieleVerlorenPK1.Value;
					break;
				case ePK.PK2G:
					mLKZData.stSpieler[mLKZData.nAktSpielerIndex].nPK2G = (int)UpDownSpieleGewonnenPK2.Value;
					break;
				case ePK.PK2V:
					mLKZData.stSpieler[mLKZData.nAktSpielerIndex].nPK2V = (int)UpDownSpieleVerlorenPK2.Value;
					break;
				case ePK.PK3G:
					mLKZData.stSpieler[mLKZData.nAktSpielerIndex].nPK3G = (int)UpDownSpieleGewonnenPK3.Value;
					break;
				case ePK.PK3V:
					mLKZData.stSpieler[mLKZData.nAktSpielerIndex].nPK3V = (int)UpDownSpieleVerlorenPK3.Value;
					break;
			}
		}

		private void TabDialog_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// PK1G is focused with Focus(), the other fields by setting ActiveControl; KEIN changes
		/// nothing.
		/// </summary>
		public void SetActiveControl(ePK PK)
		{
			switch(PK)
			{
				case ePK.PK1G:
					UpDownSpieleGewonnenPK1.Focus();
					break;
				case ePK.PK1V:
					this.ActiveControl = this.UpDownSpieleVerlorenPK1;
					break;
				case ePK.PK2G:
					this.ActiveControl = this.UpDownSpieleGewonnenPK2;
					break;
				case ePK.PK2V:
					this.ActiveControl = this.UpDownSpieleVerlorenPK2;
					break;
				case ePK.PK3G:
					this.ActiveControl = this.UpDownSpieleGewonnenPK3;
					break;
				case ePK.PK3V:
					this.ActiveControl = this.UpDownSpieleVerlorenPK3;
					break;
			}
		}

		/// <summary>
		/// Select(0,2) selects the first two characters of the field text, which covers counts of
		/// up to two digits.
		/// </summary>
		public void SelectActiveControl(ePK PK)
		{
			switch(PK)
			{
				case ePK.PK1G:
					UpDownSpieleGewonnenPK1.Select(0,2);
					break;
				case ePK.PK1V:
					UpDownSpieleVerlorenPK1.Select(0,2);
					break;
				case ePK.PK2G:
					UpDownSpieleGewonnenPK2.Select(0,2);
					break;
				case ePK.PK2V:
					UpDownSpieleVerlorenPK2.Select(0,2);
					break;
				case ePK.PK3G:
					UpDownSpieleGewonnenPK3.Select(0,2);
					break;
				case ePK.PK3V:
					UpDownSpieleVerlorenPK3.Select(0,2);
					break;
			}
		}

		public void SetActiveControl(Control c)
		{
			this.ActiveControl = c;
		}

		public ePK GetActiveControl()
		{
			return mActiveControl;
		}

		/// <summary>
		/// Reading each inner edit box's Handle creates it if needed. The six SubClass instances
		/// are attached only when all six handles are non-zero, and bUpDownEdit stops later Load
		/// events from attaching them again.
		/// </summary>
		private void FindUpDownEdit()
		{
			if(!bUpDownEdit)
			{
				IntPtr toAssignTo1 = UpDownSpieleGewonnenPK1.Controls[1].Handle;
				IntPtr toAssignTo2 = UpDownSpieleVerlorenPK1.Controls[1].Handle;
				IntPtr toAssignTo3 = UpDownSpieleGewonnenPK2.Controls[1].Handle;
				IntPtr toAssignTo4 = UpDownSpieleVerlorenPK2.Controls[1].Handle;
				IntPtr toAssignTo5 = UpDownSpieleGewonnenPK3.Controls[1].Handle;
				IntPtr toAssignTo6 = UpDownSpieleVerlorenPK3.Controls[1].Handle;

				if(toAssignTo1!=IntPtr.Zero &&
					toAssignTo2!=IntPtr.Zero &&
					toAssignTo3!=IntPtr.Zero &&
					toAssignTo4!=IntPtr.Zero &&
					toAssignTo5!=IntPtr.Zero &&
					toAssignTo6!=IntPtr.Zero )
				{
					scUpDownEdit = new SubClass(toAssignTo1, true);
					scUpDownEdit.SubClassedWndProc += new SubClass.SubClassWndProcEventHandler(this.scUpDownEdit_SubClassedWndProc);

					scUpDownEdit = new SubClass(toAssignTo2, true);
					scUpDownEdit.SubClassedWndProc += new SubClass.SubClassWndProcEventHandler(this.scUpDownEdit_SubClassedWndProc);

					scUpDownEdit = new SubClass(toAssignTo3, true);
					scUpDownEdit.SubClassedWndProc += new SubClass.SubClassWndProcEventHandler(this.scUpDownEdit_SubClassedWndProc);

					scUpDownEdit = new SubClass(toAssignTo4, true);
					scUpDownEdit.SubClassedWndProc += new SubClass.SubClassWndProcEventHandler(this.scUpDownEdit_SubClassedWndProc);

					scUpDownEdit = new SubClass(toAssignTo5, true);
					scUpDownEdit.SubClassedWndProc += new SubClass.SubClassWndProcEventHandler(this.scUpDownEdit_SubClassedWndProc);

					scUpDownEdit = new SubClass(toAssignTo6, true);
					scUpDownEdit.SubClassedWndProc += new SubClass.SubClassWndProcEventHandler(this.scUpDownEdit_SubClassedWndProc);

					bUpDownEdit = true;

				}
			}
		}

		/// <summary>
		/// Returns 1 for the context menu and paste messages and 0 for any other message; the same
		/// handler serves all six inner edit boxes.
		/// </summary>
		private int scUpDownEdit_SubClassedWndProc(ref System.Windows.Forms.Message m)
		{
			int resp = 0;

			switch (m.Msg)
			{
				case TabDialog.WM_CONTEXTMENU:
				case 0x302: // WM_PASTE
					resp = 1;
					break;
			}
			return resp;
		}

		#region Designercode

		#region Class Components 

		/// <summary>
		/// InitializeComponent: nicht das Inhalt des Methoden mit dem Code-Editor ändern.
		/// Verwenden Sie den Windows Forms-Designer, um diese Methode zu ändern.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblPK1 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnClearPK1 = new System.Windows.Forms.Button();
			this.btnClearPK2 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.btnClearPK3 = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.UpDownSpieleVerlorenPK3 = new NumUpDnWithUpDnBtnEventHandlersDemo.NumericUpDnWithUpDnBtnEventHandlers();
			this.UpDownSpieleGewonnenPK3 = new NumUpDnWithUpDnBtnEventHandlersDemo.NumericUpDnWithUpDnBtnEventHandlers();
			this.UpDownSpieleVerlorenPK2 = new NumUpDnWithUpDnBtnEventHandlersDemo.NumericUpDnWithUpDnBtnEventHandlers();
			this.UpDownSpieleGewonnenPK2 = new NumUpDnWithUpDnBtnEventHandlersDemo.NumericUpDnWithUpDnBtnEventHandlers();
			this.UpDownSpieleVerlorenPK1 = new NumUpDnWithUpDnBtnEventHandlersDemo.NumericUpDnWithUpDnBtnEventHandlers();
			this.UpDownSpieleGewonnenPK1 = new NumUpDnWithUpDnBtnEventHandlersDemo.NumericUpDnWithUpDnBtnEventHandlers();
			this.timerKeyUp = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.UpDownSpieleVerlorenPK3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UpDownSpieleGewonnenPK3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UpDownSpieleVerlorenPK2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UpDownSpieleGewonnenPK2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UpDownSpieleVerlorenPK1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UpDownSpieleGewonnenPK1)).BeginInit();
			this.SuspendLayout();
			// 
			// lblPK1
			// 
			this.lblPK1.AutoSize = true;
			this.lblPK1.Location = new System.Drawing.Point(0, 4);
			this.lblPK1.Name = "lblPK1";
			this.lblPK1.Size = new System.Drawing.Size(67, 13);
			this.lblPK1.TabIndex = 0;
			this.lblPK1.Text = "1. Paarkreuz";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(89, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Spiele gewonnen";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(191, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Spiele verloren";
			// 
			// btnClearPK1
			// 
			this.btnClearPK1.Location = new System.Drawing.Point(319, 18);
			this.btnClearPK1.Name = "btnClearPK1";
			this.btnClearPK1.Size = new System.Drawing.Size(15, 15);
			this.btnClearPK1.TabIndex = 2;
			this.toolTip1.SetToolTip(this.btnClearPK1, "Spiele im 1. Paarkreuz löschen");
			this.btnClearPK1.UseVisualStyleBackColor = true;
			this.btnClearPK1.Click += new System.EventHandler(this.btnClearPK1_Click);
			// 
			// btnClearPK2
			// 
			this.btnClearPK2.Location = new System.Drawing.Point(319, 56);
			this.btnClearPK2.Name = "btnClearPK2";
			this.btnClearPK2.Size = new System.Drawing.Size(15, 15);
			this.btnClearPK2.TabIndex = 5;
			this.toolTip1.SetToolTip(this.btnClearPK2, "Spiele im 2. Paarkreuz löschen");
			this.btnClearPK2.UseVisualStyleBackColor = true;
			this.btnClearPK2.Click += new System.EventHandler(this.btnClearPK2_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(191, 57);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(77, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Spiele verloren";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 57);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(89, 13);
			this.label4.TabIndex = 15;
			this.label4.Text = "Spiele gewonnen";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(0, 42);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(67, 13);
			this.label5.TabIndex = 14;
			this.label5.Text = "2. Paarkreuz";
			// 
			// btnClearPK3
			// 
			this.btnClearPK3.Location = new System.Drawing.Point(319, 94);
			this.btnClearPK3.Name = "btnClearPK3";
			this.btnClearPK3.Size = new System.Drawing.Size(15, 15);
			this.btnClearPK3.TabIndex = 8;
			this.toolTip1.SetToolTip(this.btnClearPK3, "Spiele im 3. Paarkreuz löschen");
			this.btnClearPK3.UseVisualStyleBackColor = true;
			this.btnClearPK3.Click += new System.EventHandler(this.btnClearPK3_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(191, 95);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(77, 13);
			this.label6.TabIndex = 23;
			this.label6.Text = "Spiele verloren";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 95);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(89, 13);
			this.label7.TabIndex = 21;
			this.label7.Text = "Spiele gewonnen";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(0, 80);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(67, 13);
			this.label8.TabIndex = 20;
			this.label8.Text = "3. Paarkreuz";
			// 
			// timerKeyUp
			// 
			this.timerKeyUp.Interval = 1250;
			this.timerKeyUp.Tick += new System.EventHandler(this.timerKeyUp_Tick);
			// 
			// UpDownSpieleVerlorenPK3
			// 
			this.UpDownSpieleVerlorenPK3.CallBase = true;
			this.UpDownSpieleVerlorenPK3.Location = new System.Drawing.Point(271, 93);
			this.UpDownSpieleVerlorenPK3.Name = "UpDownSpieleVerlorenPK3";
			this.UpDownSpieleVerlorenPK3.Size = new System.Drawing.Size(41, 20);
			this.UpDownSpieleVerlorenPK3.TabIndex = 7;
			this.UpDownSpieleVerlorenPK3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.UpDownSpieleVerlorenPK3.DownButtonClicked += new System.EventHandler(this.UpDownSpieleVerlorenPK3_DownButtonClicked);
			this.UpDownSpieleVerlorenPK3.UpButtonClicked += new System.EventHandler(this.UpDownSpieleVerlorenPK3_UpButtonClicked);
			this.UpDownSpieleVerlorenPK3.ValueChanged += new System.EventHandler(this.UpDownSpieleVerlorenPK3_ValueChanged);
			this.UpDownSpieleVerlorenPK3.Click += new System.EventHandler(this.UpDownSpieleVerlorenPK3_Click);
			this.UpDownSpieleVerlorenPK3.Leave += new System.EventHandler(this.UpDownSpieleVerlorenPK3_Leave);
			this.UpDownSpieleVerlorenPK3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UpDownSpieleVerlorenPK3_KeyUp);
			this.UpDownSpieleVerlorenPK3.Enter += new System.EventHandler(this.UpDownSpieleVerlorenPK3_Enter);
			// 
			// UpDownSpieleGewonnenPK3
			// 
			this.UpDownSpieleGewonnenPK3.CallBase = true;
			this.UpDownSpieleGewonnenPK3.Location = new System.Drawing.Point(97, 92);
			this.UpDownSpieleGewonnenPK3.Name = "UpDownSpieleGewonnenPK3";
			this.UpDownSpieleGewonnenPK3.Size = new System.Drawing.Size(39, 20);
			this.UpDownSpieleGewonnenPK3.TabIndex = 6;
			this.UpDownSpieleGewonnenPK3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.UpDownSpieleGewonnenPK3.DownButtonClicked += new System.EventHandler(this.UpDownSpieleGewonnenPK3_DownButtonClicked);
			this.UpDownSpieleGewonnenPK3.UpButtonClicked += new System.EventHandler(this.UpDownSpieleGewonnenPK3_UpButtonClicked);
			this.UpDownSpieleGewonnenPK3.ValueChanged += new System.EventHandler(this.UpDownSpieleGewonnenPK3_ValueChanged);
			this.UpDownSpieleGewonnenPK3.Click += new System.EventHandler(this.UpDownSpieleGewonnenPK3_Click);
			this.UpDownSpieleGewonnenPK3.Leave += new System.EventHandler(this.UpDownSpieleGewonnenPK3_Leave);
			this.UpDownSpieleGewonnenPK3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UpDownSpieleGewonnenPK3_KeyUp);
			this.UpDownSpieleGewonnenPK3.Enter += new System.EventHandler(this.UpDownSpieleGewonnenPK3_Enter);
			// 
			// UpDownSpieleVerlorenPK2
			// 
			this.UpDownSpieleVerlorenPK2.CallBase = true;
			this.UpDownSpieleVerlorenPK2.Location = new System.Drawing.Point(271, 55);
			this.UpDownSpieleVerlorenPK2.Name = "UpDownSpieleVerlorenPK2";
			this.UpDownSpieleVerlorenPK2.Size = new System.Drawing.Size(41, 20);
			this.UpDownSpieleVerlorenPK2.TabIndex = 4;
			this.UpDownSpieleVerlorenPK2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.UpDownSpieleVerlorenPK2.DownButtonClicked += new System.EventHandler(this.UpDownSpieleVerlorenPK2_DownButtonClicked);
			this.UpDownSpieleVerlorenPK2.UpButtonClicked += new System.EventHandler(this.UpDownSpieleVerlorenPK2_UpButtonClicked);
			this.UpDownSpieleVerlorenPK2.ValueChanged += new System.EventHandler(this.UpDownSpieleVerlorenPK2_ValueChanged);
			this.UpDownSpieleVerlorenPK2.Click += new System.EventHandler(this.UpDownSpieleVerlorenPK2_Click);
			this.UpDownSpieleVerlorenPK2.Leave += new System.EventHandler(this.UpDownSpieleVerlorenPK2_Leave);
			this.UpDownSpieleVerlorenPK2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UpDownSpieleVerlorenPK2_KeyUp);
			this.UpDownSpieleVerlorenPK2.Enter += new System.EventHandler(this.UpDownSpieleVerlorenPK2_Enter);
			// 
			// UpDownSpieleGewonnenPK2
			// 
			this.UpDownSpieleGewonnenPK2.CallBase = true;
			this.UpDownSpieleGewonnenPK2.Location = new System.Drawing.Point(97, 54);
			this.UpDownSpieleGewonnenPK2.Name = "UpDownSpieleGewonnenPK2";
			this.UpDownSpieleGewonnenPK2.Size = new System.Drawing.Size(39, 20);
			this.UpDownSpieleGewonnenPK2.TabIndex = 3;
			this.UpDownSpieleGewonnenPK2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.UpDownSpieleGewonnenPK2.DownButtonClicked += new System.EventHandler(this.UpDownSpieleGewonnenPK2_DownButtonClicked);
			this.UpDownSpieleGewonnenPK2.UpButtonClicked += new System.EventHandler(this.UpDownSpieleGewonnenPK2_UpButtonClicked);
			this.UpDownSpieleGewonnenPK2.ValueChanged += new System.EventHandler(this.UpDownSpieleGewonnenPK2_ValueChanged);
			this.UpDownSpieleGewonnenPK2.Click += new System.EventHandler(this.UpDownSpieleGewonnenPK2_Click);
			this.UpDownSpieleGewonnenPK2.Leave += new System.EventHandler(this.UpDownSpieleGewonnenPK2_Leave);
			this.UpDownSpieleGewonnenPK2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UpDownSpieleGewonnenPK2_KeyUp);
			this.UpDownSpieleGewonnenPK2.Enter += new System.EventHandler(this.UpDownSpieleGewonnenPK2_Enter);
			// 
			// UpDownSpieleVerlorenPK1
			// 
			this.UpDownSpieleVerlorenPK1.CallBase = true;
			this.UpDownSpieleVerlorenPK1.Location = new System.Drawing.Point(271, 16);
			this.UpDownSpieleVerlorenPK1.Name = "UpDownSpieleVerlorenPK1";
			this.UpDownSpieleVerlorenPK1.Size = new System.Drawing.Size(41, 20);
			this.UpDownSpieleVerlorenPK1.TabIndex = 1;
			this.UpDownSpieleVerlorenPK1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.UpDownSpieleVerlorenPK1.DownButtonClicked += new System.EventHandler(this.UpDownSpieleVerlorenPK1_DownButtonClicked);
			this.UpDownSpieleVerlorenPK1.UpButtonClicked += new System.EventHandler(this.UpDownSpieleVerlorenPK1_UpButtonClicked);
			this.UpDownSpieleVerlorenPK1.ValueChanged += new System.EventHandler(this.UpDownSpieleVerlorenPK1_ValueChanged);
			this.UpDownSpieleVerlorenPK1.Click += new System.EventHandler(this.UpDownSpieleVerlorenPK1_Click);
			this.UpDownSpieleVerlorenPK1.Leave += new System.EventHandler(this.UpDownSpieleVerlorenPK1_Leave);
			this.UpDownSpieleVerlorenPK1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UpDownSpieleVerlorenPK1_KeyUp);
			this.UpDownSpieleVerlorenPK1.Enter += new System.EventHandler(this.UpDownSpieleVerlorenPK1_Enter);
			// 
			// UpDownSpieleGewonnenPK1
			// 
			this.UpDownSpieleGewonnenPK1.CallBase = true;
			this.UpDownSpieleGewonnenPK1.Location = new System.Drawing.Point(97, 16);
			this.UpDownSpieleGewonnenPK1.Name = "UpDownSpieleGewonnenPK1";
			this.UpDownSpieleGewonnenPK1.Size = new System.Drawing.Size(39, 20);
			this.UpDownSpieleGewonnenPK1.TabIndex = 0;
			this.UpDownSpieleGewonnenPK1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.UpDownSpieleGewonnenPK1.DownButtonClicked += new System.EventHandler(this.UpDownSpieleGewonnenPK1_DownButtonClicked);
			this.UpDownSpieleGewonnenPK1.UpButtonClicked += new System.EventHandler(this.UpDownSpieleGewonnenPK1_UpButtonClicked);
			this.UpDownSpieleGewonnenPK1.ValueChanged += new System.EventHandler(this.UpDownSpieleGewonnenPK1_ValueChanged);
			this.UpDownSpieleGewonnenPK1.Click += new System.EventHandler(this.UpDownSpieleGewonnenPK1_Click);
			this.UpDownSpieleGewonnenPK1.Leave += new System.EventHandler(this.UpDownSpieleGewonnenPK1_Leave);
			this.UpDownSpieleGewonnenPK1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UpDownSpieleGewonnenPK1_KeyUp);
			this.UpDownSpieleGewonnenPK1.Enter += new System.EventHandler(this.UpDownSpieleGewonnenPK1_Enter);
			// 
			// TabDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.UpDownSpieleVerlorenPK3);
			this.Controls.Add(this.UpDownSpieleGewonnenPK3);
			this.Controls.Add(this.UpDownSpieleVerlorenPK2);
			this.Controls.Add(this.UpDownSpieleGewonnenPK2);
			this.Controls.Add(this.UpDownSpieleVerlorenPK1);
			this.Controls.Add(this.UpDownSpieleGewonnenPK1);
			this.Controls.Add(this.btnClearPK3);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.btnClearPK2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.btnClearPK1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblPK1);
			this.Name = "TabDialog";
			this.Size = new System.Drawing.Size(340, 124);
			this.Load += new System.EventHandler(this.TabDialog_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.TabDialog_Paint);
			this.Click += new System.EventHandler(this.TabDialog_Click);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TabDialog_MouseUp);
			((System.ComponentModel.ISupportInitialize)(this.UpDownSpieleVerlorenPK3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UpDownSpieleGewonnenPK3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UpDownSpieleVerlorenPK2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UpDownSpieleGewonnenPK2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UpDownSpieleVerlorenPK1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UpDownSpieleGewonnenPK1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#endregion
	}
}
