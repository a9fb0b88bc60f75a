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
/// Adaptateur pour le stub de service de type standard.
/// </summary>
public partial class ClientsServiceV1_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.GI.External.GestionInterne.Tiers.Clients.IClientsServiceV1>, Lanlavik.GI.External.GestionInterne.Tiers.Clients.IClientsServiceV1Dynamic_ForWCF
{

/// <summary>
/// Code source pour la méthode 'SupprimerClient' du stub défini à la classe...
/// </summary>
public virtual Lanlavik.Data.SimpleBusinessResultV2 SupprimerClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idClient)
{
// This adapter exposes the IClientsServiceV1Dynamic_ForWCF contract by forwarding each call to the
// IClientsServiceV1 held in InnerInterface. Every method uses the same bracket-and-retry pattern
// as the adapter on the other side.
BeforeCall("SupprimerClient");
int retryIndex;
try
{
// The loop exits only by returning a result or by rethrowing. Each retry forwards the same
// arguments again.
for(retryIndex = 0;true;retryIndex++)
{
try
{
// Exceptions from InnerInterface land in the catch below. Retry decisions are therefore also taken
// at this layer, separately from any retry made by a caller.
return this.InnerInterface.SupprimerClient(context,idClient);
}
catch(Exception x)
{
// OnExceptionCall receives the zero-based attempt index and decides whether another attempt
// follows. If it refuses, the bare throw keeps the original exception and stack trace.
if(this.OnExceptionCall(x,retryIndex))
continue;
throw;
}
}
}
finally { AfterCall("SupprimerClient"); }
}

/// <summary>
/// Code source pour la méthode 'LireCodeDossierInitialisationPourCategorieRevenu' du stub défini à la classe...
/// </summary>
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
/// Code source pour la méthode 'LireCarnetAdresses' du stub défini à la classe...
/// </summary>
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
/// Code source pour la méthode 'LireCarnetAdressesParBloc' du stub défini à la classe...
/// </summary>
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
// idSuivant is written by InnerInterface on the attempt that returns. A throwing attempt leaves
// the next attempt to set it.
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
/// Code source pour la méthode 'LireListeClientsParBloc' du stub défini à la classe...
/// </summary>
public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV1>> LireListeClientsParBloc(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Nullable<System.Guid> idAPartirDe, out System.Nullable<System.Guid> idSuivant)
{
BeforeCall("LireListeClientsParBloc");
int retryIndex;
try
{
for(retryIndex = 0;true;retryIndex++)
{
try
{
// Both Nullable<Guid> cursors pass through untouched. A null idSuivant returned by InnerInterface
// reaches the WCF caller as null.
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
/// Code source pour la méthode 'LireSocieteParDefautPourClient' du stub défini à la classe...
/// </summary>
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
/// Code source pour la méthode 'CalculNumeroAttestation' du stub défini à la classe...
/// </summary>
public virtual Lanlavik.Data.SimpleBusinessResultV2 CalculNumeroAttestation(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idClient, System.DateTime dateFinExercice)
{
BeforeCall("CalculNumeroAttestation");
int retryIndex;
try
{
for(retryIndex = 0;true;retryIndex++)
{
try
{
// dateFinExercice and idClient are forwarded without conversion on each attempt.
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
/// Code source pour la méthode 'LireClient' du stub défini à la classe...
/// </summary>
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
/// Code source pour la méthode 'LireListeClientsRapportTraitement' du stub défini à la classe...
/// </summary>
public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientRapportTraitementV1>> LireListeClientsRapportTraitement(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Collections.Generic.IList<System.String> listeClients)
{
// BeforeCall and AfterCall take the operation name as a plain string. It must follow any rename of
// the method.
BeforeCall("LireListeClientsRapportTraitement");
int retryIndex;
try
{
for(retryIndex = 0;true;retryIndex++)
{
try
{
// The result is a BusinessResult, unlike the SimpleBusinessResultV2 returned by the other methods.
// listeClients is forwarded exactly as received.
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
