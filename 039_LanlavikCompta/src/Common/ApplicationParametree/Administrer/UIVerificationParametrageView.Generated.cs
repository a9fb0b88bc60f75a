using System;
using System.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class UIVerificationParametrageView
    {
		#region Propriétés d'instance.

		/// <summary>
		/// Fournit une propriété de dépendance faisant référence à l'instance de la vue associée à l'entity [DescriptionPropriete(TypeElement=EntityInstance, Entite=UIVerificationParametrageView)].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<UIVerificationParametrage, UIVerificationParametrageView> UIVerificationParametrageViewInstance = new EntityInstanceProperty<UIVerificationParametrage, UIVerificationParametrageView>();

		#endregion

		#region Propriétés.

        /// <summary>
        /// Fournit une propriété de dépendance faisant référence 'ElementAVersionnerId' de l'entity [DescriptionPropriete(TypeElement=EntityProperty, Entite=UIVerificationParametrageView, Property=ElementAVersionnerId)].
        /// </summary> 
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, System.Guid> ElementAVersionnerIdProperty = new EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, System.Guid>("ElementAVersionnerId");

        /// <summary>
        /// Accès à la propriété fortement typée 'ElementAVersionnerId' de l'entity UIVerificationParametrage.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ElementAVersionnerId
        {
            get
            {
                return GetValue<System.Guid>(ElementAVersionnerIdProperty);
            }
            set
            {
                SetValue(ElementAVersionnerIdProperty, value);
            }
         }

        /// <summary>
        /// Fournit une propriété de dépendance faisant référence 'ElementAVersionnerNumeroModification' de l'entity [DescriptionPropriete(TypeElement=EntityProperty, Entite=UIVerificationParametrageView, Property=ElementAVersionnerNumeroModification)].
        /// </summary> 
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, System.Nullable<System.Int64>> ElementAVersionnerNumeroModificationProperty = new EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, System.Nullable<System.Int64>>("ElementAVersionnerNumeroModification");

        /// <summary>
        /// Accès à la propriété fortement typée 'ElementAVersionnerNumeroModification' de l'entity UIVerificationParametrage.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Int64> ElementAVersionnerNumeroModification
        {
            get
            {
                return GetValue<System.Nullable<System.Int64>>(ElementAVersionnerNumeroModificationProperty);
            }
            set
            {
                SetValue(ElementAVersionnerNumeroModificationProperty, value);
            }
         }

        /// <summary>
        /// Fournit une propriété de dépendance faisant référence 'TypeElement' de l'entity [DescriptionPropriete(TypeElement=EntityProperty, Entite=UIVerificationParametrageView, Property=TypeElement)].
        /// </summary> 
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement> TypeElementProperty = new EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement>("TypeElement");

        /// <summary>
        /// Accès à la propriété fortement typée 'TypeElement' de l'entity UIVerificationParametrage.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement TypeElement
        {
            get
            {
                return GetValue<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement>(TypeElementProperty);
            }
            set
            {
                SetValue(TypeElementProperty, value);
            }
         }

        /// <summary>
        /// Fournit une propriété de dépendance faisant référence 'VersionId' de l'entity [DescriptionPropriete(TypeElement=EntityProperty, Entite=UIVerificationParametrageView, Property=VersionId)].
        /// </summary> 
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, System.Guid> VersionIdProperty = new EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, System.Guid>("VersionId");

        /// <summary>
        /// Accès à la propriété fortement typée 'VersionId' de l'entity UIVerificationParametrage.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid VersionId
        {
            get
            {
                return GetValue<System.Guid>(VersionIdProperty);
            }
            set
            {
                SetValue(VersionIdProperty, value);
            }
         }

        /// <summary>
        /// Fournit une propriété de dépendance faisant référence 'EstSuppression' de l'entity [DescriptionPropriete(TypeElement=EntityProperty, Entite=UIVerificationParametrageView, Property=EstSuppression)].
        /// </summary> 
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, System.Nullable<System.Boolean>> EstSuppressionProperty = new EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, System.Nullable<System.Boolean>>("EstSuppression");

        /// <summary>
        /// Accès à la propriété fortement typée 'EstSuppression' de l'entity UIVerificationParametrage.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstSuppression
        {
            get
            {
                return GetValue<System.Nullable<System.Boolean>>(EstSuppressionProperty);
            }
            set
            {
                SetValue(EstSuppressionProperty, value);
            }
         }

        /// <summary>
        /// Fournit une propriété de dépendance faisant référence 'LoginUtilisateur' de l'entity [DescriptionPropriete(TypeElement=EntityProperty, Entite=UIVerificationParametrageView, Property=LoginUtilisateur)].
        /// </summary> 
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, System.String> LoginUtilisateurProperty = new EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, System.String>("LoginUtilisateur");

        /// <summary>
        /// Accès à la propriété fortement typée 'LoginUtilisateur' de l'entity UIVerificationParametrage.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String LoginUtilisateur
        {
            get
            {
                return GetValue<System.String>(LoginUtilisateurProperty);
            }
            set
            {
                SetValue(LoginUtilisateurProperty, value);
            }
         }

        /// <summary>
        /// Fournit une propriété de dépendance faisant référence 'DateModification' de l'entity [DescriptionPropriete(TypeElement=EntityProperty, Entite=UIVerificationParametrageView, Property=DateModification)].
        /// </summary> 
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, System.Nullable<System.DateTime>> DateModificationProperty = new EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, System.Nullable<System.DateTime>>("DateModification");

        /// <summary>
        /// Accès à la propriété fortement typée 'DateModification' de l'entity UIVerificationParametrage.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateModification
        {
            get
            {
                return GetValue<System.Nullable<System.DateTime>>(DateModificationProperty);
            }
            set
            {
                SetValue(DateModificationProperty, value);
            }
         }

        /// <summary>
        /// Fournit une propriété de dépendance faisant référence 'EtatValidation' de l'entity [DescriptionPropriete(TypeElement=EntityProperty, Entite=UIVerificationParametrageView, Property=EtatValidation)].
        /// </summary> 
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, System.Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEtatValidation>> EtatValidationProperty = new EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, System.Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEtatValidation>>("EtatValidation");

        /// <summary>
        /// Accès à la propriété fortement typée 'EtatValidation' de l'entity UIVerificationParametrage.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEtatValidation> EtatValidation
        {
            get
            {
                return GetValue<System.Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEtatValidation>>(EtatValidationProperty);
            }
            set
            {
                SetValue(EtatValidationProperty, value);
            }
         }

        /// <summary>
        /// Fournit une propriété de dépendance faisant référence 'Libelle' de l'entity [DescriptionPropriete(TypeElement=EntityProperty, Entite=UIVerificationParametrageView, Property=Libelle)].
        /// </summary> 
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, System.String> LibelleProperty = new EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, System.String>("Libelle");

        /// <summary>
        /// Accès à la propriété fortement typée 'Libelle' de l'entity UIVerificationParametrage.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Libelle
        {
            get
            {
                return GetValue<System.String>(LibelleProperty);
            }
            set
            {
                SetValue(LibelleProperty, value);
            }
         }

        /// <summary>
        /// Fournit une propriété de dépendance faisant référence 'TypeContenuVersion' de l'entity [DescriptionPropriete(TypeElement=EntityProperty, Entite=UIVerificationParametrageView, Property=TypeContenuVersion)].
        /// </summary> 
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumPackageElement> TypeContenuVersionProperty = new EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumPackageElement>("TypeContenuVersion");

        /// <summary>
        /// Accès à la propriété fortement typée 'TypeContenuVersion' de l'entity UIVerificationParametrage.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumPackageElement TypeContenuVersion
        {
            get
            {
                return GetValue<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumPackageElement>(TypeContenuVersionProperty);
            }
            set
            {
                SetValue(TypeContenuVersionProperty, value);
            }
         }

        /// <summary>
        /// Fournit une propriété de dépendance faisant référence 'DescriptifErreur' de l'entity [DescriptionPropriete(TypeElement=EntityProperty, Entite=UIVerificationParametrageView, Property=DescriptifErreur)].
        /// </summary> 
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, System.String> DescriptifErreurProperty = new EntityValueProperty<UIVerificationParametrage, UIVerificationParametrageView, System.String>("DescriptifErreur");

        /// <summary>
        /// Accès à la propriété fortement typée 'DescriptifErreur' de l'entity UIVerificationParametrage.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String DescriptifErreur
        {
            get
            {
                return GetValue<System.String>(DescriptifErreurProperty);
            }
            set
            {
                SetValue(DescriptifErreurProperty, value);
            }
         }
		#endregion
    }
}
