using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
    /// <summary>
    /// Permet de fournir les données nécessaires au processus de suppression d'exercice
    /// </summary>
    public interface IFournisseurDonneesSuppressionExercice
    {
        /// <summary>
        /// Permet de charger le dernier exercice clos d'un dossier pour l'identifiant du dossier spécifié
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        BusinessResult<Exercice> ChargerDernierExerciceClos(Guid dossierId);

        /// <summary>
        /// Permet de charger l'exercice d'un dossier pour l'exercice et le dossier spécifié
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        BusinessResult<Exercice> ChargerExerciceParId(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Permet de charger un dossier pour l'identifiant spécifié en paramètres
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        BusinessResult<Administrations.Dossiers.Dossier> ChargerDossier(Guid dossierId);

        /// <summary>
        /// Permet de vérifier si l'application peut supprimer l'exercice
        /// dont les identifiants de dossier et d'exercice sont spécifiés en paramètres
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        BusinessResult EstPossibleSupprimerDernierExercice(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Permet de charger la période d'exercice dont les identifiants du dossier et de l'exercice
        /// sont spécifiés en paramètres
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        BusinessResult<Periodes.Periode> ChargerPeriodePourExercice(Guid dossierId, Guid exerciceId);
    }
}
