/*
 * Client-side proxy implementing IEchangesPlateformeService over a single channel: each method
 * packs its arguments into SingleChannelCallParameter values, each tagged with its declared type
 * and the In modifier, passes them with the interface type and method name to CallMethod, then
 * casts the returned object to the method's BusinessResult type. The surrounding pattern is the
 * same in every method: BeforeCall and AfterCall keyed by the method name, AfterCall in finally so
 * it runs once per call, and a loop that retries while OnExceptionCall returns true for the
 * exception and the retry count. The six methods and their signatures match those of the Echanges
 * plateforme adapters.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using System.ServiceModel;
using Lanlavik.ServiceModel.Security;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme
{
	public class IEchangesPlateformeService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IEchangesPlateformeService, IServiceBase
	{
		#region constructeurs
		/// <summary>
		/// The caller, service provider and client context go straight to SingleChannelProxyBase;
		/// nothing is stored here.
		/// </summary>
		public IEchangesPlateformeService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}
		#endregion constructeurs
		#region méthodes
		public virtual Lanlavik.Data.BusinessResult<System.IO.StreamReader> ObtenirListeOperation(Int32 domaineId, Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.DossierPlateforme dossier, System.Nullable<DateTime> dateDebut, System.Nullable<DateTime> dateFin)
		{
		    BeforeCall("ObtenirListeOperation");

			int cntRetries = 0;
			try
			{
				while(true)
				{
					try {
                        // Parameters are built inside the try, so they are rebuilt on every
                        // attempt, and they are listed in the order of the method signature:
                        // domaineId, dossier, then the two dates.
                        var param0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(Int32), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        var param1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossier, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.DossierPlateforme), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The type is given explicitly because a null Nullable<DateTime> boxes to
                        // a null reference, which carries no type; dateDebut = null still goes out
                        // typed as Nullable<DateTime>.
                        var param2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.Nullable<DateTime>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        var param3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.Nullable<DateTime>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The method is identified by the interface type and this name string,
                        // which a rename of the method does not update.
                        return (Lanlavik.Data.BusinessResult<System.IO.StreamReader>)CallMethod(typeof(IEchangesPlateformeService), "ObtenirListeOperation", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[]{ param0,param1,param2,param3 });
					}
					catch(global::System.Exception ex)
					{
					    // The first failure passes 0; each true result increments cntRetries and
					    // restarts the loop, rebuilding all four parameters; a false result
					    // rethrows the original exception with throw;.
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
                // AfterCall runs once after the last attempt, whether it returned or threw, but
                // not if BeforeCall itself threw, since BeforeCall is outside the try.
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
                        var param0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(Int32), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        var param1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(dossier, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.DossierPlateforme), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        var param2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(echangeId, typeof(System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // statut may be null; as with the dates, the explicit
                        // typeof(System.String) keeps its type in the parameter.
                        var param3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(statut, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The cast sits in the try, so a result that is not a BusinessResult
                        // raises InvalidCastException and goes through OnExceptionCall like a call
                        // failure; a null result passes the cast and is returned as null.
                        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IEchangesPlateformeService), "SupprimerListeOperation", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[]{ param0,param1,param2,param3 });
					}
					catch(global::System.Exception ex)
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
                        // A one-element array is sent; an empty or null code goes out unchanged.
                        var param0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(codeDossier, typeof(System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.DossierPlateforme>)CallMethod(typeof(IEchangesPlateformeService), "ChargerDossierPlateforme", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[]{ param0 });
					}
					catch(global::System.Exception ex)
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
                        // The whole List<System.Guid> travels as one parameter rather than one per
                        // id.
                        var param0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idsDossiers, typeof(System.Collections.Generic.List<System.Guid>), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DossierPlateforme>>)CallMethod(typeof(IEchangesPlateformeService), "ChargerListeDossierPlateforme", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[]{ param0 });
					}
					catch(global::System.Exception ex)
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
                        var param0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(param, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages.ParamListeFichierEtalon), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The cast target is BusinessResult<List<Fichier>>; an incompatible result
                        // is caught and handled as in the other methods.
                        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Fichier>>)CallMethod(typeof(IEchangesPlateformeService), "ListerFichiersEtalon", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[]{ param0 });
					}
					catch(global::System.Exception ex)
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
                        // An empty array, not null, is passed since InitialiserCommunication has
                        // no arguments.
                        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IEchangesPlateformeService), "InitialiserCommunication", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[]{});
					}
					catch(global::System.Exception ex)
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
		#endregion méthodes
	}
}
