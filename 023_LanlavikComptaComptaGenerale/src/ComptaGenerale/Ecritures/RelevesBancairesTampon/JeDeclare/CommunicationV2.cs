namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://experian.com/communicationV2/schemas")]
    public partial class Incident {
        
        private string typeIncidentField;
        
        private string sujetField;
        
        private string descriptionField;
        
        private string pieceJointeField;
        
        private string contentTypeField;
        
        private string typeProcedureField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string typeIncident {
            get {
                return this.typeIncidentField;
            }
            set {
                this.typeIncidentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string sujet {
            get {
                return this.sujetField;
            }
            set {
                this.sujetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string pieceJointe {
            get {
                return this.pieceJointeField;
            }
            set {
                this.pieceJointeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string contentType {
            get {
                return this.contentTypeField;
            }
            set {
                this.contentTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string typeProcedure {
            get {
                return this.typeProcedureField;
            }
            set {
                this.typeProcedureField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://experian.com/communicationV2/schemas")]
    public partial class DeposeIncidentResponse {
        
        private string codeRetourField;
        
        private string dateField;
        
        private string numeroIncidentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string codeRetour {
            get {
                return this.codeRetourField;
            }
            set {
                this.codeRetourField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string numeroIncident {
            get {
                return this.numeroIncidentField;
            }
            set {
                this.numeroIncidentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeposeIncidentRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://experian.com/communicationV2/schemas", Order=0)]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeIncidentRequest DeposeIncidentRequest;
        
        public DeposeIncidentRequest1() {
        }
        
        public DeposeIncidentRequest1(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeIncidentRequest DeposeIncidentRequest) {
            this.DeposeIncidentRequest = DeposeIncidentRequest;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeposeIncidentResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://experian.com/communicationV2/schemas", Order=0)]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeIncidentResponse DeposeIncidentResponse;
        
        public DeposeIncidentResponse1() {
        }
        
        public DeposeIncidentResponse1(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeIncidentResponse DeposeIncidentResponse) {
            this.DeposeIncidentResponse = DeposeIncidentResponse;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CommunicationV2Client : System.ServiceModel.ClientBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2 {
        
        public CommunicationV2Client() {
        }
        
        public CommunicationV2Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CommunicationV2Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CommunicationV2Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CommunicationV2Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionAccuseResponse1 Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2.RemiseADispositionAccuse(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionAccuseRequest1 request) {
            return base.Channel.RemiseADispositionAccuse(request);
        }
        
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionAccuseResponse RemiseADispositionAccuse(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionAccuseRequest RemiseADispositionAccuseRequest) {
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionAccuseRequest1 inValue = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionAccuseRequest1();
            inValue.RemiseADispositionAccuseRequest = RemiseADispositionAccuseRequest;
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionAccuseResponse1 retVal = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2)(this)).RemiseADispositionAccuse(inValue);
            return retVal.RemiseADispositionAccuseResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionAccuseResponse1> Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2.RemiseADispositionAccuseAsync(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionAccuseRequest1 request) {
            return base.Channel.RemiseADispositionAccuseAsync(request);
        }
        
        public System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionAccuseResponse1> RemiseADispositionAccuseAsync(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionAccuseRequest RemiseADispositionAccuseRequest) {
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionAccuseRequest1 inValue = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionAccuseRequest1();
            inValue.RemiseADispositionAccuseRequest = RemiseADispositionAccuseRequest;
            return ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2)(this)).RemiseADispositionAccuseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteV2Response1 Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2.ListeDisponibiliteV2(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteV2Request1 request) {
            return base.Channel.ListeDisponibiliteV2(request);
        }
        
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteV2Response ListeDisponibiliteV2(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteV2Request ListeDisponibiliteV2Request) {
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteV2Request1 inValue = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteV2Request1();
            inValue.ListeDisponibiliteV2Request = ListeDisponibiliteV2Request;
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteV2Response1 retVal = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2)(this)).ListeDisponibiliteV2(inValue);
            return retVal.ListeDisponibiliteV2Response;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteV2Response1> Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2.ListeDisponibiliteV2Async(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteV2Request1 request) {
            return base.Channel.ListeDisponibiliteV2Async(request);
        }
        
        public System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteV2Response1> ListeDisponibiliteV2Async(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteV2Request ListeDisponibiliteV2Request) {
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteV2Request1 inValue = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteV2Request1();
            inValue.ListeDisponibiliteV2Request = ListeDisponibiliteV2Request;
            return ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2)(this)).ListeDisponibiliteV2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionReceptionResponse1 Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2.RemiseADispositionReception(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionReceptionRequest1 request) {
            return base.Channel.RemiseADispositionReception(request);
        }
        
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionReceptionResponse RemiseADispositionReception(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionReceptionRequest RemiseADispositionReceptionRequest) {
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionReceptionRequest1 inValue = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionReceptionRequest1();
            inValue.RemiseADispositionReceptionRequest = RemiseADispositionReceptionRequest;
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionReceptionResponse1 retVal = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2)(this)).RemiseADispositionReception(inValue);
            return retVal.RemiseADispositionReceptionResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionReceptionResponse1> Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2.RemiseADispositionReceptionAsync(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionReceptionRequest1 request) {
            return base.Channel.RemiseADispositionReceptionAsync(request);
        }
        
        public System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionReceptionResponse1> RemiseADispositionReceptionAsync(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionReceptionRequest RemiseADispositionReceptionRequest) {
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionReceptionRequest1 inValue = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.RemiseADispositionReceptionRequest1();
            inValue.RemiseADispositionReceptionRequest = RemiseADispositionReceptionRequest;
            return ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2)(this)).RemiseADispositionReceptionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DemandeAccuseResponse1 Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2.DemandeAccuse(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DemandeAccuseRequest1 request) {
            return base.Channel.DemandeAccuse(request);
        }
        
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DemandeAccuseResponse DemandeAccuse(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DemandeAccuseRequest DemandeAccuseRequest) {
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DemandeAccuseRequest1 inValue = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DemandeAccuseRequest1();
            inValue.DemandeAccuseRequest = DemandeAccuseRequest;
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DemandeAccuseResponse1 retVal = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2)(this)).DemandeAccuse(inValue);
            return retVal.DemandeAccuseResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DemandeAccuseResponse1> Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2.DemandeAccuseAsync(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DemandeAccuseRequest1 request) {
            return base.Channel.DemandeAccuseAsync(request);
        }
        
        public System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DemandeAccuseResponse1> DemandeAccuseAsync(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DemandeAccuseRequest DemandeAccuseRequest) {
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DemandeAccuseRequest1 inValue = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DemandeAccuseRequest1();
            inValue.DemandeAccuseRequest = DemandeAccuseRequest;
            return ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2)(this)).DemandeAccuseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeInterchangeResponse1 Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2.DeposeInterchange(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeInterchangeRequest1 request) {
            return base.Channel.DeposeInterchange(request);
        }
        
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeInterchangeResponse DeposeInterchange(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeInterchangeRequest DeposeInterchangeRequest) {
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeInterchangeRequest1 inValue = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeInterchangeRequest1();
            inValue.DeposeInterchangeRequest = DeposeInterchangeRequest;
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeInterchangeResponse1 retVal = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2)(this)).DeposeInterchange(inValue);
            return retVal.DeposeInterchangeResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeInterchangeResponse1> Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2.DeposeInterchangeAsync(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeInterchangeRequest1 request) {
            return base.Channel.DeposeInterchangeAsync(request);
        }
        
        public System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeInterchangeResponse1> DeposeInterchangeAsync(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeInterchangeRequest DeposeInterchangeRequest) {
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeInterchangeRequest1 inValue = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeInterchangeRequest1();
            inValue.DeposeInterchangeRequest = DeposeInterchangeRequest;
            return ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2)(this)).DeposeInterchangeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteResponse1 Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2.ListeDisponibilite(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteRequest1 request) {
            return base.Channel.ListeDisponibilite(request);
        }
        
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteResponse ListeDisponibilite(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteRequest ListeDisponibiliteRequest) {
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteRequest1 inValue = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteRequest1();
            inValue.ListeDisponibiliteRequest = ListeDisponibiliteRequest;
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteResponse1 retVal = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2)(this)).ListeDisponibilite(inValue);
            return retVal.ListeDisponibiliteResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteResponse1> Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2.ListeDisponibiliteAsync(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteRequest1 request) {
            return base.Channel.ListeDisponibiliteAsync(request);
        }
        
        public System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteResponse1> ListeDisponibiliteAsync(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteRequest ListeDisponibiliteRequest) {
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteRequest1 inValue = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.ListeDisponibiliteRequest1();
            inValue.ListeDisponibiliteRequest = ListeDisponibiliteRequest;
            return ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2)(this)).ListeDisponibiliteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeIncidentResponse1 Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2.DeposeIncident(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeIncidentRequest1 request) {
            return base.Channel.DeposeIncident(request);
        }
        
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeIncidentResponse DeposeIncident(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeIncidentRequest DeposeIncidentRequest) {
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeIncidentRequest1 inValue = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeIncidentRequest1();
            inValue.DeposeIncidentRequest = DeposeIncidentRequest;
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeIncidentResponse1 retVal = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2)(this)).DeposeIncident(inValue);
            return retVal.DeposeIncidentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeIncidentResponse1> Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2.DeposeIncidentAsync(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeIncidentRequest1 request) {
            return base.Channel.DeposeIncidentAsync(request);
        }
        
        public System.Threading.Tasks.Task<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeIncidentResponse1> DeposeIncidentAsync(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeIncidentRequest DeposeIncidentRequest) {
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeIncidentRequest1 inValue = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.DeposeIncidentRequest1();
            inValue.DeposeIncidentRequest = DeposeIncidentRequest;
            return ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare.CommunicationV2)(this)).DeposeIncidentAsync(inValue);
        }
    }

    public class CommunicationV2Proxy : Lanlavik.ServiceModel.ServiceProviderHelper<CommunicationV2> {
    }
}
