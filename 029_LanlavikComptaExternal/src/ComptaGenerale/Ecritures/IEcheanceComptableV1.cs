using System;
using Lanlavik.Compta.External.ComptaGenerale.Consultations.GL;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Echéance d'un mouvement comptable remis par un module externe
    /// </summary>
    public interface IEcheanceComptableV1
    {
        /// <summary>
        /// Identifiant de l'échéance de la pièce
        /// </summary>
        Guid EcheancePieceId { get; }

        /// <summary>
        /// Date d'échéance
        /// </summary>
        DateTime? DateEcheance { get; }

        /// <summary>
        /// Montant de l'échéance
        /// </summary>
        decimal Montant { get; }

        /// <summary>
        /// Taux
        /// </summary>
        decimal Taux { get; }

        /// <summary>
        /// Code du mode de règlement
        /// </summary>
        string ModeReglement { get; }

        /// <summary>
        /// Statut du règlement
        /// </summary>
        StatutReglementV1 StatutReglement { get; }

        /// <summary>
        /// L'échéance est bloquée
        /// </summary>
        bool EstBloque { get; }
    }
}
