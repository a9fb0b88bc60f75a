/*
 * Exposes the single Commentaire field of a ParamNoteEtat entity on its view as a string property.
 * The property reads and writes through the inherited GetValue and SetValue, using the static
 * CommentaireProperty descriptor that all instances share. The hand-written half of this partial
 * class adds no members.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	
	
	/// <summary>
	/// La classe de la vue <c>NoteEtat</c>
	/// </summary>
	public partial class ParamNoteEtatView : EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamNoteEtat>
	{
		/// <summary>
		/// An EntityInstanceProperty with no name argument, typed only on ParamNoteEtat and this
		/// view, the same shape as ParamFormeViewInstance.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamNoteEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamNoteEtatView> ParamNoteEtatViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamNoteEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamNoteEtatView>();
		
		/// <summary>
		/// Keyed by "Commentaire", the same spelling as the wrapper property, so a rename should
		/// change both.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamNoteEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamNoteEtatView, string> CommentaireProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamNoteEtat, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamNoteEtatView, string>("Commentaire");
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Commentaire
		{
			get
			{
				// The value comes back string-typed, with no conversion.
				return this.GetValue(CommentaireProperty);
			}
			set
			{
				// Writes through the same descriptor the getter reads.
				this.SetValue(CommentaireProperty, value);
			}
		}
	}
}
