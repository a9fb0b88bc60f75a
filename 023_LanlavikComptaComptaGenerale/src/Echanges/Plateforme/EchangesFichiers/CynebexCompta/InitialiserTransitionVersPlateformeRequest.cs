namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta
{
    /// <summary>
    /// Message SOAP InitialiserTransitionVersPlateformeRequest du service de transition vers la plateforme.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class InitialiserTransitionVersPlateformeRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="InitialiserTransitionVersPlateforme", Namespace="http://lanlavik.fr/comptaweb/webservices", Order=0)]
        public Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.InitialiserTransitionVersPlateformeRequestBody Body;
        
        public InitialiserTransitionVersPlateformeRequest()
        {
        }
        
        public InitialiserTransitionVersPlateformeRequest(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.InitialiserTransitionVersPlateformeRequestBody Body)
        {
            this.Body = Body;
        }
    }
}
