using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;
using System.IO;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    /// <summary>
    /// View de la classe métier UIEntreeDonneesParametrees
    /// </summary>
    public class UIEntreeDonneesParametreesView : EntityViewBase<UIEntreeDonneesParametrees>
    {
        #region Déclaration des Membres de classe

        /// <summary>L'instance 'this' comme valeur de la view.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UIEntreeDonneesParametrees, UIEntreeDonneesParametreesView> UIEntreeDonneesParametreesViewInstance = new EntityInstanceProperty<UIEntreeDonneesParametrees, UIEntreeDonneesParametreesView>();

        /// <summary>Métadonnées pour la propriété 'QualiteProprietes.NomFichierImport'.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIEntreeDonneesParametrees, UIEntreeDonneesParametreesView, string> NomFichierImportProperty = new EntityValueProperty<UIEntreeDonneesParametrees, UIEntreeDonneesParametreesView, string>("NomFichierImport");

        /// <summary>Métadonnées pour la propriété 'QualiteProprietes.EstModeMigration'.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIEntreeDonneesParametrees, UIEntreeDonneesParametreesView, bool?> EstModeMigrationProperty = new EntityValueProperty<UIEntreeDonneesParametrees, UIEntreeDonneesParametreesView, bool?>("EstModeMigration");

        #endregion

        #region Constructeurs
        /// <summary>
        /// Abonne une seule fois la validation, qui porte sur la view validée.
        /// </summary>
        static UIEntreeDonneesParametreesView()
        {
            UIEntreeDonneesParametreesViewInstance.Validating += UIEntreeDonneesParametreesViewInstance_Validating;
        }

        /// <summary>
        /// Construit une nouvelle instance de la view de la classe UIEntreeDonneesParametrees.
        /// </summary>
        public UIEntreeDonneesParametreesView()
        {
        }
        #endregion

        #region Implémentation des Méthodes de IBusinessEditableView

        private static void UIEntreeDonneesParametreesViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<UIEntreeDonneesParametrees, UIEntreeDonneesParametreesView> e)
        {
            if (StringHelper.IsNullOrEmpty(e.EntityView.NomFichierImport) || !File.Exists(e.EntityView.NomFichierImport))
            {
                e.BusinessResult.AddError(BusinessErrorKindsApplicationParametree.FichierNommeIntrouvable, BusinessErrorResApplicationParametree.ErreursCommunes.FichierNommeIntrouvable, e.EntityView.NomFichierImport);
            }
            return;
        }

        public Boolean DroitMigration
        {
            get
            {
                return ApplicationParametreeUIContext.DefaultContext.EstPosteReseauLanlavik;
            }
        }
        #endregion

        #region PropertyPath


        /// <summary>
        ///Le nom de fichier à importer.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomFichierImport
        {
            get { return GetValue(NomFichierImportProperty); }
            set
            {
                SetValue(NomFichierImportProperty, value);
            }
        }

        /// <summary>
        ///Indique si l'import est effectué en mode migration.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstModeMigration
        {
            get { return GetValue(EstModeMigrationProperty); }
            set
            {
                SetValue(EstModeMigrationProperty, value);
            }
        }
        #endregion
    }
}
