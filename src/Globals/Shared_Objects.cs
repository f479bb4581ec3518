/*
 * Holds the calendar program's shared state together with two helper classes for checksums and
 * text scrambling. The static class My keeps fixed codes and sizes, and option pairs where each
 * Option_ value starts as a copy of its Ini_ default. It also keeps the forms, drawers, menus and
 * data handlers that the rest of the program reaches by static access. cls_CRC32 builds a
 * 256-entry lookup table in its constructor, which GetCrc32 then reads; GetMD5Hash works on its
 * own. cls_Crypto derives a key and a reversed copy of it in its constructor. The XOR, hex,
 * letter-substitution and TripleDES methods all read those keys, and each one has an inverse.
 */
namespace Globals
{
	using Calendar;

	/// <summary>
	/// Every member is static, so all screens and handlers share one copy of the state. The static
	/// initializers below create every form, drawer, menu and handler the first time any member of
	/// My is touched. If one of those constructors throws, the runtime raises a
	/// TypeInitializationException, and after that My cannot be used.
	/// </summary>
	class My
	{
		public const string c_sProgramName = "Calendar 2013";

		public const int Draw_Margin = 7;
		public const int Draw_SelectDay = 4;
		public const int Draw_Ombre = 4;

		public const int Size_Details = 15;
		public const int Size_Full = 100;
		public const int Size_View = 85;

		public const string cWavAlarme = "Alarme.wav";
		public const string cWavAlarme1 = "Alarme+1.wav";
		public const string cWavAlarme0 = "Alarme-1.wav";

		public const int cTabTextes_MaxHeight = 280;
		public const int cTabSaisons_MaxHeight = 330;

		public const int cActive_Week_Preview2Weeks = 3;
		public const int cActive_Week_FullView = 5;

		public const int Shape_Height = 20;

		public const int FontSizeMin = 6;
		public const int FontSizeMax = 16;

		public const string cEvent_Normal_Code = "E";
		public const string cEvent_Spécial_Code = "S";
		public const string cEvent_Birthday_Code = "B";
		public const string cEvent_Journal = "J";

		public const string cEvent_Normal_Text = "Evénement";
		public const string cEvent_Spécial_Text = "Spécial";
		public const string cEvent_Birthday_Text = "Anniversaire";

		public const string cFind_All = "*";
		public const string cFind_Normal = "Evénement";
		public const string cFind_Birthday = "Anniversaire";
		public const string cFind_Spécial = "Spécial";
		public const string cFind_Alarme = "Alarmes";
		public const string cFind_Journal = "Journal";
		public const string cFind_Attribut_Event = "Attribut (événements)";
		public const string cFind_Attribut_Special = "Attribut (spécial)";
		public const string cFind_Separ = "--------------------------------------------------";

		public const string cRépéter_Tous_Les = "Tous les";
		public const string cRépéter_Chaque = "Chaque";
		public const string cRépéter_Chaque_Année = "année";
		public const string cRépéter_Chaque_Mois = "mois";
		public const string cRépéter_Chaque_Semaine = "semaine";
		public const string cRépéter_Chaque_Jour = "jour";

		/// <summary>
		/// These markers and their wildcard parts are plain strings that the code compares or
		/// substitutes as text, so their exact spelling must stay stable.
		/// </summary>
		public const string cCode_NewControl_Event = "_xXEXx_";
		public const string cCode_NewControl_Birthday = "_xXBXx_";
		public const string cCode_Infini_DateEnd = "99999999";
		public const string cCode_Infini_TimeEnd = "99:99";
		public const string cCodeXX_Year = "yyyy";
		public const string cCodeXX_Month = "mm";
		public const string cCodeXX_Dow = "ww";

		/// <summary>
		/// Style flags are brace tokens, for example "{g}" or "{bAM}". A style string can therefore
		/// hold several of them side by side.
		/// </summary>
		public const string cStyle_Bordure = "{b}";
		public const string cStyle_Ombre = "{o}";
		public const string cStyle_Gras = "{g}";
		public const string cStyle_Italic = "{i}";
		public const string cStyle_Barré = "{-}";
		public const string cStyle_Arrondi = "{r}";
		public const string cStyle_Check_AM = "{AM}";
		public const string cStyle_Check_PM = "{PM}";
		public const string cStyle_Check_BorderAM = "{bAM}";
		public const string cStyle_Check_BorderPM = "{bPM}";

		public const string cOccurrence_1 = "1";
		public const string cOccurrence_Tous = "TOUS";

		/// <summary>
		/// These service objects start out null here. They must be assigned before any code reads
		/// them.
		/// </summary>
		public static Telmetec.cls_Telmetec oS;
		public static Telmetec.App.cls_APP App;
		public static HotKeys.cls_HotKey gHK;
		public static Telmetec.Ini.cls_INI Ini;

		public static ENUM_NewDateFocus eNewDateFocus;
		public static System.Windows.Forms.DialogResult dialogResult;

