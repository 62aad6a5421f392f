/*
 * Shapes for personal data: a history entry, marital settings, the current record and a photo
 * string. MyDataHistoryItem and MyDataCurrentItem share the address and marital members, and the
 * current item adds contact, name and geslacht. Coded values are nullable numbers, mostly with a
 * _picklistvalue string beside them.
 */
namespace LandaLia.Shared.MyData
{
    public class MyDataHistoryItem
    {
    public string rowguid { get; set; }
    /// <summary>
    /// The id is a long while startdatum stays a string, so ordering history entries by date needs
    /// parsing first.
    /// </summary>
    public long persoonlijkegegevenswijzigenid { get; set; }
    public string startdatum { get; set; }    
    public string straatnaam { get; set; }                        
    public string huisnummer { get; set; }                       
    public string postcode { get; set; }       
    public string woonplaats { get; set; } 
    /// <summary>
    /// land is long?, so an unset value stays null rather than 0; land_picklistvalue beside it is a
    /// separate string that may or may not be filled.
    /// </summary>
    public long? land { get; set; } 
    public string land_picklistvalue { get; set; }
    public int? burgerlijkestaat { get; set; } 
    public string burgerlijkestaat_picklistvalue { get; set; } 
    public int? gebruiknaam { get; set; } 
    public string gebruiknaam_picklistvalue { get; set; } 
    public string achternaampartner { get; set; }                
    public string tussenvoegselspartner { get; set; } 
    }

    public class MyDataMaritalItem
    {
        public string rowguid { get; set; }
        public long werknemerid { get; set; }
        /// <summary>
        /// Here burgerlijkestaat and gebruiknaam are plain ints, unlike the int? versions in the
        /// history and current items, so an unset value reads as 0 instead of null.
        /// </summary>
        public int burgerlijkestaat { get; set; }
        public string burgerlijkestaat_picklistvalue { get; set; }
        public int gebruiknaam { get; set; }
        public string gebruiknaam_picklistvalue { get; set; }
    }

    public class MyDataCurrentItem
    {
        public string rowguid { get; set; }
        public long werknemerid { get; set; }
        public string straatnaam { get; set; }

        public string huisnummer { get; set; }

        public string postcode { get; set; }

        public string woonplaats { get; set; }

        public long? land { get; set; }
        public string land_picklistvalue { get; set; }

        public string prive_email { get; set; }

        public string telefoonnummer { get; set; }

        public string mobielnummer { get; set; }

        /// <summary>
        /// burgerlijkestaat and gebruiknaam are nullable here, so copying them into
        /// MyDataMaritalItem's plain ints needs a rule for null.
        /// </summary>
        public int? burgerlijkestaat { get; set; }

        public string burgerlijkestaat_picklistvalue { get; set; }

        public int? gebruiknaam { get; set; }

        public string gebruiknaam_picklistvalue { get; set; }

        public string achternaam { get; set; }

        public string tussenvoegsels { get; set; }

        public string achternaampartner { get; set; }

        public string tussenvoegselspartner { get; set; }

        /// <summary>
        /// geslacht is int? with no _picklistvalue partner, unlike the other coded members of this
        /// class.
        /// </summary>
        public int? geslacht { get; set; }
    }
    public class MyDataPhotoItem
    {
        /// <summary>
        /// photograph is a plain string; this class sets no format for its content.
        /// </summary>
        public string photograph { get; set; }
    }
}
