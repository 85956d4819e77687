/*
 * Tests CLKZ_Data without a window: the LKZ calculation and its error flags, the sorting of the
 * player array, and the settings and player records that go to an INI file and back. Each test
 * builds its data with the Spieler helper or the constructor and points m_strIniFile at a
 * temporary file, which Dispose deletes after the test. The INI tests write with one CLKZ_Data
 * object and read with a fresh one, so the assertions pass only on values that went through the
 * file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace LKZ_Rechner.Tests
{
	public class CLKZ_DataTests : IDisposable
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so every test starts on its own empty file
		/// with no saved sections.
		/// </summary>
		string m_strIniFile = Path.GetTempFileName();

		public void Dispose()
		{
			File.Delete(m_strIniFile);
		}

		/// <summary>
		/// Builds data with one player, setting the class, the team count and that player's match
		/// and game counts; the last seven parameters fill the player's fields in the order they
		/// are listed.
		/// </summary>
		static CLKZ_Data Spieler(int nSpielklasse, int nMannschaften, int nPunktspiele, int nPK1G, int nPK1V, int nPK2G, int nPK2V, int nPK3G, int nPK3V)
		{
			CLKZ_Data data = new CLKZ_Data(1);
			data.nSpielklasse = nSpielklasse;
			data.nAnzahlMannschaften = nMannschaften;
			CLKZ_Data.SPIELER sp = data.stSpieler[0];
			sp.nAnzahlPunktspiele = nPunktspiele;
			sp.nPK1G = nPK1G;
			sp.nPK1V = nPK1V;
			sp.nPK2G = nPK2G;
			sp.nPK2V = nPK2V;
			sp.nPK3G = nPK3G;
			sp.nPK3V = nPK3V;
			return data;
		}

		/// <summary>
		/// Each row gives the class, teams, matches, PK1 won and PK1 lost, then the expected LKZ;
		/// PK2 and PK3 stay at zero. Only the row without any games expects a nonzero result, and
		/// every row with entered games that breaks a rule expects 0.
		/// </summary>
		[Theory]
		[InlineData(0, 10, 1, 0, 0, 234)]   // no games, more teams than matches: the class points
		[InlineData(0, 10, 5, 11, 0, 0)]    // more than two games a match
		[InlineData(0, 10, 5, 4, 0, 0)]     // fewer games than matches
		[InlineData(-1, 10, 5, 4, 2, 0)]    // no class
		[InlineData(0, 5, 5, 4, 2, 0)]      // not more teams than matches
		public void LKZBerechnen_Branches(int nSpielklasse, int nMannschaften, int nPunktspiele, int nPK1G, int nPK1V, double dLKZ)
		{
			CLKZ_Data data = Spieler(nSpielklasse, nMannschaften, nPunktspiele, nPK1G, nPK1V, 0, 0, 0, 0);
			// The index 0 selects which stSpieler entry is computed; the result is read back from
			// that entry's dLKZ.
			data.LKZBerechnen(0);
			Assert.Equal(dLKZ, data.stSpieler[0].dLKZ);
		}

		[Fact]
		public void ErrorToStruct_FlagsTheFieldsInError()
		{
			// Too few games: the matches and only the filled fields.
			CLKZ_Data data = Spieler(0, 10, 5, 2, 0, 0, 1, 0, 0);
			// PK1G 2 and PK2V 1 make 3 games in 5 matches, so the match count and only the two
			// nonzero game fields must be flagged, while the empty PK1V and the team count stay
			// clear.
			data.ErrorToStruct(0);
			Assert.True(data.IsError(CLKZ_Data.eStructTyp.ANZAHLPUNKTSPIELE));
			Assert.True(data.IsError(CLKZ_Data.eStructTyp.PK1G));
			Assert.True(data.IsError(CLKZ_Data.eStructTyp.PK2V));
			Assert.False(data.IsError(CLKZ_Data.eStructTyp.PK1V));
			Assert.False(data.IsError(CLKZ_Data.eStructTyp.ANZAHLMANNSCHAFTEN));

			// Not more teams than matches: teams and matches.
			data = Spieler(0, 5, 5, 4, 2, 2, 1, 1, 0);
			// Here the games add up to 10, which is allowed for 5 matches, so only the 5 teams
			// against 5 matches are flagged and PK1G stays clear.
			data.ErrorToStruct(0);
			Assert.True(data.IsError(CLKZ_Data.eStructTyp.ANZAHLMANNSCHAFTEN));
			Assert.True(data.IsError(CLKZ_Data.eStructTyp.ANZAHLPUNKTSPIELE));
			Assert.False(data.IsError(CLKZ_Data.eStructTyp.PK1G));

			// No class.
			data = Spieler(-1, 10, 5, 4, 2, 2, 1, 1, 0);
			data.ErrorToStruct(0);
			Assert.True(data.IsError(CLKZ_Data.eStructTyp.SPIELKLASSE));

			// Valid, and the flags set before are cleared.
			data.nSpielklasse = 0;
			// The same object is used again, so this checks that ErrorToStruct also clears flags
			// from the call before and does not only add to them.
			data.ErrorToStruct(0);
			Assert.False(data.IsError(CLKZ_Data.eStructTyp.ALLE));
		}

		[Fact]
		public void SortiereSpieler_ByLKZAndBackToLineUp()
		{
			// Three players in line-up order, numbered 1 to 3, with LKZ 100, 300 and 200; sorting
			// by LKZ must give the order 2, 3, 1, highest first.
			CLKZ_Data data = new CLKZ_Data(3);
			data.stSpieler[0].dLKZ = 100;
			data.stSpieler[1].dLKZ = 300;
			data.stSpieler[2].dLKZ = 200;
			int nLoaded = 0;
			// Counts the _LoadLKZData events: the two sorts below must raise it once each, and the
			// sort in the single view must not raise it.
			data._LoadLKZData += () => nLoaded++;

			data.SortiereSpieler(CLKZ_Data.eSORTIERUNG.LKZ);
			Assert.Equal(new[] { 2, 3, 1 }, data.stSpieler.Select(s => s.nSpielerNr));
			Assert.Equal(CLKZ_Data.eSORTIERUNG.LKZ, data.SortOrder);

			data.SortiereSpieler(CLKZ_Data.eSORTIERUNG.AUFSTELLUNG);
			Assert.Equal(new[] { 1, 2, 3 }, data.stSpieler.Select(s => s.nSpielerNr));
			Assert.Equal(2, nLoaded);

			// The single view is never sorted.
			data.SetEinzelAnzeige(true);
			data.SortiereSpieler(CLKZ_Data.eSORTIERUNG.LKZ);
			Assert.Equal(new[] { 1, 2, 3 }, data.stSpieler.Select(s => s.nSpielerNr));
			Assert.Equal(2, nLoaded);
		}

		[Fact]
		public void Ini_SettingsRoundTrip()
		{
			CLKZ_Data data = new CLKZ_Data(6);
			data.m_strIniFile = m_strIniFile;
			data.fSysTray = data.fOnTop = data.fThickLine = data.fShowTooltip = true;
			data.fDezAusgabe = data.fAutoCalc = data.fSaveData = data.fSaveSortorder = true;
			data.SortOrder = CLKZ_Data.eSORTIERUNG.LKZ;
			data.BKColor = Color.FromArgb(1, 2, 3);
			data.ErrorColor = Color.FromArgb(200, 100, 50);
			// Player 4 is made current here and must come back as nAktSpieler 4.
			data.SetAktSpieler(4);
			data.SaveStandardData();

			// As at the start: GetStandardData looks the current player up among 20 players.
			CLKZ_Data read = new CLKZ_Data(20);
			read.m_strIniFile = m_strIniFile;
			// GetCommonData runs before GetStandardData. The count of 6 read back shows that
			// nAnzahlSpieler comes from the file and not from the constructor's 20.
			read.GetCommonData();
			read.GetStandardData();
			Assert.True(read.fSysTray && read.fOnTop && read.fThickLine && read.fShowTooltip);
			Assert.True(read.fDezAusgabe && read.fAutoCalc && read.fSaveData && read.fSaveSortorder);
			Assert.False(read.fIsEinzelAnzeige);
			Assert.Equal(CLKZ_Data.eSORTIERUNG.LKZ, read.SortOrder);
			Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), read.BKColor.ToArgb());
			Assert.Equal(Color.FromArgb(200, 100, 50).ToArgb(), read.ErrorColor.ToArgb());
			Assert.Equal(4, read.nAktSpieler);
			Assert.Equal(6, read.nAnzahlSpieler);
		}

		[Fact]
		public void Ini_PlayersRoundTrip_EachUnderItsOwnNumber()
		{
			CLKZ_Data data = new CLKZ_Data(6);
			data.m_strIniFile = m_strIniFile;
			data.fSaveData = true;
			data.nSpielklasse = 2;
			data.nAnzahlMannschaften = 8;
			data.stSpieler[2].nAnzahlPunktspiele = 5;
			data.stSpieler[2].nPK1G = 4;
			data.stSpieler[2].nPK3V = 3;
			// With LKZ 300 this player (number 3) stands first after the sort below. The record
			// must still be read back into index 2, which shows that records are stored under the
			// player number and not under the position in the array.
			data.stSpieler[2].dLKZ = 300;
			data.SetSpielerName(2, "Anna");
			// Saved while sorted by LKZ: player 3 stands first.
			data.SortiereSpieler(CLKZ_Data.eSORTIERUNG.LKZ);
			data.SaveLKZData();

			CLKZ_Data read = new CLKZ_Data(6);
			read.m_strIniFile = m_strIniFile;
			read.GetLKZData();
			Assert.Equal(2, read.nSpielklasse);
			Assert.Equal(8, read.nAnzahlMannschaften);
			CLKZ_Data.SPIELER sp = read.stSpieler[2];
			Assert.Equal(new[] { 3, 5, 4, 3 }, new[] { sp.nSpielerNr, sp.nAnzahlPunktspiele, sp.nPK1G, sp.nPK3V });
			Assert.Equal("Anna", sp.strSpielerName);
			Assert.True(sp.fHasName);
			// A player with no name entered reads back with the default name built from its
			// number.
			Assert.Equal("Nr. 1", read.stSpieler[0].strSpielerName);

			// Saved with no class selected.
			data.nSpielklasse = -1;
			data.SaveLKZData();
			StringBuilder strRecord = new StringBuilder(256);
			// Reads the raw Spieler3 record through the form's profile-string wrapper. With no
			// class selected it must still be 18 characters long, and reading it back must give
			// the class -1 and the unchanged PK1G of 4.
			frmLKZ.GetPrivateProfileString("Mannschaft", "Spieler3", "", strRecord, 256, m_strIniFile);
			Assert.Equal(18, strRecord.Length);
			read.GetLKZData();
			Assert.Equal(-1, read.nSpielklasse);
			Assert.Equal(4, read.stSpieler[2].nPK1G);
		}

		[Fact]
		public void Ini_PlayerWithoutRecord_IsResetAndLeavesTheOthers()
		{
			// Only Spieler1 has a record. Player 2 was given PK1G 7 beforehand and must come back
			// with its number 2, 1 match and PK1G 0, so a missing record resets the player instead
			// of keeping the old values.
			frmLKZ.WritePrivateProfileString("Mannschaft", "Spieler1", "001005040202010100", m_strIniFile);
			CLKZ_Data read = new CLKZ_Data(2);
			read.m_strIniFile = m_strIniFile;
			read.stSpieler[1].nPK1G = 7;
			read.GetLKZData();

			Assert.Equal(new[] { 1, 5, 4, 2 }, new[] { read.stSpieler[0].nSpielerNr, read.stSpieler[0].nAnzahlPunktspiele, read.stSpieler[0].nPK1G, read.stSpieler[0].nPK1V });
			Assert.Equal(new[] { 2, 1, 0 }, new[] { read.stSpieler[1].nSpielerNr, read.stSpieler[1].nAnzahlPunktspiele, read.stSpieler[1].nPK1G });
		}
	}
}
