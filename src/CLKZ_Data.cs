/*
 * Computes an LKZ value for each player of a team, or for a single player, from a team-wide class
 * index and team count plus each player's Punktspiele and won/lost counts in three PK groups, and
 * keeps a set of error flags per player next to the results. Settings and player records are read
 * from and written to LKZ.ini in the executable's folder through frmLKZ's profile-string helpers.
 * GetCommonData has to run before GetStandardData and GetLKZData, because the EinSpieler or
 * Mannschaft section those two use depends on the ShowEinzel flag it reads. GetLKZData parses
 * fixed 18-character records and then runs LKZBerechnen and ErrorToStruct for each player, and
 * SaveLKZData writes the same format back. The player array can be reordered by LKZ or by player
 * number, so per-player getters find the current player by its number on each call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace LKZ_Rechner
{
    /// <summary>
    /// State is split in two: nSpielklasse and nAnzahlMannschaften apply to the whole team, while
    /// Punktspiele, PK counts, results and error flags live per player in _stSpieler.
    /// </summary>
    public class CLKZ_Data
    {

        #region Public Structs

        /// <summary>
        /// Pairs a class label with a point value. ToString returns only the label, which is the
        /// text WinForms list controls display for an object item.
        /// </summary>
        public struct ItemData
        {
           public string Spielklasse;
           public int    Punktzahl;

            public ItemData(string _Spielklasse, int _Punktzahl)
	        {
                Punktzahl   = _Punktzahl;
                Spielklasse = _Spielklasse;
	        }

            override public string ToString()
            {
                return Spielklasse;
            }
        }
        #endregion // Public Structs

        #region Private Structs

        /// <summary>
        /// One player's inputs (Punktspiele and won/lost counts for PK1 to PK3), its results (dLKZ
        /// and nLKZ) and its own error flags. nSpielerNr is the player's fixed number and stays the
        /// same through sorting, while the player's position in the array does not.
        /// </summary>
        public class SPIELER
        {
            private int     _nSpielerNr;
            private string  _strSpielerName;
            private int     _nAnzahlPunktspiele;
            private int     _nPK1G;
            private int     _nPK1V;
            private int     _nPK2G;
            private int     _nPK2V;
            private int     _nPK3G;
            private int     _nPK3V;
            /// <summary>
            /// _dLKZ holds the result rounded to three decimals and _nLKZ the same result rounded
            /// to a whole number. Both are set by LKZBerechnen and by the copy constructor.
            /// </summary>
            private double  _dLKZ;
            private int     _nLKZ;
            /// <summary>
            /// True when the player's name differs from the default "Nr. n"; set by SetSpielerName,
            /// GetLKZData, SetHasName and SetHasNoName.
            /// </summary>
            private bool    _fHasName;
            /// <summary>
            /// Each player owns its own flag set, created together with the player. Init below does
            /// not reset it, so stale flags are cleared through ClearPKError or rebuilt by
            /// ErrorToStruct.
            /// </summary>
            public LKZ_ERROR stError = new LKZ_ERROR();

            public SPIELER(int nNummer)
            {
                Init(nNummer);
            }

            ~SPIELER()
            {
                this.stError = null;
            }

            public int nSpielerNr
            {
                set
                {
                   _nSpielerNr = value; 
                }
                get
                {
                    return _nSpielerNr;
                }
            }

            public string strSpielerName
            {
                set
                {
                    _strSpielerName = value;
                }
                get
                {
                    return _strSpielerName;
                }
            }


            public int nAnzahlPunktspiele
            {
                set
                {
                   _nAnzahlPunktspiele = value;  
                }
                get
                {
                    return _nAnzahlPunktspiele;
                }
            }
            public int nPK1G
            {
                set
                {
                   _nPK1G = value;  
                }
                get
                {
                    return _nPK1G;
                }
            }
            public int nPK1V
            {
                set
                {
                    _nPK1V = value;
                }
                get
                {
                    return _nPK1V;
                }
            }

            public int nPK2G
            {
                set
                {
                    _nPK2G = value;
                }
                get
                {
                    return _nPK2G;
                }
            }

            public int nPK2V
            {
                set
                {
                    _nPK2V = value;
                }
                get
                {
                    return _nPK2V;
                }
            }
            public int nPK3G
            {
                set
                {
                    _nPK3G = value;
                }
                get
                {
                    return _nPK3G;
                }
            }
            public int nPK3V
            {
                set
                {
                    _nPK3V = value;
                }
                get
                {
                    return _nPK3V;
                }
            }

            public double dLKZ
            {
                set
                {
                    _dLKZ = value;
                }
                get
                {
                    return _dLKZ;
                }
            }


            public int nLKZ
            {
                set
                {
                    _nLKZ = value;
                }
                get
                {
                    return _nLKZ;
                }
            }

            public bool fHasName
            {
                set
                {
                    _fHasName = value;
                }
                get
                {
                    return _fHasName;
                }
            }

            /// <summary>
            /// Resets to the defaults for number nSpieler. The name "Nr. n" is the same text
            /// SetSpielerName treats as no name, and Punktspiele starts at 1, the same floor
            /// SetAnzahlPunktspiele applies to a 0. stError is left as it is.
            /// </summary>
            public void Init(int nSpieler)
            {
                this.nSpielerNr         = nSpieler;
                this.strSpielerName     = String.Format("Nr. {0}", nSpieler);
                this.nAnzahlPunktspiele = 1;
                this.nPK1G              = 0;
                this.nPK1V              = 0;
                this.nPK2G              = 0;
                this.nPK2V              = 0;
                this.nPK3G              = 0;
                this.nPK3V              = 0;
                this.dLKZ               = 0;
                this.nLKZ               = 0;
                this.fHasName           = false;

            }

            /// <summary>
            /// Holds one flag per eStructTyp member except ALLE. SetError and IsError map between
            /// the enum and these flags, and a true flag marks that input as inconsistent.
            /// </summary>
            public class LKZ_ERROR
            {
                private bool    _fSpielklasse;
                private bool    _fAnzahlMannschaften;
                private bool    _fAnzahlPunktspiele;
                private bool    _fPK1G;
                private bool    _fPK1V;
                private bool    _fPK2G;
                private bool    _fPK2V;
                private bool    _fPK3G;
                private bool    _fPK3V;

                public LKZ_ERROR()
                {
                    Init();
                }

                public bool fSpielklasse
                {
                    get
                    {
                        return _fSpielklasse;
                    }
                    set
                    {
                        _fSpielklasse = value;
                    }
                }

                public bool fAnzahlMannschaften
                {
                    get
                    {
                        return _fAnzahlMannschaften;
                    }
                    set
                    {
                        _fAnzahlMannschaften = value;
                    }
                }

                public bool fAnzahlPunktspiele
                {
                    get
                    {
                        return _fAnzahlPunktspiele;
                    }
                    set
                    {
                        _fAnzahlPunktspiele = value;
                    }
                }

                public bool fPK1G
                {
                    get
                    {
                        return _fPK1G;
                    }
                    set
                    {
                        _fPK1G = value;
                    }
                }

                public bool fPK1V
                {
                    get
                    {
                        return _fPK1V;
                    }
                    set
                    {
                        _fPK1V = value;
                    }
                }

                public bool fPK2G
                {
                    get
                    {
                        return _fPK2G;
                    }
                    set
                    {
                        _fPK2G = value;
                    }
                }

                public bool fPK2V
                {
                    get
                    {
                        return _fPK2V;
                    }
                    set
                    {
                        _fPK2V = value;
                    }
                }

                public bool fPK3G
                {
                    get
                    {
                        return _fPK3G;
                    }
                    set
                    {
                        _fPK3G = value;
                    }
                }

                public bool fPK3V
                {
                    get
                    {
                        return _fPK3V;
                    }
                    set
                    {
                        _fPK3V = value;
                    }
                }

                /// <summary>
                /// Clears all nine flags, including fSpielklasse, which ClearPKError leaves
                /// untouched.
                /// </summary>
                public void Init()
                {
                    _fAnzahlMannschaften    = false;
                    _fAnzahlPunktspiele     = false;
                    _fPK1G                  = false;
                    _fPK1V                  = false;
                    _fPK2G                  = false;
                    _fPK2V                  = false;
                    _fPK3G                  = false;
                    _fPK3V                  = false;
                    _fSpielklasse           = false;
                }
            }    
        }
        #endregion // Private Structs

        #region Defines for this class

        /// <summary>
        /// Names the input fields that can carry an error: SPIELKLASSE is 0 and PK3V is 8. ALLE
        /// (-1) has no flag of its own. SetError matches no case for it and changes nothing, while
        /// IsError treats it, like any unlisted value, as a request for the OR of all flags.
        /// </summary>
        public enum eStructTyp
        {
            ALLE = -1,
            SPIELKLASSE,
            ANZAHLMANNSCHAFTEN,
            ANZAHLPUNKTSPIELE,
            PK1G,
            PK1V,
            PK2G,
            PK2V,
            PK3G,
            PK3V
        };

        /// <summary>
        /// KEIN is the start value. Init picks EINSPIELER for one player and MANNSCHAFT otherwise,
        /// and GetCommonData sets EINSPIELER when ShowEinzel is 1.
        /// </summary>
        public enum eManschaftsTyp
        {
            KEIN = -1,
            EINSPIELER,
            MANNSCHAFT
        }

        /// <summary>
        /// AUFSTELLUNG (0) and LKZ (1) are the numbers SaveStandardData writes as SortOrder and
        /// GetStandardData maps back. Any other stored number loads as AUFSTELLUNG.
        /// </summary>
        public enum eSORTIERUNG
        {
            KEIN = -1,
            AUFSTELLUNG,
            LKZ
        }

        /// <summary>
        /// Starts at 1 so that KEIN can stay at -1. Its values do not match eStructTyp.
        /// </summary>
        public enum ePK
        {
            KEIN = -1,
            PK1G = 1,
            PK1V,
            PK2G,
            PK2V,
            PK3G,
            PK3V
        }

        public enum ePaintObject
        {
            DIALOG,
            TABCTRL
        }

        public enum eRICHTUNG
        {
            UP = 1,
            DOWN
        }

        #endregion // Defines for this class



        #region private / public member
        /// <summary>
        /// Number of players in use. Loops over players run to this count rather than to
        /// _stSpieler.Length, so the array must hold at least this many entries.
        /// </summary>
        private int     _nAnzahlSpieler     = 0;
        /// <summary>
        /// Player number (nSpielerNr, which starts at 1) of the current player, not an array index.
        /// Init sets it to 0, which matches no player, so the index lookup then falls back to
        /// position 0.
        /// </summary>
        private int     _nAktSpieler        = 0;
        /// <summary>
        /// Array position of the current player as last computed by the nAktSpieler setter. The
        /// nAktSpielerIndex getter searches again instead of reading this field.
        /// </summary>
        private int     _nAktSpielerIndex   = 0;
        /// <summary>
        /// Team-wide class index: 0 to 12 map to a base value in GetSpielklassePunkte, and -1 means
        /// none is selected. A -1 makes LKZBerechnen produce 0 and makes ErrorToStruct set
        /// fSpielklasse.
        /// </summary>
        private int     _nSpielklasse       = 0;
        /// <summary>
        /// Team-wide count of teams. LKZBerechnen divides by one less than this value, and only
        /// when it exceeds the player's Punktspiele. It starts at 1 here, but Init sets it to 0.
        /// </summary>
        private int     _nAnzahlMannschaften = 1;
        /// <summary>
        /// The default background is the RGB colour 255/255/192. Init and the default in
        /// GetCommonData use the same value, so all three places agree.
        /// </summary>
        private System.Drawing.Color  _BKColor = System.Drawing.Color.FromArgb(255, 255, 192);
        private System.Drawing.Color  _ErrorColor = System.Drawing.Color.FromName("Red");
        private bool _fOnTop        = false;
        private bool _fAutoCalc     = false;
        private bool _fDezAusgabe   = false;
        private bool _fSaveData     = false;
        private bool _fIsEinzelAnzeige = false;
        private bool _fShowTooltip = false;
        private bool _fSaveSortorder = false;
        private eSORTIERUNG _SortOrder = eSORTIERUNG.AUFSTELLUNG;
        private bool _fThickLine = false;
        private bool _fSysTray = false;
        /// <summary>
        /// Holds the value set by Init or GetCommonData; the shown code only writes it.
        /// </summary>
        private eManschaftsTyp  _MannschaftsTyp     = eManschaftsTyp.KEIN;
        /// <summary>
        /// Players in display order. Sorting reorders the references in place, so a player's
        /// position changes while its nSpielerNr stays the same.
        /// </summary>
        private SPIELER[]       _stSpieler;
        /// <summary>
        /// Full path of LKZ.ini. Every profile read and write in this class uses it.
        /// </summary>
        private string          _m_strIniFile;
        #endregion //private / public member

        #region events
        /// <summary>
        /// Raised by SortiereSpieler after each attempt in team view, including after an unknown
        /// sort order, so subscribers can read the reordered array.
        /// </summary>
        public event LoadLKZData_EventHandler _LoadLKZData;
        public delegate void LoadLKZData_EventHandler();
        #endregion //events

        #region Konstruktoren
        /// <summary>
        /// Creates Anzahlspieler players numbered 1 to Anzahlspieler, so position i holds player
        /// i+1 until the first sort. Settings keep their field defaults until GetCommonData and
        /// GetStandardData read them.
        /// </summary>
        public CLKZ_Data(int Anzahlspieler)
        {
            this.nAnzahlSpieler = Anzahlspieler;

            this._stSpieler = new SPIELER[nAnzahlSpieler];
            for (int i = 0; i < nAnzahlSpieler; i++)
            {
                this._stSpieler[i] = new SPIELER(i + 1);
            }

            // Builds the INI path in the folder of the running executable.
            this._m_strIniFile = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\" + "LKZ.ini";
           
        }
        /// <summary>
        /// Copy-Konstruktor
        /// </summary>
        /// <param name="CopyData"></param>
        public CLKZ_Data(CLKZ_Data CopyData)
        {
            // Settings are copied value by value, and players are rebuilt as new SPIELER objects,
            // so changes to the copy do not reach CopyData's players. Error flags are not copied
            // and start cleared, and _LoadLKZData subscribers are not carried over.
            this.BKColor            = CopyData.BKColor;
            this.ErrorColor         = CopyData.ErrorColor;
            this._fAutoCalc          = CopyData._fAutoCalc;
            this._fDezAusgabe        = CopyData._fDezAusgabe;
            this._fIsEinzelAnzeige   = CopyData._fIsEinzelAnzeige;
            this._fOnTop             = CopyData._fOnTop;
            this._fSaveData          = CopyData._fSaveData;
            this._fSaveSortorder     = CopyData._fSaveSortorder;
            this._fShowTooltip       = CopyData._fShowTooltip;
            this._fSysTray           = CopyData._fSysTray;
            this._fThickLine         = CopyData._fThickLine;
            this._m_strIniFile       = CopyData._m_strIniFile;
            this._MannschaftsTyp     = CopyData._MannschaftsTyp;
            this._nAktSpieler        = CopyData._nAktSpieler;
            this._nAktSpielerIndex   = CopyData.nAktSpielerIndex;
            this._nAnzahlMannschaften= CopyData._nAnzahlMannschaften;
            this._nAnzahlSpieler     = CopyData._nAnzahlSpieler;
            this._nSpielklasse       = CopyData._nSpielklasse;
            this._SortOrder          = CopyData._SortOrder;
            // The new array gets CopyData's player count, not its array length, and the loop fills
            // exactly that many entries.
            this._stSpieler          = new SPIELER[_nAnzahlSpieler];

            for (int i = 0; i < nAnzahlSpieler; i++)
            {
                // Each player is created with number i+1 and then given CopyData's nSpielerNr. A
                // sorted source therefore keeps both its order and its numbering in the copy.
                this._stSpieler[i] = new SPIELER(i + 1);
                this._stSpieler[i].dLKZ                 = CopyData._stSpieler[i].dLKZ;
                this._stSpieler[i].fHasName             = CopyData._stSpieler[i].fHasName;
                this._stSpieler[i].nAnzahlPunktspiele   = CopyData._stSpieler[i].nAnzahlPunktspiele;
                this._stSpieler[i].nLKZ                 = CopyData._stSpieler[i].nLKZ;
                this._stSpieler[i].nPK1G                = CopyData._stSpieler[i].nPK1G;
                this._stSpieler[i].nPK1V                = CopyData._stSpieler[i].nPK1V;
                this._stSpieler[i].nPK2G                = CopyData._stSpieler[i].nPK2G;
                this._stSpieler[i].nPK2V                = CopyData._stSpieler[i].nPK2V;
                this._stSpieler[i].nPK3G                = CopyData._stSpieler[i].nPK3G;
                this._stSpieler[i].nPK3V                = CopyData._stSpieler[i].nPK3V;
                this._stSpieler[i].nSpielerNr           = CopyData._stSpieler[i].nSpielerNr;
                this._stSpieler[i].strSpielerName       = CopyData._stSpieler[i].strSpielerName;
            }
        }

        ~CLKZ_Data()
        {       
            for (int c = 0; c < _nAnzahlSpieler; c++)
            {
                _stSpieler[c] = null;
            }
        }
        #endregion // Konstruktoren

        #region Properties

        /// <summary>
        /// Changing the count does not resize _stSpieler; ResizeSpieler changes the array
        /// separately.
        /// </summary>
        public int nAnzahlSpieler
        {
            set
            {
                _nAnzahlSpieler = value;
            }
            get
            {
                return _nAnzahlSpieler;
            }

        }

        /// <summary>
        /// Setting a player number also recomputes the cached index by searching the array. If a
        /// sort happens afterwards, the cached value can be out of date, while the nAktSpielerIndex
        /// getter searches again on every read.
        /// </summary>
        public int nAktSpieler
        {
            set
            {
                _nAktSpieler = value;
                _nAktSpielerIndex = GetAktSpielerIndex();
            }
            get
            {
                return _nAktSpieler;
            }
        }
        /// <summary>
        /// returns the index of the current player. 0 if the player is not found!
        /// </summary>
        public int nAktSpielerIndex
        {
            set
            {
                _nAktSpielerIndex = value;
            }
            get
            {
                // Searches on every read, so the result stays correct after a sort moves the
                // current player.
                return GetAktSpielerIndex();
            }

        }

        public int nSpielklasse
        {
            set
            {
                _nSpielklasse = value;
            }
            get
            {
                return _nSpielklasse;
            }
        }

        public int nAnzahlMannschaften
        {
            set
            {
              _nAnzahlMannschaften = value;
            }
            get
            {
                return _nAnzahlMannschaften;
            }
        }

        public Color BKColor
        {
            set
            {
                _BKColor = value;
            }
            get
            {
                return _BKColor;
            }
        }

        public Color ErrorColor
        {
            set
            {
                _ErrorColor = value;
            }
            get
            {
                return _ErrorColor;
            }
        }

        public bool fOnTop
        {
            set
            {
                _fOnTop = value;
            }
            get
            {
                return _fOnTop;
            }
        }

        public bool fAutoCalc
        {
            set
            {
              _fAutoCalc = value;
            }
            get
            {
                return _fAutoCalc;
            }
        }


        public bool fDezAusgabe
        {
            set
            {
                _fDezAusgabe = value;
            }
            get
            {
                return _fDezAusgabe;
            }
        }

        public bool fSaveData
        {
            set
            {
                _fSaveData = value;
            }
            get
            {
                return _fSaveData;
            }
        }

        public bool fIsEinzelAnzeige
        {
            set
            {
                _fIsEinzelAnzeige = value;
            }
            get
            {
                return _fIsEinzelAnzeige;
            }
        }

        public bool fShowTooltip
        {
            set
            {
                this._fShowTooltip = value;
            }
            get
            {
                return this._fShowTooltip;
            }
        }


        public bool fSaveSortorder
        {
            set
            {
                this._fSaveSortorder = value;
            }
            get
            {
                return this._fSaveSortorder;
            }
        }

        public eSORTIERUNG SortOrder
        {
            set
            {
                this._SortOrder = value;
            }
            get
            {
                return this._SortOrder;
            }
        }

        public bool fThickLine
        {
            set
            {
                this._fThickLine = value;
            }
            get
            {
                return this._fThickLine;
            }
        }

        public bool fSysTray
        {
            set
            {
                this._fSysTray = value;
            }
            get
            {
                return this._fSysTray;
            }
        }

        public eManschaftsTyp MannschaftsTyp
        {
            set
            {
                this._MannschaftsTyp = value;
            }
            get
            {
                return this._MannschaftsTyp;
            }
        }

        /// <summary>
        /// Replaces the array reference without changing nAnzahlSpieler, so the caller keeps the
        /// two in step.
        /// </summary>
        public SPIELER[] stSpieler
        {
            set
            {
                this._stSpieler = value;
            }
            get
            {
                return this._stSpieler;
            }

        }

        /// <summary>
        /// Changing the path redirects every later load and save.
        /// </summary>
        public string m_strIniFile
        {
            set
            {
                this._m_strIniFile = value;
            }
            get
            {
                return this._m_strIniFile;
            }
        }
        #endregion // Properties

        #region Class - Functions
        /// <summary>
        /// Initialisieren der Daten
        /// </summary>
        public void Init(int nAnzahlspieler)
        {
          
            // Resets every setting and re-initialises the first nAnzahlspieler players, so
            // _stSpieler must already hold that many. _nAnzahlMannschaften and _nAktSpieler become
            // 0. _nAktSpielerIndex and the players' error flags are not touched.
            this._nAnzahlSpieler    = nAnzahlspieler;
            this._nAktSpieler       = 0;
            this._nSpielklasse      = 0;
            this._nAnzahlMannschaften = 0;
            this._BKColor                 = System.Drawing.Color.FromArgb(255, 255, 192);
            this._ErrorColor              = Color.Red;

            this._fOnTop              = false;
            this._fAutoCalc           = false;
            this._fDezAusgabe         = false;
            this._fSaveData           = false;
            this._fIsEinzelAnzeige    = false;
            this._fShowTooltip        = false;
            this._fSaveSortorder      = false;
            this._SortOrder           = CLKZ_Data.eSORTIERUNG.AUFSTELLUNG;
            this._fThickLine          = false;
            this._fSysTray            = false;

            for (int i = 0; i < nAnzahlspieler; i++)
            {
                _stSpieler[i].Init(i + 1);
            }
            // One player selects the single-player type. For example, Init(1) gives EINSPIELER and
            // Init(6) gives MANNSCHAFT.
            if (1 == nAnzahlspieler)
            {
                this.MannschaftsTyp = eManschaftsTyp.EINSPIELER;
            }
            else
            {
                this.MannschaftsTyp = eManschaftsTyp.MANNSCHAFT;
            }
        }

        /// <summary>
        /// Löscht alle PK - Error und Directed - Error für den angegebenen Spieler
        /// </summary>
        public void ClearPKError(int nIndex)
        {
            // Clears eight of the nine flags. fSpielklasse keeps its value, and ErrorToStruct sets
            // it again from nSpielklasse.
            this.stSpieler[nIndex].stError.fAnzahlMannschaften = false;
            this.stSpieler[nIndex].stError.fAnzahlPunktspiele = false;
            this.stSpieler[nIndex].stError.fPK1G = false;
            this.stSpieler[nIndex].stError.fPK1V = false;
            this.stSpieler[nIndex].stError.fPK2G = false;
            this.stSpieler[nIndex].stError.fPK2V = false;
            this.stSpieler[nIndex].stError.fPK3G = false;
            this.stSpieler[nIndex].stError.fPK3V = false;
        }


        /// <summary>
        /// Berechnet die LKZ für einen Spieler
        /// </summary>
        /// <param name="nIndex">Index des Spielers im Array</param>
        public void LKZBerechnen(int nIndex)
        {
            double dLKZ         = 0.0;

            // nDirected is the class base value: 234 for class 0, falling to 18 for class 12, and
            // 0 otherwise. nSumPK counts every PK game, won or lost.
            int nDirected = GetSpielklassePunkte(this.nSpielklasse);
            int nSumPK = this.stSpieler[nIndex].nPK1G + this.stSpieler[nIndex].nPK1V + this.stSpieler[nIndex].nPK2G + this.stSpieler[nIndex].nPK2V + this.stSpieler[nIndex].nPK3G + this.stSpieler[nIndex].nPK3V;

            // The branch order matters. No PK games with more teams than Punktspiele gives just
            // the base value; for example, class 5, 8 teams, 1 Punktspiel and all PK at 0 gives
            // 144. Otherwise inconsistent input gives 0: more than two PK per Punktspiel, fewer PK
            // than Punktspiele, no class, or Punktspiele not below the team count.
            if ((0 == nSumPK) && (this.nAnzahlMannschaften > this.stSpieler[nIndex].nAnzahlPunktspiele))
            {
                ///
                /// --- Wenn keine Punkte aber mehr Mannschaften als Spiele
                ///
                dLKZ = nDirected;
            }
            else if (((this.stSpieler[nIndex].nAnzahlPunktspiele * 2) < nSumPK) ||
                     ((this.stSpieler[nIndex].nAnzahlPunktspiele > nSumPK)) ||
                     (this.nSpielklasse == -1) ||
                     (this.nAnzahlMannschaften <= this.stSpieler[nIndex].nAnzahlPunktspiele))
            {
                ///
                /// --- Wenn mehr Spiele als PK vorhanden sind oder Spielklasse nicht ausgewählt ist oder
                /// --- Anzahl Mannschaften <= Punktspiele
                ///
                dLKZ = 0.0;
            }
            else if (0 == nSumPK)
            {
                ///
                /// --- Wenn keinerlei Spiele vorhanden sind
                ///
                dLKZ = nDirected;
            }
            else
            {
                // This runs only with nSumPK above 0 and nAnzahlMannschaften above
                // nAnzahlPunktspiele, so neither divisor is 0 when Punktspiele is at least 0.
                // Example: class 5 (144), 8 teams, 4 Punktspiele, PK 2/1, 2/1, 1/1. The sum is 8
                // and the weighted value is 4.6-1+3-1+1-1 = 5.6. Multiplying by 4*2/8 = 1.0 and
                // then by 11/7 gives 8.8, and adding 144 gives 152.8.
                dLKZ = ((this.stSpieler[nIndex].nPK1G * 2.3) - this.stSpieler[nIndex].nPK1V +
                        (this.stSpieler[nIndex].nPK2G * 1.5) - this.stSpieler[nIndex].nPK2V +
                        (this.stSpieler[nIndex].nPK3G * 1.0) - this.stSpieler[nIndex].nPK3V) *
                        (this.stSpieler[nIndex].nAnzahlPunktspiele * 2.0 / nSumPK) *
                        (11.0 / (this.nAnzahlMannschaften - 1.0)) + nDirected;
            }

            // The value is stored to three places with halves rounded away from zero. nLKZ rounds
            // again to a whole number, so 152.8 becomes 153, and 152.5 also becomes 153 rather
            // than the 152 that default banker's rounding would give.
            dLKZ                           = Math.Round(dLKZ, 3, System.MidpointRounding.AwayFromZero);
            this.stSpieler[nIndex].dLKZ = dLKZ;
            this.stSpieler[nIndex].nLKZ = Convert.ToInt32(Math.Round(dLKZ, 0, System.MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Sichert die Fehler in die entsprechende Struktur im Array
        /// </summary>
        /// <param name="nIndex"></param>
        public void ErrorToStruct(int nIndex)
        {
            int nSpielklasse = -1;
            int nAnzahlMannschaften = 0;
            int nPunktspiele = 0;
            double dPK1G = 0.0;
            double dPK1V = 0.0;
            double dPK2G = 0.0;
            double dPK2V = 0.0;
            double dPK3G = 0.0;
            double dPK3V = 0.0;

            /// Zuweisung der Werte
            nSpielklasse = this.nSpielklasse;
            // fSpielklasse is set directly from the class, with -1 meaning none. It is the only
            // flag this method writes without SetError.
            this.stSpieler[nIndex].stError.fSpielklasse = (nSpielklasse == -1);

            nAnzahlMannschaften = this.nAnzahlMannschaften;
            nPunktspiele        = this.stSpieler[nIndex].nAnzahlPunktspiele;
            // The counts are held as doubles for the comparisons below and turned back into ints
            // for the sum. They start as ints, so the round trip keeps them exact.
            dPK1G               = this.stSpieler[nIndex].nPK1G;
            dPK1V               = this.stSpieler[nIndex].nPK1V;
            dPK2G               = this.stSpieler[nIndex].nPK2G;
            dPK2V               = this.stSpieler[nIndex].nPK2V;
            dPK3G               = this.stSpieler[nIndex].nPK3G;
            dPK3V               = this.stSpieler[nIndex].nPK3V;

            /// 1. Zunächst die Testen PK < Anzahl Punktspiele und PK > Anzahl Punktspiele
            int Summe = Convert.ToInt32(dPK1G) + Convert.ToInt32(dPK1V) + Convert.ToInt32(dPK2G) + Convert.ToInt32(dPK2V) + Convert.ToInt32(dPK3G) + Convert.ToInt32(dPK3V); 
            // A PK total is valid from nPunktspiele up to twice that, and a total of 0 also
            // passes. Example: 4 Punktspiele with PK 2,1,0,0,0,0 sums to 3, which is below 4, so
            // ANZAHLPUNKTSPIELE, PK1G and PK1V are flagged while the zero fields stay clear. A sum
            // of 9 would fail too, being above 8.
            if ((Summe < nPunktspiele && Summe != 0) || (Summe > (nPunktspiele * 2)))
            {
                this.SetError(nIndex, eStructTyp.ANZAHLPUNKTSPIELE, true);
                this.SetError(nIndex, eStructTyp.PK1G, (dPK1G > 0.0));  
                this.SetError(nIndex, eStructTyp.PK1V, (dPK1V > 0.0)); 
                this.SetError(nIndex, eStructTyp.PK2G, (dPK2G > 0.0)); 
                this.SetError(nIndex, eStructTyp.PK2V, (dPK2V > 0.0)); 
                this.SetError(nIndex, eStructTyp.PK3G, (dPK3G > 0.0)); 
                this.SetError(nIndex, eStructTyp.PK3V, (dPK3V > 0.0)); 
            }
            else
            {
                this.SetError(nIndex, eStructTyp.ANZAHLPUNKTSPIELE, false);
                this.SetError(nIndex, eStructTyp.PK1G, false);
                this.SetError(nIndex, eStructTyp.PK1V, false);
                this.SetError(nIndex, eStructTyp.PK2G, false);
                this.SetError(nIndex, eStructTyp.PK2V, false);
                this.SetError(nIndex, eStructTyp.PK3G, false);
                this.SetError(nIndex, eStructTyp.PK3V, false);
            }

            /// 2. Dann testen auf "Directed" Anzahl Mannschaften > Anzahl Punktspiele
            if (nPunktspiele >= nAnzahlMannschaften)
            {
                // Reached when Punktspiele is at least the team count. Whatever the flags held,
                // both end up true, so this overrides a cleared ANZAHLPUNKTSPIELE from step 1.
                // Example: 8 Punktspiele with 8 teams flags both.
                if ((false == this.stSpieler[nIndex].stError.fAnzahlMannschaften) ||
                    (false == this.stSpieler[nIndex].stError.fAnzahlPunktspiele))
                {
                    this.SetError(nIndex, eStructTyp.ANZAHLMANNSCHAFTEN, true); 
                    this.SetError(nIndex, eStructTyp.ANZAHLPUNKTSPIELE, true); 
                }
            }
            else
            {
                // Otherwise only the team flag is cleared. The Punktspiele flag keeps its step 1
                // result.
                this.SetError(nIndex, eStructTyp.ANZAHLMANNSCHAFTEN, false);
            }
        }

        /// <summary>
        /// Setzt den Fehler für den angegebenen Strukturtypen
        /// </summary>
        /// <param name="Index">Index im Spieler-Array</param>
        /// <param name="StructTyp">Strukturtyp </param>
        /// <param name="fSet">true wenn fehlerhaft</param>
        private void SetError(int Index, eStructTyp StructTyp, bool fSet)
        {
            // Maps each field to its flag on player Index. ALLE and any unlisted value match no
            // case and change nothing.
            switch (StructTyp)
            {
                case eStructTyp.SPIELKLASSE:
                    {
                        this.stSpieler[Index].stError.fSpielklasse = fSet;
                        break;
                    }


                case eStructTyp.ANZAHLMANNSCHAFTEN:
                    {
                        this.stSpieler[Index].stError.fAnzahlMannschaften = fSet;
                        break;
                    }


                case eStructTyp.ANZAHLPUNKTSPIELE:
                    {
                        this.stSpieler[Index].stError.fAnzahlPunktspiele = fSet;
                        break;
                    }


                case eStructTyp.PK1G:
                    {
                        this.stSpieler[Index].stError.fPK1G = fSet;
                        break;
                    }


                case eStructTyp.PK1V:
                    {
                        this.stSpieler[Index].stError.fPK1V = fSet;
                        break;
                    }

                case eStructTyp.PK2G:
                    {
                        this.stSpieler[Index].stError.fPK2G = fSet;
                        break;
                    }

                case eStructTyp.PK2V:
                    {
                        this.stSpieler[Index].stError.fPK2V = fSet;
                        break;
                    }

                case eStructTyp.PK3G:
                    {
                        this.stSpieler[Index].stError.fPK3G = fSet;
                        break;
                    }

                case eStructTyp.PK3V:
                    {
                        this.stSpieler[Index].stError.fPK3V = fSet;
                        break;
                    }
            }
        }

        /// <summary>
        /// Prüft ob ein Fehler in der Struktur vorhanden ist
        /// </summary>
        /// <param name="StructTyp">Zu prüfender Strukturtyp. ALLE prüft alle Strukturen des aktuellen Spielers</param>
        /// <returns>true wenn Fehler vorhanden, false wenn kein Fehler vorhanden ist</returns>
        public bool IsError(eStructTyp StructTyp)
        {
            bool fRetVal = false;

            // Always reads the current player, found through nAktSpielerIndex, so nAktSpieler has
            // to be set first. Unlike SetError, this method takes no index parameter.
            switch (StructTyp)
            {
                case eStructTyp.SPIELKLASSE:
                    {
                        fRetVal = this.stSpieler[this.nAktSpielerIndex].stError.fSpielklasse;
                        break;
                    }
                case eStructTyp.ANZAHLMANNSCHAFTEN:
                    {
                        fRetVal = this.stSpieler[this.nAktSpielerIndex].stError.fAnzahlMannschaften;
                        break;
                    }
                case eStructTyp.ANZAHLPUNKTSPIELE:
                    {
                        fRetVal = this.stSpieler[this.nAktSpielerIndex].stError.fAnzahlPunktspiele;
                        break;
                    }
                case eStructTyp.PK1G:
                    {
                        fRetVal = this.stSpieler[this.nAktSpielerIndex].stError.fPK1G;
                        break;
                    }
                case eStructTyp.PK1V:
                    {
                        fRetVal = this.stSpieler[this.nAktSpielerIndex].stError.fPK1V;
                        break;
                    }
                case eStructTyp.PK2G:
                    {
                        fRetVal = this.stSpieler[this.nAktSpielerIndex].stError.fPK2G;
                        break;
                    }
                case eStructTyp.PK2V:
                    {
                        fRetVal = this.stSpieler[this.nAktSpielerIndex].stError.fPK2V;
                        break;
                    }
                case eStructTyp.PK3G:
                    {
                        fRetVal = this.stSpieler[this.nAktSpielerIndex].stError.fPK3G;
                        break;
                    }
                case eStructTyp.PK3V:
                    {
                        fRetVal = this.stSpieler[this.nAktSpielerIndex].stError.fPK3V;
                        break;
                    }
                default:
                    {
                        // ALLE, or any unlisted value, gives true if any of the nine flags is set.
                        fRetVal = (this.stSpieler[this.nAktSpielerIndex].stError.fSpielklasse ||
                                   this.stSpieler[this.nAktSpielerIndex].stError.fAnzahlMannschaften ||
                                   this.stSpieler[this.nAktSpielerIndex].stError.fAnzahlPunktspiele ||
                                   this.stSpieler[this.nAktSpielerIndex].stError.fPK1G ||
                                   this.stSpieler[this.nAktSpielerIndex].stError.fPK1V ||
                                   this.stSpieler[this.nAktSpielerIndex].stError.fPK2G ||
                                   this.stSpieler[this.nAktSpielerIndex].stError.fPK2V ||
                                   this.stSpieler[this.nAktSpielerIndex].stError.fPK3G ||
                                   this.stSpieler[this.nAktSpielerIndex].stError.fPK3V);
                        break;
                    }
            }
            return fRetVal;
        }


        public bool IsEinzelAnzeige()
        {
            return this.fIsEinzelAnzeige;
        }

        /// <summary>
        /// Liefert die directed-Punkte der jeweiligen Spielklasse
        /// </summary>
        /// <param name="Spielklasse">Spielklasse der Mannschaft</param>
        /// <returns>directed-Punkte der jeweiligen Spielklasse</returns>
        private int GetSpielklassePunkte(int Spielklasse)
        {
            int nRetVal = 0;
            // The values fall by 18 per class step; for example, class 5 gives 144. A class of -1,
            // or anything outside 0 to 12, gives 0.
            switch (Spielklasse)
            {
                case 0:
                    {
                        nRetVal = 234;
                        break;
                    }
                case 1:
                    {
                        nRetVal = 216;
                        break;
                    }
                case 2:
                    {
                        nRetVal = 198;
                        break;
                    }
                case 3:
                    {
                        nRetVal = 180;
                        break;
                    }
                case 4:
                    {
                        nRetVal = 162;
                        break;
                    }
                case 5:
                    {
                        nRetVal = 144;
                        break;
                    }
                case 6:
                    {
                        nRetVal = 126;
                        break;
                    }
                case 7:
                    {
                        nRetVal = 108;
                        break;
                    }
                case 8:
                    {
                        nRetVal = 90;
                        break;
                    }
                case 9:
                    {
                        nRetVal = 72;
                        break;
                    }
                case 10:
                    {
                        nRetVal = 54;
                        break;
                    }
                case 11:
                    {
                        nRetVal = 36;
                        break;
                    }
                case 12:
                    {
                        nRetVal = 18;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            return nRetVal;
        }

        public void GetCommonData()
        {
            // One 256-character buffer is reused for every key, and each read overwrites it.
            System.Text.StringBuilder strTmp = new System.Text.StringBuilder(256);

            /*SysTray*/
            frmLKZ.GetPrivateProfileString("LKZ", "SysTray", "0", strTmp, 256, m_strIniFile);
            // Convert.ToInt32 throws FormatException for non-numeric text such as an empty value.
            // A 1 switches a flag on, while a 0 leaves the field as it was before this call.
            if (1 == Convert.ToInt32(strTmp.ToString()))
            {
                this._fSysTray = true;
            }

            /*Set "OnTop"*/
            frmLKZ.GetPrivateProfileString("LKZ", "OnTop", "0", strTmp, 256, m_strIniFile);
            if (1 == Convert.ToInt32(strTmp.ToString()))
            {
                this._fOnTop = true;
            }

            /*Show Einzel- or Mannschaftsview*/
            frmLKZ.GetPrivateProfileString("LKZ", "ShowEinzel", "0", strTmp, 256, m_strIniFile);
            // ShowEinzel decides which section GetStandardData and GetLKZData read, so this method
            // runs before them. A value of 1 also sets MannschaftsTyp to EINSPIELER.
            if (1 == Convert.ToInt32(strTmp.ToString()))
            {
                this._fIsEinzelAnzeige = true;
                if (this.fIsEinzelAnzeige)
                {
                    this._MannschaftsTyp = eManschaftsTyp.EINSPIELER;
                }
                else
                {
                    this.MannschaftsTyp = eManschaftsTyp.MANNSCHAFT;
                }
            }

            /*Show thick lines*/
            frmLKZ.GetPrivateProfileString("LKZ", "ThickLine", "0", strTmp, 256, m_strIniFile);
            if (1 == Convert.ToInt32(strTmp.ToString()))
            {
                this._fThickLine = true;
            }

            /*Show ToolTips*/
            frmLKZ.GetPrivateProfileString("LKZ", "TabTooltip", "0", strTmp, 256, m_strIniFile);
            if (1 == Convert.ToInt32(strTmp.ToString()))
            {
                this._fShowTooltip = true;
            }

            /*Background-Color*/
            frmLKZ.GetPrivateProfileString("LKZ", "BKColor", frmLKZ.ColorToUInt(System.Drawing.Color.FromArgb(255, 255, 192)).ToString(), strTmp, 256, m_strIniFile);
            // The default argument is the numeric form of the same colour the fields start with. A
            // stored number is the value SaveStandardData wrote with ColorToUInt and is turned
            // back with UIntToColor.
            if (0 < strTmp.ToString().Length)
            {
                this._BKColor = frmLKZ.UIntToColor(Convert.ToUInt32(strTmp.ToString()));
            }

            /*ErrorColor*/
            frmLKZ.GetPrivateProfileString("LKZ", "ErrorColor", frmLKZ.ColorToUInt(System.Drawing.Color.FromArgb(255, 0, 0)).ToString(), strTmp, 256, m_strIniFile);
            if (0 < strTmp.ToString().Length)
            {
                this._ErrorColor = frmLKZ.UIntToColor(Convert.ToUInt32(strTmp.ToString()));
            }
        }

        public void GetStandardData()
        {
            // The section depends on _fIsEinzelAnzeige, so GetCommonData or SetEinzelAnzeige must
            // have set it first. Single-player and team settings are kept apart this way.
            string strSection;
            /*
             * Initialisierung*/

            if (_fIsEinzelAnzeige)
            {
                strSection = "EinSpieler";
            }
            else
            {
                strSection = "Mannschaft";
            }

            StringBuilder strTmp = new StringBuilder(256);

            /*Set "Dezimal" - Ausgabe*/
            frmLKZ.GetPrivateProfileString(strSection, "Dezimal", "0", strTmp, 256, m_strIniFile);
            // Unlike GetCommonData, each flag here is assigned both ways, so a stored 0 turns it
            // off.
            _fDezAusgabe = Convert.ToInt32(strTmp.ToString()) == 1 ? true : false;
            frmLKZ.GetPrivateProfileString(strSection, "AutoCalc", "0", strTmp, 256, m_strIniFile);
            _fAutoCalc = Convert.ToInt32(strTmp.ToString()) == 1 ? true : false;
            frmLKZ.GetPrivateProfileString(strSection, "SaveData", "0", strTmp, 256, m_strIniFile);
            _fSaveData = Convert.ToInt32(strTmp.ToString()) == 1 ? true : false;
            frmLKZ.GetPrivateProfileString(strSection, "SaveSortOrder", "0", strTmp, 256, m_strIniFile);
            _fSaveSortorder = Convert.ToInt32(strTmp.ToString()) == 1 ? true : false;
            // The stored SortOrder is used only when SaveSortOrder is 1: a stored 1 gives LKZ, and
            // anything else gives AUFSTELLUNG. This only records the order; the sorting itself
            // happens in SortiereSpieler.
            if (_fSaveSortorder)
            {
                frmLKZ.GetPrivateProfileString(strSection, "SortOrder", "0", strTmp, 256, m_strIniFile);
                switch (Convert.ToInt32(strTmp.ToString()))
                {
                    case 0:
                        {
                            _SortOrder = eSORTIERUNG.AUFSTELLUNG;
                            break;
                        }
                    case 1:
                        {
                            _SortOrder = eSORTIERUNG.LKZ;
                            break;
                        }
                    default:
                        {
                            _SortOrder = eSORTIERUNG.AUFSTELLUNG;
                            break;
                        }
                }
            }
            else
            {
                _SortOrder = eSORTIERUNG.AUFSTELLUNG;
            }

            if (!_fIsEinzelAnzeige)
            {
                // In team view the count is clamped to 6..20, so 3 becomes 6 and 25 becomes 20.
                // Single view always uses 1. Only the count changes here, not the length of
                // _stSpieler.
                frmLKZ.GetPrivateProfileString(strSection, "Anzahlspieler", "6", strTmp, 256, m_strIniFile);
                int tmp = Convert.ToInt32(strTmp.ToString());
                if (tmp < 6)
                {
                    tmp = 6;
                }
                else if(tmp > 20)
                {
                    tmp = 20;
                }
                _nAnzahlSpieler = tmp;
            }
            else
            {
                _nAnzahlSpieler = 1;
            }

            frmLKZ.GetPrivateProfileString(strSection, "AktSpieler", "1", strTmp, 256, m_strIniFile);
            int nAktSpieler = Convert.ToInt32(strTmp.ToString());
            // Values outside 0..20 fall back to 1. A 0 is accepted but matches no player number,
            // so the index falls back to 0. Setting the property recomputes the cached index
            // against the current array order.
            if ((nAktSpieler < 0) || (nAktSpieler > 20))
            {
                this.nAktSpieler = 1;
            }
            else
            {
                this.nAktSpieler = nAktSpieler;
            }

        }

        public void GetLKZData()
        {
            string strSpieler;
            string strSection;
            string strSpielerName;
            string strCompare;
            StringBuilder strTmp = new StringBuilder(256);

            if (_fIsEinzelAnzeige)
            {
                strSection = "EinSpieler";
            }
            else
            {
                strSection = "Mannschaft";
            }



            // Without an INI file, every player is reset instead of read.
            if (true == File.Exists(this.m_strIniFile))
            {

                // The loop runs over player numbers 1..N and writes to position i-1, so it assumes
                // the array is in number order. Every branch below renumbers position i-1 as
                // player i.
                for (int i = 1; i <= _nAnzahlSpieler; i++)
                {
                    strSpieler = "Spieler" + i.ToString();

                    /*SpielerNamen*/
                    strSpielerName = "SpielerName" + i.ToString();
                    frmLKZ.GetPrivateProfileString(strSection, strSpielerName, "", strTmp, 256, m_strIniFile);
                    strCompare = strTmp.ToString();
                    // An empty name falls back to "EinSpieler" in single view or "Nr. i" in team
                    // view. fHasName becomes true only when the stored or fallback name differs
                    // from the name the player already holds.
                    if ((strSection == "EinSpieler") && (strTmp.Length == 0))
                    {
                        strCompare = "EinSpieler";
                    }
                    else if(0 == strTmp.Length)
                    {
                        strCompare = "Nr. " + i.ToString();
                    }

                    if (_stSpieler[i - 1].strSpielerName != strCompare)
                    {
                        _stSpieler[i - 1].strSpielerName = strCompare;
                       this._stSpieler[i - 1].fHasName  = true;
                    }
                    else
                    {
                        this._stSpieler[i - 1].fHasName = false;
                    }

                    /*Spieler-Daten*/
                    frmLKZ.GetPrivateProfileString(strSection, strSpieler, "", strTmp, 256, m_strIniFile);

                    // A record must be exactly 18 characters, nine two-digit fields. Any other
                    // non-empty length shows a message and resets the player, and an empty record
                    // resets it without a message. Text of the right length is parsed with
                    // Convert.ToInt32, which throws on non-numeric characters.
                    if ((18 != strTmp.ToString().Length) && (0 < strTmp.ToString().Length))
                    {
                        string strTmp2 = "Die gespeicherten Berechnungsdaten für Spieler " + i.ToString() + " sind fehlerhaft!";
                        MessageBox.Show(strTmp2, "Fehler");
                        _stSpieler[i - 1].Init(i);
                    }
                    else if(strTmp.Length == 0)
                    {
                        // An empty record resets player i.
                        _stSpieler[i - 1].Init(i);
                    }
                    else
                    {
                        GetSpielerdata(strTmp.ToString(), (i - 1));
                    }
                    // Flags are cleared for each player here and rebuilt by the loop below.
                    ClearPKError(i - 1);
                }
            }
            else
            {
                /// Wenn LKZ.ini nicht gefunden wird Einträge löschen
                for (int i = 1; i <= _nAnzahlSpieler; i++)
                {
                    this._stSpieler[i - 1].Init(i);
                    ClearPKError(i - 1);
                }
            }

            /// 2. Eintragen der Errors in die Fehler-Struktur und LKZ berechnen
            for (int i = 0; i < this._nAnzahlSpieler; i++)
            {
                // LKZ and flags are computed only after every record is read, because each record
                // also sets the team-wide class and team count that all players use; the last
                // record read decides them.
                this.LKZBerechnen(i);
                this.ErrorToStruct(i);
            }
        }

        private void GetSpielerdata(string strSpielerData, int nSpielerIndex)
        {
            // Layout by character offset: 0 class, 2 team count, 4 Punktspiele, then PK1 won/lost
            // at 6 and 8, PK2 at 10 and 12, PK3 at 14 and 16, each two characters. Example:
            // "050804020102010101" gives class 5, 8 teams, 4 Punktspiele and PK 2,1,2,1,1,1.
            string strTmp;

            
            /// Spieler
            strTmp = strSpielerData.Substring(0, 2);
            // A class of -1 is written as "-1", which fits 2 characters and parses back correctly.
            this._nSpielklasse = Convert.ToInt32(strTmp);
            strTmp = strSpielerData.Substring(2, 2);
            // Class and team count are team-wide, so each player's record overwrites them.
            // SaveLKZData writes the same values into every record.
            this._nAnzahlMannschaften = Convert.ToInt32(strTmp);
            // The player number comes from the array position, not from the record.
            this._stSpieler[nSpielerIndex].nSpielerNr = nSpielerIndex + 1;
            strTmp = strSpielerData.Substring(4, 2);
            this._stSpieler[nSpielerIndex].nAnzahlPunktspiele = Convert.ToInt32(strTmp);

            /// PK1 gewonnen
            strTmp = strSpielerData.Substring(6, 2);
            this._stSpieler[nSpielerIndex].nPK1G = Convert.ToInt32(strTmp);

            /// PK1 verloren
            strTmp = strSpielerData.Substring(8, 2);
            this._stSpieler[nSpielerIndex].nPK1V = Convert.ToInt32(strTmp);

            /// PK2 gewonnen
            strTmp = strSpielerData.Substring(10, 2);
            this._stSpieler[nSpielerIndex].nPK2G = Convert.ToInt32(strTmp);

            /// PK2 verloren
            strTmp = strSpielerData.Substring(12, 2);
            this._stSpieler[nSpielerIndex].nPK2V = Convert.ToInt32(strTmp);

            /// PK3 gewonnen
            strTmp = strSpielerData.Substring(14, 2);
            this._stSpieler[nSpielerIndex].nPK3G = Convert.ToInt32(strTmp);

            /// PK3 verloren
            strTmp = strSpielerData.Substring(16, 2);
            this._stSpieler[nSpielerIndex].nPK3V = Convert.ToInt32(strTmp);
        }

        public void SortiereSpieler(eSORTIERUNG Sortierung)
        {
            // Single view returns before sorting and before raising _LoadLKZData.
            if (this.IsEinzelAnzeige() == true)
            {
                return;
            }

            switch (Sortierung)
            {
                case eSORTIERUNG.AUFSTELLUNG:
                    {
                        this.SortiereSpielerNachAufstellung();
                        break;
                    }

                case eSORTIERUNG.LKZ:
                    {
                        this.SortiereSpielerNachLKZ();
                        break;
                    }

                default:
                    {
                        // After this message the event below is still raised, with the array
                        // unchanged.
                        MessageBox.Show("Unbekannte Sortierung", "Sortieren");
                        break;
                    }
            }

            // Events thrown
            if (_LoadLKZData != null)
            {
                _LoadLKZData();
            }
        }

        /// <summary>
        /// Sortiert die Werte im Array nach LKZ - Zahlen
        /// </summary>
        private void SortiereSpielerNachLKZ()
        {
            // Records LKZ as the current order before sorting. Array.Sort reorders every entry of
            // _stSpieler by dLKZ, highest first, and players with equal dLKZ may end up in any
            // order because the sort is not stable.
            this._SortOrder = eSORTIERUNG.LKZ;
            Array.Sort(_stSpieler, new LKZSorterDesc());
        }

        /// <summary>
        /// Class for the array-sort, sorts descending after LKZ
        /// </summary>
        private class LKZSorterDesc : System.Collections.IComparer
        {
            public int Compare(object x, object y)
            {
                SPIELER spX = x as SPIELER;
                SPIELER spY = y as SPIELER;

                if ((spX != null) && (spY != null))
                {
                    // The arguments are swapped to sort in descending order. For x = 152.8 and y =
                    // 160.0 this returns 1, so 160.0 comes first.
                    return spY.dLKZ.CompareTo(spX.dLKZ);
                }

                // A null or non-SPIELER argument compares as less than the other.
                return (-1);
            }
        }

        /// <summary>
        /// Class for the array-sort, sorts ascending after LKZ
        /// </summary>
        private class LKZSorterAsc : System.Collections.IComparer
        {
            public int Compare(object x, object y)
            {
                SPIELER spX = x as SPIELER;
                SPIELER spY = y as SPIELER;

                if ((spX != null) && (spY != null))
                {
                    // Plain ascending comparison, so lower dLKZ values come first.
                    return spX.dLKZ.CompareTo(spY.dLKZ);
                }

                return (-1);
            }
        }
        /// <summary>
        /// Sortiert die Spieler im Array nach Aufstellung
        /// </summary>
        private void SortiereSpielerNachAufstellung()
        {
            // A single player needs no sort, and the method returns before _SortOrder is set.
            if (1 == this._nAnzahlSpieler)
            {
                return;
            }
            this._SortOrder = eSORTIERUNG.AUFSTELLUNG;
            Array.Sort(this._stSpieler, new AufstellungsSorterAsc());
        }

        /// <summary>
        /// Class for the array-sort, sorts ascending after the order
        /// </summary>
        private class AufstellungsSorterAsc : System.Collections.IComparer
        {
            public int Compare(object x, object y)
            {
                SPIELER spX = x as SPIELER;
                SPIELER spY = y as SPIELER;

                if ((spX != null) && (spY != null))
                {
                    // Orders by nSpielerNr, so 3,1,2 becomes 1,2,3, which undoes an LKZ sort.
                    return spX.nSpielerNr.CompareTo(spY.nSpielerNr);
                }

                return (-1);
            }
        }

        /// <summary>
        /// Schreibt alle "Allgemeinen" Daten raus
        /// </summary>
        public void SaveStandardData()
        {
            string strSection;


            if (_fIsEinzelAnzeige)
            {
                strSection = "EinSpieler";
            }
            else
            {
                strSection = "Mannschaft";
            }

            /* SysTray */

            if (true == this._fSysTray)
            {
               // Global settings go to the LKZ section and the rest to the view's section. Each
               // flag is written as 1 or 0, the form the loaders compare against 1.
               frmLKZ.WritePrivateProfileString("LKZ", "SysTray", "1", m_strIniFile);
            }
            else
            {
                frmLKZ.WritePrivateProfileString("LKZ", "SysTray", "0", m_strIniFile);
            }

            /* OnTop */
            if (true == this._fOnTop)
            {
                frmLKZ.WritePrivateProfileString("LKZ", "OnTop", "1", m_strIniFile);
            }
            else
            {
                frmLKZ.WritePrivateProfileString("LKZ", "OnTop", "0", m_strIniFile);
            }

            /* Einzel-View */
            if (true == this._fIsEinzelAnzeige)
            {
                frmLKZ.WritePrivateProfileString("LKZ", "ShowEinzel", "1", m_strIniFile);
            }
            else
            {
                frmLKZ.WritePrivateProfileString("LKZ", "ShowEinzel", "0", m_strIniFile);
            }

            /* Background-Color */
            frmLKZ.WritePrivateProfileString("LKZ", "BKColor", frmLKZ.ColorToUInt(this._BKColor).ToString(), m_strIniFile);
            // Colours are stored as the number from ColorToUInt, which GetCommonData turns back
            // with UIntToColor.
            frmLKZ.WritePrivateProfileString("LKZ", "ErrorColor", frmLKZ.ColorToUInt(this._ErrorColor).ToString(), m_strIniFile);

            /* ThickLines */
            if (true == this._fThickLine)
            {
                frmLKZ.WritePrivateProfileString("LKZ", "ThickLine", "1", m_strIniFile);
            }
            else
            {
                frmLKZ.WritePrivateProfileString("LKZ", "ThickLine", "0", m_strIniFile);
            }

            /* ShowToolTip */
            if (_fShowTooltip)
            {
                frmLKZ.WritePrivateProfileString("LKZ", "TabTooltip", "1", m_strIniFile);
            }
            else
            {
                frmLKZ.WritePrivateProfileString("LKZ", "TabTooltip", "0", m_strIniFile);
            }

            /* DezimalAusgabe */
            if (true == this._fDezAusgabe)
            {
                frmLKZ.WritePrivateProfileString(strSection, "Dezimal", "1", m_strIniFile);
            }
            else
            {
                frmLKZ.WritePrivateProfileString(strSection, "Dezimal", "0", m_strIniFile);
            }

            
            /* AutoCalc */
            if (true == this.fAutoCalc)
            {
                frmLKZ.WritePrivateProfileString(strSection, "AutoCalc", "1", m_strIniFile);
            }
            else
            {
                frmLKZ.WritePrivateProfileString(strSection, "AutoCalc", "0", m_strIniFile);
            }

            /* Contents */
            if (true == this._fSaveData)
            {
                frmLKZ.WritePrivateProfileString(strSection, "SaveData", "1", m_strIniFile);
            }
            else
            {
                frmLKZ.WritePrivateProfileString(strSection, "SaveData", "0", m_strIniFile);
            }

            /* Sortorder */
            if (true == this._fSaveSortorder)
            {
                // The enum's integer value is stored (AUFSTELLUNG 0, LKZ 1), matching the loader's
                // switch. Without SaveSortOrder, a 0 is stored instead.
                string strSortOrder = System.Convert.ToInt32(_SortOrder).ToString();
                frmLKZ.WritePrivateProfileString(strSection, "SaveSortOrder", "1", m_strIniFile);
                frmLKZ.WritePrivateProfileString(strSection, "SortOrder", strSortOrder, m_strIniFile);
            }
            else
            {
                frmLKZ.WritePrivateProfileString(strSection, "SortOrder", "0", m_strIniFile);
                frmLKZ.WritePrivateProfileString(strSection, "SaveSortOrder", "0", m_strIniFile);
            }

            /* AktSpieler */
            frmLKZ.WritePrivateProfileString(strSection, "AktSpieler", _nAktSpieler.ToString(), m_strIniFile);

            /* _nAnzahlSpieler */
            if (true == this._fSaveData)
            {
                // Anzahlspieler is written only when SaveData is on. Otherwise the earlier stored
                // value stays, or the loader uses its default of 6.
                frmLKZ.WritePrivateProfileString(strSection, "Anzahlspieler", _nAnzahlSpieler.ToString(), m_strIniFile);
            }
        }

        public void SaveLKZData()
        {
            string strTmp;
            string strSpieler;
            string strSection;

            // Nothing is saved unless SaveData is on, while GetLKZData reads whatever records
            // exist either way.
            if (false == this._fSaveData)
            {
                return;
            }

            if (this._fIsEinzelAnzeige)
            {
                strSection = "EinSpieler";
            }
            else
            {
                strSection = "Mannschaft";
            }

            /* Daten */
            StringBuilder bTmp = new StringBuilder();
            for (int i = 0; i < this._nAnzahlSpieler; i++)
            {
                // Keys use the player's number, not its array position, so a sorted array still
                // saves each record under the key GetLKZData reads for that player.
                strSpieler = "Spieler" + _stSpieler[i].nSpielerNr.ToString();

                // The builder is reused for each player and must be emptied here, or records would
                // run together and fail the 18-character check when loaded.
                bTmp.Clear();



                // Each field is padded to at least two digits. A value of 100 or more makes the
                // record longer than 18 characters, and the loader then rejects it.
                // A class of -1 (none selected) is written as "-1", so it keeps two characters.
                strTmp = String.Format("{0:00;-0}", this._nSpielklasse);
                bTmp.Append(strTmp);

                // Example: class 5, 8 teams, 4 Punktspiele and PK 2,1,2,1,1,1 build
                // "050804020102010101", 18 characters.
                strTmp = String.Format("{0:D2}", this._nAnzahlMannschaften);
                bTmp.Append(strTmp);

                strTmp = String.Format("{0:D2}", this._stSpieler[i].nAnzahlPunktspiele);
                bTmp.Append(strTmp);

                strTmp = String.Format("{0:D2}", this._stSpieler[i].nPK1G);
                bTmp.Append(strTmp);

                strTmp = String.Format("{0:D2}", this._stSpieler[i].nPK1V);
                bTmp.Append(strTmp);

                strTmp = String.Format("{0:D2}", this._stSpieler[i].nPK2G);
                bTmp.Append(strTmp);

                strTmp = String.Format("{0:D2}", this._stSpieler[i].nPK2V);
                bTmp.Append(strTmp);

                strTmp = String.Format("{0:D2}", this._stSpieler[i].nPK3G);
                bTmp.Append(strTmp);

                strTmp = String.Format("{0:D2}", this._stSpieler[i].nPK3V);
                bTmp.Append(strTmp);

                frmLKZ.WritePrivateProfileString(strSection, strSpieler, bTmp.ToString(), m_strIniFile);

                // The name is stored under SpielerName plus the player number, and it is written
                // even when it is the default "Nr. n".
                strSpieler = this._stSpieler[i].strSpielerName;
                strTmp     = "SpielerName" + this._stSpieler[i].nSpielerNr.ToString();
                frmLKZ.WritePrivateProfileString(strSection, strTmp, strSpieler, m_strIniFile);
            }
        }

        public int GetSpielerNrByIndex(int Index)
        {
            // Maps a position to a player number; GetAktSpielerIndex does the reverse for the
            // current player.
            return (_stSpieler[Index].nSpielerNr);
        }

        /// <summary>
        /// Sets the Name to the class
        /// If the name is the dafault-name then _fHasName is set to nonactive
        /// Else _fHasName is set to active
        /// </summary>
        /// <param name="nIndex"></param>
        /// <param name="strSpielername"></param>
        public void SetSpielerName(int nIndex, string strSpielername)
        {
            _stSpieler[nIndex].strSpielerName = strSpielername;
            // The default text is built like the one in SPIELER.Init, so a name equal to it counts
            // as no name. String.Equals compares ordinally, so case and spacing must match
            // exactly.
            string strDefault = "Nr. " + _stSpieler[nIndex].nSpielerNr;

            if (!strSpielername.Equals(strDefault))
            {
                this._stSpieler[nIndex].fHasName = true;
            }
            else
            {
                this._stSpieler[nIndex].fHasName = false;
            }
        }
        /// <summary>
        /// Sets the _fHasName-Parameter to true
        /// </summary>
        /// <param name="nIndex"></param>
        public void SetHasName(int nIndex)
        {
            this._stSpieler[nIndex].fHasName = true;
        }
        /// <summary>
        /// Sets the _fHasName-Parameter to false
        /// </summary>
        /// <param name="nIndex"></param>
        public void SetHasNoName(int nIndex)
        {
            this._stSpieler[nIndex].fHasName = false;
        }

        public eSORTIERUNG GetSortOrder()
        {
            return (_SortOrder);
        }

        public void SetSortOrder(eSORTIERUNG SortArt)
        {
            this._SortOrder = SortArt;
        }

        public int GetSpielklasse()
        {
            return nSpielklasse;
        }

        public int GetAnzahlMannschaften()
        {
            return nAnzahlMannschaften;
        }

        public int GetPK1Gewonnen()
        {
            // These getters read the current player through nAktSpielerIndex, which searches the
            // array on each call.
            return stSpieler[nAktSpielerIndex].nPK1G;
        }

        public int GetPK1Verloren()
        {
            return stSpieler[nAktSpielerIndex].nPK1V;
        }

        public int GetPK2Gewonnen()
        {
            return stSpieler[nAktSpielerIndex].nPK2G;
        }

        public int GetPK2Verloren()
        {
            return stSpieler[nAktSpielerIndex].nPK2V;
        }

        public int GetPK3Gewonnen()
        {
            return stSpieler[nAktSpielerIndex].nPK3G;
        }

        public int GetPK3Verloren()
        {
            return stSpieler[nAktSpielerIndex].nPK3V;
        }

        public int HasPK1Spiele()
        {
            // Returns 1 when the player has any PK1 game, won or lost, and 0 otherwise; for
            // example, 0 won and 2 lost gives 1.
            int nTmp = 0;

            /// wenn PK1 gewonnen oder verloren. Dann 1 sonst 0
            if ((stSpieler[nAktSpielerIndex].nPK1G > 0) ||
                (stSpieler[nAktSpielerIndex].nPK1V > 0))
            {
                nTmp = 1;
            }

            return nTmp;
        }

        public int HasPK2Spiele()
        {
            int nTmp = 0;

            /// wenn PK2 gewonnen oder verloren. Dann 1 sonst 0
            if ((stSpieler[nAktSpielerIndex].nPK2G > 0) ||
                (stSpieler[nAktSpielerIndex].nPK2V > 0))
            {
                nTmp = 1;
            }

            return nTmp;
        }

        public int HasPK3Spiele()
        {
            int nTmp = 0;

            /// wenn PK3 gewonnen oder verloren. Dann 1 sonst 0
            if ((stSpieler[nAktSpielerIndex].nPK3G > 0) ||
                (stSpieler[nAktSpielerIndex].nPK3V > 0))
            {
                nTmp = 1;
            }

            return nTmp;
        }
        /// <summary>
        /// Liefert den LKZ Wert des Aktuellen Spielers. 
        /// </summary>
        /// <returns></returns>
        public double GetLKZ()
        {
            // Decimal mode returns the three-place value, such as 152.8. Otherwise it returns the
            // whole number, such as 153, as a double.
            double dLKZ = 0.0;

            /// Dezimal oder ganze Zahlen?
            if (true == this.fDezAusgabe)
            {
                dLKZ = stSpieler[nAktSpielerIndex].dLKZ;
            }
            else
            {
                dLKZ = stSpieler[nAktSpielerIndex].nLKZ;

            }

            return (dLKZ);
        }

        /// <summary>
        /// Setzt die Anzahl der Punktspiele
        /// </summary>
        public void SetAnzahlPunktspiele(int nAnzahl)
        {
            // A 0 becomes 1, the same start value SPIELER.Init uses.
            if (0 == nAnzahl)
            {
                nAnzahl = 1;
            }
            this.stSpieler[nAktSpielerIndex].nAnzahlPunktspiele = nAnzahl;
        }

        /// <summary>
        /// Setzt einzel- oder Mannschaftsanzeige
        /// </summary>
        public void SetEinzelAnzeige(bool fShow)
        {
            // Changes only the flag. Later loads and saves then use the matching section, but the
            // player count, MannschaftsTyp and array stay as they are here.
            this.fIsEinzelAnzeige = fShow;
        }

        public void SetAktSpieler(int AktSpieler)
        {
            // Goes through the property so that the cached index is recomputed.
            this.nAktSpieler = AktSpieler;
        }
        /// <summary>
        /// Berechnet für alle Spieler die LKZ
        /// </summary>
        public void LKZBerechnenAlleSpieler()
        {
            // Runs the same pair as the end of GetLKZData. LKZBerechnen and ErrorToStruct each
            // read only the inputs, not each other's output.
            for (int i = 0; i < this.nAnzahlSpieler; i++)
            {
                this.LKZBerechnen(i);
                ErrorToStruct(i);
            }
        }

        /// <summary>
        /// Liefert die Anzahl der Spieler
        /// </summary>
        /// <returns>Anzahl der Spieler oder 0</returns>
        private int GetAnzahlSpieler()
        {
            return (this.nAnzahlSpieler);
        }


        public void SetSpielerNrByIndex(int Index, int SpielerNummer)
        {
            // Changing a number affects sorting by Aufstellung, the INI keys SaveLKZData writes,
            // and which position nAktSpieler resolves to.
            stSpieler[Index].nSpielerNr = SpielerNummer;
        }

        public bool HasName(int nIndex)
        {
            return (stSpieler[nIndex].fHasName);
        }

        public bool IsDezAusgabe()
        {
            return (fDezAusgabe);
        }
        /// <summary>
        /// Returns the index of the current player.
        /// Returns 0 in case of an player isnt available in the array
        /// </summary>
        /// <returns></returns>
        private int GetAktSpielerIndex()
        {
            int iRet = 0;

            // Linear search of the first nAnzahlSpieler entries for the current number. With
            // players 3,1,2 in the array and nAktSpieler 1, the result is 1. No match gives 0, the
            // same result as a match at position 0.
            for (int i = 0; i < this.nAnzahlSpieler; i++)
            {
                if (this.nAktSpieler == this.stSpieler[i].nSpielerNr)
                {
                    iRet = i;
                    break;
                }
            }
            
            return (iRet);
        }
        #endregion // Class - Functions

        public void ResizeSpieler(int nAnzahl)
        {
            // Array.Resize copies the existing references into a new array of length nAnzahl and
            // drops trailing players when it shrinks. When the array grows, the last slot gets a
            // new player numbered nAnzahl. nAnzahlSpieler is not changed here.
            int size = this._stSpieler.Length;
            Array.Resize<SPIELER>(ref this._stSpieler, nAnzahl);
            int size2 = this._stSpieler.Length;
            if (size2 > size)
            {
                this._stSpieler[(nAnzahl - 1)] = new SPIELER(nAnzahl);
            }
        }
    }
}
