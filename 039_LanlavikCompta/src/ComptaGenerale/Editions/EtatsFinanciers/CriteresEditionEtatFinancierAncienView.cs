using System;
using System.CodeDom.Compiler;
using System.Windows;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;

namespace Lanlavik.Compta.ComptaGenerale.Editions.EtatsFinanciers
{
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public class CriteresEditionEtatFinancierAncienView : CriteresEditionBaseView<CriteresEditionEtatFinancierAncien>
	{
		#region Descriptions des vues

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<CriteresEditionEtatFinancierAncien, CriteresEditionEtatFinancierAncienView> CriteresEditionEtatFinancierAncienViewInstance = new EntityInstanceProperty<CriteresEditionEtatFinancierAncien, CriteresEditionEtatFinancierAncienView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionEtatFinancierAncien, CriteresEditionEtatFinancierAncienView, Nullable<Boolean>> EstEditionDetailleeProperty = new EntityValueProperty<CriteresEditionEtatFinancierAncien, CriteresEditionEtatFinancierAncienView, Nullable<Boolean>>("EstEditionDetaillee");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionEtatFinancierAncien, CriteresEditionEtatFinancierAncienView, Nullable<Boolean>> ElimineCompteAZeroProperty = new EntityValueProperty<CriteresEditionEtatFinancierAncien, CriteresEditionEtatFinancierAncienView, Nullable<Boolean>>("ElimineCompteAZero");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionEtatFinancierAncien, CriteresEditionEtatFinancierAncienView, Nullable<Boolean>> DetailComptesProperty = new EntityValueProperty<CriteresEditionEtatFinancierAncien, CriteresEditionEtatFinancierAncienView, Nullable<Boolean>>("DetailComptes");

		// Constructeur de classe
		static CriteresEditionEtatFinancierAncienView()
		{

		}

		#endregion Descriptions des vues

		#region Propriétés, traités en tant que BeanProperty

		/// <summary>
		/// Récupère ou initialise la valeur de la propriété EstEditionDetaillee.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstEditionDetaillee
		{
			get { return GetValue(EstEditionDetailleeProperty); }
			set { SetValue(EstEditionDetailleeProperty, value); }
		}

		/// <summary>
		/// Récupère ou initialise la valeur de la propriété ElimineCompteAZero.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> ElimineCompteAZero
		{
			get { return GetValue(ElimineCompteAZeroProperty); }
			set { SetValue(ElimineCompteAZeroProperty, value); }
		}

		/// <summary>
		/// Récupère ou initialise la valeur de la propriété DetailComptes.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> DetailComptes
		{
			get { return GetValue(DetailComptesProperty); }
			set { SetValue(DetailComptesProperty, value); }
		}

		#endregion Propriétés, traités en tant que BeanProperty

	}
}
