using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Interrupteurs des quatre listes de règles de ParamRelevesBancairesAutomatiques : ajout,
    /// correspondance, exclusion et inversion. Un booléen à faux désactive la liste correspondante
    /// sans la vider. Les quatre sont des bool non nullables, donc faux par défaut à la
    /// désérialisation si absents.
    /// </summary>
    [DataContract]
    public class ParamReleveBancaireCFONBPrefDomaine
    {
        /// <summary>
        /// Ajout de libellé
        /// </summary>
        [DataMember]
        public bool EstActiveReleveBancaireCFONBAjoutLib { get; set; }

        /// <summary>
        /// Correspondance de libellé
        /// </summary>
        [DataMember]
        public bool EstActiveReleveBancaireCFONBCorrespondanceLib { get; set; }

        /// <summary>
        /// Exclusion de libellé
        /// </summary>
        [DataMember]
        public bool EstActiveReleveBancaireCFONBExclusionLibComplementaire { get; set; }

        /// <summary>
        /// Inversion de libellé
        /// </summary>
        [DataMember]
        public bool EstActiveReleveBancaireCFONBInversionLib { get; set; }

        /// <summary>
        /// Id de la donnée en base
        /// </summary>
        [DataMember, Key]
        public Guid Id { get; set; }
    }
}
