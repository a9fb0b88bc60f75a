/*
 * Stub that implements IEchangesPlateformeServiceDynamic_ForWCF by forwarding each call to an
 * IEchangesPlateformeService held in base.InnerInterface, the reverse direction of the ForWCF
 * adapter that implements IEchangesPlateformeService. Its six methods mirror that adapter one for
 * one, with the same names, parameters and BusinessResult return types, so a call can pass through
 * both without conversion. Each call is bracketed by BeforeCall and AfterCall, and a thrown
 * exception is retried while OnExceptionCall, given the exception and the number of retries so
 * far, returns true.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.ServiceModel;
using Lanlavik.ServiceModel.Security;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme
{
	/// <summary>
	/// No constructor is declared here, so the base class's parameterless constructor is the one
	/// used.
	/// </summary>
	public class EchangesPlateformeService_Adapter : StandardServiceStubBase<IEchangesPlateformeService>,IEchangesPlateformeServiceDynamic_ForWCF
	{
		public virtual Lanlavik.Data.BusinessResult<System.IO.StreamReader> ObtenirListeOperation(Int32 domaineId, Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.DossierPlateforme dossier, System.Nullable<DateTime> dateDebut, System.Nullable<DateTime> dateFin)
		{
		    BeforeCall("ObtenirListeOperation");

			int cntRetries = 0;
			try
			{
				while(true)
				{
					try {
                        // base.InnerInterface reads the member as
                        // StandardServiceStubBase<IEchangesPlateformeService> defines it; a
                        // failure inside the inner service lands in the catch below.
                        return base.InnerInterface.ObtenirListeOperation(domaineId, dossier, dateDebut, dateFin);
					}
					catch(System.Exception ex)
					{
					    // The first failure is reported with a count of 0; each true answer
					    // increments the count before the next attempt, so after two retries
					    // OnExceptionCall sees 2.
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
                // In a finally block, so it runs whether the method returns or rethrows, once per
                // call regardless of retries.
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
                        return base.InnerInterface.SupprimerListeOperation(domaineId, dossier, echangeId, statut);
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
                        return base.InnerInterface.ChargerDossierPlateforme(codeDossier);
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
                        // The id list is forwarded as given; an empty or null list reaches the
                        // inner service unchanged.
                        return base.InnerInterface.ChargerListeDossierPlateforme(idsDossiers);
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
                        return base.InnerInterface.ListerFichiersEtalon(param);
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
                        // With no arguments, each retry repeats exactly the same call.
                        return base.InnerInterface.InitialiserCommunication();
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
