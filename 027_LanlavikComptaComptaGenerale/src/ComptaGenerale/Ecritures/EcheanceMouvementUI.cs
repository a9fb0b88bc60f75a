using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Echéance d'un mouvement en saisie.
    /// </summary>
    public class EcheanceMouvementUI : IEcheanceMouvement
    {
        /// <summary>
        /// Identifiant de l'échéance
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Identifiant du mouvement
        /// </summary>
        public Guid MouvementId { get; set; }

        /// <summary>
        /// Ordre de l'échéance
        /// </summary>
        public int Ordre { get; set; }

        /// <summary>
        /// Date d'échéance
        /// </summary>
        public DateTime? DateEcheance { get; set; }

        /// <summary>
        /// Montant de l'échéance
        /// </summary>
        public decimal Montant { get; set; }

        /// <summary>
        /// Montant en devise
        /// </summary>
        public decimal? MontantDevise { get; set; }

        /// <summary>
        /// Identifiant de la devise
        /// </summary>
        public string DeviseId { get; set; }

        /// <summary>
        /// Taux de l'échéance
        /// </summary>
        public decimal Taux { get; set; }

        /// <summary>
        /// Identifiant du mode de règlement
        /// </summary>
        public Guid? ModeReglementId { get; set; }

        /// <summary>
        /// Statut du règlement
        /// </summary>
        public StatutReglementEcheance StatutReglement { get; set; }

        /// <summary>
        /// Numéro du règlement
        /// </summary>
        public string NumeroReglement { get; set; }

        /// <summary>
        /// Montant réglé
        /// </summary>
        public decimal? MontantReglement { get; set; }

        /// <summary>
        /// Identifiant du compte de règlement
        /// </summary>
        public Guid? CompteReglementId { get; set; }

        /// <summary>
        /// Identifiant du lot de règlement tiers
        /// </summary>
        public Guid? ReglementTiersLotId { get; set; }

        /// <summary>
        /// Indique si l'échéance est bloquée
        /// </summary>
        public bool EstBloquee { get; set; }
    }
}
