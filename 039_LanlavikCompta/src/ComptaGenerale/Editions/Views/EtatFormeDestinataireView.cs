namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;

    /// <summary>
    /// Provides entity view facility for <see cref="EtatFormeDestinataire"/> entity.
    /// </summary>
    public class EtatFormeDestinataireView : EntityViewBase<EtatFormeDestinataire>
    {
        /// <summary>
        /// Class providing dependency property for EtatFormeDestinataireView in order to support binding
        /// </summary>
        /// <remarks>
        /// The class EtatFormeDestinataireViewInstance is an entity instance property class (of <see cref="EtatFormeDestinataireView"/>).
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EtatFormeDestinataire, EtatFormeDestinataireView> EtatFormeDestinataireViewInstance;
        /// <summary>
        /// Class providing dependency property for Destinataire to support binding
        /// </summary>
        /// <remarks>
        /// The class DestinataireProperty is an entity value property class.<br></br>
        /// PropertyPath: <b>Destinataire</b>
        /// </remarks>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EtatFormeDestinataire, EtatFormeDestinataireView, DestinataireEdition> DestinataireProperty;
        /// <summary>
        /// EtatFormeDestinataireView class static constructor.
        /// </summary>
		static EtatFormeDestinataireView()
        {
            EtatFormeDestinataireViewInstance = new EntityInstanceProperty<EtatFormeDestinataire, EtatFormeDestinataireView>();
            DestinataireProperty = new EntityValueProperty<EtatFormeDestinataire, EtatFormeDestinataireView, DestinataireEdition>("Destinataire");
        }
        /// <summary>
        /// Gets or sets Destinataire property
        /// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DestinataireEdition Destinataire
        {
            get {
                    return GetValue<DestinataireEdition>(DestinataireProperty);
            }
            set {
                    SetValue<DestinataireEdition>(DestinataireProperty, value);
            }
        }
    }
}
