namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections;
	using System.Collections.Generic;
	using System.ServiceModel;
	using System.Xml.Serialization;

	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Runtime.Proxies;

	using Lanlavik.Data;
	using Lanlavik.Progiciel.ServiceModel;
	using Lanlavik.GI.External.GestionInterne.Tiers;

/// <summary>
/// Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientsServiceV1Dynamic_ForWCF_Adapter
/// Type Adapter pour le service WCF type
/// Lanlavik.GI.External.GestionInterne.Tiers.Clients.IClientsServiceV1Dynamic_ForWCF
/// Pour utilisation du service au standard WCF.
/// Pour utilisation du service au standard WS.
/// Service de gestion des Clients. Un Client est un élément du type tiers avec le sous-type Client.
/// </summary>
public partial class ClientsServiceV1Dynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.GI.External.GestionInterne.Tiers.Clients.IClientsServiceV1Dynamic_ForWCF> , Lanlavik.GI.External.GestionInterne.Tiers.Clients.IClientsServiceV1
{

/// <summary>
/// Initialise une nouvelle instance de la classe ClientsServiceV1Dynamic_ForWCF_Adapter
/// </summary>
/// <param name="endpointConfigurationName"></param>
/// <param name="wcfFileConfig"></param>
/// <param name="context"></param>
/// <param name="serviceProvider"></param>
public ClientsServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base( endpointConfigurationName, wcfFileConfig, context, serviceProvider)
{
}


/// <summary>
/// Supprime le client passé en paramètre via son identifiant.
/// </summary>
/// <param name="context">Contexte d'exploitation</param>
/// <param name="idClient">Identifiant du client à purger</param>
/// <returns>
/// Le résultat de l'opération. Si celui ci est correct, la propriété est DonneesMetier reste null.
/// Sinon, la propriété Exception contient l'exception remontée par le serveur, ainsi que les avertissements dans la propriété Avertissements.
/// </returns>
public virtual Lanlavik.Data.SimpleBusinessResultV2 SupprimerClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idClient)
{
// Every method in this adapter follows the same pattern. BeforeCall and AfterCall bracket the
// whole call, not each attempt, and AfterCall runs in the finally whether the call returns or
// throws. If BeforeCall itself throws, AfterCall is not called.
BeforeCall("SupprimerClient");
int retryIndex;
try
{
// The loop only ends through the return or the throw below. A retry calls InnerInterface again
// with exactly the same context and idClient as the first attempt.
for(retryIndex = 0;true;retryIndex++)
{
try
{
// The call goes through InnerInterface, the WCF contract this adapter wraps. The result is
// returned as received, with no checking or conversion here.
return this.InnerInterface.SupprimerClient(context,idClient);
}
catch(Exception x)
{
// OnExceptionCall receives the zero-based attempt index and decides whether to try again. The same
// exception object and the same index are the only information it has about the failure.
if(this.OnExceptionCall(x,retryIndex))
continue;
// When no retry is allowed, the bare throw passes on the original exception and stack trace, after
// which the finally still calls AfterCall.
throw;
}
}
}
finally { AfterCall("SupprimerClient"); }
}

/// <summary>
/// Recherche un code dossier d'initialisation depuis une catégorie de revenu.
/// </summary>
/// <param name="context">Contexte d'exploitation</param>
/// <param name="codeCategorieRevenu">Code de la catégorie de revenu</param>
/// <returns>
/// Le résultat de l'opération. Si celui ci est correct, la propriété est DonneesMetier contient la valeur du code dossier correspondant à la catégorie de revenu, si celui ci existe. Sinon, la propriété est à null.
/// Sinon, la propriété Exception contient l'exception remontée par le serveur, ainsi que les avertissements dans la propriété Avertissements.
/// </returns>
public virtual Lanlavik.Data.SimpleBusinessResultV2<System.String> LireCodeDossierInitialisationPourCategorieRevenu(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.String codeCategorieRevenu)
{
BeforeCall("LireCodeDossierInitialisationPourCategorieRevenu");
int retryIndex;
try
{
for(retryIndex = 0;true;retryIndex++)
{
try
{
// codeCategorieRevenu is forwarded as received. Null or empty values are not checked at this
// level.
return this.InnerInterface.LireCodeDossierInitialisationPourCategorieRevenu(context,codeCategorieRevenu);
}
catch(Exception x)
{
if(this.OnExceptionCall(x,retryIndex))
continue;
throw;
}
}
}
finally { AfterCall("LireCodeDossierInitialisationPourCategorieRevenu"); }
}

