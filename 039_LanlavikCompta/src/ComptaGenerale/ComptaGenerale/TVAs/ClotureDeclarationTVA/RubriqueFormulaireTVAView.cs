/*
 * Wraps a RubriqueFormulaireTVA entity for the data-oriented UI, exposing its Code, Libelle and
 * Ordre values and its list of form lines as view properties. Each property reads and writes
 * through the EntityViewBase GetValue and SetValue methods, keyed by one of the static descriptor
 * fields declared here. Because the descriptors are static readonly, every view instance shares
 * the same ones, and they are set before any accessor can run. The lines come back as
 * LigneFormulaireTVAView items rather than as raw entities.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA
{
	using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;

	/// <summary>
	/// Provides the core API for end users to interact with the data-model <see
	/// cref="RubriqueFormulaireTVA" /> from the client and through the framework "data-oriented" UI.
	/// </summary>
	public class RubriqueFormulaireTVAView : Lanlavik.Windows.Data.EntityViewBase<RubriqueFormulaireTVA>
	{
		/// <summary>
		/// Descriptor for the wrapped entity instance as a whole, typed on both the entity and this
		/// view, unlike the per-member descriptors below that also take a member name.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView> RubriqueFormulaireTVAViewInstance = new EntityInstanceProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView>();
		
		/// <summary>
		/// Value descriptors take the member name as a string and the value type as their third
		/// type argument, here string.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, string> CodeProperty = new EntityValueProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, string>("Code");
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, string> LibelleProperty = new EntityValueProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, string>("Libelle");
		
		/// <summary>
		/// Ordre is typed int?, so a rubric may carry no order value and readers of Ordre must
		/// handle null.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, int?> OrdreProperty = new EntityValueProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, int?>("Ordre");
		
		/// <summary>
		/// Pairs the line entity type with its view type, so reading the list yields
		/// LigneFormulaireTVAView items.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, LigneFormulaireTVA, LigneFormulaireTVAView> ListeLigneFormulaireTVAProperty = new EntityListProperty<RubriqueFormulaireTVA, RubriqueFormulaireTVAView, LigneFormulaireTVA, LigneFormulaireTVAView>("ListeLigneFormulaireTVA");

		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get
			{
				return this.GetValue<string>(CodeProperty);
			}
			set
			{
				this.SetValue<string>(CodeProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return this.GetValue<string>(LibelleProperty);
			}
			set
			{
				this.SetValue<string>(LibelleProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? Ordre
		{
			get
			{
				return this.GetValue<int?>(OrdreProperty);
			}
			set
			{
				this.SetValue<int?>(OrdreProperty, value);
			}
		}

		/// <summary>
		/// Only a getter is declared, so the list cannot be replaced through this property; its
		/// content is whatever GetValue returns for the list descriptor.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<LigneFormulaireTVAView> ListeLigneFormulaireTVA
		{
			get
			{
				return this.GetValue<Lanlavik.Windows.Data.ListView<LigneFormulaireTVAView>>(ListeLigneFormulaireTVAProperty);
			}
		}
	}
}
