using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive
{
    /// <summary>
    /// Gère les rapports de migration de document associés au données GEF
    /// </summary>
    public interface IGestionnaireRapportDonneesMigrationLive
    {
        /// <summary>
        /// Permet d'initialiser le rapport
        /// </summary>
        /// <returns>Status de l'initialisation du rapport</returns>
        BusinessResult InitialiserRapport();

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
        BusinessResult FinaliserRapport(BusinessResult businessResult);
    }
}
