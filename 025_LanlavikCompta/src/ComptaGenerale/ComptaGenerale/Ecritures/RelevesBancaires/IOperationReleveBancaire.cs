using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Opération d'un relevé bancaire importé
    /// </summary>
    public interface IOperationReleveBancaire
    {
        /// <summary> Identifiant de l'opération. </summary>
        Guid Id { get; }

        /// <summary> Identifiant de l'opération dans le fichier. </summary>
        string Identifiant { get; }

        /// <summary> Code de l'opération. </summary>
        string CodeOperation { get; }

        /// <summary> Date de l'opération. </summary>
        DateTime DateOperation { get; }

        /// <summary> Date de valeur. </summary>
        DateTime? DateValeur { get; }

        /// <summary> Date de facture. </summary>
        DateTime? DateFacture { get; }

        /// <summary> Libellé d'en-tête. </summary>
        string LibelleEnTete { get; }

        /// <summary> Numéro de pièce. </summary>
        string NumeroPiece { get; }

        /// <summary> Montant au débit. </summary>
        decimal? MontantDebit { get; }

        /// <summary> Montant au crédit. </summary>
        decimal? MontantCredit { get; }

        /// <summary> Nombre de décimales des montants. </summary>
        int NbDecimalMontant { get; }

        /// <summary> Devise. </summary>
        string DeviseId { get; }

        /// <summary> L'opération est validée. </summary>
        bool EstValide { get; }

        /// <summary> Libellés complémentaires. </summary>
        IEnumerable<ILibelleReleveBancaire> ListeLibelle { get; }

        /// <summary> Mouvements de ventilation de l'opération. </summary>
        IEnumerable<IMouvementReleveBancaireImport> ListeMouvement { get; }
    }
}
