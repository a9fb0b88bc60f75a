using System;
using Lanlavik.Compta.ComptaGenerale.Entities;


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Name="TableauBordMigrationSoapV1")]
public interface TableauBordMigrationSoapV1Dynamic_ForWCF
{
    
    [System.ServiceModel.OperationContractAttribute(Action="http://lanlavik.example/comptaweb/webservices/ObtenirListeIndicateurPartages", ReplyAction="*")]
    ObtenirListeIndicateurPartagesResponse ObtenirListeIndicateurPartages(ObtenirListeIndicateurPartagesRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://lanlavik.example/comptaweb/webservices/ObtenirListeIndicateurPartages", ReplyAction="*")]
    System.Threading.Tasks.Task<ObtenirListeIndicateurPartagesResponse> ObtenirListeIndicateurPartagesAsync(ObtenirListeIndicateurPartagesRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://lanlavik.example/comptaweb/webservices/ObtenirListeIndicateurDossier", ReplyAction="*")]
    ObtenirListeIndicateurDossierResponse ObtenirListeIndicateurDossier(ObtenirListeIndicateurDossierRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://lanlavik.example/comptaweb/webservices/ObtenirListeIndicateurDossier", ReplyAction="*")]
    System.Threading.Tasks.Task<ObtenirListeIndicateurDossierResponse> ObtenirListeIndicateurDossierAsync(ObtenirListeIndicateurDossierRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://lanlavik.example/comptaweb/webservices/ObtenirListeDonneeSaisieDossier", ReplyAction="*")]
    ObtenirListeDonneeSaisieDossierResponse ObtenirListeDonneeSaisieDossier(ObtenirListeDonneeSaisieDossierRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://lanlavik.example/comptaweb/webservices/ObtenirListeDonneeSaisieDossier", ReplyAction="*")]
    System.Threading.Tasks.Task<ObtenirListeDonneeSaisieDossierResponse> ObtenirListeDonneeSaisieDossierAsync(ObtenirListeDonneeSaisieDossierRequest request);
}
