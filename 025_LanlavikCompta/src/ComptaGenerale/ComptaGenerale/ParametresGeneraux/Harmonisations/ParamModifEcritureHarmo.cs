/*
 * Options for rewriting entries during harmonisation: requalify the TVA declaration, and update
 * stock line state, entry details and analytics; each defaults to false.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    [DataContract]
    public class ParamModifEcritureHarmo
    {
        [DataMember]
        public bool RequalifierDeclarationTVA { get; set; }

        [DataMember]
        public bool MiseAJourEtatLigneStocks  { get; set; }

        [DataMember]
        public bool MiseAJourInfosSaisies  { get; set; }

        [DataMember]
        public bool MiseAJourAnalytique { get; set; }        
    }
}
