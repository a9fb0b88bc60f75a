namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta
{
    /// <summary>
    /// Corps du message SOAP ValiderTransitionVersPlateformeRequestBody : identification et dossier concerné.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://lanlavik.fr/comptaweb/webservices")]
    public partial class ValiderTransitionVersPlateformeRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string login;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string codeDossier;
        
        public ValiderTransitionVersPlateformeRequestBody()
        {
        }
        
        public ValiderTransitionVersPlateformeRequestBody(string login, string password, string codeDossier)
        {
            this.login = login;
            this.password = password;
            this.codeDossier = codeDossier;
        }
    }
}