		public static System.Windows.Forms.Panel panDetails;
		public static System.Windows.Forms.Panel panViews;
		public static Telmetec.xControls.xPanel shapeDetails;
		public static Telmetec.xControls.xPanel shapeWeek;

		public static int iSelectedIndexCurrent;
		public static System.DateTime dtCurrentSelectedDate;
		public static System.DateTime dtCurrentWeekDébut;
		public static System.DateTime dtCurrentWeekFin;
		public static View_Details CurrentView;
		public static string sCurrentSelectedKey;
		public static My.Struct_Day structDay;

		public static Calendar.CopyPaste.STRUCT_CopyPaste_Special CopySpecial;
		public static Calendar.CopyPaste.STRUCT_CopyPaste_Event CopyEvent;

		/// <summary>
		/// Classe dédiée aux icones
		/// </summary>
		public static Struct_Icon oIcon;
		public static Struct_Planning_Selection Planning_Selection;

		public static Telmetec.Google.cls_GoogleCalendarV3 GoogleCalendar;
		public static string sGoogle_Préfixe;

		public enum ENUM_DataManager_Type { None = 0, Data, Backup };
		/// <summary>
		/// Starts at None, which is the zero member, until a data or backup store is chosen.
		/// </summary>
		public static ENUM_DataManager_Type DataManagerType = ENUM_DataManager_Type.None;
		public static string sFolderBackup = "";

		/// <summary>
		/// Static field initializers run in textual order. Option_DataManager_Save_Old, declared
		/// just after this field, copies this value when the type is initialized. If it were moved
		/// above this line, it would read the default false instead of true.
		/// </summary>
		public static bool Ini_Option_DataManager_Save_Old = true;
		
		/// <summary>
		/// Permet de sauvegarder les données dans un dossier    appelé modèle annuel
		/// </summary>
		public static bool Option_DataManager_Save_Old = Ini_Option_DataManager_Save_Old;

		public static string sCurrent_Action = "";
		public static string sRun_Action = "";
		public static string sAlarmAction = "";
		public static string sAlarmkey = "";

		public static System.Drawing.Color Color_Today = System.Drawing.Color.Red;
		public static System.Drawing.Color Color_Today2 = System.Drawing.Color.LightCoral;
		public static System.Drawing.Color Color_NoneGray = System.Drawing.Color.FromArgb(230, 230, 230);

		public static int iActive_Week = 2;

		public static int FontSize = 10;

		/// <summary>
		/// Enumération des styles de couleurs utilisées à la première
		/// ouverture de la fenêtre, pour ne pas la répeindre tout le temps
		/// </summary>
		public enum ENUM_ColorsGradient
		{
			None = 0,

			Light,
			Normal,
			Dark
		}

		public static bool bFormPainted = false;

		/// <summary>
		/// Each form is built once, when the type is initialized, and reused afterwards. Code that
		/// shows a form again works on the same instance, along with any state it kept.
		/// </summary>
		public static frm_Main frmMain = new frm_Main();
		public static frm_NewDate frmNewDate = new frm_NewDate();
		public static frm_Event frmEvent = new frm_Event();
		public static frm_Occurrence frmOccurrence = new frm_Occurrence();
		public static Telmetec.frmDataManager.frm_DataManager frmBackup = new Telmetec.frmDataManager.frm_DataManager();

		public static frm_Outlook frmOutlook = new frm_Outlook();


		public static bool bSynchroniseDay;

		/// <summary>
		/// Manage Occurrences
		///
		///path is the full filename_path&amp;extension e.g. C:\Tmp\Example.txt
		///        if filename is empty, open a saveas window
		///			title is the full title to display
		///        if title is empty, title=filename&amp;extension
		///major is the event string to save
		///
		/// Action is a string :
		/// fileopen:0:filename:path:[title]:[major]  if major is empty, only read file and return major,  
		/// filesave:0:filename:path:[title]:[major]  if major is empty, does nothing, 
		/// </summary>
		public static string Action_Occurrence = "";

		//----------------------------
		//Combobox for font size 
		//----------------------------
		public static System.Windows.Forms.ToolStripComboBox mnucboFontSize = new System.Windows.Forms.ToolStripComboBox();
		public static System.Windows.Forms.ToolStripComboBox mnucboScreens = new System.Windows.Forms.ToolStripComboBox();

		//----------------------------
		//Draw Objects
		//----------------------------
		public static Draw_Form myDrawForm = new Draw_Form();
		/// <summary>
		/// The drawing and data-handler singletons are shared by every view. Changing one from any
		/// screen affects all of them.
		/// </summary>
		public static Draw_Weeks myDrawWeeks = new Draw_Weeks();
		public static Draw_Dates myDrawDates = new Draw_Dates();
		public static Draw_Items myDrawItems = new Draw_Items();
		public static Draw_Details myDrawDetails = new Draw_Details();

		//----------------------------
		//Handlers Objects
		//----------------------------
		public static Current_Date myCurrentDate = new Current_Date();
		public static frm_Main_Handler frmMain_Handler = new frm_Main_Handler();

