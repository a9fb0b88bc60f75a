namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    using System;
    using Lanlavik.Data;

    /// <summary>
    /// définition des actions de fournisseur de données liées aux Journaux
    /// </summary>
    public interface IFournisseurDonneesJournal
    {
        /// <summary> Charge un Journal en fonction de son Id </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="journalId">Identifiant journal</param>
        /// <param name="exerciceId">Identifiant exercice</param>
        /// <returns>Journal</returns>
        BusinessResult<Journal> ChargerJournalParId(Guid dossierId, Guid journalId, Guid exerciceId);
    }
}
