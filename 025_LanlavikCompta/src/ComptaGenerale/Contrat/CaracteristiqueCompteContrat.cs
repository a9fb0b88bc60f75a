using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Caractéristiques d'un compte contrat
    /// </summary>
    [DataContract]
    public class CaracteristiqueCompteContrat
    {
        /// <summary>
        /// Compte contrat
        /// </summary>
        [DataMember]
        public string Compte { get; set; }

        /// <summary>
        /// Libellé du compte contrat
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Type de contrat
        /// </summary>
        [DataMember]
        public EnumTypeContrat? TypeContrat { get; set; }

        /// <summary>
        /// Type de bien du contrat
        /// </summary>
        [DataMember]
        public EnumTypeBienContrat? TypeBien { get; set; }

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
        /// TVA non récupérable
        /// </summary>
        [DataMember]
        public bool? TvaNonRecuperable { get; set; }

        /// <summary>
        /// Analytique obligatoire
        /// </summary>
        [DataMember]
        public bool? AnalytiqueObligatoire { get; set; }

        /// <summary>
        /// Arrêt sur la ligne d'analytique
        /// </summary>
        [DataMember]
        public bool? ArretSurZoneAnalytique { get; set; }
    }
}
