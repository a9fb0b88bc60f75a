/*
 * Forwards each IDossierEtalonService operation to the object held in the base class's
 * InnerInterface, and wraps every call in the same pattern. Each method first calls BeforeCall
 * with its own name. It then loops, calling the inner service and returning its BusinessResult as
 * soon as one attempt succeeds. When an attempt throws, OnExceptionCall receives the exception and
 * the zero-based attempt count, and its return value alone decides whether the loop tries again or
 * rethrows. AfterCall with the same name runs in a finally block, so it follows every call that
 * got past BeforeCall, whether that call returned or threw.
 */
#region Header

#pragma warning disable 1591

using System;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
	/// <summary>
	/// The generic argument to the base class fixes the interface that InnerInterface is cast to.
	/// The second interface is met by the public virtual methods below, so a subclass can override
	/// one operation without touching the others.
	/// </summary>
	public class DossierEtalonService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IDossierEtalonService>, IDossierEtalonServiceDynamic_ForWCF
	{
		/// <summary>
		/// Sets nothing itself; any setup of InnerInterface is left to the base class.
		/// </summary>
		public DossierEtalonService_Adapter()
		{
		}

		#region IDossierEtalonService
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalon> ChargerDossierEtalon(System.Guid dossierEtalonId, int domaineId)
		{
			// BeforeCall sits outside the try, so if it throws, the finally below is never entered
			// and AfterCall is not called for this operation.
			BeforeCall("ChargerDossierEtalon");
			try
			{
				// The loop has no exit condition of its own and ends only by a successful return
				// or a rethrow. Example: attempt 0 throws, OnExceptionCall(ex, 0) returns true,
				// and attempt 1 runs with retryCount 1. If that attempt throws and
				// OnExceptionCall(ex, 1) returns false, the exception from attempt 1 propagates
				// and AfterCall runs once.
				for (int retryCount = 0; ; retryCount++)
				{
					try
					{
						// InnerInterface is read and cast again on every attempt, so a retry uses
						// whatever object the property returns at that moment.
						return ((IDossierEtalonService)base.InnerInterface).ChargerDossierEtalon(dossierEtalonId, domaineId);
					}
					catch (Exception ex)
					{
						// Any Exception type reaches OnExceptionCall, not only communication
						// errors. The bare throw keeps the original stack trace of the failed
						// attempt.
						if (OnExceptionCall(ex, retryCount) == false)
							throw;
					}
				}
			}
			finally
			{
				// Uses the same literal as BeforeCall, so each before/after pair is keyed by one
				// name per operation.
				AfterCall("ChargerDossierEtalon");
			}
		}

		public virtual Lanlavik.Data.BusinessResult EnregistrerDossierEtalon(Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalon dossierEtalon)
		{
			BeforeCall("EnregistrerDossierEtalon");
			try
			{
				for (int retryCount = 0; ; retryCount++)
				{
					try
					{
						// On a retry the same dossierEtalon instance is passed again, so the save
						// is resubmitted with identical input.
						return ((IDossierEtalonService)base.InnerInterface).EnregistrerDossierEtalon(dossierEtalon);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount) == false)
							throw;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerDossierEtalon");
			}
		}

		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalon>> ChargerListeDossierEtalon()
		{
			BeforeCall("ChargerListeDossierEtalon");
			try
			{
				for (int retryCount = 0; ; retryCount++)
				{
					try
					{
						// Takes no arguments, so each retry re-issues exactly the same query.
						return ((IDossierEtalonService)base.InnerInterface).ChargerListeDossierEtalon();
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount) == false)
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeDossierEtalon");
			}
		}

		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalon>> ChargerListeDossierEtalonParListe(System.Collections.Generic.List<System.Guid> listeACharger)
		{
			BeforeCall("ChargerListeDossierEtalonParListe");
			try
			{
				for (int retryCount = 0; ; retryCount++)
				{
					try
					{
						// listeACharger is forwarded as is, with no null or empty check here; how
						// those cases come back depends on the inner service and on
						// OnExceptionCall.
						return ((IDossierEtalonService)base.InnerInterface).ChargerListeDossierEtalonParListe(listeACharger);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount) == false)
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeDossierEtalonParListe");
			}
		}

		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Tuple<string, string>>> ChargerListeIdDossierEtalonRepcta()
		{
			BeforeCall("ChargerListeIdDossierEtalonRepcta");
			try
			{
				for (int retryCount = 0; ; retryCount++)
				{
					try
					{
						// The dictionary of tuples comes back inside the BusinessResult without
						// any reshaping by the adapter.
						return ((IDossierEtalonService)base.InnerInterface).ChargerListeIdDossierEtalonRepcta();
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount) == false)
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeIdDossierEtalonRepcta");
			}
		}

		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.LienDossierEtalon>> ChargerListeLienDossierEtalon(System.Guid dossierId)
		{
			BeforeCall("ChargerListeLienDossierEtalon");
			try
			{
				for (int retryCount = 0; ; retryCount++)
				{
					try
					{
						// Only the last attempt's result is returned; results from failed attempts
						// never exist because those attempts threw.
						return ((IDossierEtalonService)base.InnerInterface).ChargerListeLienDossierEtalon(dossierId);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount) == false)
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeLienDossierEtalon");
			}
		}

		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.LienDossierEtalon>> ChargerListeLienDossierEtalonParRole(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.RoleEtalon role)
		{
			BeforeCall("ChargerListeLienDossierEtalonParRole");
			try
			{
				for (int retryCount = 0; ; retryCount++)
				{
					try
					{
						// The role value is passed through as received, without any range check on
						// the enumeration.
						return ((IDossierEtalonService)base.InnerInterface).ChargerListeLienDossierEtalonParRole(dossierId, role);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount) == false)
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeLienDossierEtalonParRole");
			}
		}

		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalon>> ChargerListeEtalonsAptesPourEnvoiPlateforme()
		{
			BeforeCall("ChargerListeEtalonsAptesPourEnvoiPlateforme");
			try
			{
				for (int retryCount = 0; ; retryCount++)
				{
					try
					{
						return ((IDossierEtalonService)base.InnerInterface).ChargerListeEtalonsAptesPourEnvoiPlateforme();
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount) == false)
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeEtalonsAptesPourEnvoiPlateforme");
			}
		}

		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>> ChargerListeDossierEnLienValideAvecEtalon(System.Guid dossierEtalonId, int domaineEtalonId, bool traiterDomaineCommun, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenuDossier, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.RoleEtalon> listeRoleEtalon)
		{
			BeforeCall("ChargerListeDossierEnLienValideAvecEtalon");
			try
			{
				for (int retryCount = 0; ; retryCount++)
				{
					try
					{
						// All five arguments go through in order. The adapter neither validates
						// nor defaults traiterDomaineCommun, niveauContenuDossier or
						// listeRoleEtalon.
						return ((IDossierEtalonService)base.InnerInterface).ChargerListeDossierEnLienValideAvecEtalon(dossierEtalonId, domaineEtalonId, traiterDomaineCommun, niveauContenuDossier, listeRoleEtalon);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount) == false)
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeDossierEnLienValideAvecEtalon");
			}
		}

		public virtual Lanlavik.Data.BusinessResult VerifierLienDossierEtalon(System.Guid dossierId)
		{
			BeforeCall("VerifierLienDossierEtalon");
			try
			{
				for (int retryCount = 0; ; retryCount++)
				{
					try
					{
						// Returns the non-generic BusinessResult, so the caller gets an outcome
						// without a data payload.
						return ((IDossierEtalonService)base.InnerInterface).VerifierLienDossierEtalon(dossierId);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount) == false)
							throw;
					}
				}
			}
			finally
			{
				AfterCall("VerifierLienDossierEtalon");
			}
		}

		public virtual Lanlavik.Data.BusinessResult EnregistrerListeLienDossierEtalon(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.LienDossierEtalon> listeLien, System.Guid dossierId)
		{
			BeforeCall("EnregistrerListeLienDossierEtalon");
			try
			{
				for (int retryCount = 0; ; retryCount++)
				{
					try
					{
						// listeLien and dossierId travel together; the adapter does not check that
						// the links refer to dossierId.
						return ((IDossierEtalonService)base.InnerInterface).EnregistrerListeLienDossierEtalon(listeLien, dossierId);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount) == false)
							throw;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerListeLienDossierEtalon");
			}
		}

		public virtual Lanlavik.Data.BusinessResult EnregistrerListeLienDossierEtalonMultiDossier(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.LienDossierEtalon> listeLien)
		{
			BeforeCall("EnregistrerListeLienDossierEtalonMultiDossier");
			try
			{
				for (int retryCount = 0; ; retryCount++)
				{
					try
					{
						// Unlike the method above, no dossier id is passed, so the links
						// themselves must carry whatever the inner service needs to group them.
						return ((IDossierEtalonService)base.InnerInterface).EnregistrerListeLienDossierEtalonMultiDossier(listeLien);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount) == false)
							throw;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerListeLienDossierEtalonMultiDossier");
			}
		}

		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.PropAutorisationEtalon> DonnerAutorisationsEtalon(System.Guid dossierId)
		{
			BeforeCall("DonnerAutorisationsEtalon");
			try
			{
				for (int retryCount = 0; ; retryCount++)
				{
					try
					{
						// The PropAutorisationEtalon inside the result is produced entirely by the
						// inner service.
						return ((IDossierEtalonService)base.InnerInterface).DonnerAutorisationsEtalon(dossierId);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount) == false)
							throw;
					}
				}
			}
			finally
			{
				AfterCall("DonnerAutorisationsEtalon");
			}
		}

		public virtual Lanlavik.Data.BusinessResult RecodifierDossierEtalon(System.Guid dossierEtalonId, string nouveauCode)
		{
			BeforeCall("RecodifierDossierEtalon");
			try
			{
				for (int retryCount = 0; ; retryCount++)
				{
					try
					{
						// nouveauCode is forwarded unchecked, so an empty or null code reaches the
						// inner service unchanged.
						return ((IDossierEtalonService)base.InnerInterface).RecodifierDossierEtalon(dossierEtalonId, nouveauCode);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount) == false)
							throw;
					}
				}
			}
			finally
			{
				AfterCall("RecodifierDossierEtalon");
			}
		}

		public virtual Lanlavik.Data.BusinessResult PurgerLiensNonValides(System.Guid dossierId)
		{
			BeforeCall("PurgerLiensNonValides");
			try
			{
				for (int retryCount = 0; ; retryCount++)
				{
					try
					{
						// A retry re-issues the purge for the same dossierId; if a failed attempt
						// did part of the work, the next attempt runs against that state.
						return ((IDossierEtalonService)base.InnerInterface).PurgerLiensNonValides(dossierId);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount) == false)
							throw;
					}
				}
			}
			finally
			{
				AfterCall("PurgerLiensNonValides");
			}
		}

		public virtual Lanlavik.Data.BusinessResult<bool> EstDossierEtalonUtiliseParCode(string codeDossierEtalon)
		{
			BeforeCall("EstDossierEtalonUtiliseParCode");
			try
			{
				for (int retryCount = 0; ; retryCount++)
				{
					try
					{
						// The bool payload is wrapped in a BusinessResult, so a caller must look
						// at the result's status as well as the value.
						return ((IDossierEtalonService)base.InnerInterface).EstDossierEtalonUtiliseParCode(codeDossierEtalon);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount) == false)
							throw;
					}
				}
			}
			finally
			{
				AfterCall("EstDossierEtalonUtiliseParCode");
			}
		}

		public virtual Lanlavik.Data.BusinessResult SupprimerResidusDossierEtalon(System.Guid idDossierEtalon, string codeDossier)
		{
			BeforeCall("SupprimerResidusDossierEtalon");
			try
			{
				for (int retryCount = 0; ; retryCount++)
				{
					try
					{
						// Both identifiers go through unchanged; the adapter does not check that
						// the id and the code refer to the same dossier.
						return ((IDossierEtalonService)base.InnerInterface).SupprimerResidusDossierEtalon(idDossierEtalon, codeDossier);
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount) == false)
							throw;
					}
				}
			}
			finally
			{
				// Runs for this last operation as for every other, after the final return or
				// rethrow.
				AfterCall("SupprimerResidusDossierEtalon");
			}
		}

		#endregion
	}
}
#endregion
