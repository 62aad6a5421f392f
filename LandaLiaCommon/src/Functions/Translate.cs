/*
 * Plain data holder pairing an original string and region with a translated name.
 */
namespace LandaLia.Common.Functions
{
    public class Translate
    {
        public string Original { get; set; }
        public string Region { get; set; }
        public string TranslatedName { get; set; }
    }
}
