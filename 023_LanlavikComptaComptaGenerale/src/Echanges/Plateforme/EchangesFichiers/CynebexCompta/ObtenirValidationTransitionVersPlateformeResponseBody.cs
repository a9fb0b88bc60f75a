namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta
{
    /// <summary>
    /// Corps du message SOAP ObtenirValidationTransitionVersPlateformeResponseBody : statut retourné par le service.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://lanlavik.fr/comptaweb/webservices")]
    public partial class ObtenirValidationTransitionVersPlateformeResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.CyneBexServiceStatus status;
        
        public ObtenirValidationTransitionVersPlateformeResponseBody()
        {
        }
        
        public ObtenirValidationTransitionVersPlateformeResponseBody(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.CyneBexServiceStatus status)
        {
            this.status = status;
        }
    }
}
