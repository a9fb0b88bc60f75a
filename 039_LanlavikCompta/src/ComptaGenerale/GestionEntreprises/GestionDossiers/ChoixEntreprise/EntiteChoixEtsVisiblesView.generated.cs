#pragma warning disable

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
	/// <summary>
	/// Représente la vue associée à l'entité EntiteChoixEtsVisibles.
	/// </summary>
	public class EntiteChoixEtsVisiblesView : Lanlavik.Windows.Data.EntityViewBase<EntiteChoixEtsVisibles>
	{
		/// <summary>
		/// Définit l'instance de la vue associée à l'entité EntiteChoixEtsVisibles.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<EntiteChoixEtsVisibles, EntiteChoixEtsVisiblesView> EntiteChoixEtsVisiblesViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<EntiteChoixEtsVisibles, EntiteChoixEtsVisiblesView>();

		/// <summary>
		/// Définit la propriété descriptrice de la propriété ChoixEntrepriseVisible de l'entité EntiteChoixEtsVisibles.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEtsVisibles, EntiteChoixEtsVisiblesView, ChoixEntrepriseVisible> ChoixEntrepriseVisibleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEtsVisibles, EntiteChoixEtsVisiblesView, ChoixEntrepriseVisible>("ChoixEntrepriseVisible");

		/// <summary>
		/// Définit la propriété descriptrice de la propriété Libelle de l'entité EntiteChoixEtsVisibles.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEtsVisibles, EntiteChoixEtsVisiblesView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEtsVisibles, EntiteChoixEtsVisiblesView, string>("Libelle");

		/// <summary>
		/// Définit ou obtient les données de l'entité EntiteChoixEtsVisibles.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ChoixEntrepriseVisible ChoixEntrepriseVisible
		{
			// ChoixEntrepriseVisible is read through the static descriptor holding the
			// "ChoixEntrepriseVisible" name, shared by all instances.
			get
			{
				return GetValue((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<ChoixEntrepriseVisible>)ChoixEntrepriseVisibleProperty);
			}

			// The setter uses the same descriptor, so the property name string and the entity
			// member must match.
			set
			{
				SetValue((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<ChoixEntrepriseVisible>)ChoixEntrepriseVisibleProperty, value);
			}
		}

		/// <summary>
		/// Définit ou obtient les données de l'entité EntiteChoixEtsVisibles.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			// Libelle is a string and may be null when the entity has no label.
			get
			{
				return GetValue((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)LibelleProperty);
			}

			// Writes the label through the shared static LibelleProperty descriptor.
			set
			{
				SetValue((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)LibelleProperty, value);
			}
		}
	}
}
#pragma warning restore
