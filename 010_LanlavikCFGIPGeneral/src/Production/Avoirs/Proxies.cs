/*
 * Wraps calls to two services named after 'avoir' operations so that each public method brackets
 * its work with BeforeCall and AfterCall and runs it in a retry loop whose continuation is decided
 * by OnExceptionCall. The two _Proxy classes pack each argument into a SingleChannelCallParameter
 * and dispatch through CallMethod by interface type and method-name string, then cast the returned
 * object back to the declared BusinessResult type. The two _Adapter classes skip that packing and
 * call InnerInterface directly. TransactionAvoirServiceDynamic_ForWCF_Adapter exposes
 * ITransactionAvoirService over an ITransactionAvoirServiceDynamic_ForWCF inner object, and
 * TransactionAvoirService_Adapter does the reverse, so the pair links the two contracts.
 */
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
	#region IOperationAvoirRemboursementService

	// <summary>
	// Service for the business process 'Operation d'avoir' within 'Eclat'
	// (Service pour le processus métier 'Opération d'avoir' de 'Eclat')
	// </summary>
	public class IOperationAvoirRemboursementService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IOperationAvoirRemboursementService, Lanlavik.ServiceModel.IServiceBase
	{
		/// <summary>
		/// Hands the caller, service provider and client context to SingleChannelProxyBase; the
		/// class declares no fields, so dispatch, hooks and retry policy all come from that base.
		/// </summary>
		public IOperationAvoirRemboursementService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) {}
		/// <summary>
		/// Returns the non-generic BusinessResult that CallMethod yields for this id. Every method
		/// of the class repeats the same BeforeCall, retry loop and AfterCall shape, so a change to
		/// that shape must be made in each one.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult Verrouiller(System.Guid id)
		{
			// BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
			// call.
			BeforeCall("Verrouiller");
			try
			{
				// Counts retries already granted: the first failure reaches OnExceptionCall with
				// 0, and the count rises only when a retry is allowed.
				int retryNumber = 0;
				// The loop has no bound of its own; it ends only by returning a result or by
				// rethrowing once OnExceptionCall returns false.
				while(true)
				{
					try
					{
						// Created inside the loop, so it is rebuilt on every attempt; its type
						// comes from typeof rather than from the value, so it stays the declared
						// Guid type.
						SingleChannelCallParameter id_call = new SingleChannelCallParameter(id, typeof(System.Guid), SingleChannelCallParameterModifier.In);
						// Dispatches by interface type and a string literal method name, so
						// renaming Verrouiller on the interface leaves this text unchanged. Any
						// exception, including a failed cast of the returned object, goes to the
						// catch below.
						Lanlavik.Data.BusinessResult result = (Lanlavik.Data.BusinessResult)CallMethod(typeof(IOperationAvoirRemboursementService), "Verrouiller", new SingleChannelCallParameter[]{id_call});
						return (Lanlavik.Data.BusinessResult)result;
					}
					catch(System.Exception ex)
					{
						// Trace: attempt 1 throws, OnExceptionCall(ex, 0) returns true,
						// retryNumber becomes 1 and the loop repeats. If attempt 2 throws and
						// OnExceptionCall(ex, 1) returns false, the bare throw rethrows ex with
						// its original stack trace.
						if(OnExceptionCall(ex, retryNumber)) retryNumber++; else throw;
					}
				}
			}
			finally
			{
				// Runs once per public call, after the final return or the rethrow, however many
				// attempts the loop made.
				AfterCall("Verrouiller");
			}
		}
		/// <summary>
		/// Sends the operation and its third-party account movement as two In parameters, listed in
		/// the array in signature order.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement> Enregistrer(Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement remboursement, Lanlavik.CFGIP.General.Production.Avoirs.ComptabilisationOperationAvoirRemboursementMouvementCompteTiers mouvementCompteTiers)
		{
			BeforeCall("Enregistrer");
			try
			{
				int retryNumber = 0;
				while(true)
				{
					try
					{
						SingleChannelCallParameter remboursement_call = new SingleChannelCallParameter(remboursement, typeof(Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter mouvementCompteTiers_call = new SingleChannelCallParameter(mouvementCompteTiers, typeof(Lanlavik.CFGIP.General.Production.Avoirs.ComptabilisationOperationAvoirRemboursementMouvementCompteTiers), SingleChannelCallParameterModifier.In);
						// If CallMethod returns an object of another type, this cast throws inside
						// the try, and that exception gets the same retry decision as any other.
						Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement> result = (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement>)CallMethod(typeof(IOperationAvoirRemboursementService), "Enregistrer", new SingleChannelCallParameter[]{remboursement_call, mouvementCompteTiers_call});
						return (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement>)result;
					}
					catch(System.Exception ex)
					{
						if(OnExceptionCall(ex, retryNumber)) retryNumber++; else throw;
					}
				}
			}
			finally
			{
				AfterCall("Enregistrer");
			}
		}
		/// <summary>
		/// Same dispatch as Enregistrer, but the first parameter is an
		/// OperationAvoirRemboursementAnnulation. The second reuses the movement type that
		/// Enregistrer takes.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement> AnnulerRemboursement(Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursementAnnulation demandeAnnulation, Lanlavik.CFGIP.General.Production.Avoirs.ComptabilisationOperationAvoirRemboursementMouvementCompteTiers mouvementCompteTiersAnnulation)
		{
			BeforeCall("AnnulerRemboursement");
			try
			{
				int retryNumber = 0;
				while(true)
				{
					try
					{
						SingleChannelCallParameter demandeAnnulation_call = new SingleChannelCallParameter(demandeAnnulation, typeof(Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursementAnnulation), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter mouvementCompteTiersAnnulation_call = new SingleChannelCallParameter(mouvementCompteTiersAnnulation, typeof(Lanlavik.CFGIP.General.Production.Avoirs.ComptabilisationOperationAvoirRemboursementMouvementCompteTiers), SingleChannelCallParameterModifier.In);
						// The literal "AnnulerRemboursement" also appears in BeforeCall and
						// AfterCall; the three are separate copies and are not tied to one
						// another.
						Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement> result = (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement>)CallMethod(typeof(IOperationAvoirRemboursementService), "AnnulerRemboursement", new SingleChannelCallParameter[]{demandeAnnulation_call, mouvementCompteTiersAnnulation_call});
						return (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement>)result;
					}
					catch(System.Exception ex)
					{
						if(OnExceptionCall(ex, retryNumber)) retryNumber++; else throw;
					}
				}
			}
			finally
			{
				AfterCall("AnnulerRemboursement");
			}
		}
		/// <summary>
		/// Reads one OperationAvoirRemboursement by Guid; nothing here checks for Guid.Empty, so
		/// that value is sent like any other.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement> LireParId(System.Guid id)
		{
			BeforeCall("LireParId");
			try
			{
				int retryNumber = 0;
				while(true)
				{
					try
					{
						SingleChannelCallParameter id_call = new SingleChannelCallParameter(id, typeof(System.Guid), SingleChannelCallParameterModifier.In);
						// A null result from CallMethod passes the cast and is returned as null;
						// only a non-null object of the wrong type makes the cast throw.
						Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement> result = (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement>)CallMethod(typeof(IOperationAvoirRemboursementService), "LireParId", new SingleChannelCallParameter[]{id_call});
						return (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement>)result;
					}
					catch(System.Exception ex)
					{
						if(OnExceptionCall(ex, retryNumber)) retryNumber++; else throw;
					}
				}
			}
			finally
			{
				AfterCall("LireParId");
			}
		}
		/// <summary>
		/// Sends the filter and the pagination settings as separate parameters and returns the
		/// PaginationFiltreReponse inside the BusinessResult. No paging loop runs here: each call
		/// covers only the one PaginationFiltre given.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.PaginationFiltreReponse<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement>> LireSuivantFiltre(Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursementFiltre filtre, Lanlavik.CFGIP.Common.PaginationFiltre pagination)
		{
			BeforeCall("LireSuivantFiltre");
			try
			{
				int retryNumber = 0;
				while(true)
				{
					try
					{
						SingleChannelCallParameter filtre_call = new SingleChannelCallParameter(filtre, typeof(Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursementFiltre), SingleChannelCallParameterModifier.In);
						// The pagination parameter is typed through typeof(PaginationFiltre), so a
						// null pagination still travels with its declared type.
						SingleChannelCallParameter pagination_call = new SingleChannelCallParameter(pagination, typeof(Lanlavik.CFGIP.Common.PaginationFiltre), SingleChannelCallParameterModifier.In);
						Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.PaginationFiltreReponse<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement>> result = (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.PaginationFiltreReponse<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement>>)CallMethod(typeof(IOperationAvoirRemboursementService), "LireSuivantFiltre", new SingleChannelCallParameter[]{filtre_call, pagination_call});
						return (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.Common.PaginationFiltreReponse<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement>>)result;
					}
					catch(System.Exception ex)
					{
						if(OnExceptionCall(ex, retryNumber)) retryNumber++; else throw;
					}
				}
			}
			finally
			{
				AfterCall("LireSuivantFiltre");
			}
		}
		/// <summary>
		/// Récupérer l'identifiant des remboursements d'annulation d'un remboursement
		/// <para>
		/// 		Retourne la liste d'identifiants des remboursements d'annulation pour les remboursements
		/// 		dont les identifiants sont passés en paramètre.
		/// 	</para>
		/// <para>Lance une exception si une erreur technique survient.</para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Guid>> ChargerIdAnnulationRemboursementDepuisIdInitial(System.Collections.Generic.List<System.Guid> listeRemboursementInitialId)
		{
			// The hook name is the full method name, matching the string given to CallMethod and
			// AfterCall.
			BeforeCall("ChargerIdAnnulationRemboursementDepuisIdInitial");
			try
			{
				int retryNumber = 0;
				while(true)
				{
					try
					{
						// The whole list travels as one parameter typed List<Guid>; a null or
						// empty list is wrapped the same way, with no check before the call.
						SingleChannelCallParameter listeRemboursementInitialId_call = new SingleChannelCallParameter(listeRemboursementInitialId, typeof(System.Collections.Generic.List<System.Guid>), SingleChannelCallParameterModifier.In);
						// The declared result is a Dictionary<Guid, Guid>, so the cast below fails
						// unless CallMethod returns exactly that dictionary type or null.
						Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Guid>> result = (Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Guid>>)CallMethod(typeof(IOperationAvoirRemboursementService), "ChargerIdAnnulationRemboursementDepuisIdInitial", new SingleChannelCallParameter[]{listeRemboursementInitialId_call});
						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Guid>>)result;
					}
					catch(System.Exception ex)
					{
						if(OnExceptionCall(ex, retryNumber)) retryNumber++; else throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerIdAnnulationRemboursementDepuisIdInitial");
			}
		}
	}
	#endregion IOperationAvoirRemboursementService
	
	#region ITransactionAvoirServiceDynamic
	
	/// <summary>
	/// Implements ITransactionAvoirService on
	/// ServiceProxyBase&lt;ITransactionAvoirServiceDynamic_ForWCF&gt;. Each method passes its
	/// arguments unchanged to the matching method of InnerInterface, inside the same BeforeCall,
	/// retry and AfterCall frame the proxies use.
	/// </summary>
	public class TransactionAvoirServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ITransactionAvoirServiceDynamic_ForWCF>, ITransactionAvoirService, Lanlavik.ServiceModel.IServiceBase
	{
		/// <summary>
		/// Passes the endpoint configuration name, the WCF configuration file, the context and the
		/// service provider to the base class; this constructor does no setup of its own.
		/// </summary>
		public TransactionAvoirServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {}
		/// <summary>
		/// There is no parameter packing and no cast: the typed result of
		/// InnerInterface.Enregistrer is returned as it comes.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir> Enregistrer(Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir transactionAvoir, Lanlavik.CFGIP.General.Production.Avoirs.IFournisseurDonneesExternesPourTransactionAvoirRules fournisseurDonneesExternes)
		{
			BeforeCall("Enregistrer");
			try
			{
				int retryNumber = 0;
				while(true)
				{
					try
					{
						// InnerInterface is read afresh on each attempt, so a retry uses whatever
						// inner object the base exposes at that moment.
						Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir> result = InnerInterface.Enregistrer(transactionAvoir, fournisseurDonneesExternes);
						return result;
					}
					catch (System.Exception ex)
					{
						// OnExceptionCall gets the same zero-based retry count as in the proxies;
						// a false answer rethrows the original exception unchanged.
						if (OnExceptionCall(ex, retryNumber)) retryNumber ++; else throw;
					}
				}
			}
			finally
			{
				AfterCall("Enregistrer");
			}
		}
		/// <summary>
		/// Forwards the Guid unchanged; like Enregistrer, it keeps no state between attempts apart
		/// from retryNumber.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir> LireParId(System.Guid id)
		{
			BeforeCall("LireParId");
			try
			{
				int retryNumber = 0;
				while(true)
				{
					try
					{
						Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir> result = InnerInterface.LireParId(id);
						return result;
					}
					catch (System.Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber)) retryNumber ++; else throw;
					}
				}
			}
			finally
			{
				// The hook names here repeat the interface method names, so they match those used
				// by ITransactionAvoirService_Proxy for the same operations.
				AfterCall("LireParId");
			}
		}
		/// <summary>
		/// Annule une transaction d'avoir
		/// <para>Annule la transaction d'avoir passée en paramètre.</para>
		/// <para>Si des opérations d'avoir rembousement existent elles sont aussi annulées.</para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AnnulerTransaction(Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoirSuppression demandeSuppression, Lanlavik.CFGIP.General.Production.Avoirs.IFournisseurDonneesExternesPourTransactionAvoirRules fournisseurDonneesExternes)
		{
			BeforeCall("AnnulerTransaction");
			try
			{
				int retryNumber = 0;
				while(true)
				{
					try
					{
						// Passes the TransactionAvoirSuppression and the external-data provider
						// straight through; the result is the non-generic BusinessResult, so no
						// TransactionAvoir comes back.
						Lanlavik.Data.BusinessResult result = InnerInterface.AnnulerTransaction(demandeSuppression, fournisseurDonneesExternes);
						return result;
					}
					catch (System.Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber)) retryNumber ++; else throw;
					}
				}
			}
			finally
			{
				// As in the other methods, AfterCall follows only the last attempt, whether it
				// returned or rethrew.
				AfterCall("AnnulerTransaction");
			}
		}
	}
	
	#endregion ITransactionAvoirServiceDynamic
	
	#region ITransactionAvoirService

	/// <summary>
	/// Mirrors the adapter above: built on StandardServiceStubBase&lt;ITransactionAvoirService&gt;,
	/// it implements ITransactionAvoirServiceDynamic_ForWCF and forwards each call to
	/// InnerInterface from that stub base.
	/// </summary>
	public class TransactionAvoirService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ITransactionAvoirService>, ITransactionAvoirServiceDynamic_ForWCF
	{
		/// <summary>
		/// Enregistre (création ou modification) la transaction d'avoir passée en paramètre
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir> Enregistrer(Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir transactionAvoir, Lanlavik.CFGIP.General.Production.Avoirs.IFournisseurDonneesExternesPourTransactionAvoirRules fournisseurDonneesExternes)
		{
			// This stub applies its own BeforeCall and AfterCall and its own retry loop. An
			// exception that escapes it after OnExceptionCall refuses a retry can therefore reach
			// a calling adapter, which makes a separate retry decision.
			BeforeCall("Enregistrer");
			try
			{
				int retryNumber = 0;
				while(true)
				{
					try
					{
						// fournisseurDonneesExternes is passed on as the same reference, with no
						// wrapping or copy made here.
						Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir> result = InnerInterface.Enregistrer(transactionAvoir, fournisseurDonneesExternes);
						return result;
					}
					catch (System.Exception ex)
					{
						// A retry re-invokes InnerInterface.Enregistrer with the same arguments,
						// so whatever the first attempt changed in those objects is seen by the
						// next.
						if (OnExceptionCall(ex, retryNumber)) retryNumber ++; else throw;
					}
				}
			}
			finally
			{
				AfterCall("Enregistrer");
			}
		}
		/// <summary>
		/// Renvoie la transaction d'avoir correspondant à l'identifiant unique passé en paramètre
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir> LireParId(System.Guid id)
		{
			// Same pattern for LireParId; the Guid is a value type, so each attempt receives the
			// same unchanged value.
			BeforeCall("LireParId");
			try
			{
				int retryNumber = 0;
				while(true)
				{
					try
					{
						Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir> result = InnerInterface.LireParId(id);
						return result;
					}
					catch (System.Exception ex)
					{
						if (OnExceptionCall(ex, retryNumber)) retryNumber ++; else throw;
					}
				}
			}
			finally
			{
				AfterCall("LireParId");
			}
		}
		/// <summary>
		/// Annule une transaction d'avoir
		/// <para>Annule la transaction d'avoir passée en paramètre.</para>
		/// <para>Si des opérations d'avoir rembousement existent elles sont aussi annulées.</para>
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AnnulerTransaction(Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoirSuppression demandeSuppression, Lanlavik.CFGIP.General.Production.Avoirs.IFournisseurDonneesExternesPourTransactionAvoirRules fournisseurDonneesExternes)
		{
			// Same forwarding for AnnulerTransaction; only the BusinessResult from the inner call
			// is returned.
			BeforeCall("AnnulerTransaction");
			try
			{
				int retryNumber = 0;
				while(true)
				{
					try
					{
						Lanlavik.Data.BusinessResult result = InnerInterface.AnnulerTransaction(demandeSuppression, fournisseurDonneesExternes);
						return result;
					}
					catch (System.Exception ex)
					{
						// The retry count starts at 0 on every public call, because retryNumber is
						// a local declared before the loop.
						if (OnExceptionCall(ex, retryNumber)) retryNumber ++; else throw;
					}
				}
			}
			finally
			{
				AfterCall("AnnulerTransaction");
			}
		}
	}
	#endregion ITransactionAvoirService
	#region ITransactionAvoirService

	// <summary>
	//  Service créant et annulant les transactions d'Avoirs au sein du processus métier 'Operation
	//  d'avoir' de 'Eclat'
	// (Service pour le processus métier 'Opération d'avoir' de 'Eclat')
	// </summary>
	public class ITransactionAvoirService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ITransactionAvoirService, Lanlavik.ServiceModel.IServiceBase
	{
		/// <summary>
		/// Built the same way as IOperationAvoirRemboursementService_Proxy, but dispatches against
		/// typeof(ITransactionAvoirService).
		/// </summary>
		public ITransactionAvoirService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) {}
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir> Enregistrer(Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir transactionAvoir, Lanlavik.CFGIP.General.Production.Avoirs.IFournisseurDonneesExternesPourTransactionAvoirRules fournisseurDonneesExternes)
		{
			BeforeCall("Enregistrer");
			try
			{
				int retryNumber = 0;
				while(true)
				{
					try
					{
						SingleChannelCallParameter transactionAvoir_call = new SingleChannelCallParameter(transactionAvoir, typeof(Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir), SingleChannelCallParameterModifier.In);
						// The provider parameter is typed as the interface
						// IFournisseurDonneesExternesPourTransactionAvoirRules via typeof,
						// whatever concrete class the caller passes.
						SingleChannelCallParameter fournisseurDonneesExternes_call = new SingleChannelCallParameter(fournisseurDonneesExternes, typeof(Lanlavik.CFGIP.General.Production.Avoirs.IFournisseurDonneesExternesPourTransactionAvoirRules), SingleChannelCallParameterModifier.In);
						// Both parameters are In only; the array order, transactionAvoir then
						// provider, follows the method signature.
						Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir> result = (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir>)CallMethod(typeof(ITransactionAvoirService), "Enregistrer", new SingleChannelCallParameter[]{transactionAvoir_call, fournisseurDonneesExternes_call});
						return (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir>)result;
					}
					catch(System.Exception ex)
					{
						if(OnExceptionCall(ex, retryNumber)) retryNumber++; else throw;
					}
				}
			}
			finally
			{
				AfterCall("Enregistrer");
			}
		}
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir> LireParId(System.Guid id)
		{
			BeforeCall("LireParId");
			try
			{
				int retryNumber = 0;
				while(true)
				{
					try
					{
						SingleChannelCallParameter id_call = new SingleChannelCallParameter(id, typeof(System.Guid), SingleChannelCallParameterModifier.In);
						// Same single-Guid packing as LireParId in the first proxy, but the result
						// is cast to a BusinessResult of TransactionAvoir.
						Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir> result = (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir>)CallMethod(typeof(ITransactionAvoirService), "LireParId", new SingleChannelCallParameter[]{id_call});
						return (Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoir>)result;
					}
					catch(System.Exception ex)
					{
						if(OnExceptionCall(ex, retryNumber)) retryNumber++; else throw;
					}
				}
			}
			finally
			{
				AfterCall("LireParId");
			}
		}
		public virtual Lanlavik.Data.BusinessResult AnnulerTransaction(Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoirSuppression demandeSuppression, Lanlavik.CFGIP.General.Production.Avoirs.IFournisseurDonneesExternesPourTransactionAvoirRules fournisseurDonneesExternes)
		{
			BeforeCall("AnnulerTransaction");
			try
			{
				int retryNumber = 0;
				while(true)
				{
					try
					{
						// Wraps the TransactionAvoirSuppression and the provider as In parameters,
						// in signature order.
						SingleChannelCallParameter demandeSuppression_call = new SingleChannelCallParameter(demandeSuppression, typeof(Lanlavik.CFGIP.General.Production.Avoirs.TransactionAvoirSuppression), SingleChannelCallParameterModifier.In);
						SingleChannelCallParameter fournisseurDonneesExternes_call = new SingleChannelCallParameter(fournisseurDonneesExternes, typeof(Lanlavik.CFGIP.General.Production.Avoirs.IFournisseurDonneesExternesPourTransactionAvoirRules), SingleChannelCallParameterModifier.In);
						// The non-generic BusinessResult cast throws inside the try if CallMethod
						// returns another type, so that failure also goes to OnExceptionCall.
						Lanlavik.Data.BusinessResult result = (Lanlavik.Data.BusinessResult)CallMethod(typeof(ITransactionAvoirService), "AnnulerTransaction", new SingleChannelCallParameter[]{demandeSuppression_call, fournisseurDonneesExternes_call});
						return (Lanlavik.Data.BusinessResult)result;
					}
					catch(System.Exception ex)
					{
						if(OnExceptionCall(ex, retryNumber)) retryNumber++; else throw;
					}
				}
			}
			finally
			{
				// Runs once after the loop ends, so a maintainer adding cleanup here gets exactly
				// one call per AnnulerTransaction.
				AfterCall("AnnulerTransaction");
			}
		}
	}
	#endregion ITransactionAvoirService
}
