namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta
{
    /// <summary>
    /// Message SOAP ControlerDossierPourTransitionVersPlateformeResponse du service de transition vers la plateforme.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ControlerDossierPourTransitionVersPlateformeResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ControlerDossierPourTransitionVersPlateformeResponse", Namespace="http://lanlavik.fr/comptaweb/webservices", Order=0)]
        public Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.ControlerDossierPourTransitionVersPlateformeResponseBody Body;
        
        public ControlerDossierPourTransitionVersPlateformeResponse()
        {
        }
        
        public ControlerDossierPourTransitionVersPlateformeResponse(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.ControlerDossierPourTransitionVersPlateformeResponseBody Body)
        {
            this.Body = Body;
        }
    }
}
