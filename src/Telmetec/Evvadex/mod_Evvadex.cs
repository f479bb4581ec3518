/*
 * Fills Globals.My.listEvvadex with ten fixed entries. Each entry pairs a code label with an
 * Outlook busy status, a fill colour and a border colour, and leaves its category null. Entries
 * are appended in the order written here, so list positions follow that order. Init appends
 * without clearing the list first, so calling it twice gives every entry twice.
 */
namespace Telmetec.Evvadex
{
	using Outlook = Microsoft.Office.Interop.Outlook;

	class mod_Evvadex {
		
		public static void Init()
		{
			// The shared Evvadex field is reused as scratch; since Add receives the struct by
			// value, each list entry keeps its own settings.
			Globals.My.Evvadex = default(Globals.My.Struct_Evvadex);
			Globals.My.Evvadex.Code = "#) Fermé";
			// Most entries mark time as out of office; only "H) TW" uses olTentative and only "C)
			// Cours" uses olBusy.
			Globals.My.Evvadex.Occupé = Outlook.OlBusyStatus.olOutOfOffice;
			Globals.My.Evvadex.Catégorie = null;
			Globals.My.Evvadex.Couleur = Telmetec.Colors.cls_Color.cColor_RosePastel;
			Globals.My.Evvadex.Bord = Telmetec.Colors.cls_Color.cColor_RosePastel;
			Globals.My.listEvvadex.Add(Globals.My.Evvadex);
			
			// Resetting to default before each entry clears every field, so a value set for the
			// previous entry cannot carry over into the next one if a field is left unassigned.
			Globals.My.Evvadex = default(Globals.My.Struct_Evvadex);
			Globals.My.Evvadex.Code = "R) Récup";
            Globals.My.Evvadex.Occupé = Outlook.OlBusyStatus.olOutOfOffice;
			Globals.My.Evvadex.Catégorie = null;
			Globals.My.Evvadex.Couleur = Telmetec.Colors.cls_Color.cColor_VertPastel;
			Globals.My.Evvadex.Bord = Telmetec.Colors.cls_Color.cColor_VertPastel;
			Globals.My.listEvvadex.Add(Globals.My.Evvadex);
			
			Globals.My.Evvadex = default(Globals.My.Struct_Evvadex);
			// Same status and colours as "R) Récup"; the two entries differ only in their code
			// text.
			Globals.My.Evvadex.Code = "V) Congé";
			Globals.My.Evvadex.Occupé = Outlook.OlBusyStatus.olOutOfOffice;
			Globals.My.Evvadex.Catégorie = null;
			Globals.My.Evvadex.Couleur = Telmetec.Colors.cls_Color.cColor_VertPastel;
			Globals.My.Evvadex.Bord = Telmetec.Colors.cls_Color.cColor_VertPastel;
			Globals.My.listEvvadex.Add(Globals.My.Evvadex);
			
			Globals.My.Evvadex = default(Globals.My.Struct_Evvadex);
			Globals.My.Evvadex.Code = "T) 4/5";
			Globals.My.Evvadex.Occupé = Outlook.OlBusyStatus.olOutOfOffice;
			Globals.My.Evvadex.Catégorie = null;
			Globals.My.Evvadex.Couleur = Telmetec.Colors.cls_Color.cColor_OrangePastel;
			Globals.My.Evvadex.Bord = Telmetec.Colors.cls_Color.cColor_OrangePastel;
			Globals.My.listEvvadex.Add(Globals.My.Evvadex);
			
			Globals.My.Evvadex = default(Globals.My.Struct_Evvadex);
			Globals.My.Evvadex.Code = "Z) Malade";
			Globals.My.Evvadex.Occupé = Outlook.OlBusyStatus.olOutOfOffice;
			Globals.My.Evvadex.Catégorie = null;
			Globals.My.Evvadex.Couleur = Telmetec.Colors.cls_Color.cColor_MauvePastel;
			// Here the border differs from the fill: mauve fill, orange border.
			Globals.My.Evvadex.Bord = Telmetec.Colors.cls_Color.cColor_OrangePastel;
			Globals.My.listEvvadex.Add(Globals.My.Evvadex);
			
			Globals.My.Evvadex = default(Globals.My.Struct_Evvadex);
			Globals.My.Evvadex.Code = "H) TW";
			Globals.My.Evvadex.Occupé = Outlook.OlBusyStatus.olTentative;
			Globals.My.Evvadex.Catégorie = null;
			Globals.My.Evvadex.Couleur = Telmetec.Colors.cls_Color.cColor_JaunePastel;
			// Yellow fill with the same orange border as "Z) Malade" and "T) 4/5".
			Globals.My.Evvadex.Bord = Telmetec.Colors.cls_Color.cColor_OrangePastel;
			Globals.My.listEvvadex.Add(Globals.My.Evvadex);
			
			Globals.My.Evvadex = default(Globals.My.Struct_Evvadex);
			Globals.My.Evvadex.Code = "E) Congé exceptionnel";
			Globals.My.Evvadex.Occupé = Outlook.OlBusyStatus.olOutOfOffice;
			Globals.My.Evvadex.Catégorie = null;
			// The fill is an explicit RGB value rather than a cls_Color constant; FromArgb with
			// three arguments gives a fully opaque colour (alpha 255).
			Globals.My.Evvadex.Couleur = System.Drawing.Color.FromArgb(221, 221, 255);
			Globals.My.Evvadex.Bord = Telmetec.Colors.cls_Color.cColor_MauvePastel;
			Globals.My.listEvvadex.Add(Globals.My.Evvadex);
			
			Globals.My.Evvadex = default(Globals.My.Struct_Evvadex);
			Globals.My.Evvadex.Code = "C) Cours";
			Globals.My.Evvadex.Occupé = Outlook.OlBusyStatus.olBusy;
			Globals.My.Evvadex.Catégorie = null;
			Globals.My.Evvadex.Couleur = Telmetec.Colors.cls_Color.cColor_RougePastel;
			Globals.My.Evvadex.Bord = Telmetec.Colors.cls_Color.cColor_RougePastel;
			Globals.My.listEvvadex.Add(Globals.My.Evvadex);
			
			Globals.My.Evvadex = default(Globals.My.Struct_Evvadex);
			Globals.My.Evvadex.Code = "D) Mission";
			Globals.My.Evvadex.Occupé = Outlook.OlBusyStatus.olOutOfOffice;
			Globals.My.Evvadex.Catégorie = null;
			// Same colours as "C) Cours"; only the busy status and code differ.
			Globals.My.Evvadex.Couleur = Telmetec.Colors.cls_Color.cColor_RougePastel;
			Globals.My.Evvadex.Bord = Telmetec.Colors.cls_Color.cColor_RougePastel;
			Globals.My.listEvvadex.Add(Globals.My.Evvadex);
			
			Globals.My.Evvadex = default(Globals.My.Struct_Evvadex);
			Globals.My.Evvadex.Code = "M) Visite médicale";
			Globals.My.Evvadex.Occupé = Outlook.OlBusyStatus.olOutOfOffice;
			Globals.My.Evvadex.Catégorie = null;
			// Fill and border come straight from System.Drawing.Color instead of the pastel
			// palette.
			Globals.My.Evvadex.Couleur = System.Drawing.Color.White;
			Globals.My.Evvadex.Bord = System.Drawing.Color.Red;
			Globals.My.listEvvadex.Add(Globals.My.Evvadex);



		}
	}
}
