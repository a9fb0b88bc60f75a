namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta
{
    /// <summary>
    /// Message SOAP ObtenirInitialisationTransitionVersPlateformeResponse du service de transition vers la plateforme.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ObtenirInitialisationTransitionVersPlateformeResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ObtenirInitialisationTransitionVersPlateformeResponse", Namespace="http://lanlavik.fr/comptaweb/webservices", Order=0)]
        public Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.ObtenirInitialisationTransitionVersPlateformeResponseBody Body;
        
        public ObtenirInitialisationTransitionVersPlateformeResponse()
        {
        }
        
        public ObtenirInitialisationTransitionVersPlateformeResponse(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.ObtenirInitialisationTransitionVersPlateformeResponseBody Body)
        {
            this.Body = Body;
        }
    }
}
