namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Saisies.SaisieBalance
{
	using System;
	using System.Windows;
	using System.Windows.Data;
	using System.Windows.Controls;
	using Lanlavik.Compta.Common;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Windows.Host;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

	public class SaisieBalanceSituationUIView : Lanlavik.Windows.Data.EntityViewBase<SaisieBalanceSituationUI>
	{
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		#region SaisieBalanceSituationUIView Instance

		/// <summary>
		/// Définition de la propriété permettant d'accéder à une des instances du <see cref="SaisieBalanceSituationUIView"/> associées à l'instance de <see cref="SaisieBalanceSituationUI"/>.
		/// Cette propriété peut être utilisée, en particulier, dans les bindings, afin d'accéder aux propriétés du <see cref="SaisieBalanceSituationUIView"/> associé à l'instance
		/// de <see cref="SaisieBalanceSituationUI"/> courante.
		/// </summary>
		/// <example>
		/// L'exemple ci-dessous illustre l'accès à la propriété <c>Libelle</c> du <see cref="SaisieBalanceSituationUIView"/>, sur le <see cref="SaisieBalanceSituationUI"/> courant.
		/// <code lang="xml">{Binding SaisieBalanceSituationUIViewInstance.Libelle}</code>
		/// </example>
		public static readonly EntityInstanceProperty<SaisieBalanceSituationUI, SaisieBalanceSituationUIView> SaisieBalanceSituationUIViewInstance = new EntityInstanceProperty<SaisieBalanceSituationUI, SaisieBalanceSituationUIView>();
		#endregion SaisieBalanceSituationUIView Instance
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		#region Libelle Property

		/// <summary>
		/// Définition de la propriété correspondant à un <see cref = "EntityValueProperty{TEntity,TView,TValue}" /> de la propriété <c>Libelle</c>.
		/// </summary>
		public static readonly EntityValueProperty<SaisieBalanceSituationUI, SaisieBalanceSituationUIView, string> LibelleProperty = new EntityValueProperty<SaisieBalanceSituationUI, SaisieBalanceSituationUIView, string>("Libelle");

		/// <summary>
		/// Propriété correspondant à la propriété <c>Libelle</c> du type <c>string</c> de manière "formatée" pour exploitation dans les vues.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
		#endregion Libelle Property


		/// <summary>
		/// Constructeur de classe pour la vue <see cref="SaisieBalanceSituationUIView"/>.
		/// </summary>
		public SaisieBalanceSituationUIView()
		{
		}
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		#region DateDebut Property

		/// <summary>
		/// Définition de la propriété correspondant à un <see cref = "EntityValueProperty{TEntity,TView,TValue}" /> de la propriété <c>DateDebut</c>.
		/// </summary>
		public static readonly EntityValueProperty<SaisieBalanceSituationUI, SaisieBalanceSituationUIView, Nullable<DateTime>> DateDebutProperty = new EntityValueProperty<SaisieBalanceSituationUI, SaisieBalanceSituationUIView, Nullable<DateTime>>("DateDebut");

		/// <summary>
		/// Propriété correspondant à la propriété <c>DateDebut</c> du type <c>DateTime?</c> de manière "formatée" pour exploitation dans les vues.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<DateTime> DateDebut
		{
			get
			{
				return GetValue(DateDebutProperty);
			}
			set
			{
				SetValue(DateDebutProperty, value);
			}
		}
		#endregion DateDebut Property

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		#region DateFin Property

		/// <summary>
		/// Définition de la propriété correspondant à un <see cref = "EntityValueProperty{TEntity,TView,TValue}" /> de la propriété <c>DateFin</c>.
		/// </summary>
		public static readonly EntityValueProperty<SaisieBalanceSituationUI, SaisieBalanceSituationUIView, Nullable<DateTime>> DateFinProperty = new EntityValueProperty<SaisieBalanceSituationUI, SaisieBalanceSituationUIView, Nullable<DateTime>>("DateFin");

		/// <summary>
		/// Propriété correspondant à la propriété <c>DateFin</c> du type <c>DateTime?</c> de manière "formatée" pour exploitation dans les vues.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<DateTime> DateFin
		{
			get
			{
				return GetValue(DateFinProperty);
			}
			set
			{
				SetValue(DateFinProperty, value);
			}
		}
		#endregion DateFin Property

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		#region ClasseEcriture Property

		/// <summary>
		/// Définition de la propriété correspondant à un <see cref = "EntityValueProperty{TEntity,TView,TValue}" /> de la propriété <c>ClasseEcriture</c>.
		/// </summary>
		public static readonly EntityValueProperty<SaisieBalanceSituationUI, SaisieBalanceSituationUIView, ClasseEcriture> ClasseEcritureProperty = new EntityValueProperty<SaisieBalanceSituationUI, SaisieBalanceSituationUIView, ClasseEcriture>("ClasseEcriture");

		/// <summary>
		/// Propriété correspondant à la propriété <c>ClasseEcriture</c> du type <c>ClasseEcriture</c> de manière "formatée" pour exploitation dans les vues.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ClasseEcriture ClasseEcriture
		{
			get
			{
				return GetValue(ClasseEcritureProperty);
			}
			set
			{
				SetValue(ClasseEcritureProperty, value);
			}
		}
		#endregion ClasseEcriture Property


	}
}
