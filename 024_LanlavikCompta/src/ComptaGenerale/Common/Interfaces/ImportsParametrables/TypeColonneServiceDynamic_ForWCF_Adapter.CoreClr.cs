using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Common.Interfaces.ImportsParametrables.AutomateImportExport;
#if CORECLR
using System.ServiceModel;
#endif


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
	public TypeColonneServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
	{
	}
	
	/// <summary>
	/// Cette opération permet de récupérer une liste de type de colonne.
	/// </summary>
	public virtual BusinessResult<List<TypeCol>> ChargerListeTypeColonne()
	{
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
	/// Charger le type de colonne représenté par ses identifiants complets.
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