		public static Data_frmEvénement myDataEvénement = new Data_frmEvénement();
		public static Data_frmSpécial myDataSpécial = new Data_frmSpécial();
		public static Data_frmTW myDataTW = new Data_frmTW();

		public static Data_frmDayImage myDataDayImage = new Data_frmDayImage();
		public static Data_frmDayOff myDataDayOff = new Data_frmDayOff();

		public static System.Windows.Forms.PictureBox myPicFocus = new System.Windows.Forms.PictureBox();

		//----------------------------
		//Screen Objects
		//----------------------------
		public static Telmetec.xControls.xTabControl myTabTextes = new Telmetec.xControls.xTabControl();
		/// <summary>
		/// The journal and moon tab controls are left null, unlike the text and season tabs created
		/// on the lines around them. They need to be constructed before use.
		/// </summary>
		public static Telmetec.xControls.xTabControl myTabJournal = null;
		public static Telmetec.xControls.xTabControl myTabSaisons = new Telmetec.xControls.xTabControl();
		public static Telmetec.xControls.xTabControl myTabLune = null;

		//----------------------------
		//Menus Objects
		//----------------------------
		public static System.Windows.Forms.ContextMenuStrip cmnuEvent = new System.Windows.Forms.ContextMenuStrip();
		public static System.Windows.Forms.ContextMenuStrip cmnuTW = new System.Windows.Forms.ContextMenuStrip();

		public static System.Windows.Forms.ToolStripMenuItem cmnuEvent_Normal = new System.Windows.Forms.ToolStripMenuItem();
		public static System.Windows.Forms.ToolStripMenuItem cmnuEvent_Spécial = new System.Windows.Forms.ToolStripMenuItem();

		//----------------------------
		//Last (or current) position date selected
		//----------------------------
		public static int iSelectedIndexPrevious = -1;

		//----------------------------
		//Initial settings
		//----------------------------
		public static bool Ini_Option_Hide_Journal = false;
		/// <summary>
		/// These are the built-in defaults. The Option_ fields further down start as copies of
		/// them, so a default changed here carries over to the matching Option_ value.
		/// </summary>
		public static bool Ini_Option_View_Preview2Weeks = true;
		public static bool Ini_Option_View_AM_PM = false;
		public static bool Ini_Option_View_Toolbar = true;
		public static bool Ini_Option_View_Messages = true;
		public static bool Ini_Option_View_ColorsGradient = true;

		public static bool Ini_Option_Alarm_PlaySound = true;
		public static bool Ini_Option_Alarm_Time = false;

		public static bool Ini_Option_Hide_Items = false;
		public static bool Ini_Option_Hide_Items_Outlook = false;
		public static bool Ini_Option_Hide_Items_Escape = false;
		public static bool Ini_Option_Display_Planning = false;
		public static bool Ini_Option_BootRun = true;
		public static bool Ini_Option_Style_BorduresArrondies = true;
		public static bool Ini_Option_Details_Hide = false;
		public static bool Ini_Option_Outlook_HideText = true;

		//----------------------------
		//Shared Settings
		//----------------------------
		public static bool Option_Hide_Journal = Ini_Option_Hide_Journal;
		/// <summary>
		/// Each Option_ value is read from its Ini_ counterpart at type initialization. The Ini_
		/// fields must stay declared earlier in the class for the copy to see their set values.
		/// </summary>
		public static bool Option_View_Preview2Weeks = Ini_Option_View_Preview2Weeks;
		public static bool Option_View_AM_PM = Ini_Option_View_AM_PM;
		public static bool Option_View_Toolbar = Ini_Option_View_Toolbar;
		public static bool Option_View_Messages = Ini_Option_View_Messages;

		public static bool Option_Alarm_PlaySound = Ini_Option_Alarm_PlaySound;
		public static bool Option_Alarm_Time = Ini_Option_Alarm_Time;

		public static bool Option_BootRun = Ini_Option_BootRun;

		public static bool Option_Hide_Items = Ini_Option_Hide_Items;
		public static bool Option_Hide_Items_Outlook = Ini_Option_Hide_Items_Outlook;
		public static bool Option_Hide_Items_Escape = Ini_Option_Hide_Items_Escape;
		public static bool Option_Display_Planning = Ini_Option_Display_Planning;

		/// <summary>
		/// The gradient option is an enum, not a copy of the bool Ini_Option_View_ColorsGradient.
		/// It starts at Normal no matter what that bool holds.
		/// </summary>
		public static ENUM_ColorsGradient Option_View_ColorsGradient = ENUM_ColorsGradient.Normal;

		public static bool Option_View_Style_BorduresArrondies = Ini_Option_Style_BorduresArrondies;
		public static bool Option_View_Details_Hide = Ini_Option_Details_Hide;

		public static bool Option_Outlook_HideText = Ini_Option_Outlook_HideText;

		//----------------------------
		public static System.Collections.Generic.List<Struct_Day> listDays = new System.Collections.Generic.List<Struct_Day>();

		//----------------------------
		public static Telmetec.OLEDB.cls_OLEDB myOleDB = new Telmetec.OLEDB.cls_OLEDB();

