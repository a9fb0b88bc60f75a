using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// Classe définissant la représentation d'un rapport de traitement du service de téléchargement des relevés bancaire
    /// </summary>
    [DataContract]
    public class RepresentationRapportTraitementTelechargement
    {
        #region Attributs

        #region ChargementReleveBancaireFrs

        /// <summary>
        /// Représentation de l'entête du rapport
        /// </summary>
        [DataMember]
        public RepresentationEnteteRapportTraitementTelechargement RepresentationEntete { get; set; }

        /// <summary>
        /// Représentation du corps du rapport
        /// </summary>
        [DataMember]
        public RepresentationCorpsRapportTraitementTelechargement RepresentationCorps { get; set; }
        #endregion

        #endregion
}
}
