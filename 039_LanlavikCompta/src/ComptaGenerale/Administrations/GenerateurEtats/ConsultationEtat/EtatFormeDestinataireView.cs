using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat {
    /// <summary>Represents an entity view.</summary>
    [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class EtatFormeDestinataireView : EntityViewBase<EtatFormeDestinataire> {
        
        /// <summary>The <see cref="P:EtatFormeDestinataireViewInstance"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EtatFormeDestinataire, EtatFormeDestinataireView> EtatFormeDestinataireViewInstance;
        
        /// <summary>The <see cref="P:Destinataire"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EtatFormeDestinataire, EtatFormeDestinataireView, DestinataireEdition> DestinataireProperty;
        
        /// <summary>Initializes the properties of the <see cref="EtatFormeDestinataireView"/> class.</summary>
        static EtatFormeDestinataireView() {
            EtatFormeDestinataireViewInstance = new EntityInstanceProperty<EtatFormeDestinataire, EtatFormeDestinataireView>();
            DestinataireProperty = new EntityValueProperty<EtatFormeDestinataire, EtatFormeDestinataireView, DestinataireEdition>("Destinataire");
        }
        
        /// <summary>Gets or sets the value of the <see cref="P:Destinataire"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DestinataireEdition Destinataire {
            get {
                return this.GetValue(DestinataireProperty);
            }
            set {
                this.SetValue(DestinataireProperty, value);
            }
        }
    }
}
