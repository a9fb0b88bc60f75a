using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.Enumerations;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Encapsule toutes les informations de filtre qui concerne la navigation des mouvements pour la consultation GL
    /// </summary>
    [MessageContract()]
    public class FiltreNavigationGL
    {
        #region Propriétés

        /// <summary>
        /// impacte l'état du bouton du navigateur
        /// </summary>
        [MessageHeader()]
        public NavigationConsultationGL NavigationDemandee { get; set; }

        /// <summary>
        /// Nombre de comptes candidats
        /// </summary>
        [MessageHeader()]
        public int NbCompteCandidat { get; set; }

        /// <summary>
        /// Filtre de consultation des mouvements
        /// </summary>
        [MessageHeader()]
        public FiltreConsultationMvt FiltreConsultationMvt { get; set; }

        /// <summary>
        /// Taille du numero de compte
        /// </summary>
        [MessageHeader()]
        public int TailleNumeroCompte { get; set; }

        #endregion
    }
}
