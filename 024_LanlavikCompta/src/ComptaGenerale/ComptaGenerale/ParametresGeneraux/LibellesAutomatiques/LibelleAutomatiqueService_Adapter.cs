/*
 * Implements ILibelleAutomatiqueServiceDynamic_ForWCF by forwarding each operation to
 * InnerInterface of StandardServiceStubBase over ILibelleAutomatiqueService. This is the reverse
 * direction of LibelleAutomatiqueServiceDynamic_ForWCF_Adapter, with the same nine operations and
 * signatures. Each method calls BeforeCall with its name, loops on the inner call until it returns
 * or OnExceptionCall declines another attempt, and finally calls AfterCall with that same name.
 * Results and exceptions pass through without change. The class declares no fields and no
 * constructor, so everything it relies on comes from the base.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
	/// <summary>
	/// No constructor is declared, so the implicit one calls the parameterless
	/// StandardServiceStubBase constructor.
	/// </summary>
	public class LibelleAutomatiqueService_Adapter : StandardServiceStubBase<ILibelleAutomatiqueService>, ILibelleAutomatiqueServiceDynamic_ForWCF
	{
		public virtual BusinessResult<List<LibelleAutomatique>> ChargerListeLibellesAutomatiquesDossier(int domaineId, Guid dossierId, ContexteLibelleAuto contexteChargement)
		{
			// The same string is passed to AfterCall in the finally block; renaming one without
			// the other makes the two calls disagree.
			BeforeCall("ChargerListeLibellesAutomatiquesDossier");
			try
			{
				// Reset to zero on each invocation; it only feeds OnExceptionCall and never limits
				// the loop directly.
				int nbreRetrys = 0;
				while (true)
				{
					try
					{
						return this.InnerInterface.ChargerListeLibellesAutomatiquesDossier(domaineId, dossierId, contexteChargement);
					}
					catch (Exception ex)
					{
						// On true, the loop repeats the same inner call with identical arguments;
						// on false, the exception is rethrown unchanged.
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
				// Inside finally, so it runs after a return or a rethrow, and only once however
				// many attempts were made.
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
						// listeLienDossierEtalon is forwarded as the same reference on each
						// attempt.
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
						// debut and fin are forwarded as given; no ordering between them is
						// checked here.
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
						// The BusinessResult<bool> from the inner service is returned as is, with
						// no unwrapping.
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
						// An empty or null listeIdSupprime is passed on without any check, so
						// handling it is left to the inner service.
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
