using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>
	/// Représente le type de la version client de la classe <see cref="UIDonneeDefinitionPeriode"/>.
	/// </summary>
	public class UIDonneeDefinitionPeriodeView : EntityViewBase<UIDonneeDefinitionPeriode>
	{
		/// <summary>
		/// Représente la version client de la propriété <see cref="IUIDonneeDefinitionPeriode.DonneeDefinitionId"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIDonneeDefinitionPeriode, UIDonneeDefinitionPeriodeView, Guid> DonneeDefinitionIdProperty;

		/// <summary>
		/// Représente la version client de la propriété <see cref="IUIDonneeDefinitionPeriode.PerimetreId"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIDonneeDefinitionPeriode, UIDonneeDefinitionPeriodeView, Guid> PerimetreIdProperty;

		/// <summary>
		/// Représente la version client de la propriété <see cref="IUIDonneeDefinitionPeriode.EstPlanComptableAgricole"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIDonneeDefinitionPeriode, UIDonneeDefinitionPeriodeView, System.Nullable<bool>> EstPlanComptableAgricoleProperty;

		/// <summary>
		/// Représente la version client de la propriété <see cref="IUIDonneeDefinitionPeriode.ListeDateApplication"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<UIDonneeDefinitionPeriode, UIDonneeDefinitionPeriodeView, System.DateTime> ListeDateApplicationProperty;

		/// <summary>
		/// Représente la version client de la propriété <see cref="IUIDonneeDefinitionPeriode"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<UIDonneeDefinitionPeriode, UIDonneeDefinitionPeriodeView> UIDonneeDefinitionPeriodeViewInstance;

		static UIDonneeDefinitionPeriodeView()
		{
			UIDonneeDefinitionPeriodeViewInstance = new EntityInstanceProperty<UIDonneeDefinitionPeriode, UIDonneeDefinitionPeriodeView>();
			DonneeDefinitionIdProperty = new EntityValueProperty<UIDonneeDefinitionPeriode, UIDonneeDefinitionPeriodeView, Guid>(nameof(DonneeDefinitionId));
			PerimetreIdProperty = new EntityValueProperty<UIDonneeDefinitionPeriode, UIDonneeDefinitionPeriodeView, Guid>(nameof(PerimetreId));
			EstPlanComptableAgricoleProperty = new EntityValueProperty<UIDonneeDefinitionPeriode, UIDonneeDefinitionPeriodeView, System.Nullable<bool>>(nameof(EstPlanComptableAgricole));
			ListeDateApplicationProperty = new EntityListPrimitiveProperty<UIDonneeDefinitionPeriode, UIDonneeDefinitionPeriodeView, System.DateTime>(nameof(ListeDateApplication));
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété Identifiant de la donnée.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DonneeDefinitionId
		{
			get => GetValue(DonneeDefinitionIdProperty);
			set => SetValue(DonneeDefinitionIdProperty, value);
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété IDentifiant du périmètre.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid PerimetreId
		{
			get => GetValue(PerimetreIdProperty);
			set => SetValue(PerimetreIdProperty, value);
		}

		/// <summary>
		/// Oui si la donnée est un plan comptable agricole
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstPlanComptableAgricole
		{
			get => GetValue(EstPlanComptableAgricoleProperty);
			set => SetValue(EstPlanComptableAgricoleProperty, value);
		}

		/// <summary>
		/// Liste des dates d'application.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public IList<System.DateTime> ListeDateApplication
		{
			get => GetValue(ListeDateApplicationProperty);
			set => SetValue(ListeDateApplicationProperty, value);
		}
	}
}
