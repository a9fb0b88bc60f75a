using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Paramètres du calcul de la balance : filtres, données demandées et regroupement.
    /// </summary>
    [MessageContract()]
    public class ParamCalculBalance
    {
        #region Propriétés

        /// <summary>
        /// Filtres du calcul (dossier, périodes, comptes, mode fiscal/gestion...).
        /// </summary>
        [MessageHeader()]
        public FiltreBalance Filtres { get; set; }

        /// <summary>
        /// Données à inclure dans le résultat.
        /// </summary>
        [MessageHeader()]
        public DetailDonneesBalance DonneesDemandees { get; set; }

        /// <summary>
        /// Regroupement des comptes (détail des centralisateurs).
        /// </summary>
        [MessageHeader()]
        public RegroupementBalance Regroupement { get; set; }

        /// <summary>
        /// Taille des numéros de compte du dossier.
        /// </summary>
        [MessageHeader()]
        public int? TailleNumeroCompte { get; set; }

        /// <summary>
        /// Indique si le calcul est détaillé par mois.
        /// </summary>
        [MessageHeader()]
        public bool EstCalculParMois { get; set; }

        /// <summary>
        /// Indique si la pose du visa des comptes centralisateurs est demandée.
        /// </summary>
        [MessageHeader()]
        public bool EstPoseVisaCptCentraDemande { get; set; }

        /// <summary>
        /// Type des commentaires attendus dans le résultat.
        /// </summary>
        [MessageHeader()]
        public TypeCommentaireAttendu TypeCommentaires { get; set; }

        #endregion

        #region Méthodes

        /// <summary>
        /// Copie profonde du paramétrage (filtres, données demandées et regroupement compris).
        /// </summary>
        public ParamCalculBalance DeepCopy()
        {
            return CloneableManager.DeepCopy(this);
        }

        #endregion
    }
}
