namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta
{
    /// <summary>
    /// Message SOAP ObtenirInitialisationTransitionVersPlateformeRequest du service de transition vers la plateforme.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ObtenirInitialisationTransitionVersPlateformeRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ObtenirInitialisationTransitionVersPlateforme", Namespace="http://lanlavik.fr/comptaweb/webservices", Order=0)]
        public Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.ObtenirInitialisationTransitionVersPlateformeRequestBody Body;
        
        public ObtenirInitialisationTransitionVersPlateformeRequest()
        {
        }
        
        public ObtenirInitialisationTransitionVersPlateformeRequest(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.ObtenirInitialisationTransitionVersPlateformeRequestBody Body)
        {
            this.Body = Body;
        }
    }
}
