namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta
{
    using System.Runtime.Serialization;
    using System.Security.Permissions;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class VerifierAuthentificationRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="VerifierAuthentification", Namespace="http://lanlavik.fr/comptaweb/webservices", Order=0)]
        public Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.VerifierAuthentificationRequestBody Body;
        
        public VerifierAuthentificationRequest()
        {
        }
        
        public VerifierAuthentificationRequest(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.VerifierAuthentificationRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://lanlavik.fr/comptaweb/webservices")]
    public partial class VerifierAuthentificationRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string login;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
        
        public VerifierAuthentificationRequestBody()
        {
        }
        
        public VerifierAuthentificationRequestBody(string login, string password)
        {
            this.login = login;
            this.password = password;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class VerifierAuthentificationResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="VerifierAuthentificationResponse", Namespace="http://lanlavik.fr/comptaweb/webservices", Order=0)]
        public Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.VerifierAuthentificationResponseBody Body;
        
        public VerifierAuthentificationResponse()
        {
        }
        
        public VerifierAuthentificationResponse(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.VerifierAuthentificationResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://lanlavik.fr/comptaweb/webservices")]
    public partial class VerifierAuthentificationResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool authentificationCorrecte;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.CyneBexServiceStatus status;
        
        public VerifierAuthentificationResponseBody()
        {
        }
        
        public VerifierAuthentificationResponseBody(bool authentificationCorrecte, Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.CyneBexServiceStatus status)
        {
            this.authentificationCorrecte = authentificationCorrecte;
            this.status = status;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ControlerDossierPourTransitionVersPlateformeRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ControlerDossierPourTransitionVersPlateforme", Namespace="http://lanlavik.fr/comptaweb/webservices", Order=0)]
        public Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.ControlerDossierPourTransitionVersPlateformeRequestBody Body;
        
        public ControlerDossierPourTransitionVersPlateformeRequest()
        {
        }
        
        public ControlerDossierPourTransitionVersPlateformeRequest(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.CynebexCompta.ControlerDossierPourTransitionVersPlateformeRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://lanlavik.fr/comptaweb/webservices")]
    public partial class ControlerDossierPourTransitionVersPlateformeRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string login;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string codeDossier;
        
        public ControlerDossierPourTransitionVersPlateformeRequestBody()
        {
        }
        
        public ControlerDossierPourTransitionVersPlateformeRequestBody(string login, string password, string codeDossier)
        {
            this.login = login;
            this.password = password;
            this.codeDossier = codeDossier;
        }
    }
}
