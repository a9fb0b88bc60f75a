using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Caractéristiques d'un radical contrat du dossier
    /// </summary>
    [DataContract]
    public class CaracteristiqueRadicalContrat
    {
        /// <summary>
        /// Radical
        /// </summary>
        [DataMember]
        public string Radical { get; set; }

        /// <summary>
        /// Libellé du compte contrat
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// TVA non récupérable
        /// </summary>
        [DataMember]
        public bool TvaNonRecuperable { get; set; }

        /// <summary>
        /// Identifiant du code TVA
        /// </summary>
        [DataMember]
        public Guid? IdTva { get; set; }

        /// <summary>
        /// Identifiant du code TVA à régulariser
        /// </summary>
        [DataMember]
        public Guid? IdTvaARegulariser { get; set; }

        /// <summary>
        /// Type de bien
        /// </summary>
        [DataMember]
        public EnumTypeBienContrat TypeBien { get; set; }

        /// <summary>
        /// Type de contrat
        /// </summary>
        [DataMember]
        public EnumTypeContrat TypeContrat { get; set; }
    }
}