		//----------------------------
		public static Struct_Evvadex Evvadex = new Struct_Evvadex();
		/// <summary>
		/// listEvvadex collects Struct_Evvadex entries, while the single Evvadex field above holds
		/// one working entry.
		/// </summary>
		public static System.Collections.Generic.List<Struct_Evvadex> listEvvadex = new System.Collections.Generic.List<Struct_Evvadex>();

		public static CopyPaste myCopyPaste = new CopyPaste();

		//----------------------------
		public static string sOpenDB = "";
		public static int iSaisonAnnée = -1;

		public static string sFind_Text = "";
		public static int iFind_Text = 0;

		//----------------------------
		//TrayIcon
		//----------------------------
		public static System.Windows.Forms.NotifyIcon trayIcon = new System.Windows.Forms.NotifyIcon();

		/// <summary>
		/// Starts false, so a close request is held off until other code sets this flag.
		/// </summary>
		public static bool bAllowCloseForm = false;

		/// <summary>
		/// Structure des données d'un évenement.
		/// Chaque événement est décomposé en 28 caractères,
		/// chaque couple de caractère est un nombre en hexadecimal
		/// ex : FF est 255 en décimal
		/// les valeurs sont toutes en 2 chiffres pour pouvoir être décodées
		/// 
		/// DateHeure       Cadre       Couleur        Taille      Styles
		/// ITemitis        D11004      FF000000       10          00
		/// 
		/// ITemitis, c'est le code qui va relier la date et l'évenement.        
		/// 
		/// D1 : Degrée du cadre
		/// 10 : Epaisseur
		/// 04 : Vrai ou faux (chaque bit est une valeur différente)
		///       - Cadre avec des angles arrondis
		///       
		///       
		///  FF000000 est du transparent
		/// 
		/// Le code aléatoire donné à l'évènement va permette de lier ces différents éléments.
		/// Ce code est fait de 10 caractères
		/// ITemitis code du heure du tic   toujours unique, car relié au temps
		/// </summary>
		public struct Struct_Day
		{
			/// <summary>
			/// One Struct_Day stands for one drawn date cell: its date, the panels that draw the
			/// date and its items, a tooltip, and the view mode.
			/// </summary>
			public System.DateTime myDate;
			public Telmetec.xControls.xPanel myShapeDate;
			public System.Windows.Forms.ToolTip myTip;
			public Telmetec.xControls.xPanelDay myShapeItems;
			public View_Mode myViewMode;

			/// <summary>
			/// Keys of the items placed on this day. Entries can be looked up through them.
			/// </summary>
			public System.Collections.Generic.IList<string> myKeys;
			/// <summary>
			/// The border colour and width are saved here so that a highlight can be undone by
			/// putting them back.
			/// </summary>
			public System.Drawing.Color mySavedBorderColor;
			public int mySavedBorderWidth;
		}

		/// <summary>
		/// Utilisé avec l'activation d'un Panel,  pour pour savoir si c'est la vue à gauche ou à droite.
		/// L'activation de la vue détermine le type d'affichage, c'est à dire la taille de police dans la vue aperçu
		/// </summary>
		public enum View_Details
		{
			Left,
			Right
		}

		/// <summary>
		/// Vue normale ou aperçu
		/// </summary>
		public enum View_Mode
		{
			Normal,
			Aperçu
		}

		/// <summary>
		/// Enumération de la Date Focus, jour est le premier à difinir le jour du mois actuel
		/// </summary>
		public enum ENUM_NewDateFocus
		{
			Jour,
			Mois,
			Année

		}


		public struct Struct_Icon
		{
			public string _Font;
			public string _Char;
		}

		/// <summary>
		/// Structure utilisée sur les événements venant d'un répeter ou autre support.
		/// </summary>
		public struct Struct_Evvadex
		{
			public string Code;

			/// <summary>
			/// Pour le challenge Outlook
			/// </summary>
			#region "Outlook Only Datas"

			public System.Drawing.Color Couleur;
			public System.Drawing.Color Bord;

			public Microsoft.Office.Interop.Outlook.Categories Catégorie;

			#endregion

			public Microsoft.Office.Interop.Outlook.OlBusyStatus Occupé;
		}

		/// <summary>
		/// Holds the first and last rows of a planning selection along with their time strings.
		/// </summary>
		public struct Struct_Planning_Selection
		{
			public int RowStart;
			public int RowEnd;
			public string TimeStart;
			public string TimeEnd;
		}
	}
}

/// <summary>
/// Gives an MD5 hex digest and a table-driven CRC-32 of a string. The constructor fills the lookup
/// table, which GetCrc32 needs.
/// </summary>
public class cls_CRC32
{
    /// <summary>
    /// Has 256 entries, one for each byte value, and is filled once by the constructor.
    /// </summary>
    uint[] _crc32Table;

