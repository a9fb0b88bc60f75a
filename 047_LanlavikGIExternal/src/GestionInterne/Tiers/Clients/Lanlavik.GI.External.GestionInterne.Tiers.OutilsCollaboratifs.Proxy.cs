namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
	using System;
	using System.CodeDom.Compiler;
	using System.ServiceModel;
	using System.Xml.Serialization;

	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Runtime.Proxies;

	using Lanlavik.Data;
	using Lanlavik.Progiciel.ServiceModel;
	using Lanlavik.GI.External.GestionInterne.Tiers;

/// <summary>
/// Lanlavik.GI.External.GestionInterne.Tiers.Clients.IOutilsCollaboratifsClientServiceV1_Proxy
/// Type proxy pour l'interface
/// Lanlavik.GI.External.GestionInterne.Tiers.Clients.IOutilsCollaboratifsClientServiceV1
/// Cette interface offre sous forme de service toutes les méthodes liées aux Outils Collaboratifs Client
/// Les appels de méthodes sont redirigés directement vers le canal.
/// </summary>
public partial class IOutilsCollaboratifsClientServiceV1_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase , Lanlavik.GI.External.GestionInterne.Tiers.Clients.IOutilsCollaboratifsClientServiceV1
{

/// <summary>
/// Initialise une nouvelle instance de la classe Lanlavik.GI.External.GestionInterne.Tiers.Clients.IOutilsCollaboratifsClientServiceV1_Proxy
/// </summary>
/// <param name="caller"></param>
/// <param name="serviceProvider"></param>
/// <param name="clientContext"></param>
public IOutilsCollaboratifsClientServiceV1_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
: base( caller, serviceProvider, clientContext)
{
}


/// <summary>
/// Lit le paramétrage de l'application web de l'espace client
/// </summary>
/// <param name="context">Contexte d'exploitation</param>
/// <param name="idClient">Identifiant du client</param>
/// <returns>
/// Le résultat de l'opération. Si celui ci est correct, la propriété est DonneesMetier contient le paramétrage pour l'application web.
/// Sinon, la propriété Exception contient l'exception remontée par le serveur, ainsi que les avertissements dans la propriété Avertissements.
/// </returns>
public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Clients.OutilsCollaboratifsClientV1> LireParametrageClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idClient)
{
// BeforeCall sits outside the try, so AfterCall runs only once BeforeCall has succeeded. After
// that it runs exactly once per call, however many attempts are made and whether the call returns
// or throws.
BeforeCall("LireParametrageClient");
int retryIndex;
try
{
// The loop has no exit condition. It ends only by returning a result or by rethrowing.
for(retryIndex = 0;true;retryIndex++)
{
try
{
// The parameters are rebuilt on every attempt. Each value carries its declared type because a null
// context has no runtime type to read.
Lanlavik.ServiceModel.SingleChannelCallParameter paramctx = new SingleChannelCallParameter(context,typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1));
Lanlavik.ServiceModel.SingleChannelCallParameter paramidClient = new SingleChannelCallParameter(idClient,typeof(System.Guid));
// The operation name is a plain string. Renaming the contract method means updating it here as
// well as in the BeforeCall and AfterCall pair. The cast is inside the try, so a result of another
// type raises InvalidCastException and is treated like any other call failure.
return (Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Clients.OutilsCollaboratifsClientV1>)this.CallMethod( typeof(Lanlavik.GI.External.GestionInterne.Tiers.Clients.IOutilsCollaboratifsClientServiceV1),"LireParametrageClient",paramctx,paramidClient);
}
catch(Exception x)
{
// On the first failure retryIndex is 0. OnExceptionCall alone decides whether another attempt is
// made.
if(this.OnExceptionCall(x,retryIndex))
continue;
// A bare throw rethrows the original exception with its stack trace intact.
throw;
}
}
}
finally { AfterCall("LireParametrageClient"); }
}
}
}
