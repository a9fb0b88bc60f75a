namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ModificationStatutVersionEtatEnLot
{

    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;

    /// <summary>
    /// Cette classe correspond a la vue de GE_VERSION
    /// </summary>
    public class GeVersionBaseView<T>
        : EntityViewBase<T> where T : GeVersionBase
    {
        /// <summary>
        /// NumeroVersion property definition
        /// Version du modele.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, global::System.String> NumeroVersionProperty = new EntityValueProperty<T, GeVersionBaseView<T>, global::System.String>("NumeroVersion");

        /// <summary>
        /// Libelle property definition
        /// Longueur maximum de la propriété 'Libelle' est 256.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, global::System.String> LibelleProperty = new EntityValueProperty<T, GeVersionBaseView<T>, global::System.String>("Libelle");

        /// <summary>
        /// DateCreation property definition
        /// Date de création de la version.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, global::System.Nullable<global::System.DateTime>> DateCreationProperty = new EntityValueProperty<T, GeVersionBaseView<T>, global::System.Nullable<global::System.DateTime>>("DateCreation");

        /// <summary>
        /// DateModification property definition
        /// Date Modification version.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, global::System.Nullable<global::System.DateTime>> DateModificationProperty = new EntityValueProperty<T, GeVersionBaseView<T>, global::System.Nullable<global::System.DateTime>>("DateModification");

        /// <summary>
        /// GeVersionBaseViewInstance property definition
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<T, GeVersionBaseView<T>> GeVersionBaseViewInstance = new EntityInstanceProperty<T, GeVersionBaseView<T>>();

        /// <summary>
        /// NumeroVersion property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.String NumeroVersion
        {
            get
            {
                return GetValue<global::System.String>(NumeroVersionProperty);
            }
            set
            {
                SetValue<global::System.String>(NumeroVersionProperty, value);
            }
        }

        /// <summary>
        /// Libelle property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.String Libelle
        {
            get
            {
                return GetValue<global::System.String>(LibelleProperty);
            }
            set
            {
                SetValue<global::System.String>(LibelleProperty, value);
            }
        }

        /// <summary>
        /// DateCreation property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.DateTime> DateCreation
        {
            get
            {
                return GetValue<global::System.Nullable<global::System.DateTime>>(DateCreationProperty);
            }
            set
            {
                SetValue<global::System.Nullable<global::System.DateTime>>(DateCreationProperty, value);
            }
        }

        /// <summary>
        /// DateModification property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.DateTime> DateModification
        {
            get
            {
                return GetValue<global::System.Nullable<global::System.DateTime>>(DateModificationProperty);
            }
            set
            {
                SetValue<global::System.Nullable<global::System.DateTime>>(DateModificationProperty, value);
            }
        }

        /// <summary>
        /// Statut property definition
        /// Statut de la version.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion> StatutProperty = new EntityValueProperty<T, GeVersionBaseView<T>, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion>("Statut");

        /// <summary>
        /// Statut property accessors
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public StatutVersion Statut
        {
            get
            {
                return GetValue<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion>(StatutProperty);
            }
            set
            {
                SetValue<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion>(StatutProperty, value);
            }
        }

    }

}
