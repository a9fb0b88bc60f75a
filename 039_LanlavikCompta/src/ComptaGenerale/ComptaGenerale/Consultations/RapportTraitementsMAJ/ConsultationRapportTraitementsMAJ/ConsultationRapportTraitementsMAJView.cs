namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ.ConsultationRapportTraitementsMAJ
{
    using System;
    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Représente la vue d'une entité Fichier de traitement.
    /// </summary>
    public class FichierTraitementMajView : EntityViewBase<FichierTraitementMaj>
    {
        #region Propriété(s) statique(s)

        /// <summary>
        /// Descripteur de la propriété de l'entité <see cref="FichierTraitementMajView"/>
        /// </summary>
        public static readonly EntityInstanceProperty<FichierTraitementMaj, FichierTraitementMajView> FichierTraitementMajViewInstance = new EntityInstanceProperty<FichierTraitementMaj, FichierTraitementMajView>();

        /// <summary>
        /// Descripteur de la propriété pour DateFichier
        /// </summary>
        public static readonly EntityValueProperty<FichierTraitementMaj, FichierTraitementMajView, DateTime?> DateFichierProperty = new EntityValueProperty<FichierTraitementMaj, FichierTraitementMajView, DateTime?>("DateFichier");

        /// <summary>
        /// Descripteur de la propriété pour DateTraitement
        /// </summary>
        public static readonly EntityValueProperty<FichierTraitementMaj, FichierTraitementMajView, DateTime?> DateTraitementProperty = new EntityValueProperty<FichierTraitementMaj, FichierTraitementMajView, DateTime?>("DateTraitement");

        /// <summary>
        /// Descripteur de la propriété pour Id
        /// </summary>
        public static readonly EntityValueProperty<FichierTraitementMaj, FichierTraitementMajView, Guid> IdProperty = new EntityValueProperty<FichierTraitementMaj, FichierTraitementMajView, Guid>("Id");

        /// <summary>
        /// Descripteur de la propriété pour NomFichier
        /// </summary>
        public static readonly EntityValueProperty<FichierTraitementMaj, FichierTraitementMajView, string> NomFichierProperty = new EntityValueProperty<FichierTraitementMaj, FichierTraitementMajView, string>("NomFichier");

        /// <summary>
        /// Descripteur de la propriété pour TailleFichier
        /// </summary>
        public static readonly EntityValueProperty<FichierTraitementMaj, FichierTraitementMajView, int?> TailleFichierProperty = new EntityValueProperty<FichierTraitementMaj, FichierTraitementMajView, int?>("TailleFichier");

        /// <summary>
        /// Descripteur de la propriété pour VersionIntegration
        /// </summary>
        public static readonly EntityValueProperty<FichierTraitementMaj, FichierTraitementMajView, string> VersionIntegrationProperty = new EntityValueProperty<FichierTraitementMaj, FichierTraitementMajView, string>("VersionIntegration");
        #endregion
        #region Propriété(s) d'instance(s)

        /// <summary>
        /// Obtient ou définit les informations DateFichier
        /// </summary>
        public DateTime? DateFichier
        {
            // DateFichier is nullable, so the grid must accept entries with no file date.
            get
            {
                return this.GetValue(DateFichierProperty);
            }
            set
            {
                this.SetValue(DateFichierProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit les informations DateTraitement
        /// </summary>
        public DateTime? DateTraitement
        {
            // DateTraitement is the date that the filter's DateTraitementDebut and
            // DateTraitementFin bounds refer to. It is nullable and may be absent on an entry.
            get
            {
                return this.GetValue(DateTraitementProperty);
            }
            set
            {
                this.SetValue(DateTraitementProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit les informations Id
        /// </summary>
        public Guid Id
        {
            // Id is the value the module collects from deleted entries and sends to the service to
            // remove the files on the server. It is a non-nullable Guid, so every entry carries
            // one.
            get
            {
                return this.GetValue(IdProperty);
            }
            set
            {
                this.SetValue(IdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit les informations NomFichier
        /// </summary>
        public string NomFichier
        {
            // The file name shown in the list. It is a plain string and may be null.
            get
            {
                return this.GetValue(NomFichierProperty);
            }
            set
            {
                this.SetValue(NomFichierProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit les informations TailleFichier
        /// </summary>
        public int? TailleFichier
        {
            // TailleFichier is a nullable int. An unknown size is null, not zero, so a display or
            // sort on it must allow for missing values.
            get
            {
                return this.GetValue(TailleFichierProperty);
            }
            set
            {
                this.SetValue(TailleFichierProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit les informations VersionIntegration
        /// </summary>
        public string VersionIntegration
        {
            // VersionIntegration is stored and shown as a string and is never parsed here.
            get
            {
                return this.GetValue(VersionIntegrationProperty);
            }
            set
            {
                this.SetValue(VersionIntegrationProperty, value);
            }
        }
        #endregion
    }

    /// <summary>
    /// Représente la vue d'une entité Filtre sur les fichiers de traitement.
    /// </summary>
    public class FiltreFichierTraitementsMAJView : EntityViewBase<FiltreFichierTraitementsMAJ>
    {
        #region Propriété(s) statique(s)

        /// <summary>
        /// Descripteur de la propriété de l'entité <see cref="FiltreFichierTraitementsMAJView"/>
        /// </summary>
        public static readonly EntityInstanceProperty<FiltreFichierTraitementsMAJ, FiltreFichierTraitementsMAJView> FiltreFichierTraitementsMAJViewInstance = new EntityInstanceProperty<FiltreFichierTraitementsMAJ, FiltreFichierTraitementsMAJView>();

        /// <summary>
        /// Descripteur de la propriété pour DateTraitementDebut
        /// </summary>
        public static readonly EntityValueProperty<FiltreFichierTraitementsMAJ, FiltreFichierTraitementsMAJView, DateTime?> DateTraitementDebutProperty = new EntityValueProperty<FiltreFichierTraitementsMAJ, FiltreFichierTraitementsMAJView, DateTime?>("DateTraitementDebut");

        /// <summary>
        /// Descripteur de la propriété pour DateTraitementFin
        /// </summary>
        public static readonly EntityValueProperty<FiltreFichierTraitementsMAJ, FiltreFichierTraitementsMAJView, DateTime?> DateTraitementFinProperty = new EntityValueProperty<FiltreFichierTraitementsMAJ, FiltreFichierTraitementsMAJView, DateTime?>("DateTraitementFin");

        /// <summary>
        /// Descripteur de la propriété pour NomFichier
        /// </summary>
        public static readonly EntityValueProperty<FiltreFichierTraitementsMAJ, FiltreFichierTraitementsMAJView, string> NomFichierProperty = new EntityValueProperty<FiltreFichierTraitementsMAJ, FiltreFichierTraitementsMAJView, string>("NomFichier");
        #endregion
        #region Propriété(s) d'instance(s)

        /// <summary>
        /// Obtient ou définit les informations DateTraitementDebut
        /// </summary>
        public DateTime? DateTraitementDebut
        {
            // The start of the processing date range. It is nullable, and this view performs no
            // check on it. The module checks the whole filter with EstFiltreValide before loading.
            get
            {
                return this.GetValue(DateTraitementDebutProperty);
            }
            set
            {
                this.SetValue(DateTraitementDebutProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit les informations DateTraitementFin
        /// </summary>
        public DateTime? DateTraitementFin
        {
            // The end of the processing date range. It is nullable. Its order relative to
            // DateTraitementDebut is not enforced in this view; the filter is validated before
            // each load.
            get
            {
                return this.GetValue(DateTraitementFinProperty);
            }
            set
            {
                this.SetValue(DateTraitementFinProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit les informations NomFichier
        /// </summary>
        public string NomFichier
        {
            // The file name criterion of the filter. It is a plain string that may be null or
            // empty. The view does no trimming or matching, and the filter entity is passed to the
            // service as is.
            get
            {
                return this.GetValue(NomFichierProperty);
            }
            set
            {
                this.SetValue(NomFichierProperty, value);
            }
        }
        #endregion
    }
}
