/*
 * Paged wrapper of a V1 full-text search: counts and page position as received, with the matching
 * establishments in Etablissement. Nothing here checks Page against Total_pages.
 */
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Tiers.JSon
{
    public class ResultatRechercheFullText
    {
        public int Total_results { get; set; }
        public int Total_pages { get; set; }
        public int Per_page { get; set; }
        public int Page { get; set; }
        public List<EtablissementSireneV1> Etablissement { get; set; }
        public object Spellcheck { get; set; }
        public List<string> Suggestions { get; set; }
    }
}
