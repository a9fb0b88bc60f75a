using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;


namespace Lanlavik.Compta.ComptaGenerale.Common.Interfaces.ImportsParametrables
{
/// <summary>
/// <para>Classe d'adaptation de l'interface ITypeColonneService pour rendre la signature des
/// opérations compatibles avec WCF.
/// </para>
/// <para>On ne peut pas utiliser les types génériques. Cette classe doit être
/// considérée comme quasi automatiquement générée.
/// </para>
/// </summary>
public class TypeColonneServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ITypeColonneServiceDynamic_ForWCF>, ITypeColonneService
{
	/// <summary>
	/// Connects through the named endpoint configuration and file. Each ITypeColonneService call is
	/// forwarded to InnerInterface, the ITypeColonneServiceDynamic_ForWCF contract.
	/// </summary>
	public TypeColonneServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
	{
	}
	
/// <summary>
/// <para>Cette opération permet de récupérer une liste de type de colonne.</para>
/// </summary>
	public virtual BusinessResult<List<TypeCol>> ChargerListeTypeColonne()
	{
		// BeforeCall runs once, outside the try, so if it throws AfterCall is not run. AfterCall,
		// in the finally, runs once per call and not once per attempt.
		BeforeCall("ChargerListeTypeColonne");
		try
		{
			int retries = 0;
			while (true)
			{
				try
				{
					BusinessResult<List<TypeCol>> __resultat = InnerInterface.ChargerListeTypeColonne();
					return __resultat;
				}
				catch (Exception exception)
				{
					// retries is 0 on the first failure and counts the retries already made. There
					// is no cap here, so only a false answer from OnExceptionCall ends the loop.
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
			AfterCall("ChargerListeTypeColonne");
		}
	}
	
/// <summary>
/// <para>Charger le type de colonne représenté par ses identifiants complets.</para>
/// </summary>
	public virtual BusinessResult<TypeCol> ChargerTypeColonne(int typeInterfaceId, int typeColonneId)
	{
		BeforeCall("ChargerTypeColonne");
		try
		{
			int retries = 0;
			while (true)
			{
				try
				{
					BusinessResult<TypeCol> __resultat = InnerInterface.ChargerTypeColonne(typeInterfaceId, typeColonneId);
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
			AfterCall("ChargerTypeColonne");
		}
	}
	
}

}
