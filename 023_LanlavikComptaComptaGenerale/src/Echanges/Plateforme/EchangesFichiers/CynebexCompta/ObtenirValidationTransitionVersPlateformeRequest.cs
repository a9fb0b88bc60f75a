namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta
{
    /// <summary>
    /// Message SOAP ObtenirValidationTransitionVersPlateformeRequest du service de transition vers la plateforme.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ObtenirValidationTransitionVersPlateformeRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ObtenirValidationTransitionVersPlateforme", Namespace="http://lanlavik.fr/comptaweb/webservices", Order=0)]
        public Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.ObtenirValidationTransitionVersPlateformeRequestBody Body;
        
        public ObtenirValidationTransitionVersPlateformeRequest()
        {
        }
        
        public ObtenirValidationTransitionVersPlateformeRequest(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.ObtenirValidationTransitionVersPlateformeRequestBody Body)
        {
            this.Body = Body;
        }
    }
}
