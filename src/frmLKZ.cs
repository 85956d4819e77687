/*
 * Runs the main window of an LKZ calculator. On load, CLKZ_Data reads the shared settings and the
 * current view's players, and the form builds one TabPage per player, each holding a TabDialog.
 * The fields above the tabs show the class, the number of teams and the current player's matches
 * and name. Every edit writes back into mLKZData and then goes through Neuberechnung to
 * recalculate, re-sort and repaint. While the program itself fills fields, m_fUpdate is set so
 * that their change handlers return at once. The data are saved on closing and before a switch of
 * view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace LKZ_Rechner
{
	public class frmLKZ : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owns the context menu and the notify icon, which are both created with it in
		/// InitializeComponent, so Dispose releases them.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblSpielklasse;
		private System.Windows.Forms.ComboBox cbSpielklasse;
		private System.Windows.Forms.Label lblAnzahlMannschaften;
		private System.Windows.Forms.NumericUpDown udAnzahlMannschaften;
		private System.Windows.Forms.Label lblAnzahlPunktspiele;
		private System.Windows.Forms.NumericUpDown udAnzahlPunktspiele;
		private System.Windows.Forms.Label lblSpielerName;
		private System.Windows.Forms.TextBox txtSpielerName;
		private GroupBoxEx gbLKZ;
		private System.Windows.Forms.Label lblLKZ;
		private System.Windows.Forms.Button btnBerechnen;
		/// <summary>
		/// Tab page i holds its TabDialog at Controls[0] and always shows stSpieler[i], because
		/// BuildTabs adds the pages in array order.
		/// </summary>
		public System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.ContextMenuStrip contextMenuLKZ;
		/// <summary>
		/// ShowContextMenu sets the check marks of these items from mLKZData each time before the
		/// menu opens.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem miAutoCalc;
		internal System.Windows.Forms.ToolStripMenuItem miDezimal;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		internal System.Windows.Forms.ToolStripMenuItem miSortAufstellung;
		internal System.Windows.Forms.ToolStripMenuItem miSortLKZ;
		internal System.Windows.Forms.ToolStripMenuItem miSaveSortorder;
		internal System.Windows.Forms.ToolStripMenuItem miSaveData;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		internal System.Windows.Forms.ToolStripMenuItem miOnTop;
		internal System.Windows.Forms.ToolStripMenuItem miSysTray;
		internal System.Windows.Forms.ToolStripMenuItem miThickLine;
		internal System.Windows.Forms.ToolStripMenuItem miTooltip;
		internal System.Windows.Forms.ToolStripMenuItem miBKColor;
		internal System.Windows.Forms.ToolStripMenuItem miErrorColor;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		internal System.Windows.Forms.ToolStripMenuItem miEinzelspieler;
		internal System.Windows.Forms.ToolStripMenuItem miSpielerHinzufuegen;
		internal System.Windows.Forms.ToolStripMenuItem miSpielerEntfernen;
		/// <summary>
		/// Visible only while the window is hidden by a minimize with fSysTray set.
		/// </summary>
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.ColorDialog colorDialog1;

		/// <summary>
		/// The running main window.
		/// </summary>
		public static frmLKZ MainForm;
		/// <summary>
		/// Holds all players and settings; its _LoadLKZData event refills the tabs through
		/// LoadLKZDataToTab.
		/// </summary>
		internal CLKZ_Data mLKZData;
		/// <summary>
		/// Set while the program itself fills the fields, so their change handlers do nothing.
		/// </summary>
		bool m_fUpdate;

		/// <summary>
		/// Windows Forms needs a single-threaded apartment, for example for the ColorDialog.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new frmLKZ());
		}

		public frmLKZ()
		{
			InitializeComponent();
			MainForm = this;
			// Fills the 13 class items 0 to 12 before any SelectedIndex is set; item i carries 234
			// - i * 18, so i = 3 gives 180 and i = 12 gives 18.
			for (int i = 0; i <= 12; i++)
			{
				this.cbSpielklasse.Items.Add(new CLKZ_Data.ItemData("Spielklasse " + i.ToString(), 234 - (i * 18)));
			}
			this.mLKZData = new CLKZ_Data(1);
			// Nothing is read here; the data are loaded in frmLKZ_Load.
			this.mLKZData._LoadLKZData += new CLKZ_Data.LoadLKZData_EventHandler(this.LoadLKZDataToTab);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region LKZ.ini
		/// <summary>
		/// Managed replacement of the Win32 function: the value of the key in the section, or the
		/// default when the file, the section or the key is missing. Returns the characters copied.
		/// </summary>
		public static int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName)
		{
			string strValue = lpDefault;
			if (File.Exists(lpFileName))
			{
				string[] lines = File.ReadAllLines(lpFileName, Encoding.Default);
				int nInsert;
				int nLine = FindKey(lines, lpAppName, lpKeyName, out nInsert);
				if (nLine >= 0)
				{
					// The value is everything after the first '=', trimmed, so "a = b=c" yields
					// "b=c".
					strValue = lines[nLine].Substring(lines[nLine].IndexOf('=') + 1).Trim();
				}
			}
			// Truncates like the Win32 call to leave room for a terminator: nSize 5 and "abcdef"
			// give "abcd" and a return of 4.
			if (strValue.Length > nSize - 1)
			{
				strValue = strValue.Substring(0, nSize - 1);
			}
			lpReturnedString.Clear();
			lpReturnedString.Append(strValue);
			return strValue.Length;
		}

		/// <summary>
		/// Managed replacement of the Win32 function: creates the file, the section and the key as
		/// needed, or replaces the value.
		/// </summary>
		public static bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName)
		{
			// Each call reads and rewrites the whole file; I/O errors from File propagate, so the
			// true result only means the write finished.
			List<string> lines = new List<string>();
			if (File.Exists(lpFileName))
			{
				lines.AddRange(File.ReadAllLines(lpFileName, Encoding.Default));
			}
			string strEntry = lpKeyName + "=" + lpString;
			int nInsert;
			int nLine = FindKey(lines.ToArray(), lpAppName, lpKeyName, out nInsert);
			if (nLine >= 0)
			{
				// Replaces the whole line, so the old spacing around '=' is lost.
				lines[nLine] = strEntry;
			}
			else if (nInsert >= 0)
			{
				// Goes after the section's last non-blank line, so blank lines that end the
				// section stay below the new key.
				lines.Insert(nInsert, strEntry);
			}
			else
			{
				// Neither section nor key was found, so a new section is appended at the end of
				// the file.
				lines.Add("[" + lpAppName + "]");
				lines.Add(strEntry);
			}
			File.WriteAllLines(lpFileName, lines.ToArray(), Encoding.Default);
			return true;
		}

		/// <summary>
		/// The line of the key in the section, or -1. nInsert: the line after the section's last
		/// entry, -1 without the section.
		/// </summary>
		static int FindKey(string[] lines, string strSection, string strKey, out int nInsert)
		{
			// Trace for section A and key y over "[A]", "x=1", "", "[B]": the header sets nInsert
			// to 1, "x=1" moves it to 2, the blank line is skipped, and "[B]" stops the scan; the
			// result is -1 with nInsert 2.
			nInsert = -1;
			for (int i = 0; i < lines.Length; i++)
			{
				string strLine = lines[i].Trim();
				if (strLine.StartsWith("[") && strLine.EndsWith("]"))
				{
					// Only the first matching section is searched; the next header ends it, so a
					// repeated section later in the file is never read.
					if (nInsert >= 0)
					{
						break;
					}
					if (String.Equals(strLine.Substring(1, strLine.Length - 2).Trim(), strSection, StringComparison.OrdinalIgnoreCase))
					{
						nInsert = i + 1;
					}
				}
				else if (nInsert >= 0 && strLine.Length > 0)
				{
					int nPos = strLine.IndexOf('=');
					// nPos > 0 keeps a line that starts with '=' from matching an empty key; both
					// names are compared trimmed and case-insensitively, and the first duplicate
					// key wins.
					if (nPos > 0 && String.Equals(strLine.Substring(0, nPos).Trim(), strKey, StringComparison.OrdinalIgnoreCase))
					{
						return i;
					}
					// Any non-blank line in the section, even one without '=', moves the insertion
					// point past itself.
					nInsert = i + 1;
				}
			}
			return -1;
		}

		/// <summary>
		/// Colour as a Win32 COLORREF (0x00BBGGRR).
		/// </summary>
		public static uint ColorToUInt(Color color)
		{
			// Pure red (255, 0, 0) gives 0x0000FF; the alpha channel is dropped.
			return (uint)(color.R | (color.G << 8) | (color.B << 16));
		}

		public static Color UIntToColor(uint color)
		{
			// The inverse of ColorToUInt; the top byte is ignored and the result is always opaque.
			return Color.FromArgb((int)(color & 0xFF), (int)((color >> 8) & 0xFF), (int)((color >> 16) & 0xFF));
		}
		#endregion

		#region Laden und Speichern
		private void frmLKZ_Load(object sender, System.EventArgs e)
		{
			// The common settings come first, because LadeAnsicht and TopMost rely on them.
			this.mLKZData.GetCommonData();
			this.LadeAnsicht();
			this.TopMost = this.mLKZData.fOnTop;
		}

		/// <summary>
		/// Reads the section of the current view, sizes the player array to it, reads the players,
		/// builds the tabs and sorts them by the saved order.
		/// </summary>
		void LadeAnsicht()
		{
			// ResizeSpieler creates only the last new player, so the array changes by one step.
			// GetStandardData looks the current player up among up to 20 players, so they must exist.
			for (int i = this.mLKZData.stSpieler.Length + 1; i <= 20; i++)
			{
				this.mLKZData.ResizeSpieler(i);
			}
			this.mLKZData.GetStandardData();
			// Shrinks from the end one step at a time: 20 entries and nAnzahlSpieler 6 call
			// ResizeSpieler with 19 down to 6.
			for (int i = this.mLKZData.stSpieler.Length - 1; i >= this.mLKZData.nAnzahlSpieler; i--)
			{
				this.mLKZData.ResizeSpieler(i);
			}
			this.mLKZData.GetLKZData();
			this.BuildTabs();
			this.mLKZData.SortiereSpieler(this.mLKZData.SortOrder);
		}

		private void frmLKZ_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			this.mLKZData.SaveStandardData();
			this.mLKZData.SaveLKZData();
		}

		/// <summary>
		/// One tab per player in array order.
		/// </summary>
		void BuildTabs()
		{
			// Clearing and adding pages raises SelectedIndexChanged; the flag keeps that handler
			// from switching players halfway through.
			this.m_fUpdate = true;
			this.tabControl1.TabPages.Clear();
			for (int i = 0; i < this.mLKZData.nAnzahlSpieler; i++)
			{
				CLKZ_Data.SPIELER stSpieler = this.mLKZData.stSpieler[i];
				TabDialog dlg = new TabDialog(this.mLKZData, this, this.tabControl1, stSpieler.nPK1G, stSpieler.nPK1V, stSpieler.nPK2G, stSpieler.nPK2V, stSpieler.nPK3G, stSpieler.nPK3V);
				dlg.Dock = System.Windows.Forms.DockStyle.Fill;
				TabPage page = new TabPage();
				page.Controls.Add(dlg);
				this.tabControl1.TabPages.Add(page);
			}
			this.m_fUpdate = false;
			// The TabDialogs get their values, maxima and titles only here, after every page
			// exists.
			this.LoadLKZDataToTab();
		}

		/// <summary>
		/// Names and values of every player into the tabs, the current player's tab selected.
		/// </summary>
		public void LoadLKZDataToTab()
		{
			// Precondition: one tab per player, as BuildTabs creates; otherwise TabPages[i]
			// throws.
			this.m_fUpdate = true;
			// nSpielklasse must lie within the 13 combo items and nAnzahlMannschaften within 0 to
			// 99; values outside these ranges throw.
			this.cbSpielklasse.SelectedIndex = this.mLKZData.nSpielklasse;
			this.udAnzahlMannschaften.Value = this.mLKZData.nAnzahlMannschaften;
			for (int i = 0; i < this.mLKZData.nAnzahlSpieler; i++)
			{
				CLKZ_Data.SPIELER stSpieler = this.mLKZData.stSpieler[i];
				TabDialog dlg = (TabDialog)this.tabControl1.TabPages[i].Controls[0];
				// The Maximum must allow the value before it is set.
				dlg.SetPKUpDownMax(GetPKMaximum(i));
				dlg.SetSpieleGewonnenPK1(stSpieler.nPK1G);
				dlg.SetSpieleVerlorenPK1(stSpieler.nPK1V);
				dlg.SetSpieleGewonnenPK2(stSpieler.nPK2G);
				dlg.SetSpieleVerlorenPK2(stSpieler.nPK2V);
				dlg.SetSpieleGewonnenPK3(stSpieler.nPK3G);
				dlg.SetSpieleVerlorenPK3(stSpieler.nPK3V);
				this.SetTabText(i);
			}
			this.tabControl1.ShowToolTips = this.mLKZData.fShowTooltip;
			this.m_fUpdate = false;
			// Set after the flag is cleared, so a changed index makes the tab handler select the
			// player; ShowAktSpieler still runs for the case where the index did not change and no
			// event fired.
			this.tabControl1.SelectedIndex = this.mLKZData.nAktSpielerIndex;
			this.ShowAktSpieler();
		}

		/// <summary>
		/// Twice the matches, or more where a stored value is larger.
		/// </summary>
		int GetPKMaximum(int nIndex)
		{
			CLKZ_Data.SPIELER stSpieler = this.mLKZData.stSpieler[nIndex];
			// Five matches give 10, but a stored nPK2G of 12 raises it to 12, so no stored value
			// ever exceeds the Maximum.
			int nMax = stSpieler.nAnzahlPunktspiele * 2;
			foreach (int nPK in new int[] { stSpieler.nPK1G, stSpieler.nPK1V, stSpieler.nPK2G, stSpieler.nPK2V, stSpieler.nPK3G, stSpieler.nPK3V })
			{
				nMax = Math.Max(nMax, nPK);
			}
			return nMax;
		}

		/// <summary>
		/// Tab title: the player's name; tooltip: name and LKZ.
		/// </summary>
		void SetTabText(int nIndex)
		{
			CLKZ_Data.SPIELER stSpieler = this.mLKZData.stSpieler[nIndex];
			// With fDezAusgabe off, the integer nLKZ is shown instead of dLKZ; both are formatted
			// in the current culture.
			double dLKZ = this.mLKZData.fDezAusgabe ? stSpieler.dLKZ : stSpieler.nLKZ;
			this.tabControl1.TabPages[nIndex].Text = stSpieler.strSpielerName;
			this.tabControl1.TabPages[nIndex].ToolTipText = stSpieler.strSpielerName + ": LKZ " + dLKZ.ToString();
		}

		/// <summary>
		/// Matches, name and LKZ of the current player into the window's fields.
		/// </summary>
		void ShowAktSpieler()
		{
			int nIndex = this.mLKZData.nAktSpielerIndex;
			this.m_fUpdate = true;
			// udAnzahlPunktspiele accepts only 1 to 99, so the stored match count must lie in that
			// range.
			this.udAnzahlPunktspiele.Value = this.mLKZData.stSpieler[nIndex].nAnzahlPunktspiele;
			this.txtSpielerName.Text = this.mLKZData.stSpieler[nIndex].strSpielerName;
			this.m_fUpdate = false;
			// Without auto-calc, an old value must not remain next to another player's data, so
			// the label is cleared.
			if (this.IsAutoCalc() == true)
			{
				this.WriteLKZ();
			}
			else
			{
				this.ClearLKZ();
			}
			this.InvalidateLKZPanel();
		}
		#endregion

		#region Berechnung und Anzeige
		public TabDialog GetActiveTabDialog()
		{
			// Requires at least one tab; SelectedTab is null when there are none.
			return (TabDialog)this.tabControl1.SelectedTab.Controls[0];
		}

		public bool IsAutoCalc()
		{
			return this.mLKZData.fAutoCalc;
		}

		public int GetAnzahlPunktspiele()
		{
			return this.mLKZData.stSpieler[this.mLKZData.nAktSpielerIndex].nAnzahlPunktspiele;
		}

		public void SetPKUpDownMax(int nMax)
		{
			this.GetActiveTabDialog().SetPKUpDownMax(nMax);
		}

		/// <summary>
		/// Error flags and LKZ of the current player, then the display.
		/// </summary>
		public void LKZBerechnung()
		{
			// The error flags are set before the LKZ is computed, and both exist before WriteLKZ
			// reads GetLKZ and the repaint draws frames.
			this.mLKZData.ErrorToStruct(this.mLKZData.nAktSpielerIndex);
			this.mLKZData.LKZBerechnen(this.mLKZData.nAktSpielerIndex);
			this.WriteLKZ();
			this.InvalidateLKZPanel();
		}

		/// <summary>
		/// After a change of the window's fields: with auto-calc the display is renewed and the
		/// players re-sorted, otherwise the display is cleared.
		/// </summary>
		void Neuberechnung(bool fAlleSpieler)
		{
			// Class and team count affect every player, so those edits pass true; a change of
			// matches passes false, because SetAnzahlPunktspiele already covers the current
			// player.
			if (fAlleSpieler == true)
			{
				// All players are recalculated even without auto-calc, which keeps every LKZ
				// current for sorting and tooltips.
				this.mLKZData.LKZBerechnenAlleSpieler();
			}
			if (this.IsAutoCalc() == true)
			{
				this.LKZBerechnung();
				// Sorting happens only in auto-calc mode, so without it the tab order stays as it
				// is.
				this.mLKZData.SortiereSpieler(this.mLKZData.SortOrder);
			}
			else
			{
				this.ClearLKZ();
				this.InvalidateLKZPanel();
			}
		}

		public void WriteLKZ()
		{
			this.lblLKZ.Text = this.mLKZData.GetLKZ().ToString();
			this.SetTabText(this.mLKZData.nAktSpielerIndex);
		}

		public void ClearLKZ()
		{
			this.lblLKZ.Text = "";
		}

		/// <summary>
		/// Erases the error frames by clearing the window's client area.
		/// </summary>
		public void PaintNoError()
		{
			// Graphics from CreateGraphics do not persist, so the next Paint draws the frames
			// again where flags are set.
			Graphics g = this.CreateGraphics();
			g.Clear(this.BackColor);
			g.Dispose();
		}

		/// <summary>
		/// Frames class, teams and matches where the current player's error flag is set.
		/// </summary>
		public void PaintError()
		{
			if (this.mLKZData.IsError(CLKZ_Data.eStructTyp.SPIELKLASSE) == true)
			{
				DrawRect(this.cbSpielklasse);
			}
			if (this.mLKZData.IsError(CLKZ_Data.eStructTyp.ANZAHLMANNSCHAFTEN) == true)
			{
				DrawRect(this.udAnzahlMannschaften);
			}
			if (this.mLKZData.IsError(CLKZ_Data.eStructTyp.ANZAHLPUNKTSPIELE) == true)
			{
				DrawRect(this.udAnzahlPunktspiele);
			}
		}

		/// <summary>
		/// zeichnet ein Rechteck um die übergebene Komponente
		/// </summary>
		void DrawRect(Control ctrl)
		{
			// For a control at Left 130 and Width 50, the frame runs from x = 129 to x = 180, one
			// pixel outside each edge.
			Rectangle r = new Rectangle(ctrl.Left - 1, ctrl.Top - 1, ctrl.Width + 1, ctrl.Height + 1);
			Pen myPen = new Pen(this.mLKZData.ErrorColor);
			Graphics g = this.CreateGraphics();
			g.DrawRectangle(myPen, r);
			if (this.mLKZData.fThickLine == true)
			{
				// The thick mode adds a second frame one pixel further out, from 128 to 181.
				r.Inflate(1, 1);
				g.DrawRectangle(myPen, r);
			}
			g.Dispose();
			myPen.Dispose();
		}

		/// <summary>
		/// Repaints the window and the current tab, which draw their frames in auto-calc mode.
		/// Under Mono the window's Invalidate(true) does not reach the TabDialog in the TabPage.
		/// </summary>
		public void InvalidateLKZPanel()
		{
			this.Invalidate(true);
			this.GetActiveTabDialog().Invalidate();
		}

		private void frmLKZ_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Frames are drawn only in auto-calc mode; otherwise flags may be stale, so the form
			// stays unframed.
			if (this.IsAutoCalc() == true)
			{
				this.PaintError();
			}
		}
		#endregion

		#region EventHandler
		private void cbSpielklasse_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The same guard appears in every field handler: changes made by LoadLKZDataToTab or
			// ShowAktSpieler must not write back or recalculate.
			if (this.m_fUpdate == true)
			{
				return;
			}
			this.mLKZData.nSpielklasse = this.cbSpielklasse.SelectedIndex;
			this.Neuberechnung(true);
		}

		private void udAnzahlMannschaften_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.m_fUpdate == true)
			{
				return;
			}
			this.mLKZData.nAnzahlMannschaften = (int)this.udAnzahlMannschaften.Value;
			this.Neuberechnung(true);
		}

		private void udAnzahlPunktspiele_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.m_fUpdate == true)
			{
				return;
			}
			// The new count is stored first, so GetPKMaximum already sees it: 4 matches give a
			// maximum of 8 unless a stored value is higher.
			this.mLKZData.SetAnzahlPunktspiele((int)this.udAnzahlPunktspiele.Value);
			this.SetPKUpDownMax(GetPKMaximum(this.mLKZData.nAktSpielerIndex));
			this.Neuberechnung(false);
		}

		private void txtSpielerName_TextChanged(object sender, System.EventArgs e)
		{
			if (this.m_fUpdate == true)
			{
				return;
			}
			this.mLKZData.SetSpielerName(this.mLKZData.nAktSpielerIndex, this.txtSpielerName.Text);
			// The name updates the tab title on every keystroke without a recalculation.
			this.SetTabText(this.mLKZData.nAktSpielerIndex);
		}

		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The index is -1 while the pages are cleared and none is selected.
			if (this.m_fUpdate == true || this.tabControl1.SelectedIndex < 0)
			{
				return;
			}
			// The tab index is an array position, which GetSpielerNrByIndex turns into the player
			// number that SetAktSpieler expects.
			this.mLKZData.SetAktSpieler(this.mLKZData.GetSpielerNrByIndex(this.tabControl1.SelectedIndex));
			this.ShowAktSpieler();
		}

		private void btnBerechnen_Click(object sender, System.EventArgs e)
		{
			this.LKZBerechnung();
		}

		/// <summary>
		/// Event zur Anzeige des Kontextmenüs
		/// </summary>
		public void ShowContextMenu(object sender, MouseEventArgs e)
		{
			// The menu opens only on the right button; the form, the group box and the LKZ label
			// all route their mouse-up here.
			if (e.Button != MouseButtons.Right)
			{
				return;
			}
			this.miAutoCalc.Checked = this.mLKZData.fAutoCalc;
			this.miDezimal.Checked = this.mLKZData.fDezAusgabe;
			this.miSortAufstellung.Checked = (this.mLKZData.SortOrder == CLKZ_Data.eSORTIERUNG.AUFSTELLUNG);
			this.miSortLKZ.Checked = (this.mLKZData.SortOrder == CLKZ_Data.eSORTIERUNG.LKZ);
			this.miSaveSortorder.Checked = this.mLKZData.fSaveSortorder;
			this.miSaveData.Checked = this.mLKZData.fSaveData;
			this.miOnTop.Checked = this.mLKZData.fOnTop;
			this.miSysTray.Checked = this.mLKZData.fSysTray;
			this.miThickLine.Checked = this.mLKZData.fThickLine;
			this.miTooltip.Checked = this.mLKZData.fShowTooltip;
			this.miEinzelspieler.Checked = this.mLKZData.fIsEinzelAnzeige;
			// Players can be added below 20 and removed above 6, and neither in the single-player
			// view; the click handlers check the same bounds again.
			this.miSpielerHinzufuegen.Enabled = (this.mLKZData.fIsEinzelAnzeige == false && this.mLKZData.nAnzahlSpieler < 20);
			this.miSpielerEntfernen.Enabled = (this.mLKZData.fIsEinzelAnzeige == false && this.mLKZData.nAnzahlSpieler > 6);
			// e.Location is relative to the control that raised the event, which is the control
			// Show positions against.
			this.contextMenuLKZ.Show((Control)sender, e.Location);
		}
		#endregion

		#region Kontextmenü
		private void miAutoCalc_Click(object sender, System.EventArgs e)
		{
			this.mLKZData.fAutoCalc = !this.mLKZData.fAutoCalc;
			// After the flag flips, all players are recalculated and the display is either filled
			// and sorted or cleared.
			this.Neuberechnung(true);
		}

		private void miDezimal_Click(object sender, System.EventArgs e)
		{
			this.mLKZData.fDezAusgabe = !this.mLKZData.fDezAusgabe;
			for (int i = 0; i < this.mLKZData.nAnzahlSpieler; i++)
			{
				this.SetTabText(i);
			}
			// The label is rewritten only when it already shows a value, so a display cleared
			// without auto-calc stays empty.
			if (this.lblLKZ.Text.Length > 0)
			{
				this.WriteLKZ();
			}
		}

		private void miSortAufstellung_Click(object sender, System.EventArgs e)
		{
			this.mLKZData.SortiereSpieler(CLKZ_Data.eSORTIERUNG.AUFSTELLUNG);
		}

		private void miSortLKZ_Click(object sender, System.EventArgs e)
		{
			this.mLKZData.SortiereSpieler(CLKZ_Data.eSORTIERUNG.LKZ);
		}

		private void miSaveSortorder_Click(object sender, System.EventArgs e)
		{
			this.mLKZData.fSaveSortorder = !this.mLKZData.fSaveSortorder;
		}

		private void miSaveData_Click(object sender, System.EventArgs e)
		{
			this.mLKZData.fSaveData = !this.mLKZData.fSaveData;
		}

		private void miOnTop_Click(object sender, System.EventArgs e)
		{
			this.mLKZData.fOnTop = !this.mLKZData.fOnTop;
			// The setting takes effect at once, whereas fSysTray is only checked at the next
			// minimize.
			this.TopMost = this.mLKZData.fOnTop;
		}

		private void miSysTray_Click(object sender, System.EventArgs e)
		{
			this.mLKZData.fSysTray = !this.mLKZData.fSysTray;
		}

		private void frmLKZ_Resize(object sender, System.EventArgs e)
		{
			if (this.WindowState == FormWindowState.Minimized && this.mLKZData.fSysTray == true)
			{
				// Hides the window while it is minimized; the tray icon borrows the form's icon
				// and stays visible until notifyIcon1_DoubleClick restores the window.
				this.Hide();
				this.notifyIcon1.Icon = this.Icon;
				this.notifyIcon1.Visible = true;
			}
		}

		private void notifyIcon1_DoubleClick(object sender, System.EventArgs e)
		{
			// The window is shown before it is restored, so it returns in normal size rather than
			// minimized.
			this.Show();
			this.WindowState = FormWindowState.Normal;
			this.notifyIcon1.Visible = false;
		}

		private void miThickLine_Click(object sender, System.EventArgs e)
		{
			this.mLKZData.fThickLine = !this.mLKZData.fThickLine;
			this.InvalidateLKZPanel();
		}

		private void miTooltip_Click(object sender, System.EventArgs e)
		{
			this.mLKZData.fShowTooltip = !this.mLKZData.fShowTooltip;
			this.tabControl1.ShowToolTips = this.mLKZData.fShowTooltip;
		}

		private void miBKColor_Click(object sender, System.EventArgs e)
		{
			this.colorDialog1.Color = this.mLKZData.BKColor;
			if (this.colorDialog1.ShowDialog(this) == DialogResult.OK)
			{
				this.mLKZData.BKColor = this.colorDialog1.Color;
				// The active field takes the new colour at once, the others when they are entered.
				Control ctrl = this.GetActiveTabDialog().ActiveControl;
				if (ctrl != null && ctrl.ContainsFocus == true)
				{
					ctrl.BackColor = this.mLKZData.BKColor;
				}
			}
		}

		private void miErrorColor_Click(object sender, System.EventArgs e)
		{
			this.colorDialog1.Color = this.mLKZData.ErrorColor;
			if (this.colorDialog1.ShowDialog(this) == DialogResult.OK)
			{
				this.mLKZData.ErrorColor = this.colorDialog1.Color;
				this.InvalidateLKZPanel();
			}
		}

		/// <summary>
		/// Saves the current view, switches and loads the other view as the start does.
		/// </summary>
		private void miEinzelspieler_Click(object sender, System.EventArgs e)
		{
			// Both saves run before the switch, so the current view's data are written under that
			// view's settings.
			this.mLKZData.SaveStandardData();
			this.mLKZData.SaveLKZData();
			this.mLKZData.SetEinzelAnzeige(!this.mLKZData.IsEinzelAnzeige());
			this.LadeAnsicht();
		}

		private void miSpielerHinzufuegen_Click(object sender, System.EventArgs e)
		{
			if (this.mLKZData.IsEinzelAnzeige() == true || this.mLKZData.nAnzahlSpieler >= 20)
			{
				return;
			}
			// The count rises before ResizeSpieler, so the array grows to the new size; all
			// players are then recalculated so the new player has an LKZ before the tabs are
			// rebuilt.
			this.mLKZData.nAnzahlSpieler++;
			this.mLKZData.ResizeSpieler(this.mLKZData.nAnzahlSpieler);
			this.mLKZData.LKZBerechnenAlleSpieler();
			this.BuildTabs();
			// The rebuilt tabs are in array order; this restores the current sort order.
			this.mLKZData.SortiereSpieler(this.mLKZData.SortOrder);
		}

		/// <summary>
		/// Removes the last player of the line-up.
		/// </summary>
		private void miSpielerEntfernen_Click(object sender, System.EventArgs e)
		{
			if (this.mLKZData.IsEinzelAnzeige() == true || this.mLKZData.nAnzahlSpieler <= 6)
			{
				return;
			}
			// ResizeSpieler drops the last players of the array, so it must be in line-up order.
			CLKZ_Data.eSORTIERUNG SortOrder = this.mLKZData.SortOrder;
			this.mLKZData.SortiereSpieler(CLKZ_Data.eSORTIERUNG.AUFSTELLUNG);
			this.mLKZData.nAnzahlSpieler--;
			this.mLKZData.ResizeSpieler(this.mLKZData.nAnzahlSpieler);
			this.BuildTabs();
			// The saved sort order is restored after the array has shrunk and the tabs are
			// rebuilt.
			this.mLKZData.SortiereSpieler(SortOrder);
		}
		#endregion

		#region Designercode
		/// <summary>
		/// InitializeComponent: nicht das Inhalt des Methoden mit dem Code-Editor ändern.
		/// Verwenden Sie den Windows Forms-Designer, um diese Methode zu ändern.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblSpielklasse = new System.Windows.Forms.Label();
			this.cbSpielklasse = new System.Windows.Forms.ComboBox();
			this.lblAnzahlMannschaften = new System.Windows.Forms.Label();
			this.udAnzahlMannschaften = new System.Windows.Forms.NumericUpDown();
			this.lblAnzahlPunktspiele = new System.Windows.Forms.Label();
			this.udAnzahlPunktspiele = new System.Windows.Forms.NumericUpDown();
			this.lblSpielerName = new System.Windows.Forms.Label();
			this.txtSpielerName = new System.Windows.Forms.TextBox();
			this.gbLKZ = new LKZ_Rechner.GroupBoxEx();
			this.lblLKZ = new System.Windows.Forms.Label();
			this.btnBerechnen = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.contextMenuLKZ = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miAutoCalc = new System.Windows.Forms.ToolStripMenuItem();
			this.miDezimal = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.miSortAufstellung = new System.Windows.Forms.ToolStripMenuItem();
			this.miSortLKZ = new System.Windows.Forms.ToolStripMenuItem();
			this.miSaveSortorder = new System.Windows.Forms.ToolStripMenuItem();
			this.miSaveData = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.miOnTop = new System.Windows.Forms.ToolStripMenuItem();
			this.miSysTray = new System.Windows.Forms.ToolStripMenuItem();
			this.miThickLine = new System.Windows.Forms.ToolStripMenuItem();
			this.miTooltip = new System.Windows.Forms.ToolStripMenuItem();
			this.miBKColor = new System.Windows.Forms.ToolStripMenuItem();
			this.miErrorColor = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.miEinzelspieler = new System.Windows.Forms.ToolStripMenuItem();
			this.miSpielerHinzufuegen = new System.Windows.Forms.ToolStripMenuItem();
			this.miSpielerEntfernen = new System.Windows.Forms.ToolStripMenuItem();
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.contextMenuLKZ.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udAnzahlMannschaften)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udAnzahlPunktspiele)).BeginInit();
			this.gbLKZ.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblSpielklasse
			// 
			this.lblSpielklasse.AutoSize = true;
			this.lblSpielklasse.Location = new System.Drawing.Point(6, 10);
			this.lblSpielklasse.Name = "lblSpielklasse";
			this.lblSpielklasse.Size = new System.Drawing.Size(60, 13);
			this.lblSpielklasse.TabIndex = 0;
			this.lblSpielklasse.Text = "Spielklasse";
			// 
			// cbSpielklasse
			// 
			this.cbSpielklasse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSpielklasse.Location = new System.Drawing.Point(130, 6);
			this.cbSpielklasse.Name = "cbSpielklasse";
			this.cbSpielklasse.Size = new System.Drawing.Size(120, 21);
			this.cbSpielklasse.TabIndex = 1;
			this.cbSpielklasse.SelectedIndexChanged += new System.EventHandler(this.cbSpielklasse_SelectedIndexChanged);
			// 
			// lblAnzahlMannschaften
			// 
			this.lblAnzahlMannschaften.AutoSize = true;
			this.lblAnzahlMannschaften.Location = new System.Drawing.Point(6, 37);
			this.lblAnzahlMannschaften.Name = "lblAnzahlMannschaften";
			this.lblAnzahlMannschaften.Size = new System.Drawing.Size(108, 13);
			this.lblAnzahlMannschaften.TabIndex = 2;
			this.lblAnzahlMannschaften.Text = "Anzahl Mannschaften";
			// 
			// udAnzahlMannschaften
			// 
			this.udAnzahlMannschaften.Location = new System.Drawing.Point(130, 34);
			this.udAnzahlMannschaften.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
			this.udAnzahlMannschaften.Name = "udAnzahlMannschaften";
			this.udAnzahlMannschaften.Size = new System.Drawing.Size(50, 20);
			this.udAnzahlMannschaften.TabIndex = 3;
			this.udAnzahlMannschaften.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.udAnzahlMannschaften.ValueChanged += new System.EventHandler(this.udAnzahlMannschaften_ValueChanged);
			// 
			// lblAnzahlPunktspiele
			// 
			this.lblAnzahlPunktspiele.AutoSize = true;
			this.lblAnzahlPunktspiele.Location = new System.Drawing.Point(6, 63);
			this.lblAnzahlPunktspiele.Name = "lblAnzahlPunktspiele";
			this.lblAnzahlPunktspiele.Size = new System.Drawing.Size(96, 13);
			this.lblAnzahlPunktspiele.TabIndex = 4;
			this.lblAnzahlPunktspiele.Text = "Anzahl Punktspiele";
			// 
			// udAnzahlPunktspiele
			// 
			this.udAnzahlPunktspiele.Location = new System.Drawing.Point(130, 60);
			this.udAnzahlPunktspiele.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
			this.udAnzahlPunktspiele.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.udAnzahlPunktspiele.Name = "udAnzahlPunktspiele";
			this.udAnzahlPunktspiele.Size = new System.Drawing.Size(50, 20);
			this.udAnzahlPunktspiele.TabIndex = 5;
			this.udAnzahlPunktspiele.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.udAnzahlPunktspiele.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.udAnzahlPunktspiele.ValueChanged += new System.EventHandler(this.udAnzahlPunktspiele_ValueChanged);
			// 
			// lblSpielerName
			// 
			this.lblSpielerName.AutoSize = true;
			this.lblSpielerName.Location = new System.Drawing.Point(6, 89);
			this.lblSpielerName.Name = "lblSpielerName";
			this.lblSpielerName.Size = new System.Drawing.Size(62, 13);
			this.lblSpielerName.TabIndex = 6;
			this.lblSpielerName.Text = "Spielername";
			// 
			// txtSpielerName
			// 
			this.txtSpielerName.Location = new System.Drawing.Point(130, 86);
			this.txtSpielerName.Name = "txtSpielerName";
			this.txtSpielerName.Size = new System.Drawing.Size(120, 20);
			this.txtSpielerName.TabIndex = 7;
			this.txtSpielerName.TextChanged += new System.EventHandler(this.txtSpielerName_TextChanged);
			// 
			// gbLKZ
			// 
			this.gbLKZ.Controls.Add(this.lblLKZ);
			this.gbLKZ.Location = new System.Drawing.Point(264, 2);
			this.gbLKZ.Name = "gbLKZ";
			this.gbLKZ.Size = new System.Drawing.Size(88, 76);
			this.gbLKZ.TabIndex = 8;
			this.gbLKZ.TabStop = false;
			this.gbLKZ.Text = "LKZ";
			this.gbLKZ.MouseButtonUp += new System.Windows.Forms.MouseEventHandler(this.ShowContextMenu);
			// 
			// lblLKZ
			// 
			this.lblLKZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			this.lblLKZ.Location = new System.Drawing.Point(6, 24);
			this.lblLKZ.Name = "lblLKZ";
			this.lblLKZ.Size = new System.Drawing.Size(76, 30);
			this.lblLKZ.TabIndex = 0;
			this.lblLKZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblLKZ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowContextMenu);
			// 
			// btnBerechnen
			// 
			this.btnBerechnen.Location = new System.Drawing.Point(264, 84);
			this.btnBerechnen.Name = "btnBerechnen";
			this.btnBerechnen.Size = new System.Drawing.Size(88, 23);
			this.btnBerechnen.TabIndex = 9;
			this.btnBerechnen.Text = "Berechnen";
			this.btnBerechnen.UseVisualStyleBackColor = true;
			this.btnBerechnen.Click += new System.EventHandler(this.btnBerechnen_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Location = new System.Drawing.Point(2, 114);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(356, 152);
			this.tabControl1.TabIndex = 10;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// contextMenuLKZ
			// 
			this.contextMenuLKZ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.miAutoCalc,
			this.miDezimal,
			this.toolStripSeparator1,
			this.miSortAufstellung,
			this.miSortLKZ,
			this.miSaveSortorder,
			this.miSaveData,
			this.toolStripSeparator2,
			this.miOnTop,
			this.miSysTray,
			this.miThickLine,
			this.miTooltip,
			this.miBKColor,
			this.miErrorColor,
			this.toolStripSeparator3,
			this.miEinzelspieler,
			this.miSpielerHinzufuegen,
			this.miSpielerEntfernen});
			this.contextMenuLKZ.Name = "contextMenuLKZ";
			// 
			// miAutoCalc
			// 
			this.miAutoCalc.Name = "miAutoCalc";
			this.miAutoCalc.Text = "Automatisch berechnen";
			this.miAutoCalc.Click += new System.EventHandler(this.miAutoCalc_Click);
			// 
			// miDezimal
			// 
			this.miDezimal.Name = "miDezimal";
			this.miDezimal.Text = "Dezimalausgabe";
			this.miDezimal.Click += new System.EventHandler(this.miDezimal_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// miSortAufstellung
			// 
			this.miSortAufstellung.Name = "miSortAufstellung";
			this.miSortAufstellung.Text = "Sortieren nach Aufstellung";
			this.miSortAufstellung.Click += new System.EventHandler(this.miSortAufstellung_Click);
			// 
			// miSortLKZ
			// 
			this.miSortLKZ.Name = "miSortLKZ";
			this.miSortLKZ.Text = "Sortieren nach LKZ";
			this.miSortLKZ.Click += new System.EventHandler(this.miSortLKZ_Click);
			// 
			// miSaveSortorder
			// 
			this.miSaveSortorder.Name = "miSaveSortorder";
			this.miSaveSortorder.Text = "Sortierung speichern";
			this.miSaveSortorder.Click += new System.EventHandler(this.miSaveSortorder_Click);
			// 
			// miSaveData
			// 
			this.miSaveData.Name = "miSaveData";
			this.miSaveData.Text = "Daten speichern";
			this.miSaveData.Click += new System.EventHandler(this.miSaveData_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			// 
			// miOnTop
			// 
			this.miOnTop.Name = "miOnTop";
			this.miOnTop.Text = "Immer im Vordergrund";
			this.miOnTop.Click += new System.EventHandler(this.miOnTop_Click);
			// 
			// miSysTray
			// 
			this.miSysTray.Name = "miSysTray";
			this.miSysTray.Text = "Im Infobereich";
			this.miSysTray.Click += new System.EventHandler(this.miSysTray_Click);
			// 
			// miThickLine
			// 
			this.miThickLine.Name = "miThickLine";
			this.miThickLine.Text = "Dicke Fehlerrahmen";
			this.miThickLine.Click += new System.EventHandler(this.miThickLine_Click);
			// 
			// miTooltip
			// 
			this.miTooltip.Name = "miTooltip";
			this.miTooltip.Text = "Tooltips auf den Reitern";
			this.miTooltip.Click += new System.EventHandler(this.miTooltip_Click);
			// 
			// miBKColor
			// 
			this.miBKColor.Name = "miBKColor";
			this.miBKColor.Text = "Hintergrundfarbe…";
			this.miBKColor.Click += new System.EventHandler(this.miBKColor_Click);
			// 
			// miErrorColor
			// 
			this.miErrorColor.Name = "miErrorColor";
			this.miErrorColor.Text = "Fehlerfarbe…";
			this.miErrorColor.Click += new System.EventHandler(this.miErrorColor_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			// 
			// miEinzelspieler
			// 
			this.miEinzelspieler.Name = "miEinzelspieler";
			this.miEinzelspieler.Text = "Einzelspieler";
			this.miEinzelspieler.Click += new System.EventHandler(this.miEinzelspieler_Click);
			// 
			// miSpielerHinzufuegen
			// 
			this.miSpielerHinzufuegen.Name = "miSpielerHinzufuegen";
			this.miSpielerHinzufuegen.Text = "Spieler hinzufügen";
			this.miSpielerHinzufuegen.Click += new System.EventHandler(this.miSpielerHinzufuegen_Click);
			// 
			// miSpielerEntfernen
			// 
			this.miSpielerEntfernen.Name = "miSpielerEntfernen";
			this.miSpielerEntfernen.Text = "Spieler entfernen";
			this.miSpielerEntfernen.Click += new System.EventHandler(this.miSpielerEntfernen_Click);
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.Text = "LKZ-Rechner";
			this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
			// 
			// frmLKZ
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(360, 268);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnBerechnen);
			this.Controls.Add(this.gbLKZ);
			this.Controls.Add(this.txtSpielerName);
			this.Controls.Add(this.lblSpielerName);
			this.Controls.Add(this.udAnzahlPunktspiele);
			this.Controls.Add(this.lblAnzahlPunktspiele);
			this.Controls.Add(this.udAnzahlMannschaften);
			this.Controls.Add(this.lblAnzahlMannschaften);
			this.Controls.Add(this.cbSpielklasse);
			this.Controls.Add(this.lblSpielklasse);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "frmLKZ";
			this.Text = "LKZ-Rechner";
			this.Load += new System.EventHandler(this.frmLKZ_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLKZ_FormClosing);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmLKZ_Paint);
			this.Resize += new System.EventHandler(this.frmLKZ_Resize);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowContextMenu);
			((System.ComponentModel.ISupportInitialize)(this.udAnzahlMannschaften)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udAnzahlPunktspiele)).EndInit();
			this.gbLKZ.ResumeLayout(false);
			this.contextMenuLKZ.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
