/*
 * Exposes ILibelleAutomatiqueService to callers and forwards every operation to InnerInterface,
 * supplied by ServiceProxyBase built over the ILibelleAutomatiqueServiceDynamic_ForWCF contract.
 * Each method runs the same sequence: BeforeCall with the operation name, then a loop that makes
 * the inner call and returns its result unchanged, then AfterCall with the same name from a
 * finally block. When the inner call throws, OnExceptionCall gets the exception and the count of
 * earlier failures, and decides whether to try again or rethrow. The class keeps no state of its
 * own; the endpoint name, configuration file, context and provider all go to the base at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
	/// <summary>
	/// The nine public methods share one retry shape and differ only in the operation name and the
	/// arguments they forward.
	/// </summary>
	public class LibelleAutomatiqueServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ILibelleAutomatiqueServiceDynamic_ForWCF>, ILibelleAutomatiqueService, IServiceBase
	{
		/// <summary>
		/// All four arguments go straight to the base constructor; this class adds no checks and
		/// stores nothing itself.
		/// </summary>
		public LibelleAutomatiqueServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		public virtual BusinessResult<List<LibelleAutomatique>> ChargerListeLibellesAutomatiquesDossier(int domaineId, Guid dossierId, ContexteLibelleAuto contexteChargement)
		{
			// BeforeCall sits outside the try, so if it throws, AfterCall for this operation does
			// not run.
			BeforeCall("ChargerListeLibellesAutomatiquesDossier");
			try
			{
				// Counts failed attempts for this invocation only; it restarts at zero on every
				// call, so failures never carry over between calls.
				int nbreRetrys = 0;
				// The loop has no bound of its own: it ends only when the inner call returns or
				// OnExceptionCall returns false.
				while (true)
				{
					try
					{
						return this.InnerInterface.ChargerListeLibellesAutomatiquesDossier(domaineId, dossierId, contexteChargement);
					}
					catch (Exception ex)
					{
						// The count is passed before it is incremented: with two failures then a
						// success, OnExceptionCall sees 0 and then 1, and the third attempt's
						// result is returned.
						if (this.OnExceptionCall(ex, nbreRetrys++))
						{
							continue;
						}
						else
						{
							// A bare throw rethrows the caught exception with its original stack
							// trace.
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs once per public call however many attempts were made, including when the
				// exception escapes.
				this.AfterCall("ChargerListeLibellesAutomatiquesDossier");
			}
		}
		public virtual PaginatedBusinessResult<Nullable<Int64>, List<LibelleAutomatique>> ChargerListeLibelleAutomatiqueParPage(int domaineId, Guid dossierId, Nullable<Int64> cle, ContexteLibelleAuto contexteChargement)
		{
			BeforeCall("ChargerListeLibelleAutomatiqueParPage");
			try
			{
				int nbreRetrys = 0;
				while (true)
				{
					try
					{
						// The nullable long key is passed through as given; the etalon variant
						// below takes a nullable int key instead, matching its result type.
						return this.InnerInterface.ChargerListeLibelleAutomatiqueParPage(domaineId, dossierId, cle, contexteChargement);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, nbreRetrys++))
						{
							continue;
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
				this.AfterCall("ChargerListeLibelleAutomatiqueParPage");
			}
		}
		public virtual PaginatedBusinessResult<Nullable<int>, List<LibelleAutomatique>> ChargerListeLibelleAutomatiqueEtalonParPage(List<LienDossierEtalon> listeLienDossierEtalon, Nullable<int> cle, ContexteLibelleAuto contexteChargement)
		{
			BeforeCall("ChargerListeLibelleAutomatiqueEtalonParPage");
			try
			{
				int nbreRetrys = 0;
				while (true)
				{
					try
					{
						return this.InnerInterface.ChargerListeLibelleAutomatiqueEtalonParPage(listeLienDossierEtalon, cle, contexteChargement);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, nbreRetrys++))
						{
							continue;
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
				this.AfterCall("ChargerListeLibelleAutomatiqueEtalonParPage");
			}
		}
		public virtual BusinessResult EnregistrerLibellesAutomatiques(Guid dossierId, List<LibelleAutomatique> ajoutes, List<LibelleAutomatique> modifies, List<Guid> supprimes, ContexteLibelleAuto contexteLibelle)
		{
			BeforeCall("EnregistrerLibellesAutomatiques");
			try
			{
				int nbreRetrys = 0;
				while (true)
				{
					try
					{
						// Every attempt sends the same ajoutes, modifies and supprimes list
						// references; nothing here copies or inspects them.
						return this.InnerInterface.EnregistrerLibellesAutomatiques(dossierId, ajoutes, modifies, supprimes, contexteLibelle);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, nbreRetrys++))
						{
							continue;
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
				this.AfterCall("EnregistrerLibellesAutomatiques");
			}
		}
		public virtual BusinessResult ImporterLibellesAutomatiques(int domaineSourceId, Guid dossierSourceId, int domaineDestId, Guid dossierDestId, List<Guid> libelles, int tailleCompteDossierCible)
		{
			BeforeCall("ImporterLibellesAutomatiques");
			try
			{
				int nbreRetrys = 0;
				while (true)
				{
					try
					{
						// tailleCompteDossierCible is forwarded unchanged along with the source
						// and destination identifiers.
						return this.InnerInterface.ImporterLibellesAutomatiques(domaineSourceId, dossierSourceId, domaineDestId, dossierDestId, libelles, tailleCompteDossierCible);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, nbreRetrys++))
						{
							continue;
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
				this.AfterCall("ImporterLibellesAutomatiques");
			}
		}
		public virtual BusinessResult ImporterLibellesDepuisEcritures(Guid dossierId, DateTime debut, DateTime fin)
		{
			BeforeCall("ImporterLibellesDepuisEcritures");
			try
			{
				int nbreRetrys = 0;
				while (true)
				{
					try
					{
						return this.InnerInterface.ImporterLibellesDepuisEcritures(dossierId, debut, fin);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, nbreRetrys++))
						{
							continue;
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
				this.AfterCall("ImporterLibellesDepuisEcritures");
			}
		}
		public virtual BusinessResult EnregistrerLibelleAutomatique(Guid dossierId, LibelleAutomatique libelleAutomatique)
		{
			BeforeCall("EnregistrerLibelleAutomatique");
			try
			{
				int nbreRetrys = 0;
				while (true)
				{
					try
					{
						return this.InnerInterface.EnregistrerLibelleAutomatique(dossierId, libelleAutomatique);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, nbreRetrys++))
						{
							continue;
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
				this.AfterCall("EnregistrerLibelleAutomatique");
			}
		}
		public virtual BusinessResult<bool> ExisteInfoSuppressionLibelleAutomatique(Guid dossierId, Guid libAutoId)
		{
			BeforeCall("ExisteInfoSuppressionLibelleAutomatique");
			try
			{
				int nbreRetrys = 0;
				while (true)
				{
					try
					{
						return this.InnerInterface.ExisteInfoSuppressionLibelleAutomatique(dossierId, libAutoId);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, nbreRetrys++))
						{
							continue;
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
				this.AfterCall("ExisteInfoSuppressionLibelleAutomatique");
			}
		}
		public virtual BusinessResult SupprimerInformationSuppressionParId(List<Guid> listeIdSupprime)
		{
			BeforeCall("SupprimerInformationSuppressionParId");
			try
			{
				int nbreRetrys = 0;
				while (true)
				{
					try
					{
						return this.InnerInterface.SupprimerInformationSuppressionParId(listeIdSupprime);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, nbreRetrys++))
						{
							continue;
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
				this.AfterCall("SupprimerInformationSuppressionParId");
			}
		}
	}
}
