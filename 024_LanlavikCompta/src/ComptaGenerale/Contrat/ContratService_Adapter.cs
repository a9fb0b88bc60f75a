/*
 * Forwards each contract and preference operation to the inner service held by the base stub, and
 * wraps every call in hooks and retries. Each public member calls BeforeCall with the operation
 * name. It then runs a loop that calls the inner service and hands each exception, with a local
 * failure count, to OnExceptionCall, which chooses between another attempt and a rethrow.
 * AfterCall then runs in a finally. Arguments, return values and out parameters pass through
 * without change. The contract members reach the service through base.InnerInterface, while the
 * preference members first cast InnerInterface to a preference service interface. The class
 * declares no fields, so nothing is carried from one call to the next.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
	
	
	/// <summary>
	///Adaptateur réseau du service <see cref="T:Lanlavik.Compta.ComptaGenerale.Contrat.IContratService" />
	///</summary>
	/// <remarks>
	/// Généré automatiquement
	/// </remarks>
	public class ContratService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IContratService>, IContratServiceDynamic_ForWCF
	{
		
		/// <summary>
		/// Every member below follows the same pattern: the before hook, the service call retried
		/// while OnExceptionCall allows it, then the after hook. A change to the pattern should be
		/// made in every member.
		/// </summary>
		public virtual Contrat ChargerContrat(System.Guid idContrat, EnumCriteresEtendueContrat criteresEtendue, System.Guid dossierId, System.Nullable<System.Guid> idExercice, out Lanlavik.Data.BusinessResult businessResult)
		{
			// BeforeCall runs before the try. If it throws, AfterCall is skipped and the service
			// is never called. Every other exit, success or rethrow, reaches the finally.
			this.BeforeCall("ChargerContrat");
			try
			{
				// The retry counter is local, so each public call starts again from zero.
				int i =0;
				// This loop exits only through the return after a successful call or the rethrow.
				// The count of attempts is decided entirely by OnExceptionCall.
				while (true)
				{
					// The inner try wraps only the service call, so an exception thrown by
					// OnExceptionCall itself is not caught here. It leaves the loop at once, no
					// further attempt is made, and it still passes through the finally that calls
					// AfterCall.
					try
					{
						// businessResult is handed straight to the inner call, which writes the
						// caller's variable itself. The caller can read it only when this method
						// returns normally, because an out parameter is not definitely assigned
						// after an exception.
						Contrat retVal = base.InnerInterface.ChargerContrat(idContrat, criteresEtendue, dossierId, idExercice, out businessResult);
						// Only exceptions lead to another attempt. A call that returns normally is
						// passed back at once, even when its businessResult reports a business
						// problem.
						return retVal;
					}
					catch (System.Exception ex)
					{
						// OnExceptionCall receives the number of failures already handled for this
						// call, starting at 0. If it returns true for 0 and 1 and false for 2, the
						// service is called three times and the third exception propagates.
						if (this.OnExceptionCall(ex,i))
						{
							// i grows only after OnExceptionCall approves, and the loop then
							// repeats the call with the same arguments. No wait or backoff happens
							// in this method, so any delay between attempts has to come from
							// OnExceptionCall.
							i++;
						}
						else
						{
							// A bare throw keeps the original exception and its stack trace for
							// the caller.
							throw;
						}
					}
				}
			}
			finally
			{
				// AfterCall runs once per public call, however many attempts were made, and also
				// when the last exception is rethrown.
				this.AfterCall("ChargerContrat");
			}
		}
		
		/// <summary>
		/// Both ChargerContrat overloads report the same name to BeforeCall and AfterCall, so the
		/// hooks cannot tell them apart.
		/// </summary>
		public virtual void ChargerContrat(System.Guid idContrat, EnumCriteresEtendueContrat criteresEtendue, System.Guid dossierId, System.Nullable<System.Guid> idExercice, out Contrat contrat, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visa, out Lanlavik.Data.BusinessResult businessResult)
		{
			this.BeforeCall("ChargerContrat");
			try
			{
				int i =0;
				while (true)
				{
					try
					{
						// On a retry, the out values from the failed attempt are overwritten by
						// the next call. The caller only receives the values of the attempt that
						// returned.
						base.InnerInterface.ChargerContrat(idContrat, criteresEtendue, dossierId, idExercice, out contrat, out visa, out businessResult);
						// A void operation returns as soon as the inner call completes, and
						// contrat, visa and businessResult then hold what that call wrote.
						return;
					}
					catch (System.Exception ex)
					{
						// If OnExceptionCall returns false on the first failure, when i is 0, the
						// service is called only once and that exception reaches the caller.
						if (this.OnExceptionCall(ex,i))
						{
							i++;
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
				this.AfterCall("ChargerContrat");
			}
		}
		
		/// <summary>
		/// numeroContrat and numeroCompteComptable are forwarded as given, with no check or
		/// trimming on this side. A null string goes to the inner service like any other value.
		/// </summary>
		public virtual Contrat ChargerContratSuivantNumeroCompteComptableIndividualise(System.Guid dossierId, System.Guid idExercice, string numeroContrat, string numeroCompteComptable, EnumCriteresEtendueContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult)
		{
			this.BeforeCall("ChargerContratSuivantNumeroCompteComptableIndividualise");
			try
			{
				int i =0;
				while (true)
				{
					try
					{
						// The arguments are passed in the order of this method's signature,
						// dossierId first. The Contrat returned by the service comes back
						// unchanged, including null.
						Contrat retVal = base.InnerInterface.ChargerContratSuivantNumeroCompteComptableIndividualise(dossierId, idExercice, numeroContrat, numeroCompteComptable, criteresEtendue, out businessResult);
						return retVal;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex,i))
						{
							i++;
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
				// AfterCall gets the same name that BeforeCall received, so a hook that pairs the
				// two calls by name sees a matching start and end for this operation.
				this.AfterCall("ChargerContratSuivantNumeroCompteComptableIndividualise");
			}
		}
		
		/// <summary>
		/// idExercice is optional here and is passed through as null when absent.
		/// </summary>
		public virtual  System.Collections.Generic.List<Contrat> ChargerListeContrat(System.Guid dossierId, System.Nullable<System.Guid> idExercice, EnumCriteresEtendueContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult)
		{
			this.BeforeCall("ChargerListeContrat");
			try
			{
				int i =0;
				while (true)
				{
					try
					{
						// The list reference produced by the inner service is returned as is, and
						// this method does not filter or reorder it.
						System.Collections.Generic.List<Contrat> retVal = base.InnerInterface.ChargerListeContrat(dossierId, idExercice, criteresEtendue, out businessResult);
						return retVal;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex,i))
						{
							// Each new attempt sends the same dossierId, idExercice and
							// criteresEtendue again, so the list finally returned comes only from
							// the attempt that succeeded.
							i++;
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
				this.AfterCall("ChargerListeContrat");
			}
		}
		
		/// <summary>
		/// The out parameter is named br here. The value is the same kind of BusinessResult as in
		/// the other members.
		/// </summary>
		public virtual  System.Collections.Generic.List<Contrat> ChargerInformationsVehiculesSoumisTVS(System.Guid dossierId, System.Nullable<System.DateTime> dateDeclaration, out Lanlavik.Data.BusinessResult br)
		{
			// dateDeclaration may be null and is forwarded as null. This layer does not replace it
			// with a default date.
			this.BeforeCall("ChargerInformationsVehiculesSoumisTVS");
			try
			{
				int i =0;
				while (true)
				{
					try
					{
						System.Collections.Generic.List<Contrat> retVal = base.InnerInterface.ChargerInformationsVehiculesSoumisTVS(dossierId, dateDeclaration, out br);
						return retVal;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex,i))
						{
							i++;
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
				this.AfterCall("ChargerInformationsVehiculesSoumisTVS");
			}
		}
		
		/// <summary>
		/// Unlike ChargerListeContrat, this takes no idExercice, so only the dossier and the
		/// extension criteria reach the service.
		/// </summary>
		public virtual  System.Collections.Generic.List<Contrat> ChargerListeVehicule(System.Guid dossierId, EnumCriteresEtendueContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult)
		{
			this.BeforeCall("ChargerListeVehicule");
			try
			{
				int i =0;
				while (true)
				{
					try
					{
						// OnExceptionCall receives only the exception and the failure count, not
						// the operation name given to BeforeCall. It therefore cannot apply a
						// different retry rule per operation unless it relies on something else.
						System.Collections.Generic.List<Contrat> retVal = base.InnerInterface.ChargerListeVehicule(dossierId, criteresEtendue, out businessResult);
						return retVal;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex,i))
						{
							i++;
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
				this.AfterCall("ChargerListeVehicule");
			}
		}
		
		/// <summary>
		/// listIdContrat is a HashSet, so each id is sent at most once whatever the caller
		/// collected.
		/// </summary>
		public virtual System.Collections.Generic.List<Contrat> ChargerListeContratCompletSelonListeUid(System.Collections.Generic.HashSet<System.Guid> listIdContrat, EnumCriteresEtendueContrat criteresEtendue, System.Guid dossierId, System.Guid idExercice, out Lanlavik.Data.BusinessResult businessResult)
		{
			this.BeforeCall("ChargerListeContratCompletSelonListeUid");
			try
			{
				int i =0;
				while (true)
				{
					try
					{
						// The same HashSet instance is passed on every attempt. This method
						// neither copies nor changes it, and an empty set is forwarded like any
						// other.
						System.Collections.Generic.List<Contrat> retVal = base.InnerInterface.ChargerListeContratCompletSelonListeUid(listIdContrat, criteresEtendue, dossierId, idExercice, out businessResult);
						return retVal;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex,i))
						{
							i++;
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
				this.AfterCall("ChargerListeContratCompletSelonListeUid");
			}
		}

		public virtual void EnregistrerContrats(System.Collections.Generic.List<Contrat> contrats, System.Nullable<System.Guid> idExercice, EnumCriteresEtendueContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult)
		{
			this.BeforeCall("EnregistrerContrats");
			try
			{
				// A null or empty contrats list is not rejected here. Any exception it causes in
				// the inner service goes through OnExceptionCall like any other failure.
				int i =0;
				while (true)
				{
					try
					{
                        // Each retry sends the whole list again with the same arguments. Whether
                        // repeating a save that may have reached the service is harmless depends
                        // on the service.
                        base.InnerInterface.EnregistrerContrats(contrats, idExercice, criteresEtendue, out businessResult);
						return;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex,i))
						{
							i++;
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
				this.AfterCall("EnregistrerContrats");
			}
		}

		/// <summary>
		/// Results come back per key in listeBr rather than as a single BusinessResult.
		/// </summary>
		public virtual void EnregistrerContratsImport(System.Collections.Generic.List<Contrat> contrats, System.Collections.Generic.List<InfoClotureContrat> infoClotureContrats, out System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Data.BusinessResult> listeBr)
		{
			// contrats and infoClotureContrats are sent together in one call. This method does not
			// relate the entries of one list to the other.
			this.BeforeCall("EnregistrerContratsImport");
			try
			{
				int i =0;
				while (true)
				{
					try
					{
						// The whole import batch, contracts and closing information together, is
						// resent on each retry.
						base.InnerInterface.EnregistrerContratsImport(contrats, infoClotureContrats, out listeBr);
						return;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex,i))
						{
							i++;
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
				this.AfterCall("EnregistrerContratsImport");
			}
		}

		/// <summary>
		/// This overload and the next report the same hook name, "EnregistrerContrat". Only the
		/// next one returns the contract through contratOut.
		/// </summary>
		public virtual void EnregistrerContrat(Contrat contrat, System.Nullable<System.Guid> idExercice, EnumCriteresEtendueContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult)
		{
			this.BeforeCall("EnregistrerContrat");
			try
			{
				int i =0;
				while (true)
				{
					try
					{
						// idExercice may be null and is forwarded unchanged, as in
						// EnregistrerContrats.
						base.InnerInterface.EnregistrerContrat(contrat, idExercice, criteresEtendue, out businessResult);
						return;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex,i))
						{
							i++;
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
				this.AfterCall("EnregistrerContrat");
			}
		}
		
		/// <summary>
		/// This takes the same inputs as the overload above, plus contratOut, which receives the
		/// contract written by the inner call. contrat is a value parameter, so the caller's own
		/// reference is never replaced by this method.
		/// </summary>
		public virtual void EnregistrerContrat(Contrat contrat, System.Nullable<System.Guid> idExercice, EnumCriteresEtendueContrat criteresEtendue, out Contrat contratOut, out Lanlavik.Data.BusinessResult businessResult)
		{
			this.BeforeCall("EnregistrerContrat");
			try
			{
				int i =0;
				while (true)
				{
					try
					{
						base.InnerInterface.EnregistrerContrat(contrat, idExercice, criteresEtendue, out contratOut, out businessResult);
						return;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex,i))
						{
							i++;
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
				this.AfterCall("EnregistrerContrat");
			}
		}

		/// <summary>
		/// Unlike EnregistrerContrat, idExercice is a required Guid here, not nullable.
		/// </summary>
		public virtual void EnregistrerContratAvecRetourDatesModifs(Contrat contrat, System.Guid idExercice, EnumCriteresEtendueContrat criteresEtendue, out Contrat contratOut, out Lanlavik.Data.BusinessResult businessResult)
		{
			// This hook name belongs to this operation alone, so hooks can tell it apart from both
			// EnregistrerContrat overloads.
			this.BeforeCall("EnregistrerContratAvecRetourDatesModifs");
			try
			{
				int i =0;
				while (true)
				{
					try
					{
						// contratOut holds the contract written by the inner call, and this method
						// does not merge it back into contrat.
						base.InnerInterface.EnregistrerContratAvecRetourDatesModifs(contrat, idExercice, criteresEtendue, out contratOut, out businessResult);
						return;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex,i))
						{
							i++;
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
				this.AfterCall("EnregistrerContratAvecRetourDatesModifs");
			}
		}
		
		/// <summary>
		/// dossierId comes before idContrat here, the reverse of
		/// ObtenirDerniereDateFactureComptabilisee. Both are Guids, so a call site that swaps them
		/// still compiles and sends the wrong ids.
		/// </summary>
		public virtual void SupprimerContrat(System.Guid dossierId, System.Guid idContrat, out Lanlavik.Data.BusinessResult businessResult)
		{
			this.BeforeCall("SupprimerContrat");
			try
			{
				int i =0;
				while (true)
				{
					try
					{
						// A retried delete repeats the request for the same idContrat.
						base.InnerInterface.SupprimerContrat(dossierId, idContrat, out businessResult);
						// Returning from inside the try still runs the finally, so AfterCall
						// follows a successful delete before control goes back to the caller.
						return;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex,i))
						{
							i++;
						}
						else
						{
							// When OnExceptionCall declines, the exception is rethrown and
							// businessResult is not available to the caller for this call.
							throw;
						}
					}
				}
			}
			finally
			{
				this.AfterCall("SupprimerContrat");
			}
		}
		
		/// <summary>
		/// The nullable Guid result is returned unchanged from the service.
		/// </summary>
		public virtual System.Nullable<System.Guid> VerifierUniciteNumeroContrat(System.Guid dossierId, string numero, out Lanlavik.Data.BusinessResult businessResult)
		{
			this.BeforeCall("VerifierUniciteNumeroContrat");
			try
			{
				// A new attempt asks again with the same dossierId and numero, and only the answer
				// of the attempt that returned reaches the caller.
				int i =0;
				while (true)
				{
					try
					{
						System.Nullable<System.Guid> retVal = base.InnerInterface.VerifierUniciteNumeroContrat(dossierId, numero, out businessResult);
						return retVal;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex,i))
						{
							i++;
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
				this.AfterCall("VerifierUniciteNumeroContrat");
			}
		}
		
		/// <summary>
		/// idCompteContrat comes before dossierId here. The bool is returned exactly as the inner
		/// call produced it.
		/// </summary>
		public virtual bool EstCompteContratLieAContrat(System.Guid idCompteContrat, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult)
		{
			this.BeforeCall("EstCompteContratLieAContrat");
			try
			{
				int i =0;
				while (true)
				{
					try
					{
						bool retVal = base.InnerInterface.EstCompteContratLieAContrat(idCompteContrat, dossierId, out businessResult);
						return retVal;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex,i))
						{
							i++;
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
				this.AfterCall("EstCompteContratLieAContrat");
			}
		}
		
		/// <summary>
		/// Only dossierId is sent. The elements are EtablissementPourListe rather than Contrat,
		/// unlike the other methods here that return a bare List.
		/// </summary>
		public virtual System.Collections.Generic.List<EtablissementPourListe> ObtenirListeEtablissements(System.Guid dossierId, out Lanlavik.Data.BusinessResult br)
		{
			this.BeforeCall("ObtenirListeEtablissements");
			try
			{
				int i =0;
				while (true)
				{
					try
					{
						System.Collections.Generic.List<EtablissementPourListe> retVal = base.InnerInterface.ObtenirListeEtablissements(dossierId, out br);
						return retVal;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex,i))
						{
							i++;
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
				this.AfterCall("ObtenirListeEtablissements");
			}
		}
		
		/// <summary>
		/// This returns a nullable int, while ObtenirProchainNumeroOrdreContrat below returns a
		/// plain int. Callers must handle null here only.
		/// </summary>
		public virtual System.Nullable<int> ObtenirDernierNumeroOrdreContrat(System.Guid dossierId, System.Guid idCompteContrat, out Lanlavik.Data.BusinessResult br)
		{
			this.BeforeCall("ObtenirDernierNumeroOrdreContrat");
			try
			{
				int i =0;
				while (true)
				{
					try
					{
						// The nullable int is returned without a default, so a null from the
						// service stays null for the caller.
						System.Nullable<int> retVal = base.InnerInterface.ObtenirDernierNumeroOrdreContrat(dossierId, idCompteContrat, out br);
						return retVal;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex,i))
						{
							i++;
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
				this.AfterCall("ObtenirDernierNumeroOrdreContrat");
			}
		}
		
		public virtual int ObtenirProchainNumeroOrdreContrat(System.Guid dossierId, System.Guid idCompteContrat, out Lanlavik.Data.BusinessResult br)
		{
			this.BeforeCall("ObtenirProchainNumeroOrdreContrat");
			try
			{
				int i =0;
				while (true)
				{
					try
					{
						// Each attempt asks the service for the next number again, so the value
						// returned comes only from the last attempt. Nothing here derives it by
						// adding one to ObtenirDernierNumeroOrdreContrat.
						int retVal = base.InnerInterface.ObtenirProchainNumeroOrdreContrat(dossierId, idCompteContrat, out br);
						return retVal;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex,i))
						{
							i++;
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
				this.AfterCall("ObtenirProchainNumeroOrdreContrat");
			}
		}
		
		/// <summary>
		/// Only dossierId is sent, and the nullable date comes back unchanged, including null.
		/// </summary>
		public virtual System.Nullable<System.DateTime> ObtenirDatePremierContrat(System.Guid dossierId, out Lanlavik.Data.BusinessResult br)
		{
			this.BeforeCall("ObtenirDatePremierContrat");
			try
			{
				int i =0;
				while (true)
				{
					try
					{
						System.Nullable<System.DateTime> retVal = base.InnerInterface.ObtenirDatePremierContrat(dossierId, out br);
						return retVal;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex,i))
						{
							i++;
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
				this.AfterCall("ObtenirDatePremierContrat");
			}
		}
		
		/// <summary>
		/// idContrat comes first and dossierId second, as in the first ChargerContrat. The nullable
		/// date is returned unchanged.
		/// </summary>
		public virtual System.Nullable<System.DateTime> ObtenirDerniereDateFactureComptabilisee(System.Guid idContrat, System.Guid dossierId, out Lanlavik.Data.BusinessResult br)
		{
			this.BeforeCall("ObtenirDerniereDateFactureComptabilisee");
			try
			{
				int i =0;
				while (true)
				{
					try
					{
						System.Nullable<System.DateTime> retVal = base.InnerInterface.ObtenirDerniereDateFactureComptabilisee(idContrat, dossierId, out br);
						return retVal;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex,i))
						{
							i++;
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
				this.AfterCall("ObtenirDerniereDateFactureComptabilisee");
			}
		}
		
		/// <summary>
		/// Like the other operations, businessResult here is returned through an out parameter.
		/// </summary>
		public virtual void ModifierStatutEcheancesContrats(System.Guid dossierId, System.Guid idExercice, System.Collections.Generic.HashSet<System.Guid> listeIdContrat, System.DateTime dateReference, out Lanlavik.Data.BusinessResult businessResult)
		{
			this.BeforeCall("ModifierStatutEcheancesContrats");
			try
			{
				// An empty listeIdContrat is still forwarded, because this method does not skip
				// the call when there is nothing in the set.
				int i =0;
				while (true)
				{
					try
					{
						// listeIdContrat is a HashSet, so duplicate ids never reach the service.
						base.InnerInterface.ModifierStatutEcheancesContrats(dossierId, idExercice, listeIdContrat, dateReference, out businessResult);
						return;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex,i))
						{
							i++;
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
				// AfterCall receives only the operation name, even when the last attempt failed. A
				// hook therefore cannot tell success from failure through this argument.
				this.AfterCall("ModifierStatutEcheancesContrats");
			}
		}
		
		/// <summary>
		/// The two dates have the same type, so a call site that swaps DateDebut and DateFin still
		/// compiles and the values are passed on in that swapped order.
		/// </summary>
		public virtual void AnnulerComptabilisationAutomatiqueEcheancesContrats(System.Guid dossierId, System.DateTime DateDebut, System.DateTime DateFin, out Lanlavik.Data.BusinessResult businessResult)
		{
			this.BeforeCall("AnnulerComptabilisationAutomatiqueEcheancesContrats");
			try
			{
				int i =0;
				while (true)
				{
					try
					{
						// DateDebut and DateFin are forwarded as given, with no range check on
						// this side. A retry repeats the request over the same dates.
						base.InnerInterface.AnnulerComptabilisationAutomatiqueEcheancesContrats(dossierId, DateDebut, DateFin, out businessResult);
						return;
					}
					catch (System.Exception ex)
					{
						if (this.OnExceptionCall(ex,i))
						{
							i++;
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
				this.AfterCall("AnnulerComptabilisationAutomatiqueEcheancesContrats");
			}
		}

        #region Code_Implementation_Interface_Preferences
        /// <summary>
        /// In the preference members, the BusinessResult is the return value rather than an out
        /// parameter. Overloads with and without idMasque share one hook name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                // The contract members read base.InnerInterface, but the preference members read
                // this.InnerInterface. The two differ only if a class derived from this one
                // overrides that property.
                int i = 0;
                while (true)
                {
                    try
                    {
                        // The cast sits inside the try, so if InnerInterface does not implement
                        // IPreferenceValeurService<CO_PrefContrat>, the InvalidCastException goes
                        // to OnExceptionCall like a service fault. It may be retried rather than
                        // surfacing at once.
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>> retVal = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>)(this.InnerInterface)).ChargerAggregatPreferenceValeur(contexte, idConcept);
                        return retVal;
                    }
                    catch (System.Exception ex)
                    {
                        // The failure count starts at 0 for each public call, as in the contract
                        // members, so preference calls follow the same OnExceptionCall retry rule.
                        if (this.OnExceptionCall(ex, i))
                        {
                            i++;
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
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// idMasque may be null and is forwarded unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // The cast is evaluated again on every attempt. A failed cast therefore
                        // fails the same way on each retry until OnExceptionCall declines.
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>> retVal = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>)(this.InnerInterface)).ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                        return retVal;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i++;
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
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// This overload takes neither contexte nor idMasque, so only idConcept reaches the
        /// service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat> ChargerSynthesePreferenceValeur(System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // The result wraps a CO_PrefContrat directly, whereas
                        // ChargerAggregatPreferenceValeur wraps an AggregatPreferenceValeur of
                        // that type.
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat> retVal = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>)(this.InnerInterface)).ChargerSynthesePreferenceValeur(idConcept);
                        return retVal;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i++;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// The four ChargerSynthesePreferenceValeur overloads all report
        /// "ChargerSynthesePreferenceValeur" to the hooks.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat> retVal = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>)(this.InnerInterface)).ChargerSynthesePreferenceValeur(idConcept, idMasque);
                        return retVal;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i++;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// A caller passing exactly contexte and idConcept binds to this overload, because the
        /// idMasque variant has no default value and needs a third argument.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat> retVal = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>)(this.InnerInterface)).ChargerSynthesePreferenceValeur(contexte, idConcept);
                        return retVal;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i++;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// A null idMasque is forwarded to the three-argument inner method. It is not redirected to
        /// the two-argument overload.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat> retVal = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>)(this.InnerInterface)).ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                        return retVal;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i++;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// entite is the last parameter in both overloads, and in the longer one idMasque sits
        /// between idConcept and entite. A failure the service reports inside the returned
        /// BusinessResult does not cause a retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // A retried save sends the same entite again for the same contexte and
                        // idConcept.
                        Lanlavik.Data.BusinessResult retVal = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>)(this.InnerInterface)).EnregistrerPreferenceValeur(contexte, idConcept, entite);
                        // Returning retVal inside the try runs the finally first, so AfterCall
                        // fires before the caller receives the BusinessResult.
                        return retVal;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i++;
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
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }

        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // This differs from the overload above only by idMasque, which may be null
                        // and is forwarded as given.
                        Lanlavik.Data.BusinessResult retVal = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>)(this.InnerInterface)).EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                        return retVal;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i++;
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
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        #endregion

        #region Code_Implementation_Interface_Preference_Compta
        /// <summary>
        /// idCategorie is forwarded without any check on this side.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.PrefContrat>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            // For every preference member of this class to run without a cast failure,
            // InnerInterface has to implement both IPreferenceValeurService<CO_PrefContrat> and
            // IPreferenceComptaService<PrefContrat>.
            this.BeforeCall("ChargerListePreferenceCompta");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // This cast targets IPreferenceComptaService<PrefContrat>, a different
                        // interface and type argument from the CO_PrefContrat region above. A
                        // failed cast is handled by OnExceptionCall in the same way.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.PrefContrat>>> retVal = ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.PrefContrat>)(this.InnerInterface)).ChargerListePreferenceCompta(idCategorie);
                        // The list comes back inside the BusinessResult wrapper, unlike the
                        // contract list operations, which return a bare List with a separate out
                        // businessResult.
                        return retVal;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i++;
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
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }
        #endregion
	}
}
