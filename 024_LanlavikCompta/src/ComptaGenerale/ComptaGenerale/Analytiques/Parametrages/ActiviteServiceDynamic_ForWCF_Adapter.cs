/*
 * Wraps a remote activity service behind the IActiviteService contract, handing each call to the
 * InnerInterface supplied by ServiceProxyBase. Every public method follows the same sequence. It
 * calls BeforeCall with the operation name, then runs a loop that invokes the same-named inner
 * operation with the arguments in the same order and returns its result unchanged. When the inner
 * call throws, OnExceptionCall receives the exception and the number of retries already made: true
 * repeats the call and false rethrows it. AfterCall with the same name runs once, in a finally
 * block, whether the call succeeded or failed.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Security;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
	/// <summary>
	/// The base class is closed over IActiviteServiceDynamic_ForWCF, which is the type of
	/// InnerInterface used by every method below, and the adapter declares no fields of its own.
	/// </summary>
	public class ActiviteServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IActiviteServiceDynamic_ForWCF>, IActiviteService, IServiceBase
	{

		/// <summary>
		/// All four arguments go unchanged to the base constructor.
		/// </summary>
		public ActiviteServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }

		
		/// <summary>
		/// Takes axeAnalytiqueId in addition to the parameters of the second overload and forwards
		/// it as the fourth argument, with firstKey last; the result is keyed by Guid? like the
		/// firstKey parameter.
		/// </summary>
		public virtual PaginatedBusinessResult<Guid?, List<Activite>> ChargerListeActiviteParPage(Int32? domaineId, Guid dossierId, Guid exerciceId, Guid axeAnalytiqueId, Guid? firstKey)
		{
			// BeforeCall runs once, before the loop, so retries do not trigger it again; it is
			// paired with the AfterCall in the finally block.
			BeforeCall("ChargerListeActiviteParPage");
			// Counts the retries already made; it starts at zero, so the first failure is reported
			// to OnExceptionCall as retry 0.
			int retry_count = 0;
			try
			{
				// The loop exits only by returning a result or by rethrowing, so it ends when an
				// inner call succeeds or when OnExceptionCall returns false.
				while (true)
				{
					try
					{
						// The result is returned without inspection, so a failure reported inside
						// the BusinessResult rather than thrown as an exception is not retried
						// here.
						PaginatedBusinessResult<Guid?, List<Activite>> result = InnerInterface.ChargerListeActiviteParPage(domaineId, dossierId, exerciceId, axeAnalytiqueId, firstKey);
						return result;
					}
					catch (Exception exception)
					{
						// Example: the first attempt throws and OnExceptionCall(ex, 0) returns
						// true, so retry_count becomes 1 and the call is repeated. If the second
						// attempt throws and OnExceptionCall(ex, 1) returns false, the exception
						// propagates, and BeforeCall and AfterCall have each run once.
						if (OnExceptionCall(exception, retry_count))
						{
							retry_count++;
						}
						else
						{
							// A bare throw rethrows the caught exception with its original stack
							// trace instead of wrapping it.
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs after the return value is produced or after the rethrow, so the hook sees
				// every exit path exactly once per public call.
				AfterCall("ChargerListeActiviteParPage");
			}
		}

		/// <summary>
		/// Passes the same name string as the first overload, so BeforeCall and AfterCall receive
		/// identical names for both overloads.
		/// </summary>
		public virtual PaginatedBusinessResult<Guid?, List<Activite>> ChargerListeActiviteParPage(Int32? domaineId, Guid dossierId, Guid exerciceId, Guid? firstKey)
		{
			BeforeCall("ChargerListeActiviteParPage");
			int retry_count = 0;
			try
			{
				while (true)
				{
					try
					{
						PaginatedBusinessResult<Guid?, List<Activite>> result = InnerInterface.ChargerListeActiviteParPage(domaineId, dossierId, exerciceId, firstKey);
						return result;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retry_count))
						{
							retry_count++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeActiviteParPage");
			}
		}

		/// <summary>
		/// Same pattern, forwarding the three identifiers in dossier, exercise, activity order.
		/// </summary>
		public virtual BusinessResult<Activite> ChargerActiviteParId(Guid dossierId, Guid exerciceId, Guid activiteId)
		{
			BeforeCall("ChargerActiviteParId");
			int retry_count = 0;
			try
			{
				while (true)
				{
					try
					{
						BusinessResult<Activite> result = InnerInterface.ChargerActiviteParId(dossierId, exerciceId, activiteId);
						return result;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retry_count))
						{
							retry_count++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerActiviteParId");
			}
		}

		/// <summary>
		/// codeActivite is typed as the ICodeActivite interface here, whereas other methods take
		/// the concrete CodeActivite; whatever instance is passed goes to the inner call as is.
		/// </summary>
		public virtual BusinessResult<Guid> ChargerActiviteId(Guid dossierId, Guid exerciceId, ICodeActivite codeActivite)
		{
			BeforeCall("ChargerActiviteId");
			int retry_count = 0;
			try
			{
				while (true)
				{
					try
					{
						BusinessResult<Guid> result = InnerInterface.ChargerActiviteId(dossierId, exerciceId, codeActivite);
						return result;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retry_count))
						{
							retry_count++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerActiviteId");
			}
		}

		/// <summary>
		/// Because the whole call is repeated after a failure that OnExceptionCall accepts, a
		/// retried update sends the same activite object again.
		/// </summary>
		public virtual BusinessResult MettreAJourGroupeActivite(Activite activite)
		{
			BeforeCall("MettreAJourGroupeActivite");
			int retry_count = 0;
			try
			{
				while (true)
				{
					try
					{
						BusinessResult result = InnerInterface.MettreAJourGroupeActivite(activite);
						return result;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retry_count))
						{
							retry_count++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("MettreAJourGroupeActivite");
			}
		}

		/// <summary>
		/// listeActiviteId is forwarded without being enumerated here, so any deferred sequence is
		/// evaluated by the inner call and is handed over again on each retry.
		/// </summary>
		public virtual BusinessResult<List<Activite>> ChargerListeActiviteParId(Int32? domaineId, Guid dossierId, Guid exerciceId, IEnumerable<Guid> listeActiviteId)
		{
			BeforeCall("ChargerListeActiviteParId");
			int retry_count = 0;
			try
			{
				while (true)
				{
					try
					{
						BusinessResult<List<Activite>> result = InnerInterface.ChargerListeActiviteParId(domaineId, dossierId, exerciceId, listeActiviteId);
						return result;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retry_count))
						{
							retry_count++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeActiviteParId");
			}
		}

		/// <summary>
		/// The added, modified and deleted lists travel together in one call; they are forwarded
		/// unchanged, and a retry sends the same list instances again.
		/// </summary>
		public virtual BusinessResult EnregistrerListeActivite(Guid dossierId, Guid exerciceId, Guid axeId, List<Activite> activiteAjoutees, List<Activite> activiteModifiees, List<Guid> activiteIdSupprimees, Boolean avecLesValeurs, Boolean reportN1)
		{
			BeforeCall("EnregistrerListeActivite");
			int retry_count = 0;
			try
			{
				while (true)
				{
					try
					{
						BusinessResult result = InnerInterface.EnregistrerListeActivite(dossierId, exerciceId, axeId, activiteAjoutees, activiteModifiees, activiteIdSupprimees, avecLesValeurs, reportN1);
						return result;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retry_count))
						{
							retry_count++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerListeActivite");
			}
		}

		/// <summary>
		/// The argument order here is dossier, axis, exercise, activity, unlike the dossier,
		/// exercise order of most other methods, and the inner call receives them in that same
		/// order.
		/// </summary>
		public virtual BusinessResult<List<LigneGroupeActivite>> ChargerListeLigneGroupeActivite(Guid dossierId, Guid anaAxeId, Guid exercieId, Guid anaActiviteId)
		{
			BeforeCall("ChargerListeLigneGroupeActivite");
			int retry_count = 0;
			try
			{
				while (true)
				{
					try
					{
						BusinessResult<List<LigneGroupeActivite>> result = InnerInterface.ChargerListeLigneGroupeActivite(dossierId, anaAxeId, exercieId, anaActiviteId);
						return result;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retry_count))
						{
							retry_count++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeLigneGroupeActivite");
			}
		}

		/// <summary>
		/// The Boolean answer stays inside the BusinessResult; the adapter does not unwrap it.
		/// </summary>
		public virtual BusinessResult<Boolean> VerifierActiviteSupprimable(Guid dossierId, Guid exerciceId, Guid axeId, Guid activiteId)
		{
			BeforeCall("VerifierActiviteSupprimable");
			int retry_count = 0;
			try
			{
				while (true)
				{
					try
					{
						BusinessResult<Boolean> result = InnerInterface.VerifierActiviteSupprimable(dossierId, exerciceId, axeId, activiteId);
						return result;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retry_count))
						{
							retry_count++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("VerifierActiviteSupprimable");
			}
		}

		/// <summary>
		/// Both nullable parameters are forwarded as they are, including null; the ResultatCreation
		/// result type is shared with CreerActiviteDepuisEtalon, ReporterSurN1 and
		/// ReporterListeSurN1.
		/// </summary>
		public virtual BusinessResult<LibrairiesTechniques.Creations.ResultatCreation> CreerActiviteDepuisEtalonParCode(Guid dossierCibleId, Guid exerciceCibleId, CodeActivite codeActivite, Guid? dossierEtalonMaitreId, Int32? domaineEtalonMaitreId)
		{
			BeforeCall("CreerActiviteDepuisEtalonParCode");
			int retry_count = 0;
			try
			{
				while (true)
				{
					try
					{
						BusinessResult<LibrairiesTechniques.Creations.ResultatCreation> result = InnerInterface.CreerActiviteDepuisEtalonParCode(dossierCibleId, exerciceCibleId, codeActivite, dossierEtalonMaitreId, domaineEtalonMaitreId);
						return result;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retry_count))
						{
							retry_count++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("CreerActiviteDepuisEtalonParCode");
			}
		}

		/// <summary>
		/// The target axis comes first and the dossier third, matching the inner call exactly, so
		/// swapping two Guid arguments here would still compile but address the wrong entities.
		/// </summary>
		public virtual BusinessResult<LibrairiesTechniques.Creations.ResultatCreation> CreerActiviteDepuisEtalon(Guid axeCibleId, Guid exerciceCibleId, Guid dossierCibleId, Guid activiteEtalonId, Guid axeEtalonId, Guid dossierEtalonId, Int32 domaineEtalonId)
		{
			BeforeCall("CreerActiviteDepuisEtalon");
			int retry_count = 0;
			try
			{
				while (true)
				{
					try
					{
						BusinessResult<LibrairiesTechniques.Creations.ResultatCreation> result = InnerInterface.CreerActiviteDepuisEtalon(axeCibleId, exerciceCibleId, dossierCibleId, activiteEtalonId, axeEtalonId, dossierEtalonId, domaineEtalonId);
						return result;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retry_count))
						{
							retry_count++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("CreerActiviteDepuisEtalon");
			}
		}

		/// <summary>
		/// Only the dossier identifier is sent, and every retry repeats the same single-argument
		/// call.
		/// </summary>
		public virtual BusinessResult<List<ActiviteEtalon>> ChargerListeActiviteEtalon(Guid dossierId)
		{
			BeforeCall("ChargerListeActiviteEtalon");
			int retry_count = 0;
			try
			{
				while (true)
				{
					try
					{
						BusinessResult<List<ActiviteEtalon>> result = InnerInterface.ChargerListeActiviteEtalon(dossierId);
						return result;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retry_count))
						{
							retry_count++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeActiviteEtalon");
			}
		}

		/// <summary>
		/// decoupeACreer is a plain String forwarded without checks, so null or empty values reach
		/// the inner call unchanged.
		/// </summary>
		public virtual BusinessResult DupliquerDecoupe(Guid dossierId, Guid exerciceId, Guid axeAnalytiqueId, CodeActivite masqueActivites, String decoupeACreer, Boolean repriseValeur, Boolean reportN1)
		{
			BeforeCall("DupliquerDecoupe");
			int retry_count = 0;
			try
			{
				while (true)
				{
					try
					{
						BusinessResult result = InnerInterface.DupliquerDecoupe(dossierId, exerciceId, axeAnalytiqueId, masqueActivites, decoupeACreer, repriseValeur, reportN1);
						return result;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retry_count))
						{
							retry_count++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("DupliquerDecoupe");
			}
		}

		/// <summary>
		/// Takes only dossier and exercise; as in every method, the name given to BeforeCall and
		/// AfterCall matches the method name.
		/// </summary>
		public virtual BusinessResult CalculerActivitesCumulees(Guid dossierId, Guid exerciceId)
		{
			BeforeCall("CalculerActivitesCumulees");
			int retry_count = 0;
			try
			{
				while (true)
				{
					try
					{
						BusinessResult result = InnerInterface.CalculerActivitesCumulees(dossierId, exerciceId);
						return result;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retry_count))
						{
							retry_count++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("CalculerActivitesCumulees");
			}
		}

		/// <summary>
		/// exerciceN1Id comes last, after the activity, and is forwarded in that position.
		/// </summary>
		public virtual BusinessResult<LibrairiesTechniques.Creations.ResultatCreation> ReporterSurN1(Guid dossierId, Guid exerciceId, Guid axeId, Guid activiteId, Guid exerciceN1Id)
		{
			BeforeCall("ReporterSurN1");
			int retry_count = 0;
			try
			{
				while (true)
				{
					try
					{
						BusinessResult<LibrairiesTechniques.Creations.ResultatCreation> result = InnerInterface.ReporterSurN1(dossierId, exerciceId, axeId, activiteId, exerciceN1Id);
						return result;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retry_count))
						{
							retry_count++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ReporterSurN1");
			}
		}

		/// <summary>
		/// listeCodeActivite is forwarded as the same List instance on each attempt, following the
		/// same BeforeCall, retry loop and AfterCall sequence as the other operations.
		/// </summary>
		public virtual BusinessResult<LibrairiesTechniques.Creations.ResultatCreation> ReporterListeSurN1(Guid dossierId, Guid exerciceId, List<CodeActivite> listeCodeActivite, Guid exerciceN1Id)
		{
			BeforeCall("ReporterListeSurN1");
			int retry_count = 0;
			try
			{
				while (true)
				{
					try
					{
						BusinessResult<LibrairiesTechniques.Creations.ResultatCreation> result = InnerInterface.ReporterListeSurN1(dossierId, exerciceId, listeCodeActivite, exerciceN1Id);
						return result;
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, retry_count))
						{
							retry_count++;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ReporterListeSurN1");
			}
		}
	}
}
