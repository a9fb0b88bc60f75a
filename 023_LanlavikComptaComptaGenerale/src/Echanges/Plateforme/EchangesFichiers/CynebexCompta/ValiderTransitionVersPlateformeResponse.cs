namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta
{
    /// <summary>
    /// Message SOAP ValiderTransitionVersPlateformeResponse du service de transition vers la plateforme.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ValiderTransitionVersPlateformeResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ValiderTransitionVersPlateformeResponse", Namespace="http://lanlavik.fr/comptaweb/webservices", Order=0)]
        public Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.ValiderTransitionVersPlateformeResponseBody Body;
        
        public ValiderTransitionVersPlateformeResponse()
        {
        }
        
        public ValiderTransitionVersPlateformeResponse(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.ValiderTransitionVersPlateformeResponseBody Body)
        {
            this.Body = Body;
        }
    }
}
