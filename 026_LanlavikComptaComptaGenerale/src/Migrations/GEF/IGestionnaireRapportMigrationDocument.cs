using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Gère les rapports de migration de document associés au données GEF
    /// </summary>
    public interface IGestionnaireRapportMigrationDocument
    {
        /// <summary>
        /// Permet d'initialiser le rapport
        /// </summary>
        /// <param name="grouping">Nom du libtech</param>
        /// <returns>Status de l'initialisation du rapport</returns>
        BusinessResult InitialiserRapport(string grouping);

        /// <summary>
        /// Permet d'alimenter le rapport
        /// </summary>
        /// <param name="message">Le message d'information</param>
        /// <returns>Status de l'alimentation du rapport</returns>
        BusinessResult AlimenterRapport(string message);

        /// <summary>
        /// Permet de finaliser le rapport en fonction du résultat du traitement
        /// </summary>
        /// <param name="businessResult">Le résultat du traitement</param>
        /// <returns>Le status de la finalisation</returns>
        BusinessResult<Guid?> FinaliserRapport(BusinessResult businessResult);

        /// <summary>
        /// Permet d'obtenir le rapport en cours
        /// </summary>
        BusinessResult<TreatmentReport> ObtenirRapport();
    }
}