    /// <summary>
    /// Encodes the text as ASCII, hashes it with MD5, and returns 32 uppercase hex digits, two for
    /// each of the 16 digest bytes. Any exception, such as the one from a null input, returns null.
    /// </summary>
    public string GetMD5Hash(string This_Text)
    {
        string sHash = null;
        try
        {
            System.Security.Cryptography.MD5CryptoServiceProvider MD5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // ASCII encoding turns each character outside 0–127 into '?'. Texts that differ only
            // in such characters therefore give the same hash.
            byte[] textToHash = System.Text.Encoding.ASCII.GetBytes(This_Text);
            MD5.ComputeHash(textToHash);

            byte[] result = MD5.Hash;
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            foreach ( byte b in result) {
                // X2 pads each byte to two uppercase digits. For example, byte 10 becomes "0A",
                // which keeps the result at a fixed length.
                str.Append(string.Format("{0:X2}", b));
            }

            sHash = str.ToString();
        }
        catch (System.Exception)
        {
            sHash = null;
        }

        return sHash;
    }

    /// <summary>
    /// Runs the reflected, table-driven CRC over the ASCII bytes of the text and returns eight
    /// uppercase hex digits. A null or empty input returns null, not a checksum of zero bytes.
    /// </summary>
    public string GetCrc32(string sText)
    {
        if (string.IsNullOrEmpty(sText))
        {
            return null;
        }

        // The register starts with all bits set and is complemented at the end. Both steps are
        // part of the standard CRC-32 form, which the table here follows.
        uint crc = 0xFFFFFFFF;

        int bufferSize = sText.Length;
        // ASCII encoding yields one byte per character, so the buffer length matches the character
        // count used as the loop bound.
        byte[] buffer = System.Text.Encoding.ASCII.GetBytes(sText);

        for (int i = 0; i < bufferSize; ++i)
        {
            // The low byte of the register, XORed with the next input byte, picks a table entry.
            // The register is shifted right eight bits and XORed with that entry.
            crc = (uint)((crc >> 8) ^ _crc32Table[(byte)(buffer[i] ^ crc) & 0xFF]);
        }

        // The complemented register is formatted as eight hex digits, so leading zeros are kept.
        return string.Format("{0:X8}", ~crc);
    }

    private System.Security.Cryptography.TripleDESCryptoServiceProvider _desH = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
    private System.Security.Cryptography.MD5CryptoServiceProvider _md5H = new System.Security.Cryptography.MD5CryptoServiceProvider();
    /// <summary>
    /// For each byte value, shifts right eight times. Whenever the bit that drops off is 1, the
    /// polynomial is XORed into the value. The result is that byte's table entry.
    /// </summary>
    public cls_CRC32()
    {
        uint polynomial = 3988292384U;

        _crc32Table = new uint[256];
        for (uint index = 0; index < 256; ++index)
        {
			uint val, j;
            val= index;
            for ( j = 8; j >0; j--) 
			{
				// Tests the lowest bit, which is the one the shift is about to drop. That bit
				// decides whether the polynomial is folded in.
				if ((val & 1) == 1)
					val= (val >> 1) ^ polynomial;
				else
					val >>= 1;
			}
            _crc32Table[index] = val;
        }
    }

}

namespace Telmetec.Crypto
{
	/// <summary>
	/// Scrambles text in two families. Crypte and Decrypte XOR characters against _sKey, with
	/// optional hex and random letter forms. Hash and UnHash run TripleDES keyed from the MD5 of
	/// the reversed key _sKeyH, with Base64 output. Each pair inverts the other only when both
	/// sides use the same key and flags.
	/// </summary>
	class cls_Crypto
	{
		private const string _sDefault_Key = "YOUR_DEFAULT_KEY";

		/// <summary>
		/// Crypte and Decrypte read this through the Key property.
		/// </summary>
		private string _sKey = "";
		/// <summary>
		/// The character-reversed copy of _sKey. Only the constructor builds it, and Hash and
		/// UnHash take their TripleDES key from it.
		/// </summary>
		private string _sKeyH = "";

		public enum MODEkey
		{
			Ascii = 0,
			Extended = 1,
			All = 3
		}


		/// <summary>
		/// If the key is empty it uses the default. With a second key, characters from the two keys
		/// alternate and the rest of the longer one is appended. For example, "abc" with "12" gives
		/// "a1b2c", and reversing that gives "c2b1a" for _sKeyH.
		/// </summary>
		public cls_Crypto(string this_Key = "", string this_AddKey = "")
		{
			int i = 0;
			int j = 0;

			_sKey = "";

			// An empty or null key is replaced before any use, so the constructor itself never
			// leaves _sKey empty.
			if (string.IsNullOrEmpty( this_Key))
				this_Key = _sDefault_Key;

			if (string.IsNullOrEmpty(this_AddKey))
				_sKey = this_Key;
			else
			{
				i = 0;
				j = 0;
				// i and j move together, so each Substring call takes the same position from both
				// keys.
				for (; i < this_Key.Length & j < this_AddKey.Length; i++, j++)
					_sKey = _sKey + this_Key.Substring(i, 1) + this_AddKey.Substring(i, 1);

				if (i < this_Key.Length)
					_sKey = _sKey + this_Key.Substring(i);

				if (j < this_AddKey.Length)
					_sKey = _sKey + this_AddKey.Substring(i);

			}

			// The reversed key is built from the finished _sKey, so it depends on both constructor
			// arguments.
			_sKeyH = "";
			for (int k = _sKey.Length - 1; k >= 0; k += -1)
				_sKeyH += _sKey.Substring(k, 1);
		}

