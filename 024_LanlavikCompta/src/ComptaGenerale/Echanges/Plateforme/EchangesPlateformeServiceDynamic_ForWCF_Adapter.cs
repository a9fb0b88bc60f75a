/*
 * Client-side adapter that implements IEchangesPlateformeService on top of
 * ServiceProxyBase<IEchangesPlateformeServiceDynamic_ForWCF>, passing each call unchanged to the
 * InnerInterface of that WCF-facing contract and returning its BusinessResult as is. Every method
 * follows one shape: BeforeCall with the method name, a loop that returns on the first successful
 * inner call, OnExceptionCall deciding on each exception whether to try again given the retry
 * count so far, and AfterCall in a finally block. The constructor only hands the endpoint name,
 * WCF configuration file, client context and service provider to the base class.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.ServiceModel;
using Lanlavik.ServiceModel.Security;
using System.Collections.Generic;
using System.Dynamic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme
{
	public class EchangesPlateformeServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IEchangesPlateformeServiceDynamic_ForWCF>, IEchangesPlateformeService, IServiceBase
	{
		/// <summary>
		/// Both strings go to the base unchanged; no check for null or empty is made here.
		/// </summary>
		public EchangesPlateformeServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		public virtual Lanlavik.Data.BusinessResult<System.IO.StreamReader> ObtenirListeOperation(Int32 domaineId, Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.DossierPlateforme dossier, System.Nullable<DateTime> dateDebut, System.Nullable<DateTime> dateFin)
		{
		    BeforeCall("ObtenirListeOperation");

			int cntRetries = 0;
			try
			{
				while(true)
				{
					try {
                        // The cast picks InnerInterface as
                        // ProxyBase<IEchangesPlateformeServiceDynamic_ForWCF> exposes it; a retry
                        // calls it again with the same four arguments, null dates included.
                        return ((ProxyBase<IEchangesPlateformeServiceDynamic_ForWCF>)this).InnerInterface.ObtenirListeOperation(domaineId, dossier, dateDebut, dateFin);
					}
					catch(System.Exception ex)
					{
					    // OnExceptionCall gets 0 on the first failure, 1 on the second and so on;
					    // only a false return ends the loop, by rethrowing with throw; so the
					    // original stack trace is kept.
					    if (OnExceptionCall(ex, cntRetries))
					    {
					        cntRetries++;
					        continue;
					    }
						throw;
					}
				}
			}
			finally
			{
                // Runs once per call, after the returning attempt or the final rethrow, not once
                // per retry.
                AfterCall("ObtenirListeOperation");
			}
		}
		public virtual Lanlavik.Data.BusinessResult SupprimerListeOperation(Int32 domaineId, Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.DossierPlateforme dossier, System.Guid echangeId, System.String statut)
		{
		    BeforeCall("SupprimerListeOperation");

			int cntRetries = 0;
			try
			{
				while(true)
				{
					try {
                        // On retry the same domaineId, dossier, echangeId and statut are sent
                        // again, so the inner service can receive this request more than once.
                        return ((ProxyBase<IEchangesPlateformeServiceDynamic_ForWCF>)this).InnerInterface.SupprimerListeOperation(domaineId, dossier, echangeId, statut);
					}
					catch(System.Exception ex)
					{
					    if (OnExceptionCall(ex, cntRetries))
					    {
					        cntRetries++;
					        continue;
					    }
						throw;
					}
				}
			}
			finally
			{
                AfterCall("SupprimerListeOperation");
			}
		}
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.DossierPlateforme> ChargerDossierPlateforme(System.String codeDossier)
		{
		    BeforeCall("ChargerDossierPlateforme");

			int cntRetries = 0;
			try
			{
				while(true)
				{
					try {
                        return ((ProxyBase<IEchangesPlateformeServiceDynamic_ForWCF>)this).InnerInterface.ChargerDossierPlateforme(codeDossier);
					}
					catch(System.Exception ex)
					{
					    if (OnExceptionCall(ex, cntRetries))
					    {
					        cntRetries++;
					        continue;
					    }
						throw;
					}
				}
			}
			finally
			{
                AfterCall("ChargerDossierPlateforme");
			}
		}
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DossierPlateforme>> ChargerListeDossierPlateforme(System.Collections.Generic.List<System.Guid> idsDossiers)
		{
		    BeforeCall("ChargerListeDossierPlateforme");

			int cntRetries = 0;
			try
			{
				while(true)
				{
					try {
                        return ((ProxyBase<IEchangesPlateformeServiceDynamic_ForWCF>)this).InnerInterface.ChargerListeDossierPlateforme(idsDossiers);
					}
					catch(System.Exception ex)
					{
					    if (OnExceptionCall(ex, cntRetries))
					    {
					        cntRetries++;
					        continue;
					    }
						throw;
					}
				}
			}
			finally
			{
                AfterCall("ChargerListeDossierPlateforme");
			}
		}
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Fichier>> ListerFichiersEtalon(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages.ParamListeFichierEtalon param)
		{
		    BeforeCall("ListerFichiersEtalon");

			int cntRetries = 0;
			try
			{
				while(true)
				{
					try {
                        return ((ProxyBase<IEchangesPlateformeServiceDynamic_ForWCF>)this).InnerInterface.ListerFichiersEtalon(param);
					}
					catch(System.Exception ex)
					{
					    if (OnExceptionCall(ex, cntRetries))
					    {
					        cntRetries++;
					        continue;
					    }
						throw;
					}
				}
			}
			finally
			{
                AfterCall("ListerFichiersEtalon");
			}
		}
		public virtual Lanlavik.Data.BusinessResult InitialiserCommunication()
		{
		    BeforeCall("InitialiserCommunication");

			int cntRetries = 0;
			try
			{
				while(true)
				{
					try {
                        // Takes no arguments, so each retry is an identical call.
                        return ((ProxyBase<IEchangesPlateformeServiceDynamic_ForWCF>)this).InnerInterface.InitialiserCommunication();
					}
					catch(System.Exception ex)
					{
					    if (OnExceptionCall(ex, cntRetries))
					    {
					        cntRetries++;
					        continue;
					    }
						throw;
					}
				}
			}
			finally
			{
                AfterCall("InitialiserCommunication");
			}
		}
	}
}
