using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Règle d'ajout de libellé, appliquée seulement si
    /// PreferenceParametre.EstActiveReleveBancaireCFONBAjoutLib est vrai. Le couple CodeOperation /
    /// EtablissementAjout identifie la ligne visée, et LibellePersonnalise est le texte ajouté.
    /// </summary>
    [DataContract]
    public class ParamReleveBancaireCFONBAjoutLib
    {
        /// <summary>
        /// Code opération
        /// </summary>
        [DataMember]
        public string CodeOperation { get; set; }

        /// <summary>
        /// Lib avec établissement
        /// </summary>
        [DataMember]
        public string EtablissementAjout { get; set; }

        /// <summary>
        /// Id de la donnée en base
        /// </summary>
        [DataMember, Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Lib personnalisé
        /// </summary>
        [DataMember]
        public string LibellePersonnalise { get; set; }
    }
}
