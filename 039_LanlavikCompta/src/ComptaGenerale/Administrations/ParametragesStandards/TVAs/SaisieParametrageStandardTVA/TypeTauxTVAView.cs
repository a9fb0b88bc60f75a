using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Rights;
using System.Linq.Expressions;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.Common;


namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA
{
    /// <summary>
    /// Représente une implémentation de la classe <see cref="TypeTauxTVA"/> qui implémente l'interface <see cref="IEntityView"/>
    /// </summary> 
    public class TypeTauxTVAView : EntityViewBase<TypeTauxTVA>
    {

        #region Méthodes publiques
		
		[DependOn("IsAdding")]
		public RightType EstCodeModifiable => RightTypeHelper.ReadOnlyToRightType(!IsAdding);
        #endregion Méthodes publiques

        #region Méthodes dérivées de EntityViewBase

        /// <summary>
        /// Contrôler l'entité avant son enregistrement.
        /// </summary>
        private static void TypeTauxTVAViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<TypeTauxTVA, TypeTauxTVAView> e)
        {
            var businessResultCombinedControls = TypeTauxTVARules.ControlerTypeTauxTVA(e.EntityView.UpdatingEntity);

            if (e.EntityView.UpdatingEntity.DateDebutValidite != null)
            {
                if (e.EntityView.UpdatingEntity.DateFinValidite != null)
                {
                    if (e.EntityView.UpdatingEntity.DateDebutValidite.Value.IsGreaterThan(e.EntityView.UpdatingEntity.DateFinValidite.Value))
                    {
                        businessResultCombinedControls.AddError(() => e.EntityView.UpdatingEntity.DateFinValidite, BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.DateDebutSuperieureDateFin, BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.DateDebutSuperieureDateFin);
                    }
                }
            }

            e.BusinessResult.Merge(businessResultCombinedControls);
        }

        /// <summary>
        /// Définir les valeurs par défaut lors de l'ajout d'une entité.
        /// </summary>
        private static void TypeTauxTVAViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<TypeTauxTVA, TypeTauxTVAView> e)
        {
            e.NewEntity.EstEnvoye = false;
            e.NewEntity.ListeValeurTauxTVA = new List<ValeurTauxTVA>();
        }
        #endregion Méthodes dérivées de EntityViewBase

        #region Descripteurs de propriété
        /// <summary>
        /// Descripteur de propriété de l'objet Lanlavik.Compta.ComptaGenerale.Entities.TypeTauxTVA embarqué par le EntityViewBase.
        /// </summary>
		/// <value>Instance statique de l'objet <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty{TEntity,TEntityView}"/></value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<TypeTauxTVA, TypeTauxTVAView> TypeTauxTVAViewInstance = new EntityInstanceProperty<TypeTauxTVA, TypeTauxTVAView>();
        /// <summary>
        /// Descripteur de propriété de la propriété TypeTauxTVA.Code
        /// </summary>
		/// <value>Instance statique de l'objet <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TEntity,TEntityView,TValue}"/></value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string> CodeProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string>("Code");
        /// <summary>
        /// Descripteur de propriété de la propriété TypeTauxTVA.DateDebutValidite
        /// </summary>
		/// <value>Instance statique de l'objet <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TEntity,TEntityView,TValue}"/></value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, DateTime?> DateDebutValiditeProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, DateTime?>("DateDebutValidite");
        /// <summary>
        /// Descripteur de propriété de la propriété TypeTauxTVA.DateFinValidite
        /// </summary>
		/// <value>Instance statique de l'objet <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TEntity,TEntityView,TValue}"/></value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, DateTime?> DateFinValiditeProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, DateTime?>("DateFinValidite");
        /// <summary>
        /// Descripteur de propriété de la propriété TypeTauxTVA.EstEnvoye
        /// </summary>
		/// <value>Instance statique de l'objet <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TEntity,TEntityView,TValue}"/></value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, bool?> EstEnvoyeProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, bool?>("EstEnvoye");
        /// <summary>
        /// Descripteur de propriété de la propriété TypeTauxTVA.Libelle
        /// </summary>
		/// <value>Instance statique de l'objet <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TEntity,TEntityView,TValue}"/></value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string> LibelleProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string>("Libelle");
        /// <summary>
        /// Descripteur de propriété de la propriété TypeTauxTVA.TerritoireTVACode
        /// </summary>
		/// <value>Instance statique de l'objet <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TEntity,TEntityView,TValue}"/></value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string> TerritoireTVACodeProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string>("TerritoireTVACode");
        /// <summary>
        /// Descripteur de propriété de la liste ListeValeurTauxTVA de l'objet embarqué.
        /// </summary>
		/// <value>Instance statique de l'objet <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityListProperty{TEntity,TEntityView,TChildEntity,TChildEntityView}"/></value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<TypeTauxTVA, TypeTauxTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ValeurTauxTVA, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA.ValeurTauxTVAView> ListeValeurTauxTVAProperty = new EntityListProperty<TypeTauxTVA, TypeTauxTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ValeurTauxTVA, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA.ValeurTauxTVAView>("ListeValeurTauxTVA");

        #endregion Descripteur de propriété

		#region Constructeurs
        static TypeTauxTVAView()
        {
            // Abonnement des événements d'initialisation et de contrôle de l'instance
            TypeTauxTVAViewInstance.SetDefaultValues += TypeTauxTVAViewInstance_SetDefaultValues;
            TypeTauxTVAViewInstance.Validating += TypeTauxTVAViewInstance_Validating;

            ((ValuePropertyDescriptor<TypeTauxTVA, TypeTauxTVAView, string>)CodeProperty).CharacterCasing = CharacterCasing.Upper;
            ((ValuePropertyDescriptor<TypeTauxTVA, TypeTauxTVAView, string>)CodeProperty).FilterChar = " ";
            ((ValuePropertyDescriptor<TypeTauxTVA, TypeTauxTVAView, string>)CodeProperty).FilterCharMode = FilterCharMode.Unauthorized;
            ((ValuePropertyDescriptor<TypeTauxTVA, TypeTauxTVAView, string>)CodeProperty).MaxLength = 10;
            ((ValuePropertyDescriptor<TypeTauxTVA, TypeTauxTVAView, string>)LibelleProperty).MaxLength = 50;
        }
        #endregion Constructeurs
        #region Propriétés

        /// <summary>
        /// Accesseur de lecture/écriture sur la propriété Lanlavik.Compta.ComptaGenerale.Entities.TypeTauxTVA.Code
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return GetValue(CodeProperty);
            }
            set
            {
                SetValue(CodeProperty, value);
            }
        }

        /// <summary>
        /// Accesseur de lecture/écriture sur la propriété Lanlavik.Compta.ComptaGenerale.Entities.TypeTauxTVA.DateDebutValidite
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateDebutValidite
        {
            get
            {
                return GetValue(DateDebutValiditeProperty);
            }
            set
            {
                SetValue(DateDebutValiditeProperty, value);
            }
        }

        /// <summary>
        /// Accesseur de lecture/écriture sur la propriété Lanlavik.Compta.ComptaGenerale.Entities.TypeTauxTVA.DateFinValidite
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateFinValidite
        {
            get
            {
                return GetValue(DateFinValiditeProperty);
            }
            set
            {
                SetValue(DateFinValiditeProperty, value);
            }
        }

        /// <summary>
        /// Accesseur de lecture/écriture sur la propriété Lanlavik.Compta.ComptaGenerale.Entities.TypeTauxTVA.EstEnvoye
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstEnvoye
        {
            get
            {
                return GetValue(EstEnvoyeProperty);
            }
            set
            {
                SetValue(EstEnvoyeProperty, value);
            }
        }

        /// <summary>
        /// Accesseur de lecture/écriture sur la propriété Lanlavik.Compta.ComptaGenerale.Entities.TypeTauxTVA.Libelle
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return GetValue(LibelleProperty);
            }
            set
            {
                SetValue(LibelleProperty, value);
            }
        }

        /// <summary>
        /// Accesseur de lecture/écriture sur la propriété Lanlavik.Compta.ComptaGenerale.Entities.TypeTauxTVA.TerritoireTVACode
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TerritoireTVACode
        {
            get
            {
                return GetValue(TerritoireTVACodeProperty);
            }
            set
            {
                SetValue(TerritoireTVACodeProperty, value);
            }
        }

        /// <summary>
        /// Accesseur de lecture Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA.TypeTauxTVAView.ListeValeurTauxTVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ValeurTauxTVAView> ListeValeurTauxTVA
        {
            get
            {
                return GetValue(ListeValeurTauxTVAProperty);
            }
        }

        #endregion Propriétés
    }
}
