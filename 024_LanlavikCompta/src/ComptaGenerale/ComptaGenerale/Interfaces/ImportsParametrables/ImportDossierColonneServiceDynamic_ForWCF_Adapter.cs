/*
 * Exposes IImportDossierColonneService on top of an inner
 * IImportDossierColonneServiceDynamic_ForWCF reached through ServiceProxyBase. Each of the four
 * column operations is forwarded to InnerInterface with the same arguments, and its BusinessResult
 * is returned unchanged. Every method wraps that call the same way: BeforeCall with the method
 * name, a retry loop governed by OnExceptionCall with a per-call attempt counter starting at 0,
 * and AfterCall in a finally block. AfterCall therefore runs whether the call returns or the
 * exception is rethrown.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	public class ImportDossierColonneServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IImportDossierColonneServiceDynamic_ForWCF>, IImportDossierColonneService
	{
		/// <summary>
		/// The endpoint configuration name, configuration file, client context and service provider
		/// all go unchanged to ServiceProxyBase; the constructor adds nothing.
		/// </summary>
		public ImportDossierColonneServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		public virtual BusinessResult<List<InterfaceDossierColonne>> ChargerListeColonne(ParamCollaboratif paramImportsDossiers)
		{
			BeforeCall("ChargerListeColonne");
			try
			{
                int __attempt = 0;
				while(true)
				{
					try
					{
						 // InnerInterface is read again on each attempt, so a retry uses whatever
						 // instance the property yields at that moment.
						 return (InnerInterface.ChargerListeColonne(paramImportsDossiers));
					}

					catch (System.Exception __ex)
					{
						// True means call again with __attempt now one higher; false reaches the
						// bare throw, which rethrows the original exception.
						if (OnExceptionCall(__ex, __attempt++))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeColonne");
			}
		}
		public virtual BusinessResult<List<TypeCol>> ChargerListeTypeColonne(ParamCollaboratif paramImportsDossiers)
		{
			BeforeCall("ChargerListeTypeColonne");
			try
			{
                int __attempt = 0;
				while(true)
				{
					try
					{
						 return (InnerInterface.ChargerListeTypeColonne(paramImportsDossiers));
					}

					catch (System.Exception __ex)
					{
						if (OnExceptionCall(__ex, __attempt++))
						{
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
		/// The lists go through in the order listeAjoute, listeModif, listeSupprimer, then
		/// paramImportsDossiers, and a retry resends the same list instances.
		/// </summary>
		public virtual BusinessResult EnregistrerColonneInterfaceDossier(List<InterfaceDossierColonne> listeAjoute, List<InterfaceDossierColonne> listeModif, List<InterfaceDossierColonne> listeSupprimer, ParamCollaboratif paramImportsDossiers)
		{
			BeforeCall("EnregistrerColonneInterfaceDossier");
			try
			{
                int __attempt = 0;
				while(true)
				{
					try
					{
						 return (InnerInterface.EnregistrerColonneInterfaceDossier(listeAjoute, listeModif, listeSupprimer, paramImportsDossiers));
					}

					catch (System.Exception __ex)
					{
						if (OnExceptionCall(__ex, __attempt++))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerColonneInterfaceDossier");
			}
		}
		/// <summary>
		/// The adapter checks none of the three identifiers itself; they reach the inner service
		/// exactly as received.
		/// </summary>
		public virtual BusinessResult VerifierColonnesInterfaceDossier(int domaineId, Guid dossierId, Guid interfaceDossierId)
		{
			BeforeCall("VerifierColonnesInterfaceDossier");
			try
			{
                int __attempt = 0;
				while(true)
				{
					try
					{
						 return (InnerInterface.VerifierColonnesInterfaceDossier(domaineId, dossierId, interfaceDossierId));
					}

					catch (System.Exception __ex)
					{
						if (OnExceptionCall(__ex, __attempt++))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("VerifierColonnesInterfaceDossier");
			}
		}
	}
}
