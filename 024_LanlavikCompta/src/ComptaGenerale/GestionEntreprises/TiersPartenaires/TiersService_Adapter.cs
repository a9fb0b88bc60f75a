/*
 * Wraps each tiers operation of an inner service interface in a virtual method that subclasses can
 * override, and gives every one the same call pattern. Each method announces the call by name
 * through BeforeCall, invokes the same-named member on InnerInterface with its arguments
 * unchanged, and returns that result as is. When the inner call throws, OnExceptionCall receives
 * the exception and the number of retries made so far. If it returns true the loop makes another
 * attempt, and if it returns false the original exception is rethrown. AfterCall with the same
 * name runs in a finally block, so it follows every call that got past BeforeCall, whether the
 * call returned or threw.
 */
using System.Collections.Generic;

using System.ServiceModel;

using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;


namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
	/// <summary>
	/// Classe Adapter : fait le forwarding vers le service pour que l'appel soit virtual
	/// </summary>
	public class TiersService_Adapter : StandardServiceStubBase<ITiersService>, ITiersServiceDynamic_ForWCF
	{
		#region Méthodes virtuelles

		/// <summary>
		/// Reads the account numbers for one tiers in the given role; this body is the template
		/// that every other method here repeats with its own name and arguments.
		/// </summary>
		public virtual BusinessResult<List<string>> LireListeNumeroCompteTiers(System.Guid tiersId, EnumRoleTiers roleTiers)
		{
			// BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
			// call.
			BeforeCall("LireListeNumeroCompteTiers");
			try
			{
				// Counts retries, not attempts: the first failure reaches OnExceptionCall with 0,
				// the second with 1, and so on.
				int retryCount = 0;
				// The loop exits only by returning the inner result or by rethrowing, so the
				// number of attempts is decided entirely by OnExceptionCall.
				while (true)
				{
					try
					{
						// Each pass repeats the inner call with the same arguments, so a retried
						// call is sent again in full.
						BusinessResult<List<string>> Result_BRID = InnerInterface.LireListeNumeroCompteTiers(tiersId, roleTiers);
						return Result_BRID;
					}
					catch (System.Exception exception)
					{
						// True means retry; retryCount is incremented before the next pass so that
						// the following failure reports how many retries were already made.
						if (OnExceptionCall(exception, retryCount))
						{ 
							retryCount++;
						}
						else
						{
							// A bare throw passes the caller the original exception with its stack
							// trace, not a wrapped one.
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs once per public call, after the last attempt, not once per retry.
				AfterCall("LireListeNumeroCompteTiers");
			}
		}

		/// <summary>
		/// Batch form of the account lookup: one inner call takes a dictionary of tiers ids mapped
		/// to roles and returns account numbers keyed by tiers id.
		/// </summary>
		public virtual BusinessResult<Dictionary<System.Guid,List<string>>> LireListeNumeroCompteParTiers(Dictionary<System.Guid,EnumRoleTiers> listeTiers)
		{
			BeforeCall("LireListeNumeroCompteParTiers");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						BusinessResult<Dictionary<System.Guid,List<string>>> Result_BRID = InnerInterface.LireListeNumeroCompteParTiers(listeTiers);
						return Result_BRID;
					}
					catch (System.Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{ 
							retryCount++;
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
				AfterCall("LireListeNumeroCompteParTiers");
			}
		}

		/// <summary>
		/// Same pattern for reading one tiers in a given role; the ConteneurSaisieTiers result is
		/// returned without being examined here.
		/// </summary>
		public virtual BusinessResult<ConteneurSaisieTiers> LireTiersFiltreCompta(System.Guid tiersId, EnumRoleTiers roleTiers)
		{
			BeforeCall("LireTiersFiltreCompta");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						BusinessResult<ConteneurSaisieTiers> Result_BRID = InnerInterface.LireTiersFiltreCompta(tiersId, roleTiers);
						return Result_BRID;
					}
					catch (System.Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{ 
							retryCount++;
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
				AfterCall("LireTiersFiltreCompta");
			}
		}

		/// <summary>
		/// Forwards a dossier id and a list of account numbers; an empty or null list reaches the
		/// inner service unchanged, because the adapter never checks it.
		/// </summary>
		public virtual BusinessResult<List<InfoTiersEdition>> LireInfoTiersEditionPourListeCompte(System.Guid dossierId, List<string> listeNumeroCompte)
		{
			BeforeCall("LireInfoTiersEditionPourListeCompte");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						BusinessResult<List<InfoTiersEdition>> Result_BRID = InnerInterface.LireInfoTiersEditionPourListeCompte(dossierId, listeNumeroCompte);
						return Result_BRID;
					}
					catch (System.Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{ 
							retryCount++;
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
				AfterCall("LireInfoTiersEditionPourListeCompte");
			}
		}

		/// <summary>
		/// Looks a tiers up by dossier and account number through the same retry loop; the
		/// numeroCompte string is passed through as received.
		/// </summary>
		public virtual BusinessResult<ConteneurSaisieTiers> LireTiersParNumeroCompte(System.Guid dossierId, string numeroCompte)
		{
			BeforeCall("LireTiersParNumeroCompte");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						BusinessResult<ConteneurSaisieTiers> Result_BRID = InnerInterface.LireTiersParNumeroCompte(dossierId, numeroCompte);
						return Result_BRID;
					}
					catch (System.Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{ 
							retryCount++;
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
				AfterCall("LireTiersParNumeroCompte");
			}
		}

		/// <summary>
		/// The BusinessResult&lt;bool&gt; comes back exactly as the inner service built it; the
		/// adapter never reads its value.
		/// </summary>
		public virtual BusinessResult<bool> PossedeCpteMouvementeSurExoOuvert(System.Guid dossierId, System.Guid tiersId, EnumRoleTiers roleTiers)
		{
			BeforeCall("PossedeCpteMouvementeSurExoOuvert");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						BusinessResult<bool> Result_BRID = InnerInterface.PossedeCpteMouvementeSurExoOuvert(dossierId, tiersId, roleTiers);
						return Result_BRID;
					}
					catch (System.Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{ 
							retryCount++;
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
				AfterCall("PossedeCpteMouvementeSurExoOuvert");
			}
		}

		/// <summary>
		/// Deletion goes through the same loop, so when OnExceptionCall asks for a retry, the
		/// deletion request is sent again with the same dictionary.
		/// </summary>
		public virtual BusinessResult SupprimerListeTiers(System.Guid dossierId, Dictionary<System.Guid,EnumRoleTiers> listeTiers)
		{
			BeforeCall("SupprimerListeTiers");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						BusinessResult Result_BRID = InnerInterface.SupprimerListeTiers(dossierId, listeTiers);
						return Result_BRID;
					}
					catch (System.Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{ 
							retryCount++;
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
				AfterCall("SupprimerListeTiers");
			}
		}

		/// <summary>
		/// As with the batch deletion, a retry repeats the whole request with the same tiers id,
		/// account list and role.
		/// </summary>
		public virtual BusinessResult SupprimerTiers(System.Guid dossierId, System.Guid tiersId, List<string> listeNrCpte, EnumRoleTiers roleTiers)
		{
			BeforeCall("SupprimerTiers");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						BusinessResult Result_BRID = InnerInterface.SupprimerTiers(dossierId, tiersId, listeNrCpte, roleTiers);
						return Result_BRID;
					}
					catch (System.Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{ 
							retryCount++;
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
				AfterCall("SupprimerTiers");
			}
		}

		/// <summary>
		/// Saving also uses the retry loop, so one call here can reach the inner service more than
		/// once with the same container.
		/// </summary>
		public virtual BusinessResult EnregistrerTiersAvecRattachement(ConteneurSaisieTiers conteneurSaisieTiers)
		{
			BeforeCall("EnregistrerTiersAvecRattachement");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						BusinessResult Result_BRID = InnerInterface.EnregistrerTiersAvecRattachement(conteneurSaisieTiers);
						return Result_BRID;
					}
					catch (System.Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{ 
							retryCount++;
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
				AfterCall("EnregistrerTiersAvecRattachement");
			}
		}

		/// <summary>
		/// Checks a role code within a perimeter; the three arguments are forwarded in the order
		/// the inner member declares them.
		/// </summary>
		public virtual BusinessResult<bool> VerifierCodeRoleTiersExiste(EnumRoleTiers roleTiers, System.Guid perimetreId, string codeRoleTiers)
		{
			BeforeCall("VerifierCodeRoleTiersExiste");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						BusinessResult<bool> Result_BRID = InnerInterface.VerifierCodeRoleTiersExiste(roleTiers, perimetreId, codeRoleTiers);
						return Result_BRID;
					}
					catch (System.Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{ 
							retryCount++;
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
				AfterCall("VerifierCodeRoleTiersExiste");
			}
		}

		/// <summary>
		/// All six arguments, including the three dictionaries and the two flags, are passed to the
		/// inner call unchanged; the adapter reads none of them.
		/// </summary>
		public virtual BusinessResult<List<ConteneurSaisieTiers>> ChargerTiers(System.Guid entrepriseId, Dictionary<System.Guid, EnumRoleTiers> dicoIdTiersRole, Dictionary<System.Guid, List<ContactTiers>> dicoIdTiersListeContact, Dictionary<System.Guid, System.Guid> dicoCorresIdContact, bool uniquementTiersDuPerimetreDossier, bool estChargementListeTiersComplete)
		{
			BeforeCall("ChargerTiers");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						BusinessResult<List<ConteneurSaisieTiers>> Result_BRID = InnerInterface.ChargerTiers(entrepriseId, dicoIdTiersRole, dicoIdTiersListeContact, dicoCorresIdContact, uniquementTiersDuPerimetreDossier, estChargementListeTiersComplete);
						return Result_BRID;
					}
					catch (System.Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{ 
							retryCount++;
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
				AfterCall("ChargerTiers");
			}
		}

		/// <summary>
		/// Ten arguments are forwarded in declaration order, and the adapter neither validates nor
		/// copies the lists and dictionaries before each attempt.
		/// </summary>
		public virtual BusinessResult DupliquerEtEnregisterListeTiers(List<ConteneurSaisieTiers> listeTiers, System.Guid dossierCiblePerimetreId, bool estDossierEtalon, int tailleNumeroCompte, Dictionary<System.Guid, List<ContactTiers>> dicoIdTiersListeContact, Dictionary<System.Guid, System.Guid> dicoCorresIdContact, List<ConteneurSaisieTiers> listeRoleAEnregistrer, List<ContactTiers> listeContactAEnregistrer, bool doitRetaillerCompte, bool doitSupprimerRUM)
		{
			BeforeCall("DupliquerEtEnregisterListeTiers");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						BusinessResult Result_BRID = InnerInterface.DupliquerEtEnregisterListeTiers(listeTiers, dossierCiblePerimetreId, estDossierEtalon, tailleNumeroCompte, dicoIdTiersListeContact, dicoCorresIdContact, listeRoleAEnregistrer, listeContactAEnregistrer, doitRetaillerCompte, doitSupprimerRUM);
						return Result_BRID;
					}
					catch (System.Exception exception)
					{
						if (OnExceptionCall(exception, retryCount))
						{ 
							retryCount++;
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
				AfterCall("DupliquerEtEnregisterListeTiers");
			}
		}
		#endregion
	}
}
