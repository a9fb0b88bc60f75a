/*
 * Plain property holder for a base's name, logical name and notes.
 */
namespace Lanlavik.CFGIP.Common
{
    public class InfosBase
    {
        public string Nom { get; set; }
        public string NomLogique { get; set; }
        public string InformationsComplementaires { get; set; }
    }
}
