/*
 * Drives frmLKZ the way a user would. Each test creates and shows the form with its data object
 * pointed at a temporary INI file, then finds controls by name and works them through
 * PerformClick, UpButton, Value or simulated typing. The results are checked on the labels, the
 * tabs and mLKZData. The field helpers always work on GetActiveTabDialog(), so they change the
 * player whose tab is selected. The assembly attribute makes the tests of both classes run one
 * after another.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LKZ_Rechner.Tests
{
	/// <summary>
	/// The main window as the program starts it, on a temporary LKZ.ini.
	/// </summary>
	public class frmLKZTests : IDisposable
	{
		string m_strIniFile = Path.GetTempFileName();

		public void Dispose()
		{
			File.Delete(m_strIniFile);
		}

		frmLKZ Open()
		{
			frmLKZ frm = new frmLKZ();
			// The path is set after the constructor and before Show. The restart test only finds
			// its saved values again if the INI file is read once the form is shown, so the file
			// read then is this temporary one.
			frm.mLKZData.m_strIniFile = m_strIniFile;
			frm.Show();
			return frm;
		}

		static T Find<T>(Control parent, string strName) where T : Control
		{
			// Searches nested controls as well and takes the first match; if no control has that
			// name, indexing the empty result throws.
			return (T)parent.Controls.Find(strName, true)[0];
		}

		/// <summary>
		/// Clicks the up arrows of the current tab's fields, as often as each count says.
		/// </summary>
		static void Eingabe(frmLKZ frm, int nPK1G, int nPK1V, int nPK2G, int nPK2V, int nPK3G, int nPK3V)
		{
			string[] names = { "UpDownSpieleGewonnenPK1", "UpDownSpieleVerlorenPK1", "UpDownSpieleGewonnenPK2", "UpDownSpieleVerlorenPK2", "UpDownSpieleGewonnenPK3", "UpDownSpieleVerlorenPK3" };
			// Parallel to names: counts[i] gives the number of clicks for names[i].
			int[] counts = { nPK1G, nPK1V, nPK2G, nPK2V, nPK3G, nPK3V };
			for (int i = 0; i < names.Length; i++)
			{
				NumericUpDown ud = Find<NumericUpDown>(frm.GetActiveTabDialog(), names[i]);
				for (int n = 0; n < counts[i]; n++)
				{
					// UpButton runs the control's own increment, so the limits and change handlers
					// run as they do for a mouse click.
					ud.UpButton();
				}
			}
		}

		/// <summary>
		/// Clicks into the edit box of a field of the current tab and types the text key by key:
		/// each character in place of the selection, then the key released there. '\b' empties the
		/// selection; '\t' is the Tab key that brought the focus, released in the box. With
		/// fZiffernblock the digits come from the numeric keypad.
		/// </summary>
		static void Tippen(frmLKZ frm, string strName, string strText, bool fZiffernblock = false)
		{
			// The cast relies on the control at Controls[1] of the NumericUpDown being the edit
			// box that receives the typed text.
			TextBox edit = (TextBox)Find<NumericUpDown>(frm.GetActiveTabDialog(), strName).Controls[1];
			BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
			// OnClick and OnKeyUp are protected, so they are reached through reflection on
			// Control; Invoke calls the edit box's own override.
			typeof(Control).GetMethod("OnClick", flags).Invoke(edit, new object[] { EventArgs.Empty });
			foreach (char c in strText)
			{
				if (c == '\b')
				{
					edit.SelectedText = "";
				}
				else if (c != '\t')
				{
					edit.SelectedText = c.ToString();
				}
				// With fZiffernblock, '3' becomes Keys.NumPad3. Otherwise the character code is
				// used as the key, so '7' is Keys.D7, '\b' is Keys.Back and '\t' is Keys.Tab.
				Keys key = (fZiffernblock && Char.IsDigit(c)) ? Keys.NumPad0 + (c - '0') : (Keys)c;
				typeof(Control).GetMethod("OnKeyUp", flags).Invoke(edit, new object[] { new KeyEventArgs(key) });
			}
		}

		static void Spielsituation(frmLKZ frm, int nMannschaften, int nPunktspiele)
		{
			// These two fields are found on the whole form, not on the tab, and are set through
			// Value so that their change handlers run.
			Find<NumericUpDown>(frm, "udAnzahlMannschaften").Value = nMannschaften;
			Find<NumericUpDown>(frm, "udAnzahlPunktspiele").Value = nPunktspiele;
		}

		[Fact]
		public void Berechnen_ShowsTheLKZ_WholeOrWithDecimals()
		{
			using (frmLKZ frm = Open())
			{
				// A new form opens with six player tabs.
				Assert.Equal(6, frm.tabControl1.TabCount);
				Spielsituation(frm, 10, 5);
				Eingabe(frm, 4, 2, 2, 1, 1, 0);

				Find<Button>(frm, "btnBerechnen").PerformClick();
				Assert.Equal("246", Find<Label>(frm, "lblLKZ").Text);

				frm.miDezimal.PerformClick();
				// After the decimal menu is clicked the same LKZ shows with decimals, formatted by
				// ToString in the current culture so that the separator matches.
				Assert.Equal(246.467.ToString(), Find<Label>(frm, "lblLKZ").Text);
			}
		}

		[Fact]
		public void TypedGames_ReachThePlayer()
		{
			using (frmLKZ frm = Open())
			{
				Spielsituation(frm, 12, 10);
				Tippen(frm, "UpDownSpieleGewonnenPK1", "12");
				Tippen(frm, "UpDownSpieleVerlorenPK1", "8");

				// Typing alone, without a click on the arrows, must already have stored both
				// values in the first player.
				Assert.Equal(12, frm.mLKZData.stSpieler[0].nPK1G);
				Assert.Equal(8, frm.mLKZData.stSpieler[0].nPK1V);
				Find<Button>(frm, "btnBerechnen").PerformClick();
				Assert.Equal("254", Find<Label>(frm, "lblLKZ").Text);

				// A field holding 0, entered by Tab and emptied, stays empty: the next digit stands alone.
				Tippen(frm, "UpDownSpieleGewonnenPK2", "\t\b7");
				Assert.Equal(7, frm.mLKZData.stSpieler[0].nPK2G);

				// The same entry again, but with the digit from the numeric keypad.
				Tippen(frm, "UpDownSpieleVerlorenPK2", "\t\b3", true);
				Assert.Equal(3, frm.mLKZData.stSpieler[0].nPK2V);
			}
		}

		[Fact]
		public void MatchesChanged_RepaintsTheTabsErrorFrames()
		{
			using (frmLKZ frm = Open())
			{
				// Auto calculation is switched on. DoEvents lets pending paints finish first, so
				// the handler added next only sees a paint caused by the change of matches.
				frm.miAutoCalc.PerformClick();
				Application.DoEvents();
				bool fPainted = false;
				frm.GetActiveTabDialog().Paint += (sender, e) => fPainted = true;

				Spielsituation(frm, 10, 3);
				Application.DoEvents();
				Assert.True(fPainted);
			}
		}

		[Fact]
		public void ArrowButton_CapsThePairAtTwiceTheMatches()
		{
			using (frmLKZ frm = Open())
			{
				Spielsituation(frm, 10, 5);
				// 6 lost games first, then 5 won games with a cap of twice the 5 matches, that is
				// 10. The won field keeps its 5 and the lost field, already at 6, is lowered to 5.
				Eingabe(frm, 0, 6, 0, 0, 0, 0);
				Eingabe(frm, 5, 0, 0, 0, 0, 0);

				Assert.Equal(5, Find<NumericUpDown>(frm.GetActiveTabDialog(), "UpDownSpieleVerlorenPK1").Value);
				Assert.Equal(5, frm.mLKZData.stSpieler[0].nPK1G);
				Assert.Equal(5, frm.mLKZData.stSpieler[0].nPK1V);
			}
		}

		[Fact]
		public void ClearButton_EmptiesThePairAndRecalculates()
		{
			using (frmLKZ frm = Open())
			{
				// With auto calculation on, the label updates after each entry without a click on
				// btnBerechnen.
				frm.miAutoCalc.PerformClick();
				Spielsituation(frm, 10, 5);
				Eingabe(frm, 4, 2, 2, 1, 1, 0);
				Assert.Equal("246", Find<Label>(frm, "lblLKZ").Text);

				Find<Button>(frm.GetActiveTabDialog(), "btnClearPK1").PerformClick();

				Assert.Equal(0, Find<NumericUpDown>(frm.GetActiveTabDialog(), "UpDownSpieleGewonnenPK1").Value);
				Assert.Equal(0, frm.mLKZData.stSpieler[0].nPK1G + frm.mLKZData.stSpieler[0].nPK1V);
				// 4 games in 5 matches are too few.
				Assert.Equal("0", Find<Label>(frm, "lblLKZ").Text);
			}
		}

		[Fact]
		public void SavedSettingAndData_ComeBackAfterRestart()
		{
			using (frmLKZ frm = Open())
			{
				// Turns saving on. Closing the form then has to store the selected tab, the name,
				// the match situation and the games for the next Open.
				frm.miSaveData.PerformClick();
				frm.tabControl1.SelectedIndex = 1;
				Spielsituation(frm, 10, 5);
				Find<TextBox>(frm, "txtSpielerName").Text = "Anna";
				Eingabe(frm, 4, 2, 2, 1, 1, 0);
				frm.Close();
			}
			using (frmLKZ frm = Open())
			{
				Assert.True(frm.mLKZData.fSaveData);
				Assert.Equal(1, frm.tabControl1.SelectedIndex);
				// The tab text shows the player's name once one is entered.
				Assert.Equal("Anna", frm.tabControl1.SelectedTab.Text);
				Assert.Equal(10, Find<NumericUpDown>(frm, "udAnzahlMannschaften").Value);
				Assert.Equal(5, Find<NumericUpDown>(frm, "udAnzahlPunktspiele").Value);
				Assert.Equal(4, Find<NumericUpDown>(frm.GetActiveTabDialog(), "UpDownSpieleGewonnenPK1").Value);
				Find<Button>(frm, "btnBerechnen").PerformClick();
				Assert.Equal("246", Find<Label>(frm, "lblLKZ").Text);
			}
		}

		[Fact]
		public void SortMenu_OrdersTheTabsAndKeepsTheCurrentPlayer()
		{
			using (frmLKZ frm = Open())
			{
				// Player 1 gets 1 match and no games. Player 3, on tab 2, gets the entered games,
				// and the LKZ sort must put player 3 first and keep it selected.
				Spielsituation(frm, 10, 1);
				frm.tabControl1.SelectedIndex = 2;
				Spielsituation(frm, 10, 5);
				Eingabe(frm, 4, 2, 2, 1, 1, 0);

				frm.miSortLKZ.PerformClick();
				Assert.Equal("Nr. 3", frm.tabControl1.TabPages[0].Text);
				Assert.Equal("Nr. 3", frm.tabControl1.SelectedTab.Text);

				frm.miSortAufstellung.PerformClick();
				Assert.Equal(new[] { "Nr. 1", "Nr. 2", "Nr. 3", "Nr. 4", "Nr. 5", "Nr. 6" }, frm.tabControl1.TabPages.Cast<TabPage>().Select(p => p.Text));
				Assert.Equal("Nr. 3", frm.tabControl1.SelectedTab.Text);
			}
		}

		[Fact]
		public void PlayerMenu_AddsAndRemovesWithin6To20()
		{
			using (frmLKZ frm = Open())
			{
				// At the minimum of 6 players, removing does nothing.
				frm.miSpielerEntfernen.PerformClick();
				Assert.Equal(6, frm.tabControl1.TabCount);

				// 15 clicks, one more than needed to get from 6 to 20, so the last click must be
				// ignored at the maximum.
				for (int i = 0; i < 15; i++)
				{
					frm.miSpielerHinzufuegen.PerformClick();
				}
				Assert.Equal(20, frm.tabControl1.TabCount);
				Assert.Equal(20, frm.mLKZData.nAnzahlSpieler);
				Assert.Equal("Nr. 20", frm.tabControl1.TabPages[19].Text);

				frm.miSpielerEntfernen.PerformClick();
				Assert.Equal(19, frm.tabControl1.TabCount);
				Assert.Equal(19, frm.mLKZData.stSpieler.Length);
			}
		}

		[Fact]
		public void EinzelspielerMenu_SwitchesViewsAndBack()
		{
			using (frmLKZ frm = Open())
			{
				frm.miSaveData.PerformClick();
				Find<TextBox>(frm, "txtSpielerName").Text = "Anna";

				// The single view shows one tab. Switching back must rebuild all six tabs and
				// still show the name entered before.
				frm.miEinzelspieler.PerformClick();
				Assert.True(frm.mLKZData.fIsEinzelAnzeige);
				Assert.Equal(1, frm.tabControl1.TabCount);

				frm.miEinzelspieler.PerformClick();
				Assert.False(frm.mLKZData.fIsEinzelAnzeige);
				Assert.Equal(6, frm.tabControl1.TabCount);
				Assert.Equal("Anna", frm.tabControl1.TabPages[0].Text);
			}
		}
	}
}
