using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Echéance de règlement d'un mouvement.
    /// </summary>
    public interface IEcheanceMouvement
    {
        /// <summary> Identifiant de l'échéance. </summary>
        Guid Id { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        Guid DossierId { get; set; }

        /// <summary> Identifiant de l'exercice. </summary>
        Guid ExerciceId { get; set; }

        /// <summary> Identifiant du mouvement. </summary>
        Guid MouvementId { get; set; }

        /// <summary> Ordre de l'échéance. </summary>
        int Ordre { get; set; }

        /// <summary> Date d'échéance. </summary>
        DateTime? DateEcheance { get; set; }

        /// <summary> Montant de l'échéance. </summary>
        decimal Montant { get; set; }

        /// <summary> Montant en devise. </summary>
        decimal? MontantDevise { get; set; }

        /// <summary> Identifiant de la devise. </summary>
        string DeviseId { get; set; }

        /// <summary> Taux de l'échéance. </summary>
        decimal Taux { get; set; }

        /// <summary> Identifiant du mode de règlement. </summary>
        Guid? ModeReglementId { get; set; }

        /// <summary> Statut du règlement. </summary>
        StatutReglementEcheance StatutReglement { get; set; }

        /// <summary> Numéro du règlement. </summary>
        string NumeroReglement { get; set; }

        /// <summary> Montant réglé. </summary>
        decimal? MontantReglement { get; set; }

        /// <summary> Identifiant du compte de règlement. </summary>
        Guid? CompteReglementId { get; set; }

        /// <summary> Identifiant du lot de règlement tiers. </summary>
        Guid? ReglementTiersLotId { get; set; }

        /// <summary> Indique si l'échéance est bloquée. </summary>
        bool EstBloquee { get; set; }
    }
}
