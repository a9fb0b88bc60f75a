namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.JeDeclare {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Name="CommunicationV2")]
    public interface CommunicationV2Dynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RemiseADispositionAccuseResponse1 RemiseADispositionAccuse(RemiseADispositionAccuseRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<RemiseADispositionAccuseResponse1> RemiseADispositionAccuseAsync(RemiseADispositionAccuseRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ListeDisponibiliteV2Response1 ListeDisponibiliteV2(ListeDisponibiliteV2Request1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ListeDisponibiliteV2Response1> ListeDisponibiliteV2Async(ListeDisponibiliteV2Request1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RemiseADispositionReceptionResponse1 RemiseADispositionReception(RemiseADispositionReceptionRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<RemiseADispositionReceptionResponse1> RemiseADispositionReceptionAsync(RemiseADispositionReceptionRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DemandeAccuseResponse1 DemandeAccuse(DemandeAccuseRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<DemandeAccuseResponse1> DemandeAccuseAsync(DemandeAccuseRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DeposeInterchangeResponse1 DeposeInterchange(DeposeInterchangeRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<DeposeInterchangeResponse1> DeposeInterchangeAsync(DeposeInterchangeRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ListeDisponibiliteResponse1 ListeDisponibilite(ListeDisponibiliteRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ListeDisponibiliteResponse1> ListeDisponibiliteAsync(ListeDisponibiliteRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DeposeIncidentResponse1 DeposeIncident(DeposeIncidentRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<DeposeIncidentResponse1> DeposeIncidentAsync(DeposeIncidentRequest1 request);
    }
}
