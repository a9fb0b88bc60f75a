/*
 * Presents ICptReleveBancaireService over the ICptReleveBancaireServiceDynamic_ForWCF contract. It
 * forwards each of the ten operations to InnerInterface with its arguments in the same order and
 * returns the BusinessResult as received. Every method uses the same frame: BeforeCall with the
 * operation name, then a loop that repeats the inner call while OnExceptionCall returns true, then
 * AfterCall in a finally block. ServiceProxyBase holds the endpoint, the context and the inner
 * channel. This class adds no fields.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
	///<remarks>
	/// <para>IF : ICptReleveBancaireServiceDynamic_ForWCF</para>
	/// </remarks>
	public class CptReleveBancaireServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ICptReleveBancaireServiceDynamic_ForWCF>, ICptReleveBancaireService, IServiceBase
	{
		/// <summary>
		/// All four arguments go unchanged to the base constructor. The class keeps nothing itself.
		/// </summary>
		public CptReleveBancaireServiceDynamic_ForWCF_Adapter(System.String endpointConfigurationName,System.String wcfFileConfig,ClientContextBase context,ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {}
		public virtual BusinessResult<List<CptReleveBancaire>> ChargerListeCompteReleveBancaire(Guid dossierId)
		{
			// The string given to BeforeCall and AfterCall matches the method name. Both must be
			// updated together if the operation is renamed.
			BeforeCall("ChargerListeCompteReleveBancaire");
			try
			{
				Int32 retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ChargerListeCompteReleveBancaire(dossierId);
					}
					catch (System.Exception e)
					{
						// Worked trace: the first attempt throws and OnExceptionCall(e, 0) returns
						// true, so the count becomes 1. The second attempt throws and
						// OnExceptionCall(e, 1) returns false, so the exception is rethrown with
						// its stack intact. AfterCall then runs once.
						if (OnExceptionCall(e, retryCount)) retryCount++; else throw;
					}
				}

			}
			finally
			{
				AfterCall("ChargerListeCompteReleveBancaire");
			}
		}

		public virtual BusinessResult<List<CptReleveBancaire>> ChargerListeCompteRBParCompte(Guid compteId,Guid dossierId)
		{
			BeforeCall("ChargerListeCompteRBParCompte");
			try
			{
				Int32 retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ChargerListeCompteRBParCompte(compteId, dossierId);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, retryCount)) retryCount++; else throw;
					}
				}

			}
			finally
			{
				AfterCall("ChargerListeCompteRBParCompte");
			}
		}

		/// <summary>
		/// The identifier, the domain number and the dossier Guid are forwarded in that order. The
		/// code does not check them here.
		/// </summary>
		public virtual BusinessResult<CptReleveBancaire> ChargerCompteRBParIdentifiant(System.String identifiant,Int32 domaineId,Guid dossierId)
		{
			BeforeCall("ChargerCompteRBParIdentifiant");
			try
			{
				Int32 retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ChargerCompteRBParIdentifiant(identifiant, domaineId, dossierId);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, retryCount)) retryCount++; else throw;
					}
				}

			}
			finally
			{
				AfterCall("ChargerCompteRBParIdentifiant");
			}
		}

		/// <summary>
		/// The same pattern applies as for the lookup by identifier. Only the inner operation
		/// reached differs.
		/// </summary>
		public virtual BusinessResult<CptReleveBancaire> ChargerCompteRBParIdentifiantInterne(System.String identifiantInterne,Int32 domaineId,Guid dossierId)
		{
			BeforeCall("ChargerCompteRBParIdentifiantInterne");
			try
			{
				Int32 retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ChargerCompteRBParIdentifiantInterne(identifiantInterne, domaineId, dossierId);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, retryCount)) retryCount++; else throw;
					}
				}

			}
			finally
			{
				AfterCall("ChargerCompteRBParIdentifiantInterne");
			}
		}

		public virtual BusinessResult<CptReleveBancaire> ChargerCompteRBParIdTechnique(Guid dossierId,Guid id)
		{
			BeforeCall("ChargerCompteRBParIdTechnique");
			try
			{
				Int32 retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ChargerCompteRBParIdTechnique(dossierId, id);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, retryCount)) retryCount++; else throw;
					}
				}

			}
			finally
			{
				AfterCall("ChargerCompteRBParIdTechnique");
			}
		}

		public virtual BusinessResult<Boolean> ExisteCompteLieCptReleveBancaire(Guid dossierId)
		{
			BeforeCall("ExisteCompteLieCptReleveBancaire");
			try
			{
				Int32 retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ExisteCompteLieCptReleveBancaire(dossierId);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, retryCount)) retryCount++; else throw;
					}
				}

			}
			finally
			{
				AfterCall("ExisteCompteLieCptReleveBancaire");
			}
		}

		/// <summary>
		/// This method and the next take the same three Guids in the same order and differ only in
		/// the inner operation they call. Mixing them up returns the answer to the other question.
		/// </summary>
		public virtual BusinessResult<Boolean> EstCompteBancaireLieAutreCompteComptable(Guid dossierId,Guid compteBancaireId,Guid compteId)
		{
			BeforeCall("EstCompteBancaireLieAutreCompteComptable");
			try
			{
				Int32 retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.EstCompteBancaireLieAutreCompteComptable(dossierId, compteBancaireId, compteId);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, retryCount)) retryCount++; else throw;
					}
				}

			}
			finally
			{
				AfterCall("EstCompteBancaireLieAutreCompteComptable");
			}
		}

		public virtual BusinessResult<Boolean> EstCompteComptableLieAutreCompteBancaire(Guid dossierId,Guid compteBancaireId,Guid compteId)
		{
			BeforeCall("EstCompteComptableLieAutreCompteBancaire");
			try
			{
				Int32 retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.EstCompteComptableLieAutreCompteBancaire(dossierId, compteBancaireId, compteId);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, retryCount)) retryCount++; else throw;
					}
				}

			}
			finally
			{
				AfterCall("EstCompteComptableLieAutreCompteBancaire");
			}
		}

		/// <summary>
		/// All three lists travel in one inner call, so a retry resends the additions,
		/// modifications and deletions together rather than only the part that failed.
		/// </summary>
		public virtual BusinessResult EnregistrerComptesReleveBancaire(Guid dossierId,List<CptReleveBancaire> listeAAjouter,List<CptReleveBancaire> listeAModifier,List<Guid> listeASupprimer)
		{
			BeforeCall("EnregistrerComptesReleveBancaire");
			try
			{
				Int32 retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.EnregistrerComptesReleveBancaire(dossierId, listeAAjouter, listeAModifier, listeASupprimer);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, retryCount)) retryCount++; else throw;
					}
				}

			}
			finally
			{
				AfterCall("EnregistrerComptesReleveBancaire");
			}
		}

		public virtual BusinessResult<CptReleveBancaire> ChargerCptReleveBancaireLePlusRecent(Guid dossierId,Guid compteBancaireId)
		{
			BeforeCall("ChargerCptReleveBancaireLePlusRecent");
			try
			{
				Int32 retryCount = 0;
				while (true)
				{
					try
					{
						// Both Guids are forwarded in the order dossier, then bank account.
						return InnerInterface.ChargerCptReleveBancaireLePlusRecent(dossierId, compteBancaireId);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, retryCount)) retryCount++; else throw;
					}
				}

			}
			finally
			{
				// Runs once per public call whatever the number of attempts, including when the
				// final exception propagates.
				AfterCall("ChargerCptReleveBancaireLePlusRecent");
			}
		}

	}
}