/// <summary>
/// Charger les tiers selon les données d'entrée
/// </summary>
/// <param name="context">Contexte d'exploitation</param>
/// <param name="criteres">Les critères sélectionnés</param>
/// <returns>
/// Le résultat de l'opération. Si celui ci est correct, la propriété est DonneesMetier contient une liste de tiers du carnet d'adresses.
/// Sinon, la propriété Exception contient l'exception remontée par le serveur, ainsi que les avertissements dans la propriété Avertissements.
/// </returns>
public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.TiersCarnetAdressesV1>> LireCarnetAdresses(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.Clients.CriteresListeCarnetAdressesV1 criteres)
{
BeforeCall("LireCarnetAdresses");
int retryIndex;
try
{
for(retryIndex = 0;true;retryIndex++)
{
try
{
// criteres is forwarded unchanged on every attempt. No copy is taken here.
return this.InnerInterface.LireCarnetAdresses(context,criteres);
}
catch(Exception x)
{
if(this.OnExceptionCall(x,retryIndex))
continue;
throw;
}
}
}
finally { AfterCall("LireCarnetAdresses"); }
}

/// <summary>
/// Lit par bloc les tiers du carnet d'adresses qui sont des clients selon les données d'entrée.
/// </summary>
/// <param name="context">Contexte d'exploitation</param>
/// <param name="criteres">Les critères sélectionnés</param>
/// <param name="idAPartirDe">Identifiant du tiers à partir duquel il faut commencer la lecture des tiers du carnet d'adresses.</param>
/// <param name="idSuivant">Out Identifiant du tiers du carnet d'adresse suivant. Si celui ci est null, il n'y a plus de lignes à lire dans la base de données.</param>
/// <returns>
/// Le résultat de l'opération. Si celui ci est correct, la propriété est DonneesMetier contient une liste de tiers du carnet d'adresses,
/// et idSuivant contient l'identifiant du tiers du carnet d'adresse suivant. Si celui ci est null, il n'y a plus de lignes à lire dans la base de données.
/// Sinon, la propriété Exception contient l'exception remontée par le serveur, ainsi que les avertissements dans la propriété Avertissements.
/// </returns>
public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.TiersCarnetAdressesV1>> LireCarnetAdressesParBloc(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.Clients.CriteresListeCarnetAdressesV1 criteres, System.Guid idAPartirDe, out System.Guid idSuivant)
{
BeforeCall("LireCarnetAdressesParBloc");
int retryIndex;
try
{
for(retryIndex = 0;true;retryIndex++)
{
try
{
// idSuivant must be set by the attempt that returns. If every attempt fails, the method throws and
// the caller gets an exception rather than a cursor.
return this.InnerInterface.LireCarnetAdressesParBloc(context,criteres,idAPartirDe,out idSuivant);
}
catch(Exception x)
{
if(this.OnExceptionCall(x,retryIndex))
continue;
throw;
}
}
}
finally { AfterCall("LireCarnetAdressesParBloc"); }
}

/// <summary>
/// Lit par bloc les clients qui sont actifs.
/// </summary>
/// <param name="context">Contexte d'exploitation</param>
/// <param name="idAPartirDe">Identifiant du tiers à partir duquel il faut commencer la lecture des tiers de type client.</param>
/// <param name="idSuivant">Out Identifiant du tiers du carnet d'adresse suivant. Si celui ci est null, il n'y a plus de lignes à lire dans la base de données.</param>
/// <returns>
/// Le résultat de l'opération. Si celui ci est correct, la propriété est DonneesMetier contient une liste de tiers du carnet d'adresses,
/// et idSuivant contient l'identifiant du tiers du carnet d'adresse suivant. Si celui ci est null, il n'y a plus de lignes à lire dans la base de données.
/// Sinon, la propriété Exception contient l'exception remontée par le serveur, ainsi que les avertissements dans la propriété Avertissements.
/// </returns>
public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV1>> LireListeClientsParBloc(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Nullable<System.Guid> idAPartirDe, out System.Nullable<System.Guid> idSuivant)
{
// This is a paging loop for the caller. Pass each returned idSuivant back as idAPartirDe, and stop
// once it comes back null, as the contract above documents.
BeforeCall("LireListeClientsParBloc");
int retryIndex;
try
{
for(retryIndex = 0;true;retryIndex++)
{
try
{
// Both cursors are Nullable<Guid> and are passed straight through, so a null idAPartirDe reaches
// the contract unchanged.
return this.InnerInterface.LireListeClientsParBloc(context,idAPartirDe,out idSuivant);
}
catch(Exception x)
{
if(this.OnExceptionCall(x,retryIndex))
continue;
throw;
}
}
}
finally { AfterCall("LireListeClientsParBloc"); }
}

