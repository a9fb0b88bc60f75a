using System;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Echanges;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
public class IPublicationFichierService_Proxy : SingleChannelProxyBase, IPublicationFichierService
{

	public IPublicationFichierService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
	: base(caller, serviceProvider, clientContext)
	{}
	
/// <summary>
/// <para>Publication des fichiers paramétrées par la methode
/// la methode ebics pour IH effectue les publications BS, Douanes et PES
/// la methode pes pour XP provoque la génération des fichiers PES.
/// la methode centralisateur pour XP pour Publier les fichiers pour le centralisateur
/// la methode publicationXML sert à créer un fichier xml des écritures du journal choisi</para>
/// </summary>
	public virtual BusinessResult Publier(string codeParametrage, string userLogin, string userCryptedPassword)
	{
		// Parameters follow the order of the Publier signature. They are created once, so every
		// attempt sends the same three values.
		var param0 = new SingleChannelCallParameter(codeParametrage, typeof(string));
		var param1 = new SingleChannelCallParameter(userLogin, typeof(string));
		var param2 = new SingleChannelCallParameter(userCryptedPassword, typeof(string));

		BeforeCall("Publier");
		try
		{
			int retries = 0;
			while (true)
			{
				try
				{
					// The result is cast from object. A null reply passes the cast, while a reply
					// of another type throws and reaches OnExceptionCall like a call failure.
					BusinessResult __ret = (BusinessResult)CallMethod(typeof(IPublicationFichierService), "Publier", 
								param0, param1, param2);
					return __ret;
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
			AfterCall("Publier");
		}
	}
	
}

}
