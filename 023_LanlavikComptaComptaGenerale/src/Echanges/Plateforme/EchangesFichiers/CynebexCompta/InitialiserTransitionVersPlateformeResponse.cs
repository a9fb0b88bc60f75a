namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta
{
    /// <summary>
    /// Message SOAP InitialiserTransitionVersPlateformeResponse du service de transition vers la plateforme.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class InitialiserTransitionVersPlateformeResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="InitialiserTransitionVersPlateformeResponse", Namespace="http://lanlavik.fr/comptaweb/webservices", Order=0)]
        public Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.InitialiserTransitionVersPlateformeResponseBody Body;
        
        public InitialiserTransitionVersPlateformeResponse()
        {
        }
        
        public InitialiserTransitionVersPlateformeResponse(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.InitialiserTransitionVersPlateformeResponseBody Body)
        {
            this.Body = Body;
        }
    }
}
