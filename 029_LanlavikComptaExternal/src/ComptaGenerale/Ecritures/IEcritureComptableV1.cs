using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Ecriture comptable remise par un module externe pour être transformée en écriture
    /// </summary>
    public interface IEcritureComptableV1
    {
        /// <summary>
        /// Identifiant de l'écriture
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// Code de l'exercice
        /// </summary>
        int CodeExercice { get; }

        /// <summary>
        /// Provenance de l'écriture
        /// </summary>
        int Provenance { get; }

        /// <summary>
        /// Code du journal
        /// </summary>
        string Journal { get; }

        /// <summary>
        /// Compte de contrepartie
        /// </summary>
        string CompteContrepartie { get; }

        /// <summary>
        /// Code du collaborateur de création
        /// </summary>
        string CollaCreation { get; }

        /// <summary>
        /// Date de pièce
        /// </summary>
        DateTime DatePiece { get; }

        /// <summary>
        /// Date de la facture
        /// </summary>
        DateTime? DateFacture { get; }

        /// <summary>
        /// Libellé de l'écriture
        /// </summary>
        string Libelle { get; }

        /// <summary>
        /// Numéro de pièce
        /// </summary>
        string NoPiece { get; }

        /// <summary>
        /// Numéro de la facture
        /// </summary>
        string NoFacture { get; }

        /// <summary>
        /// Site
        /// </summary>
        string Site { get; }

        /// <summary>
        /// L'écriture est modifiable
        /// </summary>
        bool EstModifiable { get; }

        /// <summary>
        /// Mouvements de l'écriture
        /// </summary>
        IEnumerable<IMouvementComptableV1> Mouvements { get; }
    }
}
