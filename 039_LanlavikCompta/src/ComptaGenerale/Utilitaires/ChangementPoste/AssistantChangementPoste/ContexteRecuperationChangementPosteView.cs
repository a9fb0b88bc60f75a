/*
 * Wraps a ContexteRecuperationChangementPoste entity as a view with two read-write properties, a
 * string recovery key and a ModeNouveauPoste value. It reaches the UI as the ContexteRecuperation
 * property of ContexteChangementPosteUIView, whose reference descriptor names this class as the
 * view type. Each property pairs a static descriptor with getter and setter code that passes that
 * descriptor to the base class, so values are stored by EntityViewBase and not in fields here.
 */
namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste
{
	/// <summary>
	/// Typed on ContexteRecuperationChangementPoste, which matches the referenced entity type named
	/// by ContexteRecuperationProperty in the parent view.
	/// </summary>
	public class ContexteRecuperationChangementPosteView : Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ContexteRecuperationChangementPoste>
	{
		/// <summary>
		/// Descriptor for the whole view instance, created without a property name, in the same way
		/// as the parent view's instance descriptor.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ContexteRecuperationChangementPoste, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteRecuperationChangementPosteView> ContexteRecuperationChangementPosteViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ContexteRecuperationChangementPoste, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteRecuperationChangementPosteView>();
		
		/// <summary>
		/// String-typed value descriptor; the name it is built with, ClefRecuperation, is the same
		/// as the C# property that reads and writes through it.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ContexteRecuperationChangementPoste, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteRecuperationChangementPosteView, string> ClefRecuperationProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ContexteRecuperationChangementPoste, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteRecuperationChangementPosteView, string>("ClefRecuperation");
		
		/// <summary>
		/// Descriptor whose value type is ModeNouveauPoste; the getter and setter of
		/// ModeNouveauPoste both go through this single field.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ContexteRecuperationChangementPoste, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteRecuperationChangementPosteView, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ModeNouveauPoste> ModeNouveauPosteProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ContexteRecuperationChangementPoste, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteRecuperationChangementPosteView, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ModeNouveauPoste>("ModeNouveauPoste");
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string ClefRecuperation
		{
			get
			{
				// Returns the string stored under ClefRecuperationProperty; nothing in this class
				// checks the key for null or empty, so whatever was last set comes back unchanged.
				return base.GetValue<string>(((global::Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)(global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteRecuperationChangementPosteView.ClefRecuperationProperty)));
			}
			set
			{
				// Writes through the same descriptor the getter reads, which is what keeps the two
				// in step.
				base.SetValue<string>(((global::Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)(global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteRecuperationChangementPosteView.ClefRecuperationProperty)), value);
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ModeNouveauPoste ModeNouveauPoste
		{
			get
			{
				return base.GetValue<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ModeNouveauPoste>(((global::Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ModeNouveauPoste>)(global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteRecuperationChangementPosteView.ModeNouveauPosteProperty)));
			}
			// Unlike ContexteRecuperation in the parent view, this property has a setter, so the
			// mode can be changed directly through the view.
			set
			{
				base.SetValue<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ModeNouveauPoste>(((global::Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ModeNouveauPoste>)(global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteRecuperationChangementPosteView.ModeNouveauPosteProperty)), value);
			}
		}

		/// <summary>
		/// Empty constructor, because the descriptors are static and the values are held by the
		/// base class.
		/// </summary>
		public ContexteRecuperationChangementPosteView()
		{
		}
	}
}
