using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;
using Lanlavik.Compta.ComptaGenerale.Entities;

namespace Lanlavik.Compta.ComptaGenerale.Contracts;

[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[ServiceContractAttribute]
public partial interface TableauBordMigrationSoapV1
{

	[OperationContractAttribute(Action = "http://lanlavik.fr/comptaweb/webservices/ObtenirListeIndicateurPartages", ReplyAction = "*")]

	ObtenirListeIndicateurPartagesResponse ObtenirListeIndicateurPartages(ObtenirListeIndicateurPartagesRequest request);

	[OperationContractAttribute(Action = "http://lanlavik.fr/comptaweb/webservices/ObtenirListeIndicateurPartages", ReplyAction = "*")]

	System.Threading.Tasks.Task<ObtenirListeIndicateurPartagesResponse> ObtenirListeIndicateurPartagesAsync(ObtenirListeIndicateurPartagesRequest request);

	[OperationContractAttribute(Action = "http://lanlavik.fr/comptaweb/webservices/ObtenirListeIndicateurDossier", ReplyAction = "*")]

	ObtenirListeIndicateurDossierResponse ObtenirListeIndicateurDossier(ObtenirListeIndicateurDossierRequest request);

	[OperationContractAttribute(Action = "http://lanlavik.fr/comptaweb/webservices/ObtenirListeIndicateurDossier", ReplyAction = "*")]

	System.Threading.Tasks.Task<ObtenirListeIndicateurDossierResponse> ObtenirListeIndicateurDossierAsync(ObtenirListeIndicateurDossierRequest request);

	[OperationContractAttribute(Action = "http://lanlavik.fr/comptaweb/webservices/ObtenirListeDonneeSaisieDossier", ReplyAction = "*")]

	ObtenirListeDonneeSaisieDossierResponse ObtenirListeDonneeSaisieDossier(ObtenirListeDonneeSaisieDossierRequest request);

	[OperationContractAttribute(Action = "http://lanlavik.fr/comptaweb/webservices/ObtenirListeDonneeSaisieDossier", ReplyAction = "*")]

	System.Threading.Tasks.Task<ObtenirListeDonneeSaisieDossierResponse> ObtenirListeDonneeSaisieDossierAsync(ObtenirListeDonneeSaisieDossierRequest request);
}
