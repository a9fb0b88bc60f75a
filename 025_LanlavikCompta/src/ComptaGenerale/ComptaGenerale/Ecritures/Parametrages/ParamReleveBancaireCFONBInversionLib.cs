using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Règle d'inversion : LibelleContient sert de critère de recherche dans le libellé, et
    /// ChoixLigne indique quelle ligne est retenue. Elle n'est prise en compte que si
    /// EstActiveReleveBancaireCFONBInversionLib est vrai. EtablissementInversion restreint la règle
    /// à un établissement.
    /// </summary>
    [DataContract]
    public class ParamReleveBancaireCFONBInversionLib
    {
        /// <summary>
        /// Choix Ligne
        /// </summary>
        [DataMember]
        public RelevebancaireCFONBChoixLigne ChoixLigne { get; set; }

        /// <summary>
        /// Lib Etablissement
        /// </summary>
        [DataMember]
        public string EtablissementInversion { get; set; }


        /// <summary>
        /// Id de la donnée en base
        /// </summary>
        [DataMember, Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Lib ayant le lien avec le code opération
        /// </summary>
        [DataMember]
        public string LibelleContient { get; set; }
    }
}
