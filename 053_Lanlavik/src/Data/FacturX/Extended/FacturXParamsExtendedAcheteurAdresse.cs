using System;
using System.Collections.Generic;
using Lanlavik.Data.FacturX.Extended.Enums;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    /// <summary>
    /// Information concernant l’adresse de l’acheteur.
    /// </summary>
    [DataContract]
    public class FacturXParamsExtendedAcheteurAdresse
    {
        /// <summary>
        /// Code Postal de l’acheteur.
        /// Code valeur (F),(FX),(X) - Format (an..20) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public string CodePostal { get; set; }
        /// <summary>
        /// Première ligne de l’adresse de l’acheteur.
        /// Code valeur (F),(FX),(X) - Format (an..70) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public string Adresse1 { get; set; }
        /// <summary>
        /// Deuxième ligne de l’adresse de l’acheteur.
        /// Code valeur (F),(FX),(X) - Format (an..70) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public string Adresse2 { get; set; }
        /// <summary>
        /// Troisième ligne de l’adresse de l’acheteur.
        /// Code valeur (F),(FX),(X) - Format (an..70) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public string Adresse3 { get; set; }
        /// <summary>
        /// Nom de la ville de l’adresse de l’acheteur.
        /// Code valeur (F),(FX),(X) - Format (an..70) - Type de Zone : Élémentaire à usage multiple
        /// </summary>
        [DataMember]
        public string Localite { get; set; }
        /// <summary>
        /// Code pays ISO à deux caractères de l’adresse de l’acheteur.
        /// Code valeur (F),(FX),(X) - Format (an2) - Type de Zone : Code fonctionnel - Liste de valeurs pour CodePays
        /// </summary>
        [DataMember]
        public IdentifiantPays? CodePays { get; set; }
        /// <summary>
        /// Information de subdivision du pays de l’adresse de l’acheteur.
        /// </summary>
        [DataMember]
        public IList<FacturXParamsExtendedAcheteurAdresseSubdivisionPays> SubdivisionPays { get; set; }
    }
}
