using System;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Entité traitant de la progression horaire du traitement de migration des dossiers initiée
    /// à partir de l'usine des traitements informatiques.
    /// </summary>
    public class ProgressionHoraireMigrationGEF : ProgressionMigrationGEF
    {
        #region Constructeur

        /// <summary>
        /// Instancie un nouvel objet de type <see cref="ProgressionHoraireMigrationGEF"/>.
        /// </summary>
        /// <param name="horaireDebutTraitement">Horodatage du début du traitement</param>
        /// <param name="horaireFinTraitement">Horodatage de la fin du traitement</param>
        /// <param name="codeDossierCourant">Code du dossier en cours de traitement.</param>
        /// <param name="nombreTotalDossiers">Nombre total de dossiers à traiter.</param>
        /// <param name="nombreDossiersTraites">Nombre de dossiers déjà traités.</param>
        public ProgressionHoraireMigrationGEF(DateTime horaireDebutTraitement, DateTime? horaireFinTraitement, string codeDossierCourant, int nombreTotalDossiers, int nombreDossiersTraites)
            : base(codeDossierCourant, nombreTotalDossiers, nombreDossiersTraites)
        {
            // The base constructor has already set the folder code and counts. The start time is
            // always given, while a null end time means no end was recorded.
            HoraireDebutTraitement = horaireDebutTraitement;
            // A null end time has to be allowed, because if processing stops abruptly, the end
            // timestamp is never written.
            HoraireFinTraitement = horaireFinTraitement;
        }

        #endregion Constructeur

        #region Propriétés

        /// <summary>
        /// Horodatage du début du traitement.
        /// </summary>
        public DateTime HoraireDebutTraitement { get; private set; }

        /// <summary>
        /// Horodatage de la fin du traitement.
        /// </summary>
        /// <remarks>
        /// Cette propriété resterait à <c>null</c> si le traitement s'est achevé de manière brutale 
        /// et que la méthode <c>ProgressionTraitement</c> n'a pas eu le temps de se déclencher pour mettre à jour
        /// la progression.
        /// </remarks>
        public DateTime? HoraireFinTraitement { get; private set; }

        #endregion Propriétés
    }
}
