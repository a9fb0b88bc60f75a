using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Règle d'exclusion de lignes complémentaires : CodeLigneAExclure est une chaîne recherchée
    /// dans le numéro de ligne, pas une égalité stricte. Elle est active seulement si
    /// EstActiveReleveBancaireCFONBExclusionLibComplementaire est vrai. Le nom de classe contient «
    /// Bancairel » : il est repris tel quel ailleurs et tout renommage doit suivre.
    /// </summary>
    [DataContract]
    public class ParamReleveBancairelCFONBExclusionLibComp
    {
        /// <summary>
        /// Chaine a inclure dans le numéro de ligne a exclure
        /// </summary>
        [DataMember]
        public string CodeLigneAExclure { get; set; }

        /// <summary>
        /// Etablissement 
        /// </summary>
        [DataMember]
        public string EtablissementExclusion { get; set; }

        /// <summary>
        /// Code opération
        /// </summary>
        [DataMember]
        public string CodeOperation { get; set; }

        /// <summary>
        /// Id de la donnée en base
        /// </summary>
        [DataMember, Key]
        public Guid Id { get; set; }
    }
}