		System.Security.Cryptography.TripleDESCryptoServiceProvider _desH = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
		System.Security.Cryptography.MD5CryptoServiceProvider _md5H = new System.Security.Cryptography.MD5CryptoServiceProvider();

		/// <summary>
		/// Takes the MD5 of _sKeyH as a 16-byte TripleDES key, encrypts the ASCII bytes of the text
		/// in the given mode (ECB by default), and returns Base64. Any failure returns null.
		/// </summary>
		public string Hash(string this_Text, System.Security.Cryptography.CipherMode this_Mode = System.Security.Cryptography.CipherMode.ECB)
		{
			string sTexte = null;

			try
			{
				// The key is derived again on every call from _sKeyH. Changes made through the Key
				// property therefore do not affect Hash or UnHash.
				_desH.Key = _md5H.ComputeHash(System.Text.Encoding.ASCII.GetBytes(_sKeyH));
				_desH.Mode = this_Mode;
				System.Security.Cryptography.ICryptoTransform desHEncrypt = _desH.CreateEncryptor();
				System.Text.ASCIIEncoding UTF8Encode = new System.Text.ASCIIEncoding();
				byte[] Buffer = System.Text.Encoding.ASCII.GetBytes(this_Text);
				sTexte = System.Convert.ToBase64String(desHEncrypt.TransformFinalBlock(Buffer, 0, Buffer.Length));
			}
			catch
			{
				return null;
			}

			return sTexte;
		}


		/// <summary>
		/// Inverts Hash. It decodes the Base64, decrypts with the same derived key and mode, and
		/// reads the bytes back as ASCII. Bad Base64, padding errors or a different key all return
		/// null.
		/// </summary>
		public string UnHash(string this_Text, System.Security.Cryptography.CipherMode this_Mode = System.Security.Cryptography.CipherMode.ECB)
		{
			string sTexte = null;

			try
			{
				_desH.Key = _md5H.ComputeHash(System.Text.Encoding.ASCII.GetBytes(_sKeyH));
				_desH.Mode = this_Mode;
				System.Security.Cryptography.ICryptoTransform desHDecrypt = _desH.CreateDecryptor();
				byte[] Buffer = System.Convert.FromBase64String(this_Text);
				sTexte = System.Text.Encoding.ASCII.GetString(desHDecrypt.TransformFinalBlock(Buffer, 0, Buffer.Length));
			}
			catch
			{
				return null;
			}

			return sTexte;
		}

		/// <summary>
		/// XORs each character with the next key character, cycling through the key. The result can
		/// then be turned into hex, and optionally into its random-letter form. Decrypte must get
		/// the same two flags to undo it. Any exception, such as a null input, gives an empty
		/// string.
		/// </summary>
		public string Crypte(string Texte_In, bool this_CrypteHexa, bool this_CrypteHexa2)
		{

			string sKEY_ = null;
			string sTexte_Out = null;
			string sCar_In = null;
			string sCar_Key = null;

			int iKEY_Len = 0;
			int iKEY_Pos = 0;

			int iCar_In = 0;
			int iCar_Out = 0;

			sKEY_ = _sKey;
			iKEY_Len = sKEY_.Length;
			iKEY_Pos = 0;
			sTexte_Out = "";

			try
			{
				for (iCar_In = 0; iCar_In <= Texte_In.Length - 1; iCar_In++)
				{
					sCar_In = Texte_In.Substring(iCar_In, 1);
					sCar_Key = sKEY_.Substring(iKEY_Pos, 1);

					// For example, 'A' (65) XOR 'A' (65) gives 0, which is a control code and
					// cannot be emitted as it is.
					iCar_Out = (Microsoft.VisualBasic.Strings.Asc(sCar_In) ^ Microsoft.VisualBasic.Strings.Asc(sCar_Key));
					// Results from 0 to 31 are written as Chr(1) followed by the value plus 32. In
					// the example above, 0 becomes Chr(1) and then a space. Any Chr(1) in the
					// output is therefore an escape marker.
					if (iCar_Out >= 0 & iCar_Out <= 31)
					{
						sTexte_Out = sTexte_Out + Microsoft.VisualBasic.Strings.Chr(1);
						iCar_Out += 32;
					}

					sTexte_Out = sTexte_Out + Microsoft.VisualBasic.Strings.Chr(iCar_Out);

					// The key position wraps around with the modulo, so a key shorter than the
					// text repeats.
					iKEY_Pos = (iKEY_Pos + 1) % iKEY_Len;
				}

				// The hex step comes after the XOR, so Decrypte has to undo the hex form before it
				// decodes characters.
				if (this_CrypteHexa)
					sTexte_Out = ToHexa(sTexte_Out, this_CrypteHexa2);

			}
			catch
			{
				sTexte_Out = "";
			}

			return sTexte_Out;

		}

