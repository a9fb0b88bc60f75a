/*
 * Exposes a ContexteChangementPosteUI entity to the UI as a view with two bindable properties: the
 * mode of change, which can be read and written, and a nested recovery context, which can only be
 * read and comes back as a ContexteRecuperationChangementPosteView. Each property is declared
 * twice, once as a static descriptor and once as an instance property that hands that descriptor
 * to the base class's GetValue or SetValue. Values therefore live in EntityViewBase storage, keyed
 * by descriptor, rather than in fields of this class.
 */
namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste
{
	/// <summary>
	/// The generic argument ties this view to ContexteChangementPosteUI, and the same pair of
	/// entity and view types appears in each descriptor below.
	/// </summary>
	public class ContexteChangementPosteUIView : Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ContexteChangementPosteUI>
	{
		/// <summary>
		/// Descriptor for the view instance as a whole; unlike the other two, it is built without a
		/// property name.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ContexteChangementPosteUI, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteChangementPosteUIView> ContexteChangementPosteUIViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ContexteChangementPosteUI, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteChangementPosteUIView>();
		
		/// <summary>
		/// Descriptor for the ModeChangementPoste value, built with the same string name as the C#
		/// property it backs; its third type argument fixes the type read and written through it.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ContexteChangementPosteUI, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteChangementPosteUIView, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ModeChangementPoste> ModeChangementPosteProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ContexteChangementPosteUI, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteChangementPosteUIView, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ModeChangementPoste>("ModeChangementPoste");
		
		/// <summary>
		/// Descriptor for a reference rather than a plain value: the last two type arguments name
		/// the referenced entity and the view type that wraps it, which is why ContexteRecuperation
		/// returns a view and not the raw entity.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ContexteChangementPosteUI, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteChangementPosteUIView, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ContexteRecuperationChangementPoste, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteRecuperationChangementPosteView> ContexteRecuperationProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ContexteChangementPosteUI, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteChangementPosteUIView, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ContexteRecuperationChangementPoste, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteRecuperationChangementPosteView>("ContexteRecuperation");
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ModeChangementPoste ModeChangementPoste
		{
			get
			{
				// No backing field here: the value is fetched from the base class under
				// ModeChangementPosteProperty, so a later read returns whatever the setter last
				// stored through that same descriptor.
				return base.GetValue<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ModeChangementPoste>(((global::Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ModeChangementPoste>)(global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteChangementPosteUIView.ModeChangementPosteProperty)));
			}
			set
			{
				base.SetValue<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ModeChangementPoste>(((global::Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.ModeChangementPoste>)(global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteChangementPosteUIView.ModeChangementPosteProperty)), value);
			}
		}
		
		/// <summary>
		/// Read-only at this level: callers cannot swap the nested view, only change its own
		/// properties such as ClefRecuperation or ModeNouveauPoste.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteRecuperationChangementPosteView ContexteRecuperation
		{
			get
			{
				return base.GetValue<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteRecuperationChangementPosteView>(((global::Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteRecuperationChangementPosteView>)(global::Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste.AssistantChangementPoste.ContexteChangementPosteUIView.ContexteRecuperationProperty)));
			}
		}

		/// <summary>
		/// Nothing to initialise, since all state sits in the base class and the static
		/// descriptors.
		/// </summary>
		public ContexteChangementPosteUIView()
		{
		}
	}
}
