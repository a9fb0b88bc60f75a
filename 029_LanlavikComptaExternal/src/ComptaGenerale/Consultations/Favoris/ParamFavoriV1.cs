using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Favoris
{
    /// <summary>
    /// Paramètres du chargement des favoris d'un dossier
    /// </summary>
    [DataContract]
    public class ParamFavoriV1
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid? DossierId { get; set; }

        /// <summary>
        /// Le dossier est un dossier étalon
        /// </summary>
        [DataMember]
        public bool EstEtalon { get; set; }

        /// <summary>
        /// Période des soldes des favoris
        /// </summary>
        [DataMember]
        public IntervalleDate Periode { get; set; }

        /// <summary>
        /// Les favoris des tableaux de bord sont inclus
        /// </summary>
        [DataMember]
        public bool? InclureFavorisTDB { get; set; }
    }
}
