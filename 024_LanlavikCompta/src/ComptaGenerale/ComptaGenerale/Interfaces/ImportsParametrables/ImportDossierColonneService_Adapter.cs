/*
 * Does the reverse of the adapter above: it implements IImportDossierColonneServiceDynamic_ForWCF
 * and forwards each call to an inner IImportDossierColonneService obtained from
 * StandardServiceStubBase. Arguments and results pass through unchanged. All four methods share
 * the same retry pattern, in which OnExceptionCall decides after each failure whether to call
 * InnerInterface again, and AfterCall runs in a finally block after the last attempt. The class
 * declares no constructor of its own.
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
	public class ImportDossierColonneService_Adapter : StandardServiceStubBase<IImportDossierColonneService>, IImportDossierColonneServiceDynamic_ForWCF
	{
		public virtual BusinessResult<List<InterfaceDossierColonne>> ChargerListeColonne(ParamCollaboratif paramImportsDossiers)
		{
			BeforeCall("ChargerListeColonne");
			try
			{
                // The counter resets for each public call, and OnExceptionCall sees its value
                // before the increment, so the first failure reports 0.
                int __attempt = 0;
				while(true)
				{
					try
					{
						 return (InnerInterface.ChargerListeColonne(paramImportsDossiers));
					}

					catch (System.Exception __ex)
					{
						if (OnExceptionCall(__ex, __attempt++))
						{
							continue;
						}
						// The bare throw keeps the original stack trace of the exception raised by
						// the inner service.
						throw;
					}
				}
			}
			finally
			{
				// Runs after success or after the final failure, once per call no matter how many
				// attempts were made.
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
						 // The same four arguments, in the same order, as received from the
						 // caller.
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
						 // The three identifiers go through untouched; this adapter performs no
						 // check of its own.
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
