/*
 * Holds the user-interface texts as an in-memory table of entries, each pairing a key (Original)
 * and a region code (Region) with the text to show (TranslatedName), for Dutch ("nl") and English
 * ("en"), and turns a key into the text for the current language. The first read of list builds
 * the table through GetList. GetList stores it in the shared static _list, and later reads return
 * that same instance. GetTranslation takes the language from BaseModel.Language and uses "en" when
 * that is empty. It matches key and region without regard to letter case. When nothing matches, it
 * returns the lower-cased key, so a missing text appears as visible text rather than as an
 * exception.
 */
using LandaLia.Common.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace LandaLia.Common.Functions
{
    /// <summary>
    /// A static class, so one table serves the whole process and every caller shares it. Nothing
    /// has to be constructed or initialised before GetTranslation is called, because the first read
    /// of list builds the table on demand.
    /// </summary>
    public static class Translation_Functions
    {
        /// <summary>
        /// Cache of the built table. It starts out null and is assigned only inside GetList. That
        /// is what lets the list getter treat null as the signal that the table has not been built
        /// yet. It is private, so code outside the class reaches the entries only through list.
        /// </summary>
        static List<Translate> _list { get; set; }
        /// <summary>
        /// The table that GetTranslation reads, up to twice per call. Callers get the very List
        /// instance held in _list, not a copy. Adding, removing or changing entries through it
        /// therefore changes what every later lookup sees, GetTranslation included.
        /// </summary>
        public static List<Translate> list
        {
            get
            {
                // Null means the table has not been built yet. A first read takes this branch.
                // Once GetList has run, _list is no longer null and the else branch returns the
                // cached list. The Add calls in GetList therefore run on a first access rather
                // than on every lookup.
                if (_list == null)
                {
                    // GetList assigns _list and also returns it, so this branch hands back the
                    // same instance that later reads get from the else branch.
                    return GetList();
                }
                else
                {
                    // The table built earlier, returned as the same object without copying.
                    return _list;
                }
            }
            internal set
            {

            }
        }
        /// <summary>
        /// Builds the whole table from scratch, stores it in _list and returns it. Each call
        /// replaces _list with a brand-new list, so a second call would drop any entries added to
        /// the previous instance; the list getter calls it only while _list is null. Entries are
        /// appended in a fixed order and GetTranslation takes the first match. If two entries ever
        /// share a key and region (compared without case), the one added earlier here is the one
        /// returned.
        /// </summary>
        static private List<Translate> GetList()
        {
            // The new list is stored in _list before it is filled. Every Add below therefore
            // writes straight into the cached instance, and no copy is made at the end.
            _list = new List<Translate>();
            // Keys are added in pairs, Dutch first and English second. GetTranslation searches
            // only the region named by BaseModel.Language (or "en" when that is empty). It never
            // falls back to the other language. For example, without the English entry on the next
            // line, GetTranslation("General_Logout") with language "en" would return
            // "general_logout" rather than the Dutch text.
            _list.Add(new Translate { Original = "General_Logout", Region = "nl", TranslatedName = "Log uit" });
            _list.Add(new Translate { Original = "General_Logout", Region = "en", TranslatedName = "Logout" });
            _list.Add(new Translate { Original = "General_Save", Region = "nl", TranslatedName = "Opslaan" });
            _list.Add(new Translate { Original = "General_Save", Region = "en", TranslatedName = "Save" });
            // Each TranslatedName is the complete string as displayed, including its own
            // punctuation and capitals. GetTranslation returns it verbatim and adds nothing before
            // or after it.
            _list.Add(new Translate { Original = "General_No_Data", Region = "nl", TranslatedName = "Geen gegevens beschikbaar" });
            _list.Add(new Translate { Original = "General_No_Data", Region = "en", TranslatedName = "No data available" });
            _list.Add(new Translate { Original = "General_Cancel", Region = "nl", TranslatedName = "Annuleer" });
            _list.Add(new Translate { Original = "General_Cancel", Region = "en", TranslatedName = "Cancel" });
            _list.Add(new Translate { Original = "General_Cancelled", Region = "nl", TranslatedName = "Geannuleerd" });
            _list.Add(new Translate { Original = "General_Cancelled", Region = "en", TranslatedName = "Cancelled" });
            _list.Add(new Translate { Original = "General_Read", Region = "nl", TranslatedName = "Gelezen" });
            _list.Add(new Translate { Original = "General_Read", Region = "en", TranslatedName = "Read" });
            // Texts that are the same in both regions, such as "Ok", are still listed once per
            // region. Dropping either copy would not make the lookup use the remaining one; for
            // that language GetTranslation would return "general_ok" instead.
            _list.Add(new Translate { Original = "General_Ok", Region = "nl", TranslatedName = "Ok" });
            _list.Add(new Translate { Original = "General_Ok", Region = "en", TranslatedName = "Ok" });
            _list.Add(new Translate { Original = "General_Approve", Region = "nl", TranslatedName = "Goedkeuren" });
            _list.Add(new Translate { Original = "General_Approve", Region = "en", TranslatedName = "Approve" });
            _list.Add(new Translate { Original = "General_Details", Region = "nl", TranslatedName = "Details" });
            _list.Add(new Translate { Original = "General_Details", Region = "en", TranslatedName = "Details" });
            _list.Add(new Translate { Original = "General_Hide", Region = "nl", TranslatedName = "Verbergen" });
            _list.Add(new Translate { Original = "General_Hide", Region = "en", TranslatedName = "Hide" });
            // The General_ keys are grouped here only by their shared prefix. The lookup compares
            // the whole key string and gives the prefix no meaning, so a new key can be added
            // anywhere in this method. Its position matters only if it duplicates an existing key
            // and region.
            _list.Add(new Translate { Original = "General_Error_Title_Message", Region = "nl", TranslatedName = "Error" });
            _list.Add(new Translate { Original = "General_Error_Title_Message", Region = "en", TranslatedName = "Error" });
            _list.Add(new Translate { Original = "General_Saved_Title_Message", Region = "nl", TranslatedName = "Opgeslagen" });
            _list.Add(new Translate { Original = "General_Saved_Title_Message", Region = "en", TranslatedName = "Saved" });
            _list.Add(new Translate { Original = "General_Back_Button", Region = "nl", TranslatedName = "Terug" });
            _list.Add(new Translate { Original = "General_Back_Button", Region = "en", TranslatedName = "Back" });
            _list.Add(new Translate { Original = "General_Information_Title_Message", Region = "nl", TranslatedName = "Melding" });
            _list.Add(new Translate { Original = "General_Information_Title_Message", Region = "en", TranslatedName = "Information" });
            _list.Add(new Translate { Original = "General_Deleted_Title_Message", Region = "nl", TranslatedName = "Verwijderd" });
            _list.Add(new Translate { Original = "General_Deleted_Title_Message", Region = "en", TranslatedName = "Deleted" });
            _list.Add(new Translate { Original = "General_Delete_Button_Text", Region = "nl", TranslatedName = "Verwijderen" });
            _list.Add(new Translate { Original = "General_Delete_Button_Text", Region = "en", TranslatedName = "Delete" });
            // The question text and the "Deleted" title above are separate keys. A caller that
            // shows a confirmation and then a result asks for each text on its own.
            _list.Add(new Translate { Original = "General_Delete_Text_Message", Region = "nl", TranslatedName = "Weet je zeker dat je dit gegeven wilt verwijderen?" });
            _list.Add(new Translate { Original = "General_Delete_Text_Message", Region = "en", TranslatedName = "Are you sure you want to delete this record?" });
            // These two pairs refer the user to another application, named inside the text itself.
            // If that name changes, both regions must be edited, since each entry is an
            // independent string.
            _list.Add(new Translate { Original = "General_Employee_Not_In_List", Region = "nl", TranslatedName = "De details van deze aanvraag kunnen hier niet bekeken worden, gebruik hiervoor Telrilor" });
            _list.Add(new Translate { Original = "General_Employee_Not_In_List", Region = "en", TranslatedName = "The details of this request can not be viewed here, please use Telrilor for this" });
            _list.Add(new Translate { Original = "General_User_Not_In_List", Region = "nl", TranslatedName = "Deze functie is momenteel niet voor jou beschikbaar, gebruik hiervoor Telrilor" });
            _list.Add(new Translate { Original = "General_User_Not_In_List", Region = "en", TranslatedName = "This function is not available at ths moment, please use Telrilor for this" });
            _list.Add(new Translate { Original = "General_CannotViewScreenMessage", Region = "nl", TranslatedName = "Je hebt niet voldoende rechten om de gegevens in dit scherm te bekijken." });
            _list.Add(new Translate { Original = "General_CannotViewScreenMessage", Region = "en", TranslatedName = "You do not have enough permissions to view the data in this screen." });
            // The trailing "..." belongs to the stored text in both regions. The lookup neither
            // trims nor adds characters, so it appears exactly as written here.
            _list.Add(new Translate { Original = "General_Make_A_Choice", Region = "nl", TranslatedName = "Maak een keuze..." });
            _list.Add(new Translate { Original = "General_Make_A_Choice", Region = "en", TranslatedName = "Make a choice..." });
            _list.Add(new Translate { Original = "General_Not_Applicable", Region = "nl", TranslatedName = "Niet van toepassing" });
            _list.Add(new Translate { Original = "General_Not_Applicable", Region = "en", TranslatedName = "Not applicable" });
            // This key is spelled exactly as it stands here,
            // "Geneal_Error_Cant_Connect_To_Server". GetTranslation compares whole keys and
            // ignores only letter case, so a caller must pass this same spelling. Any other
            // spelling returns the lower-cased key it passed.
            _list.Add(new Translate { Original = "Geneal_Error_Cant_Connect_To_Server", Region = "nl", TranslatedName = "Geen connectie met de server" });
            _list.Add(new Translate { Original = "Geneal_Error_Cant_Connect_To_Server", Region = "en", TranslatedName = "No connection with the server" });
            _list.Add(new Translate { Original = "General_Error_No_Internet", Region = "nl", TranslatedName = "Geen connectie met internet" });
            _list.Add(new Translate { Original = "General_Error_No_Internet", Region = "en", TranslatedName = "No Internet connection" });
            _list.Add(new Translate { Original = "General_Error_Onvoldoende_Rechten", Region = "nl", TranslatedName = "Je kan deze app pas gebruiken als HR je dossier heeft goedgekeurd." });
            _list.Add(new Translate { Original = "General_Error_Onvoldoende_Rechten", Region = "en", TranslatedName = "You can only use this app after HR approved your file." });
            _list.Add(new Translate { Original = "General_Camera_Text", Region = "nl", TranslatedName = "Camera" });
            _list.Add(new Translate { Original = "General_Camera_Text", Region = "en", TranslatedName = "Camera" });
            _list.Add(new Translate { Original = "General_Gallery_Text", Region = "nl", TranslatedName = "Bibliotheek" });
            _list.Add(new Translate { Original = "General_Gallery_Text", Region = "en", TranslatedName = "Gallery" });
            _list.Add(new Translate { Original = "General_Camera_Permissi", Region = "nl", TranslatedName = "De app heeft toestemming nodig om de camera te gebruiken" });
            _list.Add(new Translate { Original = "General_Camera_Permissi", Region = "en", TranslatedName = "The app needs permission to use the camera" });
            // The Dutch entry's key ends in "Permissi" and the English entry on the next line ends
            // in "permissi". GetTranslation lower-cases both the stored key and the requested name
            // before comparing, so the two resolve as one key. Requesting
            // "General_Gallery_Permissi" with language "en" still finds the English text.
            _list.Add(new Translate { Original = "General_Gallery_Permissi", Region = "nl", TranslatedName = "De app heeft toestemming nodig om de bibliotheek te lezen" });
            _list.Add(new Translate { Original = "General_Gallery_permissi", Region = "en", TranslatedName = "The app needs permission to use the library" });
            _list.Add(new Translate { Original = "General_History_Button", Region = "nl", TranslatedName = "Geschiedenis" });
            _list.Add(new Translate { Original = "General_History_Button", Region = "en", TranslatedName = "History" });
            // Region values are written in lower case throughout, but the lookup lower-cases them
            // again before comparing. An entry added with "NL" or "En" would therefore match the
            // same languages as these.
            _list.Add(new Translate { Original = "Login_RememberMe_Label", Region = "nl", TranslatedName = "Vergeet mij niet" });
            _list.Add(new Translate { Original = "Login_RememberMe_Label", Region = "en", TranslatedName = "Remember me" });
            _list.Add(new Translate { Original = "Login_Username", Region = "nl", TranslatedName = "Gebruikersnaam" });
            _list.Add(new Translate { Original = "Login_Username", Region = "en", TranslatedName = "Username" });
            _list.Add(new Translate { Original = "Login_Password", Region = "nl", TranslatedName = "Wachtwoord" });
            _list.Add(new Translate { Original = "Login_Password", Region = "en", TranslatedName = "Password" });
            _list.Add(new Translate { Original = "Login_Button_Text", Region = "nl", TranslatedName = "Inloggen" });
            _list.Add(new Translate { Original = "Login_Button_Text", Region = "en", TranslatedName = "Login" });
            _list.Add(new Translate { Original = "Dashboard_Title", Region = "nl", TranslatedName = "Dashboard" });
            _list.Add(new Translate { Original = "Dashboard_Title", Region = "en", TranslatedName = "Dashboard" });
            _list.Add(new Translate { Original = "Dashboard_Notifications", Region = "nl", TranslatedName = "Notificaties" });
            _list.Add(new Translate { Original = "Dashboard_Notifications", Region = "en", TranslatedName = "Notifications" });
            _list.Add(new Translate { Original = "Dashboard_Employee_directory", Region = "nl", TranslatedName = "Smoelenboek" });
            _list.Add(new Translate { Original = "Dashboard_Employee_directory", Region = "en", TranslatedName = "Employee directory" });
            _list.Add(new Translate { Original = "Dashboard_Week_registratie_module", Region = "nl", TranslatedName = "Project uren" });
            _list.Add(new Translate { Original = "Dashboard_Week_registratie_module", Region = "en", TranslatedName = "Project hours" });
            _list.Add(new Translate { Original = "Dashboard_Declaratie_module", Region = "nl", TranslatedName = "Mijn declaraties" });
            _list.Add(new Translate { Original = "Dashboard_Declaratie_module", Region = "en", TranslatedName = "My expenses" });
            _list.Add(new Translate { Original = "Dashboard_Gesprekscyclus_module", Region = "nl", TranslatedName = "Gesprekscyclus" });
            _list.Add(new Translate { Original = "Dashboard_Gesprekscyclus_module", Region = "en", TranslatedName = "Apparaisal" });
            _list.Add(new Translate { Original = "Dashboard_Library", Region = "nl", TranslatedName = "Library" });
            _list.Add(new Translate { Original = "Dashboard_Library", Region = "en", TranslatedName = "Library" });
            // For several Dashboard_ keys the Dutch text adds "Mijn" where the English one does
            // not. The two texts of a key are unrelated strings, and the lookup never derives one
            // from the other, so each region's wording is edited on its own line.
            _list.Add(new Translate { Original = "Dashboard_Absence_requests", Region = "nl", TranslatedName = "Mijn verlof" });
            _list.Add(new Translate { Original = "Dashboard_Absence_requests", Region = "en", TranslatedName = "Absence requests" });
            _list.Add(new Translate { Original = "Dashboard_My_data", Region = "nl", TranslatedName = "Mijn gegevens" });
            _list.Add(new Translate { Original = "Dashboard_My_data", Region = "en", TranslatedName = "My data" });
            _list.Add(new Translate { Original = "Dashboard_Pay_slips", Region = "nl", TranslatedName = "Mijn loonstroken" });
            _list.Add(new Translate { Original = "Dashboard_Pay_slips", Region = "en", TranslatedName = "Pay slips" });
            _list.Add(new Translate { Original = "Dashboard_My_contacts", Region = "nl", TranslatedName = "Mijn relaties" });
            _list.Add(new Translate { Original = "Dashboard_My_contacts", Region = "en", TranslatedName = "My contacts" });
            _list.Add(new Translate { Original = "Dashboard_Absence_group_viewer", Region = "nl", TranslatedName = "Verlofoverzicht" });
            _list.Add(new Translate { Original = "Dashboard_Absence_group_viewer", Region = "en", TranslatedName = "Absence group viewer" });
            _list.Add(new Translate { Original = "Dashboard_Overtime_requests", Region = "nl", TranslatedName = "Mijn overuren" });
            _list.Add(new Translate { Original = "Dashboard_Overtime_requests", Region = "en", TranslatedName = "Overtime requests" });
            _list.Add(new Translate { Original = "Dashboard_Salary_records", Region = "nl", TranslatedName = "Salary records" });
            _list.Add(new Translate { Original = "Dashboard_Salary_records", Region = "en", TranslatedName = "Salary records" });
            _list.Add(new Translate { Original = "Dashboard_My_Picture", Region = "nl", TranslatedName = "Mijn foto" });
            _list.Add(new Translate { Original = "Dashboard_My_Picture", Region = "en", TranslatedName = "My picture" });
            // If a caller builds a key at run time from a prefix and a value, any value without an
            // entry here falls through to the lower-cased composed key. For example,
            // "Notifications_Foo" would come back as "notifications_foo".
            _list.Add(new Translate { Original = "Notifications_Verlof", Region = "nl", TranslatedName = "Verlof aanvraag" });
            _list.Add(new Translate { Original = "Notifications_Verlof", Region = "en", TranslatedName = "Absence request" });
            _list.Add(new Translate { Original = "Notifications_Overuren", Region = "nl", TranslatedName = "Overuren aanvraag" });
            _list.Add(new Translate { Original = "Notifications_Overuren", Region = "en", TranslatedName = "Overtime request" });
            _list.Add(new Translate { Original = "Notifications_Declaratie", Region = "nl", TranslatedName = "Declaratie" });
            _list.Add(new Translate { Original = "Notifications_Declaratie", Region = "en", TranslatedName = "Expense" });
            _list.Add(new Translate { Original = "Notifications_Taak", Region = "nl", TranslatedName = "Taak" });
            _list.Add(new Translate { Original = "Notifications_Taak", Region = "en", TranslatedName = "Task" });
            // The same Dutch and English words ("Medewerker" / "Employee") appear under several
            // keys: Absence_Label_Employee, Payslips_Label_Employee, Expenses_Label_Employee,
            // ProjectHours_Label_Employee and Dynamic_Employee_Label. Each is a separate entry, so
            // changing the wording for one key leaves the others as they are.
            _list.Add(new Translate { Original = "Absence_Label_Employee", Region = "nl", TranslatedName = "Medewerker" });
            _list.Add(new Translate { Original = "Absence_Label_Employee", Region = "en", TranslatedName = "Employee" });
            _list.Add(new Translate { Original = "Absence_Label_Year", Region = "nl", TranslatedName = "Jaar" });
            _list.Add(new Translate { Original = "Absence_Label_Year", Region = "en", TranslatedName = "Year" });
            _list.Add(new Translate { Original = "Absence_Requests_Details_Title", Region = "nl", TranslatedName = "Verlofaanvraag" });
            _list.Add(new Translate { Original = "Absence_Requests_Details_Title", Region = "en", TranslatedName = "Absence request" });
            _list.Add(new Translate { Original = "Absence_Requests_NewRequest", Region = "nl", TranslatedName = "Nieuwe aanvraag" });
            _list.Add(new Translate { Original = "Absence_Requests_NewRequest", Region = "en", TranslatedName = "New request" });
            _list.Add(new Translate { Original = "Absence_History_Calendar_Title", Region = "nl", TranslatedName = "Kalender" });
            _list.Add(new Translate { Original = "Absence_History_Calendar_Title", Region = "en", TranslatedName = "Calendar" });
            _list.Add(new Translate { Original = "Absence_History_ListView_Title", Region = "nl", TranslatedName = "Lijst" });
            _list.Add(new Translate { Original = "Absence_History_ListView_Title", Region = "en", TranslatedName = "List" });
            _list.Add(new Translate { Original = "AbsenceDetails_Name", Region = "nl", TranslatedName = "Verlofregeling" });
            _list.Add(new Translate { Original = "AbsenceDetails_Name", Region = "en", TranslatedName = "Name" });
            _list.Add(new Translate { Original = "AbsenceDetails_TotalAmount", Region = "nl", TranslatedName = "Toegestaan" });
            _list.Add(new Translate { Original = "AbsenceDetails_TotalAmount", Region = "en", TranslatedName = "Total amount" });
            _list.Add(new Translate { Original = "AbsenceDetails_Used", Region = "nl", TranslatedName = "Gebruikt" });
            _list.Add(new Translate { Original = "AbsenceDetails_Used", Region = "en", TranslatedName = "Used" });
            _list.Add(new Translate { Original = "AbsenceDetails_Mutation", Region = "nl", TranslatedName = "Mutaties" });
            _list.Add(new Translate { Original = "AbsenceDetails_Mutation", Region = "en", TranslatedName = "Mutated" });
            _list.Add(new Translate { Original = "AbsenceDetails_TakenFromLastYear", Region = "nl", TranslatedName = "Overgenomen" });
            _list.Add(new Translate { Original = "AbsenceDetails_TakenFromLastYear", Region = "en", TranslatedName = "Taken from last year" });
            _list.Add(new Translate { Original = "AbsenceDetails_Lost", Region = "nl", TranslatedName = "Verloren" });
            _list.Add(new Translate { Original = "AbsenceDetails_Lost", Region = "en", TranslatedName = "Lost" });
            _list.Add(new Translate { Original = "AbsenceDetails_Saldo", Region = "nl", TranslatedName = "Over" });
            _list.Add(new Translate { Original = "AbsenceDetails_Saldo", Region = "en", TranslatedName = "Saldo" });
            // Absence_NewRequests_Title holds the same texts as Absence_Requests_Details_Title
            // above. Each is found only by its own key, and changing one does not change the
            // other.
            _list.Add(new Translate { Original = "Absence_NewRequests_Title", Region = "nl", TranslatedName = "Verlofaanvraag" });
            _list.Add(new Translate { Original = "Absence_NewRequests_Title", Region = "en", TranslatedName = "Absence request" });
            _list.Add(new Translate { Original = "Absence_NewRequests_AllowanceRules_Label", Region = "nl", TranslatedName = "Verlofregeling" });
            _list.Add(new Translate { Original = "Absence_NewRequests_AllowanceRules_Label", Region = "en", TranslatedName = "Allowance rules" });
            // Label_StartDate and Label_EndDate have no area prefix. Any caller can request them
            // by these exact keys; the lookup treats every key as one plain string.
            _list.Add(new Translate { Original = "Label_StartDate", Region = "nl", TranslatedName = "Startdatum" });
            _list.Add(new Translate { Original = "Label_StartDate", Region = "en", TranslatedName = "Start date" });
            _list.Add(new Translate { Original = "Label_EndDate", Region = "nl", TranslatedName = "Einddatum" });
            _list.Add(new Translate { Original = "Label_EndDate", Region = "en", TranslatedName = "End date" });
            _list.Add(new Translate { Original = "Absence_NewRequests_AllowanceRules_Notes_Label", Region = "nl", TranslatedName = "Notities" });
            _list.Add(new Translate { Original = "Absence_NewRequests_AllowanceRules_Notes_Label", Region = "en", TranslatedName = "Notes" });
            _list.Add(new Translate { Original = "Absence_NewRequests_AllowanceRules_Reason_Label", Region = "nl", TranslatedName = "Reden" });
            _list.Add(new Translate { Original = "Absence_NewRequests_AllowanceRules_Reason_Label", Region = "en", TranslatedName = "Reason" });
            _list.Add(new Translate { Original = "Absence_NewRequests_AllowanceRules_BookingOrder_Label", Region = "nl", TranslatedName = "Opnamevolgorde" });
            _list.Add(new Translate { Original = "Absence_NewRequests_AllowanceRules_BookingOrder_Label", Region = "en", TranslatedName = "Booking order" });
            _list.Add(new Translate { Original = "Absence_NewRequests_AllowanceRules_Status_Label", Region = "nl", TranslatedName = "Status" });
            _list.Add(new Translate { Original = "Absence_NewRequests_AllowanceRules_Status_Label", Region = "en", TranslatedName = "Status" });
            _list.Add(new Translate { Original = "Absence_NewRequests_AllowanceRules_ReviewedBy_Label", Region = "nl", TranslatedName = "Behandeld door" });
            _list.Add(new Translate { Original = "Absence_NewRequests_AllowanceRules_ReviewedBy_Label", Region = "en", TranslatedName = "Reviewed by" });
            _list.Add(new Translate { Original = "Absence_NewRequests_AllowanceRules_Deviate_Label", Region = "nl", TranslatedName = "Afwijkend" });
            _list.Add(new Translate { Original = "Absence_NewRequests_AllowanceRules_Deviate_Label", Region = "en", TranslatedName = "Deviate" });
            _list.Add(new Translate { Original = "Absence_NewRequests_RemoveRequest", Region = "nl", TranslatedName = "Verwijderen" });
            _list.Add(new Translate { Original = "Absence_NewRequests_RemoveRequest", Region = "en", TranslatedName = "Delete" });
            _list.Add(new Translate { Original = "Absence_Requests_History_Title", Region = "nl", TranslatedName = "Geschiedenis" });
            _list.Add(new Translate { Original = "Absence_Requests_History_Title", Region = "en", TranslatedName = "History" });
            _list.Add(new Translate { Original = "GroupAbsence_Label", Region = "nl", TranslatedName = "Groep" });
            _list.Add(new Translate { Original = "GroupAbsence_Label", Region = "en", TranslatedName = "Group" });
            _list.Add(new Translate { Original = "GroupAbsence_Person_Label", Region = "nl", TranslatedName = "Persoon" });
            _list.Add(new Translate { Original = "GroupAbsence_Person_Label", Region = "en", TranslatedName = "Person" });
            _list.Add(new Translate { Original = "GroupAbsence_TurnScreen_Message", Region = "nl", TranslatedName = "Draai je telefoon voor optimaal gebruik" });
            _list.Add(new Translate { Original = "GroupAbsence_TurnScreen_Message", Region = "en", TranslatedName = "Please turn your screen for optimal performance" });
            _list.Add(new Translate { Original = "Payslips_Label_Employee", Region = "nl", TranslatedName = "Medewerker" });
            _list.Add(new Translate { Original = "Payslips_Label_Employee", Region = "en", TranslatedName = "Employee" });
            _list.Add(new Translate { Original = "Payslips_Label_Year", Region = "nl", TranslatedName = "Jaar" });
            _list.Add(new Translate { Original = "Payslips_Label_Year", Region = "en", TranslatedName = "Year" });
            _list.Add(new Translate { Original = "EmployeeDirectory_Details_Name_Label", Region = "nl", TranslatedName = "Naam" });
            _list.Add(new Translate { Original = "EmployeeDirectory_Details_Name_Label", Region = "en", TranslatedName = "Name" });
            _list.Add(new Translate { Original = "EmployeeDirectory_Details_Department_Label", Region = "nl", TranslatedName = "Afdeling" });
            _list.Add(new Translate { Original = "EmployeeDirectory_Details_Department_Label", Region = "en", TranslatedName = "Department" });
            _list.Add(new Translate { Original = "EmployeeDirectory_Details_Mobile_Label", Region = "nl", TranslatedName = "Zakelijk mobiel" });
            _list.Add(new Translate { Original = "EmployeeDirectory_Details_Mobile_Label", Region = "en", TranslatedName = "Mobile Number" });
            _list.Add(new Translate { Original = "EmployeeDirectory_Details_Email_Label", Region = "nl", TranslatedName = "Zakelijk e-mailadres" });
            _list.Add(new Translate { Original = "EmployeeDirectory_Details_Email_Label", Region = "en", TranslatedName = "Email address" });
            _list.Add(new Translate { Original = "EmployeeDirectory_Details_No_data", Region = "nl", TranslatedName = "Geen data" });
            _list.Add(new Translate { Original = "EmployeeDirectory_Details_No_data", Region = "en", TranslatedName = "No data" });
            _list.Add(new Translate { Original = "Expenses_Label_Employee", Region = "nl", TranslatedName = "Medewerker" });
            _list.Add(new Translate { Original = "Expenses_Label_Employee", Region = "en", TranslatedName = "Employee" });
            _list.Add(new Translate { Original = "Expenses_History", Region = "nl", TranslatedName = "Geschiedenis" });
            _list.Add(new Translate { Original = "Expenses_History", Region = "en", TranslatedName = "History" });
            _list.Add(new Translate { Original = "Expenses_NewRule", Region = "nl", TranslatedName = "Nieuwe regel" });
            _list.Add(new Translate { Original = "Expenses_NewRule", Region = "en", TranslatedName = "New line" });
            // This text contains literal "<br />" tags. GetTranslation returns them unchanged, so
            // they become line breaks only where the caller renders the result as HTML; anywhere
            // else the tags appear as plain characters.
            _list.Add(new Translate { Original = "Expenses_No_Data_Text", Region = "nl", TranslatedName = "Er is geen openstaande declaratie.<br /><br />Deze wordt automatish aangemaakt zodra je een declaratieregel toevoegt." });
            _list.Add(new Translate { Original = "Expenses_No_Data_Text", Region = "en", TranslatedName = "There is no active expense.<br /><br />This will be created automatically when you add an expense line." });
            _list.Add(new Translate { Original = "Expenses_OwnReference_Label", Region = "nl", TranslatedName = "Referentie" });
            _list.Add(new Translate { Original = "Expenses_OwnReference_Label", Region = "en", TranslatedName = "Reference" });
            _list.Add(new Translate { Original = "Expenses_Notes_Label", Region = "nl", TranslatedName = "Opmerkingen" });
            _list.Add(new Translate { Original = "Expenses_Notes_Label", Region = "en", TranslatedName = "Notes" });
            _list.Add(new Translate { Original = "Expenses_TotalAmount_Label", Region = "nl", TranslatedName = "Totaal" });
            _list.Add(new Translate { Original = "Expenses_TotalAmount_Label", Region = "en", TranslatedName = "Total" });
            _list.Add(new Translate { Original = "Expenses_AmountofDeclaration_Label", Region = "nl", TranslatedName = "Declaratieregels" });
            _list.Add(new Translate { Original = "Expenses_AmountofDeclaration_Label", Region = "en", TranslatedName = "Expense line" });
            _list.Add(new Translate { Original = "Expenses_Status_Label", Region = "nl", TranslatedName = "Status" });
            _list.Add(new Translate { Original = "Expenses_Status_Label", Region = "en", TranslatedName = "Status" });
            _list.Add(new Translate { Original = "Expenses_Ticket", Region = "nl", TranslatedName = "Bonnen" });
            _list.Add(new Translate { Original = "Expenses_Ticket", Region = "en", TranslatedName = "Receipts" });
            // The apostrophe in "foto's" is an ordinary character inside a C# string literal. It
            // needs no escaping and is returned as written.
            _list.Add(new Translate { Original = "Expenses_FileFormat_error", Region = "nl", TranslatedName = "Alleen foto's zijn toegestaan" });
            _list.Add(new Translate { Original = "Expenses_FileFormat_error", Region = "en", TranslatedName = "Only pictures are allowed" });
            _list.Add(new Translate { Original = "Expenses_Camera_error", Region = "nl", TranslatedName = "Camera is niet beschikbaar" });
            _list.Add(new Translate { Original = "Expenses_Camera_error", Region = "en", TranslatedName = "Camera is not available" });
            _list.Add(new Translate { Original = "Expenses_New_Label_Date", Region = "nl", TranslatedName = "Datum" });
            _list.Add(new Translate { Original = "Expenses_New_Label_Date", Region = "en", TranslatedName = "Date" });
            _list.Add(new Translate { Original = "Expenses_New_Label_Type", Region = "nl", TranslatedName = "Soort" });
            _list.Add(new Translate { Original = "Expenses_New_Label_Type", Region = "en", TranslatedName = "Type" });
            _list.Add(new Translate { Original = "Expenses_New_Label_Notes", Region = "nl", TranslatedName = "Omschrijving" });
            _list.Add(new Translate { Original = "Expenses_New_Label_Notes", Region = "en", TranslatedName = "Notes" });
            _list.Add(new Translate { Original = "Expenses_New_Label_Value", Region = "nl", TranslatedName = "Waarde" });
            _list.Add(new Translate { Original = "Expenses_New_Label_Value", Region = "en", TranslatedName = "Amount" });
            _list.Add(new Translate { Original = "Expenses_New_Label_VATamount", Region = "nl", TranslatedName = "BTW-bedrag" });
            _list.Add(new Translate { Original = "Expenses_New_Label_VATamount", Region = "en", TranslatedName = "VAT amount" });
            _list.Add(new Translate { Original = "Expenses_DeleteRule", Region = "nl", TranslatedName = "Regel verwijderen" });
            _list.Add(new Translate { Original = "Expenses_DeleteRule", Region = "en", TranslatedName = "Delete line" });
            _list.Add(new Translate { Original = "ExpensesRule_Requests_NewRequest", Region = "nl", TranslatedName = "Nieuwe aanvraag" });
            _list.Add(new Translate { Original = "ExpensesRule_Requests_NewRequest", Region = "en", TranslatedName = "New request" });
            _list.Add(new Translate { Original = "ExpensesRule_Requests_NewRequest_Editing", Region = "nl", TranslatedName = "Declaratieregel" });
            _list.Add(new Translate { Original = "ExpensesRule_Requests_NewRequest_Editing", Region = "en", TranslatedName = "Expense line" });
            // "Expenses_History" above and "Expense_History" here are two distinct keys with
            // identical texts, and so is the prefix "ExpensesRule_" before them. A caller must
            // pass the exact key it needs (case aside), because a near spelling returns the
            // lower-cased key instead.
            _list.Add(new Translate { Original = "Expense_History", Region = "nl", TranslatedName = "Geschiedenis" });
            _list.Add(new Translate { Original = "Expense_History", Region = "en", TranslatedName = "History" });
            _list.Add(new Translate { Original = "Expense_History_No_Reference", Region = "nl", TranslatedName = "geen referentie" });
            _list.Add(new Translate { Original = "Expense_History_No_Reference", Region = "en", TranslatedName = "no reference" });
            _list.Add(new Translate { Original = "Expense_AddNewTicket", Region = "nl", TranslatedName = "Nieuwe bon uploaden" });
            _list.Add(new Translate { Original = "Expense_AddNewTicket", Region = "en", TranslatedName = "Upload new receipt" });
            _list.Add(new Translate { Original = "Expenses_Ticket_DeleteFile_Title", Region = "nl", TranslatedName = "Bestaand verwijderen" });
            _list.Add(new Translate { Original = "Expenses_Ticket_DeleteFile_Title", Region = "en", TranslatedName = "Delete file" });
            _list.Add(new Translate { Original = "Expense_AddNewTicket_Question", Region = "nl", TranslatedName = "Naam van de bon" });
            _list.Add(new Translate { Original = "Expense_AddNewTicket_Question", Region = "en", TranslatedName = "Receipt name" });
            _list.Add(new Translate { Original = "Expense_FileName_PlaceHolder", Region = "nl", TranslatedName = "Geef een bestandsnaam op" });
            _list.Add(new Translate { Original = "Expense_FileName_PlaceHolder", Region = "en", TranslatedName = "Specify a filename" });
            _list.Add(new Translate { Original = "MyData_Address_Detail_Title", Region = "nl", TranslatedName = "Mijn Adresgegevens" });
            _list.Add(new Translate { Original = "MyData_Address_Detail_Title", Region = "en", TranslatedName = "My address detail" });
            _list.Add(new Translate { Original = "MyData_MaritalStatus_Title", Region = "nl", TranslatedName = "Mijn Burgerlijke Staat" });
            _list.Add(new Translate { Original = "MyData_MaritalStatus_Title", Region = "en", TranslatedName = "My Marital Status" });
            _list.Add(new Translate { Original = "MyData_Address_Label", Region = "nl", TranslatedName = "Straatnaam" });
            _list.Add(new Translate { Original = "MyData_Address_Label", Region = "en", TranslatedName = "Address" });
            _list.Add(new Translate { Original = "MyData_HomeNumber_Label", Region = "nl", TranslatedName = "Huisnummer" });
            _list.Add(new Translate { Original = "MyData_HomeNumber_Label", Region = "en", TranslatedName = "Home number" });
            _list.Add(new Translate { Original = "MyData_PostCode_Label", Region = "nl", TranslatedName = "Postcode" });
            _list.Add(new Translate { Original = "MyData_PostCode_Label", Region = "en", TranslatedName = "Zip code" });
            _list.Add(new Translate { Original = "MyData_City_Label", Region = "nl", TranslatedName = "Woonplaats" });
            _list.Add(new Translate { Original = "MyData_City_Label", Region = "en", TranslatedName = "City" });
            _list.Add(new Translate { Original = "MyData_CountryName_Label", Region = "nl", TranslatedName = "Land" });
            _list.Add(new Translate { Original = "MyData_CountryName_Label", Region = "en", TranslatedName = "Country" });
            _list.Add(new Translate { Original = "MyData_Private_Email_Label", Region = "nl", TranslatedName = "Prive e-mail" });
            _list.Add(new Translate { Original = "MyData_Private_Email_Label", Region = "en", TranslatedName = "Private Email" });
            _list.Add(new Translate { Original = "MyData_LandLineNumber_Label", Region = "nl", TranslatedName = "Telefoonnummer" });
            _list.Add(new Translate { Original = "MyData_LandLineNumber_Label", Region = "en", TranslatedName = "Landline" });
            _list.Add(new Translate { Original = "MyData_MobileNumber_Label", Region = "nl", TranslatedName = "Mobielnummer" });
            _list.Add(new Translate { Original = "MyData_MobileNumber_Label", Region = "en", TranslatedName = "Mobile number" });
            _list.Add(new Translate { Original = "MyData_MaritalStatus_Label", Region = "nl", TranslatedName = "Burgerlijke staat" });
            _list.Add(new Translate { Original = "MyData_MaritalStatus_Label", Region = "en", TranslatedName = "Marital status" });
            _list.Add(new Translate { Original = "MyData_Edit_Button_Text", Region = "nl", TranslatedName = "Wijzigen" });
            _list.Add(new Translate { Original = "MyData_Edit_Button_Text", Region = "en", TranslatedName = "Edit" });
            _list.Add(new Translate { Original = "MyData_History_Button", Region = "nl", TranslatedName = "Geschiedenis" });
            _list.Add(new Translate { Original = "MyData_History_Button", Region = "en", TranslatedName = "History" });
            _list.Add(new Translate { Original = "MyData_History_Title", Region = "nl", TranslatedName = "Mutatieoverzicht" });
            _list.Add(new Translate { Original = "MyData_History_Title", Region = "en", TranslatedName = "Mutation overview" });
            _list.Add(new Translate { Original = "MyData_PartnerLastName_Label", Region = "nl", TranslatedName = "Achternaam partner" });
            _list.Add(new Translate { Original = "MyData_PartnerLastName_Label", Region = "en", TranslatedName = "Partner's lastname" });
            _list.Add(new Translate { Original = "MyData_PartnerInfix_Label", Region = "nl", TranslatedName = "Tussenvoegsels partner" });
            _list.Add(new Translate { Original = "MyData_PartnerInfix_Label", Region = "en", TranslatedName = "Partner's infix" });
            _list.Add(new Translate { Original = "MyData_UserName_Label", Region = "nl", TranslatedName = "Gebruik als naam" });
            _list.Add(new Translate { Original = "MyData_UserName_Label", Region = "en", TranslatedName = "Use as name" });
            _list.Add(new Translate { Original = "MyData_Edit_Title", Region = "nl", TranslatedName = "Bewerken" });
            _list.Add(new Translate { Original = "MyData_Edit_Title", Region = "en", TranslatedName = "Edit details" });
            // MyData_Edit_Button_Text and this key share the Dutch text "Wijzigen" but differ in
            // English ("Edit" against "Replace"). Keeping separate keys is what lets the two
            // regions diverge for one label.
            _list.Add(new Translate { Original = "MyData_Change_Photo_LinkText", Region = "nl", TranslatedName = "Wijzigen" });
            _list.Add(new Translate { Original = "MyData_Change_Photo_LinkText", Region = "en", TranslatedName = "Replace" });
            _list.Add(new Translate { Original = "MyData_Change_Photo_InfoText", Region = "nl", TranslatedName = "Nadat een nieuwe foto is toegevoegd kan het een korte tijd duren voor deze zichtbaar is" });
            _list.Add(new Translate { Original = "MyData_Change_Photo_InfoText", Region = "en", TranslatedName = "After you have added your new photo it will take a short while before this new photo is visible" });
            _list.Add(new Translate { Original = "TFA_InfoText_Label", Region = "nl", TranslatedName = "Hier kun je de beveiligingscode invullen die je hebt ontvangen" });
            _list.Add(new Translate { Original = "TFA_InfoText_Label", Region = "en", TranslatedName = "Here under you can enter the security code that you received" });
            _list.Add(new Translate { Original = "TFA_SecurityCode_Placeholder_Text", Region = "nl", TranslatedName = "Beveiligingscode" });
            _list.Add(new Translate { Original = "TFA_SecurityCode_Placeholder_Text", Region = "en", TranslatedName = "Security code" });
            // The "{0}" in these texts is a composite-format placeholder, and GetTranslation
            // leaves it in place. The caller has to pass the result through string.Format. For
            // example, string.Format(GetTranslation("TFA_SecurityCode_Not_Implemented_Message"),
            // 7) with language "en" gives "Status 7 for Securitycode not implemented". If the key
            // is missing, the fallback is the lower-cased key, which has no placeholder, so
            // string.Format returns it unchanged.
            _list.Add(new Translate { Original = "TFA_SecurityCode_Not_Implemented_Message", Region = "nl", TranslatedName = "Beveiligingscode status {0} niet geïmplementeerd" });
            _list.Add(new Translate { Original = "TFA_SecurityCode_Not_Implemented_Message", Region = "en", TranslatedName = "Status {0} for Securitycode not implemented" });
            _list.Add(new Translate { Original = "TFA_SecurityCode_Expired_Message", Region = "nl", TranslatedName = "De code is verlopen, wil je een nieuwe code aanvragen?" });
            _list.Add(new Translate { Original = "TFA_SecurityCode_Expired_Message", Region = "en", TranslatedName = "The code has expired, do you want to request a new code?" });
            _list.Add(new Translate { Original = "TFA_SecurityCode_RequestNew_Button_Text", Region = "nl", TranslatedName = "Nieuwe code aanvragen" });
            _list.Add(new Translate { Original = "TFA_SecurityCode_RequestNew_Button_Text", Region = "en", TranslatedName = "Request new code" });
            _list.Add(new Translate { Original = "TFA_SecurityCode_CodeSent_Message", Region = "nl", TranslatedName = "Nieuwe code is verstuurd" });
            _list.Add(new Translate { Original = "TFA_SecurityCode_CodeSent_Message", Region = "en", TranslatedName = "New code is sent" });
            _list.Add(new Translate { Original = "TFA_SecurityCode_Invalid_Message", Region = "nl", TranslatedName = "De ingevoerde code is niet geldig" });
            _list.Add(new Translate { Original = "TFA_SecurityCode_Invalid_Message", Region = "en", TranslatedName = "The code entered is not valid" });
            // This key starts with a lower-case letter, unlike most others. Because matching
            // ignores case, requesting "Password_Empty" or "PASSWORD_EMPTY" finds the same entry.
            _list.Add(new Translate { Original = "password_Empty", Region = "nl", TranslatedName = "Het wachtwoord moet ingevuld worden." });
            _list.Add(new Translate { Original = "password_Empty", Region = "en", TranslatedName = "The password must be supplied." });
            _list.Add(new Translate { Original = "ChangePassword_Current_Label", Region = "nl", TranslatedName = "Huidig wachtwoord" });
            _list.Add(new Translate { Original = "ChangePassword_Current_Label", Region = "en", TranslatedName = "Current password" });
            _list.Add(new Translate { Original = "ChangePassword_New_Label", Region = "nl", TranslatedName = "Nieuw wachtwoord" });
            _list.Add(new Translate { Original = "ChangePassword_New_Label", Region = "en", TranslatedName = "New Password" });
            _list.Add(new Translate { Original = "ChangePassword_Confirm_Label", Region = "nl", TranslatedName = "Bevestig wachtwoord" });
            _list.Add(new Translate { Original = "ChangePassword_Confirm_Label", Region = "en", TranslatedName = "Confirm password" });
            _list.Add(new Translate { Original = "ChangePassword_Different_Message", Region = "nl", TranslatedName = "De ingevoerde wachtwoorden zijn niet gelijk." });
            _list.Add(new Translate { Original = "ChangePassword_Different_Message", Region = "en", TranslatedName = "The supplied passwords do not match." });
            _list.Add(new Translate { Original = "ChangePassword_Expired_Message", Region = "nl", TranslatedName = "Je wachtwoord is verlopen, je moet jouw wachtwoord wijzigen" });
            _list.Add(new Translate { Original = "ChangePassword_Expired_Message", Region = "en", TranslatedName = "Your password has expired, you need to change your password" });
            _list.Add(new Translate { Original = "ChangePassword_Mustchange_Message", Region = "nl", TranslatedName = "Je moet jouw wachtwoord wijzigen" });
            _list.Add(new Translate { Original = "ChangePassword_Mustchange_Message", Region = "en", TranslatedName = "You need to change your password" });
            // The placeholder here is filled the same way. With language "nl" and argument 3,
            // string.Format yields "Jouw wachtwoord verloopt in 3 dag(en), je kunt jouw wachtwoord
            // nu alvast wijzigen."
            _list.Add(new Translate { Original = "ChangePassword_Canchange_Message", Region = "nl", TranslatedName = "Jouw wachtwoord verloopt in {0} dag(en), je kunt jouw wachtwoord nu alvast wijzigen." });
            _list.Add(new Translate { Original = "ChangePassword_Canchange_Message", Region = "en", TranslatedName = "Your password expires in {0} day(s), you can change your password now." });
            _list.Add(new Translate { Original = "ChangePassword_Title_Label", Region = "nl", TranslatedName = "Verander wachtwoord" });
            _list.Add(new Translate { Original = "ChangePassword_Title_Label", Region = "en", TranslatedName = "Change password" });
            _list.Add(new Translate { Original = "ChangePassword_PasswordChanged_Message", Region = "nl", TranslatedName = "Wachtwoord gewijzigd." });
            _list.Add(new Translate { Original = "ChangePassword_PasswordChanged_Message", Region = "en", TranslatedName = "Password changed." });
            // The strength-criterion labels that follow carry only the criterion's name. No
            // minimum length or count is part of these strings, so such values have to be shown
            // next to them by the caller.
            _list.Add(new Translate { Original = "ChangePassword_Strength_Label", Region = "nl", TranslatedName = "Wachtwoord sterkte" });
            _list.Add(new Translate { Original = "ChangePassword_Strength_Label", Region = "en", TranslatedName = "Password strength" });
            _list.Add(new Translate { Original = "ChangePassword_LowerCase_Label", Region = "nl", TranslatedName = "Kleine letters" });
            _list.Add(new Translate { Original = "ChangePassword_LowerCase_Label", Region = "en", TranslatedName = "Lower case" });
            _list.Add(new Translate { Original = "ChangePassword_UpperCase_Label", Region = "nl", TranslatedName = "Grote letters" });
            _list.Add(new Translate { Original = "ChangePassword_UpperCase_Label", Region = "en", TranslatedName = "Upper case" });
            _list.Add(new Translate { Original = "ChangePassword_Digits_Label", Region = "nl", TranslatedName = "Cijfers" });
            _list.Add(new Translate { Original = "ChangePassword_Digits_Label", Region = "en", TranslatedName = "Digits" });
            // The symbol list is display text only; nothing in this class checks a password
            // against it. It contains no braces, so passing it through string.Format leaves it
            // unchanged.
            _list.Add(new Translate { Original = "ChangePassword_Symbols_Label", Region = "nl", TranslatedName = "Symbolen : !@#$%^&*?_~" });
            _list.Add(new Translate { Original = "ChangePassword_Symbols_Label", Region = "en", TranslatedName = "Symbols :  !@#$%^&*?_~" });
            _list.Add(new Translate { Original = "ChangePassword_MinimumLength_Label", Region = "nl", TranslatedName = "Minimum lengte" });
            _list.Add(new Translate { Original = "ChangePassword_MinimumLength_Label", Region = "en", TranslatedName = "Minimum length" });
            // Save and delete texts recur under area-specific keys: General_Save,
            // My_contacts_SaveBtn_Text, OverTime_SaveBtn_Text and ProjectHours_Button_Save_Text.
            // Each is looked up independently, so editing one leaves the rest unchanged.
            _list.Add(new Translate { Original = "My_contacts_AddNewBtn_Text", Region = "nl", TranslatedName = "Relatie toevoegen" });
            _list.Add(new Translate { Original = "My_contacts_AddNewBtn_Text", Region = "en", TranslatedName = "Add a contact" });
            _list.Add(new Translate { Original = "My_contacts_Delete_Text", Region = "nl", TranslatedName = "Verwijderen" });
            _list.Add(new Translate { Original = "My_contacts_Delete_Text", Region = "en", TranslatedName = "Delete" });
            _list.Add(new Translate { Original = "My_contacts_Details_Title", Region = "nl", TranslatedName = "Relatie details" });
            _list.Add(new Translate { Original = "My_contacts_Details_Title", Region = "en", TranslatedName = "Contact details" });
            _list.Add(new Translate { Original = "My_contacts_SaveBtn_Text", Region = "nl", TranslatedName = "Opslaan" });
            _list.Add(new Translate { Original = "My_contacts_SaveBtn_Text", Region = "en", TranslatedName = "Save" });
            _list.Add(new Translate { Original = "OverTime_AddNewBtn_Text", Region = "nl", TranslatedName = "Overuren toevoegen" });
            _list.Add(new Translate { Original = "OverTime_AddNewBtn_Text", Region = "en", TranslatedName = "Add overtime" });
            _list.Add(new Translate { Original = "OverTime_Delete_Text", Region = "nl", TranslatedName = "Verwijderen overuren" });
            _list.Add(new Translate { Original = "OverTime_Delete_Text", Region = "en", TranslatedName = "Delete overtime" });
            _list.Add(new Translate { Original = "OverTime_Details_Title", Region = "nl", TranslatedName = "Overuren details" });
            _list.Add(new Translate { Original = "OverTime_Details_Title", Region = "en", TranslatedName = "Overtime details" });
            _list.Add(new Translate { Original = "OverTime_SaveBtn_Text", Region = "nl", TranslatedName = "Opslaan" });
            _list.Add(new Translate { Original = "OverTime_SaveBtn_Text", Region = "en", TranslatedName = "Save" });
            _list.Add(new Translate { Original = "OverTime_DeleteBtn_Text", Region = "nl", TranslatedName = "Verwijderen" });
            _list.Add(new Translate { Original = "OverTime_DeleteBtn_Text", Region = "en", TranslatedName = "Delete" });
            _list.Add(new Translate { Original = "Dynamic_Employee_Label", Region = "nl", TranslatedName = "Medewerker" });
            _list.Add(new Translate { Original = "Dynamic_Employee_Label", Region = "en", TranslatedName = "Employee" });
            // These texts begin with a verb and have no subject ("is not a valid date"). They form
            // a sentence only after text the caller places in front of them, and GetTranslation
            // adds no leading space or value itself.
            _list.Add(new Translate { Original = "Dynamic_InValidDate", Region = "nl", TranslatedName = "is geen geldige datum" });
            _list.Add(new Translate { Original = "Dynamic_InValidDate", Region = "en", TranslatedName = "is not a valid date" });
            _list.Add(new Translate { Original = "Dynamic_DateBefore", Region = "nl", TranslatedName = "Einddatum mag niet voor de startdatum liggen" });
            _list.Add(new Translate { Original = "Dynamic_DateBefore", Region = "en", TranslatedName = "End date cannot be before the start date" });
            // The two session texts share their opening and differ only after the comma. Which one
            // appears depends solely on the key the caller passes, since the lookup matches
            // nothing but key and region.
            _list.Add(new Translate { Original = "Session_Ended_LoginAgain", Region = "nl", TranslatedName = "Jouw sessie is verlopen, je moet opnieuw inloggen" });
            _list.Add(new Translate { Original = "Session_Ended_LoginAgain", Region = "en", TranslatedName = "Your session has expired, you need to login again" });
            _list.Add(new Translate { Original = "Session_Ended_AutoLoggedInAgain", Region = "nl", TranslatedName = "Jouw sessie is verlopen, je bent opnieuw ingelogd" });
            _list.Add(new Translate { Original = "Session_Ended_AutoLoggedInAgain", Region = "en", TranslatedName = "Your session has expired, you are logged in again" });
            _list.Add(new Translate { Original = "Session_Back_Button", Region = "nl", TranslatedName = "Terug naar inlogscherm" });
            _list.Add(new Translate { Original = "Session_Back_Button", Region = "en", TranslatedName = "Back to login screen" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Employee", Region = "nl", TranslatedName = "Medewerker" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Employee", Region = "en", TranslatedName = "Employee" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Year", Region = "nl", TranslatedName = "Jaar" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Year", Region = "en", TranslatedName = "Year" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Status", Region = "nl", TranslatedName = "Status" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Status", Region = "en", TranslatedName = "Status" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Week", Region = "nl", TranslatedName = "Week" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Week", Region = "en", TranslatedName = "Week" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Notes", Region = "nl", TranslatedName = "Opmerkingen" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Notes", Region = "en", TranslatedName = "Notes" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Project", Region = "nl", TranslatedName = "Project" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Project", Region = "en", TranslatedName = "Project" });
            _list.Add(new Translate { Original = "ProjectHours_Label_DeelProject", Region = "nl", TranslatedName = "Deelproject" });
            _list.Add(new Translate { Original = "ProjectHours_Label_DeelProject", Region = "en", TranslatedName = "Sub Project" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Activity", Region = "nl", TranslatedName = "Activiteit" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Activity", Region = "en", TranslatedName = "Activity" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Day", Region = "nl", TranslatedName = "Dagen" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Day", Region = "en", TranslatedName = "Days" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Total", Region = "nl", TranslatedName = "Totaal" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Total", Region = "en", TranslatedName = "Total" });
            _list.Add(new Translate { Original = "ProjectHours_Label_TotalRegisteredHours", Region = "nl", TranslatedName = "Totaal geregistreerd" });
            _list.Add(new Translate { Original = "ProjectHours_Label_TotalRegisteredHours", Region = "en", TranslatedName = "Total registered" });
            _list.Add(new Translate { Original = "ProjectHours_Label_ContractualHours", Region = "nl", TranslatedName = "Functie uren" });
            _list.Add(new Translate { Original = "ProjectHours_Label_ContractualHours", Region = "en", TranslatedName = "Contractual hours" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Difference", Region = "nl", TranslatedName = "Verschil" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Difference", Region = "en", TranslatedName = "Difference" });
            _list.Add(new Translate { Original = "ProjectHours_Button_CreateWeek_Text", Region = "nl", TranslatedName = "Nieuwe week" });
            _list.Add(new Translate { Original = "ProjectHours_Button_CreateWeek_Text", Region = "en", TranslatedName = "New week" });
            _list.Add(new Translate { Original = "ProjectHours_Button_Save_Text", Region = "nl", TranslatedName = "Opslaan" });
            _list.Add(new Translate { Original = "ProjectHours_Button_Save_Text", Region = "en", TranslatedName = "Save" });
            _list.Add(new Translate { Original = "ProjectHours_Button_Create_Text", Region = "nl", TranslatedName = "Aanmaken" });
            _list.Add(new Translate { Original = "ProjectHours_Button_Create_Text", Region = "en", TranslatedName = "Create" });
            _list.Add(new Translate { Original = "ProjectHours_Button_Close_Text", Region = "nl", TranslatedName = "Terug" });
            _list.Add(new Translate { Original = "ProjectHours_Button_Close_Text", Region = "en", TranslatedName = "Back" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Title_Text", Region = "nl", TranslatedName = "Hier kan een nieuwe week voor project uren worden aangemaakt" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Title_Text", Region = "en", TranslatedName = "A new week for project hours can be created here" });
            // The NewYear, NewWeek, NewFromYear and NewFromWeek entries hold sentence pieces ("for
            // year", "week") rather than whole sentences. The lower-case "week" text is identical
            // in both regions and reads correctly only between other text the caller supplies.
            _list.Add(new Translate { Original = "ProjectHours_Label_NewYear_Text", Region = "nl", TranslatedName = "Maak een project uren record aan voor jaar" });
            _list.Add(new Translate { Original = "ProjectHours_Label_NewYear_Text", Region = "en", TranslatedName = "Create a project hour record for year" });
            _list.Add(new Translate { Original = "ProjectHours_Label_NewWeek_Text", Region = "nl", TranslatedName = "week" });
            _list.Add(new Translate { Original = "ProjectHours_Label_NewWeek_Text", Region = "en", TranslatedName = "week" });
            _list.Add(new Translate { Original = "ProjectHours_Label_CopyWeek_Text", Region = "nl", TranslatedName = "Kopieer week" });
            _list.Add(new Translate { Original = "ProjectHours_Label_CopyWeek_Text", Region = "en", TranslatedName = "Copy week" });
            _list.Add(new Translate { Original = "ProjectHours_Label_NewFromYear_Text", Region = "nl", TranslatedName = "Kopieer week van jaar" });
            _list.Add(new Translate { Original = "ProjectHours_Label_NewFromYear_Text", Region = "en", TranslatedName = "Copy week from year" });
            _list.Add(new Translate { Original = "ProjectHours_Label_NewFromWeek_Text", Region = "nl", TranslatedName = "week" });
            _list.Add(new Translate { Original = "ProjectHours_Label_NewFromWeek_Text", Region = "en", TranslatedName = "week" });
            _list.Add(new Translate { Original = "ProjectHours_NewRule", Region = "nl", TranslatedName = "Nieuwe registratie" });
            _list.Add(new Translate { Original = "ProjectHours_NewRule", Region = "en", TranslatedName = "New registration" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Periode", Region = "nl", TranslatedName = "Periode" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Periode", Region = "en", TranslatedName = "Periode" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Details_Day", Region = "nl", TranslatedName = "Dag" });
            _list.Add(new Translate { Original = "ProjectHours_Label_Details_Day", Region = "en", TranslatedName = "Day" });
            // The day-of-week keys map English day names to two-letter abbreviations. They equal
            // the names returned by DayOfWeek.ToString(), "Monday" through "Sunday", so
            // GetTranslation(day.ToString()) resolves them. For example, DayOfWeek.Wednesday with
            // language "nl" gives "wo".
            _list.Add(new Translate { Original = "Monday", Region = "nl", TranslatedName = "ma" });
            _list.Add(new Translate { Original = "Monday", Region = "en", TranslatedName = "mo" });
            _list.Add(new Translate { Original = "Tuesday", Region = "nl", TranslatedName = "di" });
            _list.Add(new Translate { Original = "Tuesday", Region = "en", TranslatedName = "tu" });
            _list.Add(new Translate { Original = "Wednesday", Region = "nl", TranslatedName = "wo" });
            _list.Add(new Translate { Original = "Wednesday", Region = "en", TranslatedName = "we" });
            _list.Add(new Translate { Original = "Thursday", Region = "nl", TranslatedName = "do" });
            _list.Add(new Translate { Original = "Thursday", Region = "en", TranslatedName = "th" });
            _list.Add(new Translate { Original = "Friday", Region = "nl", TranslatedName = "vr" });
            _list.Add(new Translate { Original = "Friday", Region = "en", TranslatedName = "fr" });
            _list.Add(new Translate { Original = "Saturday", Region = "nl", TranslatedName = "za" });
            _list.Add(new Translate { Original = "Saturday", Region = "en", TranslatedName = "sa" });
            _list.Add(new Translate { Original = "Sunday", Region = "nl", TranslatedName = "zo" });
            _list.Add(new Translate { Original = "Sunday", Region = "en", TranslatedName = "su" });
            // Returned so the list getter can pass the freshly built table straight back. _list
            // already refers to this same instance.
            return _list;
        }

        /// <summary>
        /// Looks up the text for key name in the current language. Traced for language "NL" and
        /// name "general_save": both sides are lower-cased, so "nl" equals "nl" and "general_save"
        /// equals "general_save", the General_Save entry matches, and "Opslaan" is returned. With
        /// language "de" no entry has that region, so the method returns "general_save". For the
        /// entries built in GetList, a non-null name never yields null: every TranslatedName there
        /// is set, and the fallback is the lower-cased key.
        /// </summary>
        public static string GetTranslation(string name)
        {
            // The language is read from the static BaseModel.Language on every call, not cached. A
            // change to it takes effect on the next lookup without rebuilding the table.
            string userLanguage = LandaLia.Common.Models.BaseModel.Language;
            // A null or empty language means English. Any other value, including one with no
            // entries such as "fr", is used as it is and leads to the key fallback below.
            if (string.IsNullOrEmpty(userLanguage))
                userLanguage = "en";
            // The stored Region and Original, and the requested language and name, are all
            // lower-cased under the current culture, which makes the match case-insensitive. The
            // name must not be null: name.ToLower() runs inside the predicate for the first entry,
            // so a null name throws NullReferenceException. Any stops scanning at the first match,
            // and FirstOrDefault below then scans again with the same predicate.
            if (list.Any(p => p.Region.ToLower() == userLanguage.ToLower() && p.Original.ToLower() == name.ToLower()))
            {
                // The Any check above has established that a match exists, so FirstOrDefault
                // returns an entry rather than null before TranslatedName is read. When several
                // entries match, the earliest in the list is the one returned.
                return list.FirstOrDefault(p => p.Region.ToLower() == userLanguage.ToLower() && p.Original.ToLower() == name.ToLower()).TranslatedName;
            }
            else
            {
                // No entry exists for this key and language, so the key itself comes back
                // lower-cased; for example, "Unknown_Key" gives "unknown_key". A missing
                // translation thus shows up as text rather than as an exception or an empty
                // string.
                return name.ToLower();
            }

        }
    }
}
