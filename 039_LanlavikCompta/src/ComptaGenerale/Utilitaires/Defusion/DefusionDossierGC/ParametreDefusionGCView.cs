/*
 * Holds the six text settings of a GC dossier unmerge as properties of an entity view over
 * ParametreDefusionGC: dossier code, exchange file, two directories, logical base name and user
 * code. Each property is backed by a static descriptor. Its getter and setter pass that descriptor
 * to the base class GetValue and SetValue, so all reads and writes go through EntityViewBase under
 * that key.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.Defusion.DefusionDossierGC
{
	/// <summary>
	/// Declares no fields of its own, so every value lives behind the base class. Nothing in this
	/// class validates or transforms a value.
	/// </summary>
	public class ParametreDefusionGCView : EntityViewBase<ParametreDefusionGC>
	{
		/// <summary>
		/// Descriptor for the view instance as a whole, typed by both the entity and the view, kept
		/// beside the per-value descriptors below.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParametreDefusionGC, ParametreDefusionGCView> ParametreDefusionGCViewInstance = new EntityInstanceProperty<ParametreDefusionGC, ParametreDefusionGCView>();

		/// <summary>
		/// Each value descriptor is built with its property name as a string. The string matches
		/// the C# property exactly, including mixed casing such as NomBaseLogiqueGc next to
		/// CodeUtilisateurGC, so renaming a property means changing both.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParametreDefusionGC, ParametreDefusionGCView, global::System.String> CodeDossierProperty = new EntityValueProperty<ParametreDefusionGC, ParametreDefusionGCView, global::System.String>("CodeDossier");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParametreDefusionGC, ParametreDefusionGCView, global::System.String> FichierEchangePrestProperty = new EntityValueProperty<ParametreDefusionGC, ParametreDefusionGCView, global::System.String>("FichierEchangePrest");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParametreDefusionGC, ParametreDefusionGCView, global::System.String> RepertoireParadoxGCProperty = new EntityValueProperty<ParametreDefusionGC, ParametreDefusionGCView, global::System.String>("RepertoireParadoxGC");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParametreDefusionGC, ParametreDefusionGCView, global::System.String> RepertoireParadoxCoIndProperty = new EntityValueProperty<ParametreDefusionGC, ParametreDefusionGCView, global::System.String>("RepertoireParadoxCoInd");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParametreDefusionGC, ParametreDefusionGCView, global::System.String> NomBaseLogiqueGcProperty = new EntityValueProperty<ParametreDefusionGC, ParametreDefusionGCView, global::System.String>("NomBaseLogiqueGc");

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParametreDefusionGC, ParametreDefusionGCView, global::System.String> CodeUtilisateurGCProperty = new EntityValueProperty<ParametreDefusionGC, ParametreDefusionGCView, global::System.String>("CodeUtilisateurGC");

		/// <summary>
		/// The getter returns whatever the base class holds under CodeDossierProperty. The setter
		/// hands the value straight to SetValue, with no null, empty or format check here.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.String CodeDossier
		{
			get
			{
				return GetValue(CodeDossierProperty);
			}

			set
			{
				SetValue(CodeDossierProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.String FichierEchangePrest
		{
			get
			{
				return GetValue(FichierEchangePrestProperty);
			}

			set
			{
				SetValue(FichierEchangePrestProperty, value);
			}
		}

		/// <summary>
		/// The two directory settings are plain strings, and nothing in this view checks that the
		/// path exists or is well formed.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.String RepertoireParadoxGC
		{
			get
			{
				return GetValue(RepertoireParadoxGCProperty);
			}

			set
			{
				SetValue(RepertoireParadoxGCProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.String RepertoireParadoxCoInd
		{
			get
			{
				return GetValue(RepertoireParadoxCoIndProperty);
			}

			set
			{
				SetValue(RepertoireParadoxCoIndProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.String NomBaseLogiqueGc
		{
			get
			{
				return GetValue(NomBaseLogiqueGcProperty);
			}

			set
			{
				SetValue(NomBaseLogiqueGcProperty, value);
			}
		}

		/// <summary>
		/// Same pattern as the other accessors. Reads and writes depend only on
		/// CodeUtilisateurGCProperty, so pointing this at another descriptor would silently swap
		/// which value it shows.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.String CodeUtilisateurGC
		{
			get
			{
				return GetValue(CodeUtilisateurGCProperty);
			}

			set
			{
				SetValue(CodeUtilisateurGCProperty, value);
			}
		}
	}
}
