namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Modèle permettant de passer des données sur la progression du traitement de migration
    /// des dossiers et que l'usine en a besoin.
    /// </summary>
    public class ProgressionMigrationGEF
    {
        #region Constructeur

        /// <summary>
        /// Instancie un nouvel objet de type <see cref="ProgressionMigrationGEF"/>.
        /// </summary>
        /// <param name="codeDossierCourant">Code du dossier en cours de traitement.</param>
        /// <param name="nombreTotalDossiers">Nombre total de dossiers à traiter.</param>
        /// <param name="nombreDossiersTraites">Nombre de dossiers déjà traités.</param>
        public ProgressionMigrationGEF(string codeDossierCourant, int nombreTotalDossiers, int nombreDossiersTraites)
        {
            // The values are set once here and the setters are private, so each progress report is
            // a snapshot. A newer position needs a new instance.
            CodeDossierCourant = codeDossierCourant;
            // The counts are stored as given, with no check that the processed count is at most
            // the total. A total of zero is accepted as given.
            NombreTotalDossiers = nombreTotalDossiers;
            NombreDossiersTraites = nombreDossiersTraites;
        }

        #endregion Constructeur

        #region Propriétés

        /// <summary>
        /// Code du dossier en cours de traitement.
        /// </summary>
        public string CodeDossierCourant { get; private set; }

        /// <summary>
        /// Nombre total de dossiers à traiter.
        /// </summary>
        public int NombreTotalDossiers { get; private set; }

        /// <summary>
        /// Nombre de dossiers déjà traités.
        /// </summary>
        public int NombreDossiersTraites { get; private set; }

        #endregion Propriétés
    }
}
