using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>
	/// Représente le type de la version client de la classe <see cref="UIPeriodeApplication"/>.
	/// </summary>
	public class UIPeriodeApplicationView : EntityViewBase<UIPeriodeApplication>
	{

		/// <summary>
		/// Représente la version client de la propriété <see cref="IUIPeriodeApplication.DateDebutApplication"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIPeriodeApplication, UIPeriodeApplicationView, System.Nullable<System.DateTime>> DateDebutApplicationProperty = new EntityValueProperty<UIPeriodeApplication, UIPeriodeApplicationView, System.Nullable<System.DateTime>>(nameof(UIPeriodeApplication.DateDebutApplication));

		/// <summary>
		/// Représente la version client de la propriété <see cref="IUIPeriodeApplication.DateDebutPourAffichage"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIPeriodeApplication, UIPeriodeApplicationView, System.Nullable<System.DateTime>> DateDebutPourAffichageProperty = new EntityValueProperty<UIPeriodeApplication, UIPeriodeApplicationView, System.Nullable<System.DateTime>>(nameof(UIPeriodeApplication.DateDebutPourAffichage));

		/// <summary>
		/// Représente la version client de la propriété <see cref="IUIPeriodeApplication.DateFinPourAffichage"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIPeriodeApplication, UIPeriodeApplicationView, System.Nullable<System.DateTime>> DateFinPourAffichageProperty = new EntityValueProperty<UIPeriodeApplication, UIPeriodeApplicationView, System.Nullable<System.DateTime>>(nameof(UIPeriodeApplication.DateFinPourAffichage));

		/// <summary>
		/// Représente la version client de la propriété <see cref="IUIPeriodeApplication.TypeDateApplication"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIPeriodeApplication, UIPeriodeApplicationView, EnumTypeDateApplication> TypeDateApplicationProperty = new EntityValueProperty<UIPeriodeApplication, UIPeriodeApplicationView, EnumTypeDateApplication>(nameof(UIPeriodeApplication.TypeDateApplication));

		/// <summary>
		/// Représente la version client de la propriété <see cref="IUIPeriodeApplication"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<UIPeriodeApplication, UIPeriodeApplicationView> UIPeriodeApplicationViewInstance = new EntityInstanceProperty<UIPeriodeApplication, UIPeriodeApplicationView>();

		/// <summary>
		/// Obtient ou définit la valeur de la propriété Debut de la période d'application.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateDebutApplication
		{
			get => GetValue(DateDebutApplicationProperty);
			set => SetValue(DateDebutApplicationProperty, value);
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété Début de la période d'application pour affichage.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateDebutPourAffichage
		{
			get => GetValue(DateDebutPourAffichageProperty);
			set => SetValue(DateDebutPourAffichageProperty, value);
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété Fin de la période d'application pour affichage.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateFinPourAffichage
		{
			get => GetValue(DateFinPourAffichageProperty);
			set => SetValue(DateFinPourAffichageProperty, value);
		}

		/// <summary>
		/// Obtient ou définit la valeur de la propriété Type de date d'application.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EnumTypeDateApplication TypeDateApplication
		{
			get => GetValue(TypeDateApplicationProperty);
			set => SetValue(TypeDateApplicationProperty, value);
		}
	}
}
