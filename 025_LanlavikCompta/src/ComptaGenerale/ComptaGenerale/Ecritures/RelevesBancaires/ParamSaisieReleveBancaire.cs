using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Classe définissant les paramètres de saisie du relevé bancaire
    /// </summary>
    public class ParamSaisieReleveBancaire : ParamSaisieEcritures
    {
        #region Propriétés

        /// <summary>
        /// Booléen qui précise si la date valeur doit être affichée
        /// </summary>
        [DataMember]
        public bool AffichageDateValeur { get; set; }

        /// <summary>
        /// Booléen qui précise si le code opération doit être affiché
        /// </summary>
        [DataMember]
        public bool AffichageCodeOperation { get; set; }

        /// <summary>
        /// Booléen qui precise si le numéro de pièce doit être saisi
        /// </summary>
        [DataMember]
        public bool SaisieNumeroPiece { get; set; }

        // REQ00001224
        /// <summary>
        /// Booléen qui precise si l'affichage de la date de facture doit être active
        /// (nota: dans ce cas il y a saisie de la date de facture !!!!)
        /// </summary>
        [DataMember]
        public bool AffichageSaisieDateFacture { get; set; }

        /// <summary>
        /// Présentation des montants au débit et au crédit
        /// </summary>
        [DataMember]
        public PresentationMontantsDebitCredit AffichageMontants { get; set; }

        /// <summary>
        /// Type de libellé utilisé pour la reconnaissance automatique
        /// </summary>
        [DataMember]
        public TypeLibelleRecoAuto TypeLibelleRecoAuto { get; set; }
        #endregion
    }
}