/// <summary>
/// Lit la société par défaut liée au client.
/// </summary>
/// <param name="context">Contexte d'exploitation</param>
/// <param name="idClient">Identifiant du client</param>
/// <returns>
/// Résultat de l'opération.
/// </returns>
public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.SocieteV1> LireSocieteParDefautPourClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idClient)
{
BeforeCall("LireSocieteParDefautPourClient");
int retryIndex;
try
{
for(retryIndex = 0;true;retryIndex++)
{
try
{
return this.InnerInterface.LireSocieteParDefautPourClient(context,idClient);
}
catch(Exception x)
{
if(this.OnExceptionCall(x,retryIndex))
continue;
throw;
}
}
}
finally { AfterCall("LireSocieteParDefautPourClient"); }
}

/// <summary>
/// Calcul du numéro d'attestation
/// </summary>
/// <param name="context">Contexte d'exploitation</param>
/// <param name="idClient">Identifiant du gite</param>
/// <param name="dateFinExercice">Date de fin d'exercice à partir de laquelle on calcul le nouveau numéro d'attestation</param>
/// <returns>
/// Résultat de l'opération.
/// Si l'opération s'est bien passée, la propriété Exception est null, et l'avertissement peut contenir
/// des informations concernant l'opération.
/// Si une exception est survenue sur le serveur avant la fin de l'opération, la propriété Exception contient
/// toutes les informations liées à l'exception.
/// </returns>
public virtual Lanlavik.Data.SimpleBusinessResultV2 CalculNumeroAttestation(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idClient, System.DateTime dateFinExercice)
{
// The result carries no business data. Success or failure is read from its Exception and
// Avertissements properties.
BeforeCall("CalculNumeroAttestation");
int retryIndex;
try
{
for(retryIndex = 0;true;retryIndex++)
{
try
{
// dateFinExercice is forwarded without conversion. Its Kind and time part are left as the caller
// set them.
return this.InnerInterface.CalculNumeroAttestation(context,idClient,dateFinExercice);
}
catch(Exception x)
{
if(this.OnExceptionCall(x,retryIndex))
continue;
throw;
}
}
}
finally { AfterCall("CalculNumeroAttestation"); }
}

/// <summary>
/// Lire les informations d'un client.
/// </summary>
/// <param name="context">Contexte d'exploitation.</param>
/// <param name="clientId">Identifiant du client.</param>
/// <returns>Un résultat d'opérations</returns>
public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV3> LireClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid clientId)
{
BeforeCall("LireClient");
int retryIndex;
try
{
for(retryIndex = 0;true;retryIndex++)
{
try
{
return this.InnerInterface.LireClient(context,clientId);
}
catch(Exception x)
{
if(this.OnExceptionCall(x,retryIndex))
continue;
throw;
}
}
}
finally { AfterCall("LireClient"); }
}

/// <summary>
/// Revoie la liste des clients au format éligible au rapport de traitement.
/// </summary>
/// <param name="context">Contexte d'exploitation</param>
/// <param name="listeClients">Liste des codes Clients</param>
/// <returns>Le résultat de l'opération.</returns>
public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientRapportTraitementV1>> LireListeClientsRapportTraitement(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Collections.Generic.IList<System.String> listeClients)
{
// This operation returns BusinessResult rather than SimpleBusinessResultV2. Its result cannot be
// handled by code written for the other operations' result type.
BeforeCall("LireListeClientsRapportTraitement");
int retryIndex;
try
{
for(retryIndex = 0;true;retryIndex++)
{
try
{
// listeClients is forwarded as the IList received. A null or empty list is not checked here.
return this.InnerInterface.LireListeClientsRapportTraitement(context,listeClients);
}
catch(Exception x)
{
if(this.OnExceptionCall(x,retryIndex))
continue;
throw;
}
}
}
finally { AfterCall("LireListeClientsRapportTraitement"); }
}
}
}