		/// <summary>
		/// Undoes Crypte. It turns hex back into characters when asked, then XORs each character
		/// with the cycling key. Any exception gives an empty string.
		/// </summary>
		public string Decrypte(string Texte_In, bool this_CrypteHexa, bool this_CrypteHexa2)
		{
			string sKEY_ = null;
			string sTexte_Out = null;
			string sCar_In = null;
			string sCar_Key = null;
			int iKEY_Len = 0;
			int iKEY_Pos = 0;
			int iCar_In = 0;
			int iCar_Code = 0;
			int iCar_Out = 0;
			bool bMode_Sequence = false;

			sKEY_ = _sKey;
			iKEY_Len = sKEY_.Length;
			iKEY_Pos = 0;
			sTexte_Out = "";

			bMode_Sequence = false;

			try
			{

				// The flags must match the ones passed to Crypte, or the hex decoding produces the
				// wrong characters.
				if (this_CrypteHexa)
					Texte_In = FromHexa(Texte_In, this_CrypteHexa2);

				for (iCar_In = 0; iCar_In <= Texte_In.Length - 1; iCar_In++)
				{
					sCar_In = Texte_In.Substring(iCar_In, 1);

					// A Chr(1) only sets the escape flag. It uses no key character, which keeps
					// the key position in step with Crypte.
					if (sCar_In == System.Convert.ToChar(1).ToString())
					{
						bMode_Sequence = true;
					}
					else
					{
						iCar_Code = Microsoft.VisualBasic.Strings.Asc(sCar_In);

						if (bMode_Sequence)
						{
							bMode_Sequence = false;
							// Removes the 32 that Crypte added. In the example, the space (32)
							// becomes 0, and 0 XOR 65 gives back 'A'.
							iCar_Code -= 32;
						}

						sCar_Key = sKEY_.Substring(iKEY_Pos, 1);

						iCar_Out = (iCar_Code ^ Microsoft.VisualBasic.Strings.Asc(sCar_Key));

						iKEY_Pos = (iKEY_Pos + 1) % iKEY_Len;

						sTexte_Out = sTexte_Out + Microsoft.VisualBasic.Strings.Chr(iCar_Out);
					}

				}

			}
			catch
			{
				sTexte_Out = "";
			}


			return sTexte_Out;

		}

		/// <summary>
		/// Writes each character's Asc code as uppercase hex, padded to two digits, so "A" gives
		/// "41". With this_ToHexa2 set, the digits then go through ToHexa2.
		/// </summary>
		public string ToHexa(string Texte_In, bool this_ToHexa2 = true)
		{

			string sTexte_Out = null;
			string sCar_In = null;
			string sHexa = null;

			int iCar_In = 0;
			int iVal = 0;

			sTexte_Out = "";

			try
			{
				for (iCar_In = 0; iCar_In <= Texte_In.Length - 1; iCar_In++)
				{
					sCar_In = Texte_In.Substring(iCar_In, 1);
					iVal = Microsoft.VisualBasic.Strings.Asc(sCar_In);
					// Hex of a one-digit value has no leading zero. The padding below keeps every
					// character at two digits, which FromHexa reads as pairs.
					sHexa = Microsoft.VisualBasic.Conversion.Hex(iVal);
					if (Microsoft.VisualBasic.Strings.Len(sHexa) < 2)
						sHexa = "0" + sHexa;

					sTexte_Out = sTexte_Out + sHexa;
				}

			}
			catch
			{
				sTexte_Out = "";
			}

			// This runs outside the try, so the random-letter form is applied even to an empty
			// result.
			if (this_ToHexa2)
				sTexte_Out = ToHexa2(sTexte_Out);


			return sTexte_Out;

		}

		/// <summary>
		/// Undoes ToHexa. It first maps substituted letters back when asked, then reads two hex
		/// digits at a time and turns each pair into a character. An odd length or a non-hex pair
		/// makes the method throw inside the try, and it returns an empty string.
		/// </summary>
		public string FromHexa(string Texte_In, bool this_ToHexa2 = true)
		{

			string sCar_Hexa = null;
			string sTexte_Out = null;

			int iChar = 0;

			// this_ToHexa2 must match the value used when encoding, or the letters G to Z make
			// ToInt32 fail.
			if (this_ToHexa2)
				Texte_In = FromHexa2(Texte_In);

			sTexte_Out = "";

			try
			{
				while (!string.IsNullOrEmpty( Texte_In))
				{
					// Each pass takes two characters off the front until nothing is left.
					sCar_Hexa = Texte_In.Substring(0, 2);
					Texte_In = Texte_In.Substring(2);

					iChar = System.Convert.ToInt32(sCar_Hexa, 16);
					sTexte_Out = sTexte_Out + Microsoft.VisualBasic.Strings.Chr(iChar);
				}

			}
			catch
			{
				sTexte_Out = "";
			}

			return sTexte_Out;

		}


