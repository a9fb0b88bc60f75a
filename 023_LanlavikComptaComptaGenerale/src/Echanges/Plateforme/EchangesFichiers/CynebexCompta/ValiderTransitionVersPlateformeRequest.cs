namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta
{
    /// <summary>
    /// Message SOAP ValiderTransitionVersPlateformeRequest du service de transition vers la plateforme.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ValiderTransitionVersPlateformeRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ValiderTransitionVersPlateforme", Namespace="http://lanlavik.fr/comptaweb/webservices", Order=0)]
        public Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.ValiderTransitionVersPlateformeRequestBody Body;
        
        public ValiderTransitionVersPlateformeRequest()
        {
        }
        
        public ValiderTransitionVersPlateformeRequest(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.ValiderTransitionVersPlateformeRequestBody Body)
        {
            this.Body = Body;
        }
    }
}
