using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Paramètres de la saisie des échéances d'un mouvement en saisie.
    /// </summary>
    public class ParamEcheanceMouvement
    {
        /// <summary>
        /// Identifiant du dossier.
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice.
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Identifiant du mouvement.
        /// </summary>
        public Guid MouvementId { get; set; }

        /// <summary>
        /// Provenance de l'écriture du mouvement.
        /// </summary>
        public ProvenanceEcriture ProvenanceEcriture { get; set; }

        /// <summary>
        /// Compte du mouvement, null s'il n'a pas été trouvé.
        /// </summary>
        public Compte CompteMouvement { get; set; }

        /// <summary>
        /// Montant du mouvement à répartir sur les échéances.
        /// </summary>
        public decimal MontantMouvement { get; set; }

        /// <summary>
        /// Précision (nombre de décimales) de la devise.
        /// </summary>
        public int PrecisionDevise { get; set; }

        /// <summary>
        /// Echéances du mouvement.
        /// </summary>
        public List<EcheanceMouvementUI> ListeEcheanceMvtUI { get; set; }

        /// <summary>
        /// Date d'échéance proposée pour la première ligne d'échéance.
        /// </summary>
        public DateTime? VPDDateEcheancePremiereLigneEcheance { get; set; }

        /// <summary>
        /// Compte de règlement proposé pour la première ligne d'échéance.
        /// </summary>
        public Guid? VPDCompteReglementIdPremiereLigneEcheance { get; set; }

        /// <summary>
        /// Mode de règlement proposé pour la première ligne d'échéance.
        /// </summary>
        public Guid? VPDModeReglementIdPremiereLigneEcheance { get; set; }
    }
}
