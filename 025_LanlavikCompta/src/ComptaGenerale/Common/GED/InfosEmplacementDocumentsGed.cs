/*
 * Holds four document folder paths. It has no DataContract, so a data contract serializer would
 * include every public property.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common.GED
{
    public class InfosEmplacementDocumentsGed
    {
        public string CheminEmplacementComptaGenerale { get; set; }
        public string CheminEmplacementRevision { get; set; }
        public string CheminEmplacementImmo { get; set; }
        public string CheminEmplacementContratEmprunt { get; set; }
    }
}
