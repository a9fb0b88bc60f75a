using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Fournisseur des données de l'agrégateur de balance : journaux, exercices et périodes du dossier.
    /// </summary>
    public interface IFournisseurDonneesBalance
    {
        /// <summary>
        /// Journal de l'exercice portant l'identifiant donné.
        /// </summary>
        BusinessResult<Journal> DonnerJournal(Guid dossierId, Guid exerciceId, Guid journalId);

        /// <summary>
        /// Exercice du dossier portant l'identifiant donné.
        /// </summary>
        BusinessResult<Exercice> DonnerExercice(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Période du dossier portant l'identifiant donné.
        /// </summary>
        BusinessResult<Periode> DonnerPeriode(Guid dossierId, Guid periodeId);

        /// <summary>
        /// Période de situation ouverte de l'exercice, calculée.
        /// </summary>
        BusinessResult<Periode> DonnerPeriodeSituationOuverteCalcule(Guid dossierId, Guid exerciceId);
    }
}
