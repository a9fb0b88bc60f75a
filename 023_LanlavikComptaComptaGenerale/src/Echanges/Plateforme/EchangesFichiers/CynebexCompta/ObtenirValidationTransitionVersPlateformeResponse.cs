namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta
{
    /// <summary>
    /// Message SOAP ObtenirValidationTransitionVersPlateformeResponse du service de transition vers la plateforme.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ObtenirValidationTransitionVersPlateformeResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ObtenirValidationTransitionVersPlateformeResponse", Namespace="http://lanlavik.fr/comptaweb/webservices", Order=0)]
        public Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.ObtenirValidationTransitionVersPlateformeResponseBody Body;
        
        public ObtenirValidationTransitionVersPlateformeResponse()
        {
        }
        
        public ObtenirValidationTransitionVersPlateformeResponse(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.ObtenirValidationTransitionVersPlateformeResponseBody Body)
        {
            this.Body = Body;
        }
    }
}
