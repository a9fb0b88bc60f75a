using System;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Echanges;


namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
/// <summary>
/// <para>Classe d'adaptation de l'interface IPublicationFichierService pour rendre la signature des
/// opérations compatibles avec WCF.
/// </para>
/// <para>On ne peut pas utiliser les types génériques. Cette classe doit être
/// considérée comme quasi automatiquement générée.
/// </para>
/// </summary>
public class PublicationFichierServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IPublicationFichierServiceDynamic_ForWCF>, IPublicationFichierService
{
	/// <summary>
	/// Forwards IPublicationFichierService calls to the IPublicationFichierServiceDynamic_ForWCF
	/// contract through the named endpoint configuration.
	/// </summary>
	public PublicationFichierServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
	{
	}
	
/// <summary>
/// <para>Publication des fichiers paramétrées par la methode
/// la methode ebics pour IH effectue les publications BS, Douanes et PES
/// la methode pes pour XP provoque la génération des fichiers PES.
/// la methode centralisateur pour XP pour Publier les fichiers pour le centralisateur
/// la methode publicationXML sert à créer un fichier xml des écritures du journal choisi</para>
/// </summary>
	public virtual BusinessResult Publier(string codeParametrage, string userLogin, string userCryptedPassword)
	{
		BeforeCall("Publier");
		try
		{
			int retries = 0;
			while (true)
			{
				try
				{
					// Each retry sends the same code and credentials again, so a retried Publier
					// is a full second request.
					BusinessResult __resultat = InnerInterface.Publier(codeParametrage, userLogin, userCryptedPassword);
					return __resultat;
				}
				catch (Exception exception)
				{
					if (OnExceptionCall(exception, retries))
					{
						retries++;
						continue;
					}

					throw;
				}
			}
		}
		finally
		{
			// Runs once after the last attempt, whether it returned or threw.
			AfterCall("Publier");
		}
	}
}

}
