/*
 * Provides a generic view over any Tiers-derived entity T. It exposes the entity's Id as a value,
 * plus Coordonnees, ComptesBancaires and TiersExport as nested views. Id is read and written
 * through GetValue and SetValue. The three nested members are get-only and return view objects for
 * the related entity types, so changes go through those views rather than by assigning a new one.
 * The static descriptors belong to each closed generic type, so TiersView<A> and TiersView<B> each
 * get their own set.
 */
#pragma warning disable 1591
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv
{
	using Lanlavik.CFGIP.General.Tiers;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using System;

	/// <summary>
	/// The constraint T : Tiers lets the descriptors name members through nameof(Tiers.…) while the
	/// view still works for any subclass of Tiers.
	/// </summary>
	public class TiersView<T> : EntityViewBase<T> where T : Tiers
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<T, TiersView<T>> TiersViewInstance = new EntityInstanceProperty<T, TiersView<T>>();
		/// <summary>
		/// Id is given as the literal "Id" rather than with nameof, so the compiler does not follow
		/// a rename of that member. The other descriptors in this class use nameof on Tiers.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<T, TiersView<T>, Guid> IdProperty = new EntityValueProperty<T, TiersView<T>, Guid>("Id");
		/// <summary>
		/// Reference descriptors take four type arguments: the entity, this view, the related
		/// entity type and the view type that wraps it, here Coordonnees and CoordonneesView.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<T, TiersView<T>, Coordonnees, CoordonneesView> CoordonneesProperty = new EntityReferenceProperty<T, TiersView<T>, Coordonnees, CoordonneesView>(nameof(Tiers.Coordonnees));
		/// <summary>
		/// The list descriptor pairs each CompteBancaire item with a CompteBancaireView, and the
		/// ComptesBancaires property returns these as a ListView&lt;CompteBancaireView&gt;.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<T, TiersView<T>, CompteBancaire, CompteBancaireView> ComptesBancairesProperty = new EntityListProperty<T, TiersView<T>, CompteBancaire, CompteBancaireView>(nameof(Tiers.ComptesBancaires));
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<T, TiersView<T>, TiersExport, TiersExportView> TiersExportProperty = new EntityReferenceProperty<T, TiersView<T>, TiersExport, TiersExportView>(nameof(Tiers.TiersExport));

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get
			{
				return this.GetValue<Guid>(IdProperty);
			}
			set
			{
				this.SetValue<Guid>(IdProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public CoordonneesView Coordonnees
		{
			// There is no setter. The nested view comes from the descriptor, and callers edit its
			// members rather than replace it.
			get
			{
				return this.GetValue<CoordonneesView>(CoordonneesProperty);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<CompteBancaireView> ComptesBancaires
		{
			get
			{
				// The type argument ListView<CompteBancaireView> matches the view type named in
				// ComptesBancairesProperty. Changing one requires changing the other.
				return this.GetValue<ListView<CompteBancaireView>>(ComptesBancairesProperty);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TiersExportView TiersExport
		{
			// TiersExport follows the same read-only pattern as Coordonnees and returns a
			// TiersExportView obtained through TiersExportProperty.
			get
			{
				return this.GetValue<TiersExportView>(TiersExportProperty);
			}
		}
	}
}
#pragma warning restore 1591
