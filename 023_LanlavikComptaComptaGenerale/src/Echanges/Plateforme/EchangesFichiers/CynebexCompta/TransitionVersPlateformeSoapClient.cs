using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta
{
    /// <summary>
    /// Client SOAP du service TransitionVersPlateformeSoapV1 : chaque opération passe par le canal WCF.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class TransitionVersPlateformeSoapClient : ClientBase<TransitionVersPlateformeSoapV1>, TransitionVersPlateformeSoapV1
    {
        public TransitionVersPlateformeSoapClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public VerifierAuthentificationResponse VerifierAuthentification(VerifierAuthentificationRequest request)
        {
            return base.Channel.VerifierAuthentification(request);
        }

        public System.Threading.Tasks.Task<VerifierAuthentificationResponse> VerifierAuthentificationAsync(VerifierAuthentificationRequest request)
        {
            return base.Channel.VerifierAuthentificationAsync(request);
        }

        public ControlerDossierPourTransitionVersPlateformeResponse ControlerDossierPourTransitionVersPlateforme(ControlerDossierPourTransitionVersPlateformeRequest request)
        {
            return base.Channel.ControlerDossierPourTransitionVersPlateforme(request);
        }

        public System.Threading.Tasks.Task<ControlerDossierPourTransitionVersPlateformeResponse> ControlerDossierPourTransitionVersPlateformeAsync(ControlerDossierPourTransitionVersPlateformeRequest request)
        {
            return base.Channel.ControlerDossierPourTransitionVersPlateformeAsync(request);
        }

        public InitialiserTransitionVersPlateformeResponse InitialiserTransitionVersPlateforme(InitialiserTransitionVersPlateformeRequest request)
        {
            return base.Channel.InitialiserTransitionVersPlateforme(request);
        }

        public System.Threading.Tasks.Task<InitialiserTransitionVersPlateformeResponse> InitialiserTransitionVersPlateformeAsync(InitialiserTransitionVersPlateformeRequest request)
        {
            return base.Channel.InitialiserTransitionVersPlateformeAsync(request);
        }

        public ObtenirInitialisationTransitionVersPlateformeResponse ObtenirInitialisationTransitionVersPlateforme(ObtenirInitialisationTransitionVersPlateformeRequest request)
        {
            return base.Channel.ObtenirInitialisationTransitionVersPlateforme(request);
        }

        public System.Threading.Tasks.Task<ObtenirInitialisationTransitionVersPlateformeResponse> ObtenirInitialisationTransitionVersPlateformeAsync(ObtenirInitialisationTransitionVersPlateformeRequest request)
        {
            return base.Channel.ObtenirInitialisationTransitionVersPlateformeAsync(request);
        }

        public ValiderTransitionVersPlateformeResponse ValiderTransitionVersPlateforme(ValiderTransitionVersPlateformeRequest request)
        {
            return base.Channel.ValiderTransitionVersPlateforme(request);
        }

        public System.Threading.Tasks.Task<ValiderTransitionVersPlateformeResponse> ValiderTransitionVersPlateformeAsync(ValiderTransitionVersPlateformeRequest request)
        {
            return base.Channel.ValiderTransitionVersPlateformeAsync(request);
        }

        public ObtenirValidationTransitionVersPlateformeResponse ObtenirValidationTransitionVersPlateforme(ObtenirValidationTransitionVersPlateformeRequest request)
        {
            return base.Channel.ObtenirValidationTransitionVersPlateforme(request);
        }

        public System.Threading.Tasks.Task<ObtenirValidationTransitionVersPlateformeResponse> ObtenirValidationTransitionVersPlateformeAsync(ObtenirValidationTransitionVersPlateformeRequest request)
        {
            return base.Channel.ObtenirValidationTransitionVersPlateformeAsync(request);
        }
    }
}
