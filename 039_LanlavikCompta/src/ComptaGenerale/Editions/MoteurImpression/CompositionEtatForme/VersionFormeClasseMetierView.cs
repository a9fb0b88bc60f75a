using System;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MoteurImpression.CompositionEtatForme
{
	/// <summary>
	/// Classe de construction de la vue VersionFormeClasseMetierView
	/// </summary>
	public class VersionFormeClasseMetierView : EntityViewBase<VersionFormeClasseMetier>
	{
		#region Attributs

		#region Instance

		/// <summary>
		/// Descripteur de propriété de l'instance VersionFormeClasseMetierView
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView> VersionFormeClasseMetierViewInstance
			= new EntityInstanceProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView>();

		#endregion

		#region Vue de l'entité VersionFormeClasseMetier

		/// <summary>
		/// Descripteur de propriété d'accès à la propriété Id
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, Guid> IdProperty
			= new EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, Guid>("Id");

		/// <summary>
		/// Descripteur de propriété d'accès à la propriété ClasseMetier
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, string> ClasseMetierProperty
			= new EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, string>("ClasseMetier");

		/// <summary>
		/// Descripteur de propriété d'accès à la propriété EstIterable
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, Nullable<bool>> EstIterableProperty
			= new EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, Nullable<bool>>("EstIterable");

		/// <summary>
		/// Descripteur de propriété d'accès à la propriété EstIterableMultiPeriode
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, Nullable<bool>> EstIterableMultiPeriodeProperty
			= new EntityValueProperty<VersionFormeClasseMetier, VersionFormeClasseMetierView, Nullable<bool>>("EstIterableMultiPeriode");

		#endregion


		#endregion

		#region Propriétés

		#region Vue de l'entité VersionFormeClasseMetier

		/// <summary>
		/// Accès à la propriété Id
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
				return GetValue<Guid>(IdProperty);
            }
            set
            {
				SetValue<Guid>(IdProperty, value);
            }
        } // endProperty Id

		/// <summary>
		/// Accès à la propriété ClasseMetier
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ClasseMetier
        {
            get
            {
				return GetValue<string>(ClasseMetierProperty);
            }
            set
            {
				SetValue<string>(ClasseMetierProperty, value);
            }
        } // endProperty ClasseMetier

		/// <summary>
		/// Accès à la propriété EstIterable
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstIterable
        {
            get
            {
				return GetValue<Nullable<bool>>(EstIterableProperty);
            }
            set
            {
				SetValue<Nullable<bool>>(EstIterableProperty, value);
            }
        } // endProperty EstIterable

		/// <summary>
		/// Accès à la propriété EstIterableMultiPeriode
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstIterableMultiPeriode
        {
            get
            {
				return GetValue<Nullable<bool>>(EstIterableMultiPeriodeProperty);
            }
            set
            {
				SetValue<Nullable<bool>>(EstIterableMultiPeriodeProperty, value);
            }
        } // endProperty EstIterableMultiPeriode

		#endregion

		#endregion
	}
}
