namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ArbreEtat
{
    using System.CodeDom.Compiler;

    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;

    using Lanlavik.Data.AdvancedFilter;

    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public class EtatFormeDestinataireView : EntityViewBase<EtatFormeDestinataire>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EtatFormeDestinataire, EtatFormeDestinataireView> EtatFormeDestinataireViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EtatFormeDestinataire, EtatFormeDestinataireView, DestinataireEdition> DestinataireProperty;

        static EtatFormeDestinataireView()
        {
            EtatFormeDestinataireViewInstance = new EntityInstanceProperty<EtatFormeDestinataire, EtatFormeDestinataireView>();
            DestinataireProperty = new EntityValueProperty<EtatFormeDestinataire, EtatFormeDestinataireView, DestinataireEdition>("Destinataire");
        }

        public EtatFormeDestinataireView()
        {
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DestinataireEdition Destinataire
        {
            get { return GetValue<DestinataireEdition>(DestinataireProperty); }
            set { SetValue<DestinataireEdition>(DestinataireProperty, value); }
        }
    }
}
