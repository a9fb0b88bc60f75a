/*
 * Exposes the journal operations as a WCF service by forwarding each call to the inner
 * IJournalService held by the base stub. Every method follows the same sequence. It calls
 * BeforeCall with the operation name, then makes the inner call inside a loop. After a failure,
 * the loop asks OnExceptionCall whether to try again, and AfterCall runs in a finally block once
 * the call returns or throws. The base class supplies the inner interface and the retry decision;
 * this class only passes the arguments and operation names. Results, including any BusinessResult
 * errors, are returned to the caller unchanged.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
	/// <summary>
	/// PerCall gives each incoming request its own adapter instance, so no instance state is shared
	/// between requests, and Multiple lets WCF dispatch calls concurrently without serializing
	/// them. ValidateMustUnderstand set to false makes WCF skip its own check of mustUnderstand
	/// headers.
	/// </summary>
	[global::System.ServiceModel.ServiceBehaviorAttribute (Name = "JournalService_Adapter", InstanceContextMode = global::System.ServiceModel.InstanceContextMode.PerCall, ConcurrencyMode = global::System.ServiceModel.ConcurrencyMode.Multiple, ValidateMustUnderstand = false)]
	public class JournalService_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IJournalService>, IJournalServiceDynamic_ForWCF
	{
		/// <summary>
		/// Forwards the check for the given dossier and entry class to the inner service and
		/// returns its result as is. The template below is repeated verbatim in every operation of
		/// this class, so a change to the retry or bracketing logic must be made in each method.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<bool> ExisteClasseEcriJnl
		(
			global::System.Guid dossierId
			, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture classeEcriJnl
		)
		{
			// Runs before the try block, so if BeforeCall itself throws, AfterCall is not called
			// for this operation. The name is a string literal, so renaming the method does not
			// update it.
			base.BeforeCall("ExisteClasseEcriJnl");
			try
			{
				// Counts the retries already granted for this one call; it starts at zero on every
				// call, so the count is never carried over between requests.
				int autoRecoveryAttempts = 0;
	
				// The loop exits only by returning the inner result or by rethrowing; how many
				// retries happen is decided entirely by OnExceptionCall.
				while (true)
				{
					try
					{
						return base.InnerInterface.ExisteClasseEcriJnl
						(
							dossierId
							, classeEcriJnl
						);
					}
					catch (global::System.Exception exception)
					{
						// OnExceptionCall receives the failure and the number of retries made
						// before it. The first failure passes 0; if it answers true, the counter
						// becomes 1 and the inner call is made again with the same arguments, and
						// a second failure then passes 1.
						if (this.OnExceptionCall(exception, autoRecoveryAttempts))
						{
							autoRecoveryAttempts++;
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
				// Runs exactly once per call, after the final attempt, whether it returned or
				// threw, so every BeforeCall reached here is paired with one AfterCall.
				base.AfterCall("ExisteClasseEcriJnl");
			}

		}

		/// <summary>
		/// A null domaineId is passed through unchanged; how a missing domain is handled is left to
		/// the inner service.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal>> ChargerListeJournal
		(
			global::System.Nullable<System.Int32> domaineId
			, global::System.Guid dossierId
			, global::System.Guid exerciceId
		)
		{
			base.BeforeCall("ChargerListeJournal");
			try
			{
				int autoRecoveryAttempts = 0;
	
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerListeJournal
						(
							domaineId
							, dossierId
							, exerciceId
						);
					}
					catch (global::System.Exception exception)
					{
						// Retrying this read repeats the same query with the same domain, dossier
						// and exercise identifiers.
						if (this.OnExceptionCall(exception, autoRecoveryAttempts))
						{
							autoRecoveryAttempts++;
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
				base.AfterCall("ChargerListeJournal");
			}

		}

		/// <summary>
		/// The listeJournalId list is handed over by reference, and the same list instance is
		/// passed again on every retry.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal>> ChargerListeJournalParId
		(
			global::System.Guid dossierId
			, global::System.Guid exerciceId
			, global::System.Collections.Generic.List<global::System.Guid> listeJournalId
		)
		{
			base.BeforeCall("ChargerListeJournalParId");
			try
			{
				int autoRecoveryAttempts = 0;
	
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerListeJournalParId
						(
							dossierId
							, exerciceId
							, listeJournalId
						);
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, autoRecoveryAttempts))
						{
							autoRecoveryAttempts++;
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
				base.AfterCall("ChargerListeJournalParId");
			}

		}

		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalEtalon>> ChargerListeJournalEtalon
		(
			global::System.Guid dossierId
			, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.NiveauContenuJournal niveauContenuJournal
		)
		{
			// The name given to BeforeCall and AfterCall matches this method, so any per-operation
			// handling in the base sees the call under this name.
			base.BeforeCall("ChargerListeJournalEtalon");
			try
			{
				int autoRecoveryAttempts = 0;
	
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerListeJournalEtalon
						(
							dossierId
							, niveauContenuJournal
						);
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, autoRecoveryAttempts))
						{
							autoRecoveryAttempts++;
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
				base.AfterCall("ChargerListeJournalEtalon");
			}

		}

		/// <summary>
		/// Loads one template journal by code from a given template dossier and domain. The
		/// arguments are forwarded as received with no check on codeJournal, so a null or empty
		/// code reaches the inner service as is.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalEtalon> ChargerJournalEtalonParCode
		(
			global::System.Guid dossierEtalonId
			, System.Int32 domaineEtalonId
			, System.String codeJournal
		)
		{
			base.BeforeCall("ChargerJournalEtalonParCode");
			try
			{
				int autoRecoveryAttempts = 0;
	
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerJournalEtalonParCode
						(
							dossierEtalonId
							, domaineEtalonId
							, codeJournal
						);
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, autoRecoveryAttempts))
						{
							autoRecoveryAttempts++;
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
				base.AfterCall("ChargerJournalEtalonParCode");
			}

		}

		/// <summary>
		/// Takes only the current dossier and a code, unlike ChargerJournalEtalonParCode, which
		/// names the template dossier and domain explicitly.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalEtalon> ChargerJournalEtalonDepuisLiensEtalonsDossierCourant
		(
			global::System.Guid dossierId
			, System.String codeJournal
		)
		{
			base.BeforeCall("ChargerJournalEtalonDepuisLiensEtalonsDossierCourant");
			try
			{
				int autoRecoveryAttempts = 0;
	
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerJournalEtalonDepuisLiensEtalonsDossierCourant
						(
							dossierId
							, codeJournal
						);
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, autoRecoveryAttempts))
						{
							autoRecoveryAttempts++;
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
				base.AfterCall("ChargerJournalEtalonDepuisLiensEtalonsDossierCourant");
			}

		}

		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> ChargerJournalParCode
		(
			global::System.Guid dossierId
			, System.String codeJournal
			, global::System.Guid exerciceId
		)
		{
			base.BeforeCall("ChargerJournalParCode");
			try
			{
				int autoRecoveryAttempts = 0;
	
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerJournalParCode
						(
							dossierId
							, codeJournal
							, exerciceId
						);
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, autoRecoveryAttempts))
						{
							autoRecoveryAttempts++;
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
				base.AfterCall("ChargerJournalParCode");
			}

		}

		/// <summary>
		/// The three Guid arguments are forwarded positionally in the same order. Because all three
		/// share one type, a caller that mixes up dossierId, journalId and exerciceId still
		/// compiles.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> ChargerJournalParId
		(
			global::System.Guid dossierId
			, global::System.Guid journalId
			, global::System.Guid exerciceId
		)
		{
			base.BeforeCall("ChargerJournalParId");
			try
			{
				int autoRecoveryAttempts = 0;
	
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerJournalParId
						(
							dossierId
							, journalId
							, exerciceId
						);
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, autoRecoveryAttempts))
						{
							autoRecoveryAttempts++;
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
				base.AfterCall("ChargerJournalParId");
			}

		}

		/// <summary>
		/// Sends added, modified and deleted journals together with optional identifiers in one
		/// call. A retry granted by OnExceptionCall resends the whole request, including all four
		/// lists, as a new inner call.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult EnregistrerJournal
		(
			global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> journauxAjoutes
			, global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> journauxModifies
			, global::System.Collections.Generic.List<global::System.Guid> journauxSupprimes
			, global::System.Collections.Generic.List<global::System.Guid> journauxSupprimesExoSuivant
			, global::System.Nullable<System.Guid> dossierIdASupprimer
			, global::System.Nullable<System.Guid> exerciceIdASupprimer
			, global::System.Nullable<System.Guid> exerciceSuivantId
		)
		{
			base.BeforeCall("EnregistrerJournal");
			try
			{
				int autoRecoveryAttempts = 0;
	
				while (true)
				{
					try
					{
						return base.InnerInterface.EnregistrerJournal
						(
							journauxAjoutes
							, journauxModifies
							, journauxSupprimes
							, journauxSupprimesExoSuivant
							, dossierIdASupprimer
							, exerciceIdASupprimer
							, exerciceSuivantId
						);
					}
					catch (global::System.Exception exception)
					{
						// Because this operation writes, a retry after a failure is a second write
						// request. Whether to make it is decided only by OnExceptionCall in the
						// base class.
						if (this.OnExceptionCall(exception, autoRecoveryAttempts))
						{
							autoRecoveryAttempts++;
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
				base.AfterCall("EnregistrerJournal");
			}

		}

		/// <summary>
		/// Creates a journal in the target dossier from the template identified by journalEtalonId.
		/// The creation result comes back wrapped in BusinessResult of ResultatCreation exactly as
		/// the inner service returns it.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerJournalDepuisEtalon
		(
			global::System.Guid dossierCibleId
			, global::System.Guid exerciceId
			, global::System.Guid journalEtalonId
			, global::System.Guid dossierEtalonId
			, System.Int32 domaineEtalonId
			, System.Int32 tailleNumeroCompteDossier
			, System.Boolean estEntiteSuppresionEnCours
		)
		{
			base.BeforeCall("CreerJournalDepuisEtalon");
			try
			{
				int autoRecoveryAttempts = 0;
	
				while (true)
				{
					try
					{
						return base.InnerInterface.CreerJournalDepuisEtalon
						(
							dossierCibleId
							, exerciceId
							, journalEtalonId
							, dossierEtalonId
							, domaineEtalonId
							, tailleNumeroCompteDossier
							, estEntiteSuppresionEnCours
						);
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, autoRecoveryAttempts))
						{
							autoRecoveryAttempts++;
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
				base.AfterCall("CreerJournalDepuisEtalon");
			}

		}

		/// <summary>
		/// A variant of CreerJournalDepuisEtalon that names the template by code. Its optional
		/// default template dossier and domain are forwarded as null when absent.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerJournalDepuisEtalonParCode
		(
			global::System.Guid dossierCibleId
			, global::System.Guid exerciceId
			, System.String codeJournal
			, global::System.Nullable<System.Guid> dossierEtalonParDefautId
			, global::System.Nullable<System.Int32> domaineEtalonParDefautId
			, System.Int32 tailleNumeroCompteDossier
			, System.Boolean estEntiteSuppresionEnCours
		)
		{
			base.BeforeCall("CreerJournalDepuisEtalonParCode");
			try
			{
				int autoRecoveryAttempts = 0;
	
				while (true)
				{
					try
					{
						return base.InnerInterface.CreerJournalDepuisEtalonParCode
						(
							dossierCibleId
							, exerciceId
							, codeJournal
							, dossierEtalonParDefautId
							, domaineEtalonParDefautId
							, tailleNumeroCompteDossier
							, estEntiteSuppresionEnCours
						);
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, autoRecoveryAttempts))
						{
							autoRecoveryAttempts++;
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
				base.AfterCall("CreerJournalDepuisEtalonParCode");
			}

		}

		/// <summary>
		/// Returns the journal settings for one dossier and exercise through the same before, retry
		/// and after sequence.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.ParametrageJournal> ChargerParametrageJournal
		(
			global::System.Guid dossierId
			, global::System.Guid exerciceId
		)
		{
			base.BeforeCall("ChargerParametrageJournal");
			try
			{
				int autoRecoveryAttempts = 0;
	
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerParametrageJournal
						(
							dossierId
							, exerciceId
						);
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, autoRecoveryAttempts))
						{
							autoRecoveryAttempts++;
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
				base.AfterCall("ChargerParametrageJournal");
			}

		}

		/// <summary>
		/// Closes the listed journals at dateCloture. The DateTime is forwarded with whatever Kind
		/// the caller gave it, since nothing here converts it.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult ArreterJournaux
		(
			global::System.Guid dossierId
			, global::System.Collections.Generic.List<global::System.Guid> listeJournalId
			, global::System.DateTime dateCloture
		)
		{
			base.BeforeCall("ArreterJournaux");
			try
			{
				int autoRecoveryAttempts = 0;
	
				while (true)
				{
					try
					{
						return base.InnerInterface.ArreterJournaux
						(
							dossierId
							, listeJournalId
							, dateCloture
						);
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, autoRecoveryAttempts))
						{
							autoRecoveryAttempts++;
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
				base.AfterCall("ArreterJournaux");
			}

		}

		/// <summary>
		/// Returns the list of Guid identifiers produced by the inner service for the given
		/// journals and closing date; the adapter neither filters nor reorders it.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::System.Guid>> ExisteJournauxAvecDateCloturePosterieure
		(
			global::System.Guid dossierId
			, global::System.Guid exerciceId
			, global::System.Collections.Generic.List<global::System.Guid> listeJournalId
			, global::System.DateTime dateCloture
		)
		{
			base.BeforeCall("ExisteJournauxAvecDateCloturePosterieure");
			try
			{
				int autoRecoveryAttempts = 0;
	
				while (true)
				{
					try
					{
						return base.InnerInterface.ExisteJournauxAvecDateCloturePosterieure
						(
							dossierId
							, exerciceId
							, listeJournalId
							, dateCloture
						);
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, autoRecoveryAttempts))
						{
							autoRecoveryAttempts++;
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
				base.AfterCall("ExisteJournauxAvecDateCloturePosterieure");
			}

		}

		/// <summary>
		/// Takes both bounds of the exercise as separate dates; nothing here checks that
		/// dateDebutExerciceDecloture comes before dateFinExerciceDecloture.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult AnnulerArreterListeJournaux
		(
			global::System.Guid dossierId
			, global::System.Guid exerciceId
			, global::System.Collections.Generic.List<global::System.Guid> listeJournalId
			, global::System.DateTime dateDebutExerciceDecloture
			, global::System.DateTime dateFinExerciceDecloture
		)
		{
			base.BeforeCall("AnnulerArreterListeJournaux");
			try
			{
				int autoRecoveryAttempts = 0;
	
				while (true)
				{
					try
					{
						return base.InnerInterface.AnnulerArreterListeJournaux
						(
							dossierId
							, exerciceId
							, listeJournalId
							, dateDebutExerciceDecloture
							, dateFinExerciceDecloture
						);
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, autoRecoveryAttempts))
						{
							autoRecoveryAttempts++;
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
				base.AfterCall("AnnulerArreterListeJournaux");
			}

		}

		/// <summary>
		/// Same as AnnulerArreterListeJournaux without the journal list, forwarding the four
		/// arguments in the inner interface's order.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult AnnulerArreterJournaux
		(
			global::System.Guid dossierId
			, global::System.Guid exerciceId
			, global::System.DateTime dateDebutExerciceDecloture
			, global::System.DateTime dateFinExerciceDecloture
		)
		{
			base.BeforeCall("AnnulerArreterJournaux");
			try
			{
				int autoRecoveryAttempts = 0;
	
				while (true)
				{
					try
					{
						return base.InnerInterface.AnnulerArreterJournaux
						(
							dossierId
							, exerciceId
							, dateDebutExerciceDecloture
							, dateFinExerciceDecloture
						);
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, autoRecoveryAttempts))
						{
							autoRecoveryAttempts++;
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
				base.AfterCall("AnnulerArreterJournaux");
			}

		}

		/// <summary>
		/// Returns a plain BusinessResult with no value, so the answer is carried by the result
		/// itself rather than by a payload.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult EstSupprimableJournal
		(
			global::System.Guid dossierId
			, global::System.Guid journalId
		)
		{
			base.BeforeCall("EstSupprimableJournal");
			try
			{
				int autoRecoveryAttempts = 0;
	
				while (true)
				{
					try
					{
						return base.InnerInterface.EstSupprimableJournal
						(
							dossierId
							, journalId
						);
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, autoRecoveryAttempts))
						{
							autoRecoveryAttempts++;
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
				base.AfterCall("EstSupprimableJournal");
			}

		}

		/// <summary>
		/// Both the returned TypeJournal and the exerciceId argument are nullable, and both are
		/// passed through without substitution.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult<global::System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal>> ChargerTypeJournal
		(
			global::System.Guid dossierId
			, System.String codeJournal
			, global::System.Nullable<System.Guid> exerciceId
		)
		{
			base.BeforeCall("ChargerTypeJournal");
			try
			{
				int autoRecoveryAttempts = 0;
	
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerTypeJournal
						(
							dossierId
							, codeJournal
							, exerciceId
						);
					}
					catch (global::System.Exception exception)
					{
						if (this.OnExceptionCall(exception, autoRecoveryAttempts))
						{
							autoRecoveryAttempts++;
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
				// As in every operation, AfterCall also runs here when OnExceptionCall has
				// declined a retry and the exception is propagating.
				base.AfterCall("ChargerTypeJournal");
			}

		}
	}
}
