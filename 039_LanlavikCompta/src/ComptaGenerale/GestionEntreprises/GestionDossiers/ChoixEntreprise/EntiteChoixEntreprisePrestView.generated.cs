#pragma warning disable

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
	/// <summary>
	/// Représente la vue associée à l'entité EntiteChoixEntreprisePrest.
	/// </summary>
	public class EntiteChoixEntreprisePrestView : Lanlavik.Windows.Data.EntityViewBase<EntiteChoixEntreprisePrest>
	{
		/// <summary>
		/// Définit l'instance de la vue associée à l'entité EntiteChoixEntreprisePrest.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<EntiteChoixEntreprisePrest, EntiteChoixEntreprisePrestView> EntiteChoixEntreprisePrestViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<EntiteChoixEntreprisePrest, EntiteChoixEntreprisePrestView>();

		/// <summary>
		/// Définit la propriété descriptrice de la propriété EtatDossier de l'entité EntiteChoixEntreprisePrest.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprisePrest, EntiteChoixEntreprisePrestView, Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert> EtatDossierProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprisePrest, EntiteChoixEntreprisePrestView, Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert>("EtatDossier");

		/// <summary>
		/// Définit la propriété descriptrice de la propriété CollaResp de l'entité EntiteChoixEntreprisePrest.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprisePrest, EntiteChoixEntreprisePrestView, System.Guid> CollaRespProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprisePrest, EntiteChoixEntreprisePrestView, System.Guid>("CollaResp");

		/// <summary>
		/// Définit la propriété descriptrice de la propriété Groupe de l'entité EntiteChoixEntreprisePrest.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprisePrest, EntiteChoixEntreprisePrestView, string> GroupeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprisePrest, EntiteChoixEntreprisePrestView, string>("Groupe");

		/// <summary>
		/// Définit la propriété descriptrice de la propriété Site de l'entité EntiteChoixEntreprisePrest.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprisePrest, EntiteChoixEntreprisePrestView, string> SiteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprisePrest, EntiteChoixEntreprisePrestView, string>("Site");

		/// <summary>
		/// Définit la propriété descriptrice de la propriété Secteur de l'entité EntiteChoixEntreprisePrest.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprisePrest, EntiteChoixEntreprisePrestView, string> SecteurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprisePrest, EntiteChoixEntreprisePrestView, string>("Secteur");

		/// <summary>
		/// Définit la propriété descriptrice de la propriété VersionDossier de l'entité EntiteChoixEntreprisePrest.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprisePrest, EntiteChoixEntreprisePrestView, string> VersionDossierProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntiteChoixEntreprisePrest, EntiteChoixEntreprisePrestView, string>("VersionDossier");

		/// <summary>
		/// Définit ou obtient les données de l'entité EntiteChoixEntreprisePrest.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert EtatDossier
		{
			// The value is read through the shared static EtatDossierProperty descriptor, so every
			// instance of this view resolves the same "EtatDossier" name.
			get
			{
				// The cast picks the typed input-descriptor overload of GetValue, which returns a
				// TypeDossierTransfert without a further conversion.
				return GetValue((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert>)EtatDossierProperty);
			}

			// Writes go through the same static descriptor as the getter, so renaming the
			// "EtatDossier" string must be done in both the field and the entity.
			set
			{
				SetValue((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert>)EtatDossierProperty, value);
			}
		}

		/// <summary>
		/// Définit ou obtient les données de l'entité EntiteChoixEntreprisePrest.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid CollaResp
		{
			// CollaResp is a Guid value type, so a view with nothing stored still yields a Guid
			// rather than null.
			get
			{
				return GetValue((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Guid>)CollaRespProperty);
			}

			// The setter stores through the static CollaRespProperty descriptor shared by all
			// views of EntiteChoixEntreprisePrest.
			set
			{
				SetValue((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Guid>)CollaRespProperty, value);
			}
		}

		/// <summary>
		/// Définit ou obtient les données de l'entité EntiteChoixEntreprisePrest.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Groupe
		{
			// Groupe, Site, Secteur and VersionDossier are strings and can hold null; callers of
			// these getters must allow for it.
			get
			{
				return GetValue((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)GroupeProperty);
			}

			// The "Groupe" name passed to the descriptor ties this setter to the entity property;
			// both must stay in step.
			set
			{
				SetValue((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)GroupeProperty, value);
			}
		}

		/// <summary>
		/// Définit ou obtient les données de l'entité EntiteChoixEntreprisePrest.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Site
		{
			// Same pattern as Groupe: the static SiteProperty descriptor carries the "Site" name
			// for every instance.
			get
			{
				return GetValue((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)SiteProperty);
			}

			set
			{
				SetValue((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)SiteProperty, value);
			}
		}

		/// <summary>
		/// Définit ou obtient les données de l'entité EntiteChoixEntreprisePrest.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Secteur
		{
			// Reads the "Secteur" value through the shared typed descriptor.
			get
			{
				return GetValue((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)SecteurProperty);
			}

			set
			{
				SetValue((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)SecteurProperty, value);
			}
		}

		/// <summary>
		/// Définit ou obtient les données de l'entité EntiteChoixEntreprisePrest.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string VersionDossier
		{
			// VersionDossier is kept as a string, not a parsed version, so comparisons on it are
			// plain string comparisons.
			get
			{
				return GetValue((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)VersionDossierProperty);
			}

			// Writes through the static VersionDossierProperty descriptor, which holds the
			// "VersionDossier" name.
			set
			{
				SetValue((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)VersionDossierProperty, value);
			}
		}
	}
}
#pragma warning restore