		public string ToHexa2(string Texte_In)
		{

			string sTexte_Out = null;
			string sCar_In = null;
			System.Random rnd = new System.Random();
			int iCar_In = 0;
			int iCar = 0;
			int iRnd = 0;

			sTexte_Out = "";

			try
			{
				Texte_In = Texte_In.ToUpper();

				// The loop's update part appends the possibly replaced character before moving on,
				// so every input character produces exactly one output character.
				for (iCar_In = 0; iCar_In <= Texte_In.Length - 1; sTexte_Out += sCar_In, iCar_In++)
				{
					sCar_In = Texte_In.Substring(iCar_In, 1);
					iCar = sCar_In[0];

					switch (iCar)
					{
						case 65:
						case 66:
							// Next(1, 6) returns 1 to 5, so the added offset is 0, 6, 12, 18 or
							// 24. For B, the highest result is 66 plus 24, which is 90, 'Z'.
							iRnd = rnd.Next(1, 6);
							iCar += (iRnd - 1) * (6);
							sCar_In = System.Convert.ToChar(iCar).ToString();
							break;
						case 67:
						case 68:
						case 69:
						case 70:
							// Next(1, 5) returns 1 to 4, so the highest result stays at or below
							// 'X'. For F that is 70 plus 18, which is 88.
							iRnd = rnd.Next(1, 5);
							iCar += (iRnd - 1) * (6);
							sCar_In = System.Convert.ToChar(iCar).ToString();
							break;
					}

				}
			}
			catch (System.Exception)
			{
				sTexte_Out = "";
			}

			return sTexte_Out;
		}


		/// <summary>
		/// Maps each substituted letter back to its hex digit. For example, "GO" becomes "AC".
		/// Characters that are not in the table, including the real A to F and the digits, pass
		/// through unchanged after upper-casing.
		/// </summary>
		public string FromHexa2(string Texte_In)
		{

			string sTexte_Out = null;
			string sCar_In = null;
			int iCar_In = 0;

			sTexte_Out = "";

			try
			{
				Texte_In = Texte_In.ToUpper();

				for (iCar_In = 0; iCar_In < Texte_In.Length; sTexte_Out += sCar_In, iCar_In++)
				{
					sCar_In = Texte_In.Substring(iCar_In, 1);
					Microsoft.VisualBasic.Strings.Asc(sCar_In);

					// Every letter ToHexa2 can produce appears in exactly one case group, which
					// makes the mapping one-to-one back to A to F.
					switch (sCar_In)
					{
						case "G":
						case "M":
						case "S":
						case "Y":
							sCar_In = "A";
							break;
						case "H":
						case "N":
						case "T":
						case "Z":
							sCar_In = "B";
							break;
						case "I":
						case "O":
						case "U":
							sCar_In = "C";
							break;
						case "J":
						case "P":
						case "V":
							sCar_In = "D";
							break;
						case "K":
						case "Q":
						case "W":
							sCar_In = "E";
							break;
						case "L":
						case "R":
						case "X":
							sCar_In = "F";
							break;
					}

				}
			}
			catch
			{
				sTexte_Out = "";
			}

			return sTexte_Out;
		}

		/// <summary>
		/// renverse les octets de la chaine d'entrée
		/// </summary>
		/// <param name="this_Texte">chaine à renverser</param>
		/// <returns></returns>
		public string Switch128(string this_Texte)
		{
			// Flips the top bit of each character code in the range 0 to 255. For example, 'A'
			// (65) becomes 193 and 193 becomes 65, so applying it twice restores such strings. A
			// null input returns null. An empty input also returns null, because no character is
			// ever appended.
			string sTexte = null;
			if (this_Texte == null)
				return null;

			int iChr = 0;

			try
			{
				for (int i = 0; i < this_Texte.Length; i++)
				{
					iChr = this_Texte[i];
					if (iChr < 128)
						iChr += 128;
					else
						iChr -= 128;

					sTexte += System.Convert.ToChar(iChr).ToString();
				}
			}
			catch (System.Exception)
			{
				return null;
			}

			return sTexte;
		}



		/// <summary>
		/// Writes the Asc code of each character in decimal, with no separator, putting each new
		/// code in front. "AB" therefore gives "6665", with the codes in reverse order.
		/// </summary>
		private string _sGetAscii(string sTexte)
		{
			string sAscii = "";
			int i = 0;

			for (i = 0; i <= sTexte.Length - 1; i++)
				sAscii = Microsoft.VisualBasic.Strings.Asc(sTexte.Substring(i, 1)).ToString("0") + sAscii;

			return sAscii;
		}



		#region Properties

		/// <summary>
		/// Cryptage : Clé de cryptage
		/// </summary>
		public string Key
		{
			get { return _sKey; }
			// The setter changes the key used by Crypte and Decrypte, but it does not rebuild
			// _sKeyH.
			set { _sKey = value; }
		}

		#endregion
	}
}
