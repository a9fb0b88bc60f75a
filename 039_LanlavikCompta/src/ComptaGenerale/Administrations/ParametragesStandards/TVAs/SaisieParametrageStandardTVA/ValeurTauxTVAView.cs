using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA;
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
using Lanlavik.Data;
using System;
using Lanlavik;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA
{
    /// <summary>
    /// Représente une implémentation de la classe <see cref="ValeurTauxTVA"/> qui implémente l'interface <see cref="IEntityView"/>
    /// </summary>
    public class ValeurTauxTVAView : EntityViewBase<ValeurTauxTVA>
    {
		#region Méthodes dérivées de EntityViewBase

        /// <summary>
        /// Contrôler l'entité avant son enregistrement.
        /// </summary>
        private static void ValeurTauxTVAViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ValeurTauxTVA, ValeurTauxTVAView> e)
        {
            BusinessResult businessResultCombinedControls = new BusinessResult();
            businessResultCombinedControls = TypeTauxTVARules.ControlerValeurTauxTVA(e.EntityView.UpdatingEntity);
            e.BusinessResult.Merge(businessResultCombinedControls);
            if (e.BusinessResult.IsSuccess)
            {
                if (e.EntityView.UpdatingEntity.DateDebutOfficielle != null)
                {
                    if (e.EntityView.UpdatingEntity.DateFinOfficielle != null)
                    {
                        if (e.EntityView.UpdatingEntity.DateDebutOfficielle.Value.IsGreaterThan(e.EntityView.UpdatingEntity.DateFinOfficielle.Value))
                        {
                           businessResultCombinedControls.AddError(() => e.EntityView.UpdatingEntity.DateFinOfficielle, BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.DateDebutSuperieureDateFinOfficielle, BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.DateDebutSuperieureDateFinOfficielle);
                        }
                    }
                }
                e.BusinessResult.Merge(businessResultCombinedControls);
            }
        }

        #endregion Méthodes dérivées de EntityViewBase

        #region Descripteurs de propriété

        /// <summary>
        /// Descripteur de propriété de l'objet Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ValeurTauxTVA embarqué par le EntityViewBase.
        /// </summary>
		/// <value>Instance statique de l'objet <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty{TEntity,TEntityView}"/></value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ValeurTauxTVA, ValeurTauxTVAView> ValeurTauxTVAViewInstance = new EntityInstanceProperty<ValeurTauxTVA, ValeurTauxTVAView>();
        /// <summary>
        /// Descripteur de propriété de la propriété ValeurTauxTVA.DateDebutOfficielle
        /// </summary>
		/// <value>Instance statique de l'objet <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TEntity,TEntityView,TValue}"/></value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, DateTime?> DateDebutOfficielleProperty = new EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, DateTime?>("DateDebutOfficielle");
        /// <summary>
        /// Descripteur de propriété de la propriété ValeurTauxTVA.DateFinOfficielle
        /// </summary>
		/// <value>Instance statique de l'objet <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TEntity,TEntityView,TValue}"/></value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, DateTime?> DateFinOfficielleProperty = new EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, DateTime?>("DateFinOfficielle");
        /// <summary>
        /// Descripteur de propriété de la propriété ValeurTauxTVA.Taux
        /// </summary>
		/// <value>Instance statique de l'objet <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TEntity,TEntityView,TValue}"/></value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, decimal?> TauxProperty = new EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, decimal?>("Taux");
        /// <summary>
        /// Descripteur de propriété de la propriété ValeurTauxTVA.TypeTauxTVACode
        /// </summary>
		/// <value>Instance statique de l'objet <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TEntity,TEntityView,TValue}"/></value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, string> TypeTauxTVACodeProperty = new EntityValueProperty<ValeurTauxTVA, ValeurTauxTVAView, string>("TypeTauxTVACode");
        #endregion Descripteur de propriété
		#region Constructeurs
        static ValeurTauxTVAView()
        {
            // Abonnement de l'événement de contrôle de l'instance
            ValeurTauxTVAViewInstance.Validating += ValeurTauxTVAViewInstance_Validating;

			ComptaViewHelper.Numerique.ParametrerPropertyTaux((ValuePropertyDescriptor<ValeurTauxTVA, ValeurTauxTVAView, decimal?>)TauxProperty, 2);
        }
        #endregion Constructeurs
        #region Propriétés

        /// <summary>
        /// Accesseur de lecture/écriture sur la propriété Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ValeurTauxTVA.DateDebutOfficielle
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateDebutOfficielle
        {
            get
            {
                return GetValue(DateDebutOfficielleProperty);
            }
            set
            {
                SetValue(DateDebutOfficielleProperty, value);
            }
        }

        /// <summary>
        /// Accesseur de lecture/écriture sur la propriété Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ValeurTauxTVA.DateFinOfficielle
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateFinOfficielle
        {
            get
            {
                return GetValue(DateFinOfficielleProperty);
            }
            set
            {
                SetValue(DateFinOfficielleProperty, value);
            }
        }

        /// <summary>
        /// Accesseur de lecture/écriture sur la propriété Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ValeurTauxTVA.Taux
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> Taux
        {
            get
            {
                return GetValue(TauxProperty);
            }
            set
            {
                SetValue(TauxProperty, value);
            }
        }

        /// <summary>
        /// Accesseur de lecture/écriture sur la propriété Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ValeurTauxTVA.TypeTauxTVACode
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TypeTauxTVACode
        {
            get
            {
                return GetValue(TypeTauxTVACodeProperty);
            }
            set
            {
                SetValue(TypeTauxTVACodeProperty, value);
            }
        }
        #endregion Propriétés
    }
}
