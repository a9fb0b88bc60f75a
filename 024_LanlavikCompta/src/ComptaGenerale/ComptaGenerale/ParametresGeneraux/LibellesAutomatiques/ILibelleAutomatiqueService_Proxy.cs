/*
 * Client-side implementation of ILibelleAutomatiqueService in which every interface method is
 * forwarded as a remote call through the SingleChannelProxyBase base class. Each method follows
 * the same path. It calls BeforeCall with its own name, packs its arguments into
 * SingleChannelCallParameter values in declaration order, and passes them to base.CallMethod with
 * the interface type and method name. It then casts the returned object to the declared result
 * type. Exceptions go to OnExceptionCall with the current attempt count, which decides between
 * another attempt and a rethrow, and AfterCall runs in a finally block. The class holds no state
 * of its own; everything it needs comes from the base built by the constructor.
 */
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
    {
	/// <summary>
	/// Proxy with no fields of its own. Every member relies on the caller, service provider and
	/// client context handed to the base constructor, and every method is virtual so a subclass can
	/// override individual calls.
	/// </summary>
	public class ILibelleAutomatiqueService_Proxy : SingleChannelProxyBase, ILibelleAutomatiqueService
	{	
        #region Constructeurs
        /// <summary>
        /// Passes all three dependencies straight to the base class; BeforeCall, CallMethod,
        /// OnExceptionCall and AfterCall all work from what the base stores here.
        /// </summary>
        public ILibelleAutomatiqueService_Proxy( SingleChannelCaller caller, ServiceProvider serviceProvider,Lanlavik.ServiceModel.ClientContextBase clientContext ) : base(caller, serviceProvider,clientContext) {}
        #endregion
				
        #region ILibelleAutomatiqueService Members
		/// <summary>
		/// Loads a dossier's automatic labels for a domain and loading context in one call, with no
		/// paging key, unlike the two paginated methods that follow.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<List<LibelleAutomatique> > ChargerListeLibellesAutomatiquesDossier(Int32   domaineId,
			System.Guid   dossierId,
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ContexteLibelleAuto  contexteChargement
			)
		{
			// Runs once per public call, not once per attempt, because it sits outside the retry
			// loop; the matching AfterCall in the finally block likewise runs once.
			base.BeforeCall("ChargerListeLibellesAutomatiquesDossier");
			try
			{
				// Attempt counter local to this call, so each new call starts again from zero
				// regardless of earlier failures.
				int retryCount = 0;	 
				// The loop is left only by returning a result or by rethrowing; a retry approved
				// by OnExceptionCall simply starts the body again.
				while (true)
				{
					try
					{
						// Parameters are rebuilt on each attempt, and their order must match the
						// remote method's signature, because they are passed positionally to
						// CallMethod.
						SingleChannelCallParameter methodCallerParam0 = new SingleChannelCallParameter(domaineId, typeof(System.Int32));
						SingleChannelCallParameter methodCallerParam1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
						SingleChannelCallParameter methodCallerParam2 = new SingleChannelCallParameter(contexteChargement, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ContexteLibelleAuto));
						// CallMethod returns an object that is cast here. If it held another type,
						// the InvalidCastException would be raised inside the try and go through
						// the same OnExceptionCall retry decision as a transport error.
						Lanlavik.Data.BusinessResult<List<LibelleAutomatique> > result = (Lanlavik.Data.BusinessResult<List<LibelleAutomatique> >)base.CallMethod(typeof(ILibelleAutomatiqueService), 
																						"ChargerListeLibellesAutomatiquesDossier", 
																						methodCallerParam0,
																						methodCallerParam1,
																						methodCallerParam2);
						return result;
					}
					catch (Exception ex)
					{
						// Example: the first failure calls OnExceptionCall(ex, 0); if it returns
						// true, retryCount becomes 1 and the call is rebuilt and sent again. If
						// the next failure gets false from OnExceptionCall(ex, 1), the loop ends
						// by rethrowing. Any limit on attempts lives entirely in OnExceptionCall.
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
							continue;
						}
						// A bare throw rethrows the caught exception with its original stack
						// trace, so callers see the real failure rather than a new exception from
						// the proxy.
						throw;
					}
				}
			}
			finally
			{
				// The name string here must stay identical to the one given to BeforeCall and
				// CallMethod; all three are separate literals that a rename has to update
				// together.
				base.AfterCall("ChargerListeLibellesAutomatiquesDossier");
			}
		}
		
		/// <summary>
		/// Page-by-page variant of the dossier load. The result carries an Int64? key type
		/// alongside the list, and the key argument is nullable, so a null cle is a value the proxy
		/// forwards.
		/// </summary>
		public virtual Lanlavik.Data.PaginatedBusinessResult<Int64?,List<LibelleAutomatique> > ChargerListeLibelleAutomatiqueParPage(Int32   domaineId,
			System.Guid   dossierId,
			Int64?  cle,
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ContexteLibelleAuto  contexteChargement
			)
		{
			base.BeforeCall("ChargerListeLibelleAutomatiqueParPage");
			try
			{
				int retryCount = 0;	 
				while (true)
				{
					try
					{
						SingleChannelCallParameter methodCallerParam0 = new SingleChannelCallParameter(domaineId, typeof(System.Int32));
						SingleChannelCallParameter methodCallerParam1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
						// The explicit Nullable<Int64> type matters when cle is null, since a null
						// argument has no runtime type from which the parameter type could be
						// read.
						SingleChannelCallParameter methodCallerParam2 = new SingleChannelCallParameter(cle, typeof(System.Nullable<System.Int64>));
						SingleChannelCallParameter methodCallerParam3 = new SingleChannelCallParameter(contexteChargement, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ContexteLibelleAuto));
						Lanlavik.Data.PaginatedBusinessResult<Int64?,List<LibelleAutomatique> > result = (Lanlavik.Data.PaginatedBusinessResult<Int64?,List<LibelleAutomatique> >)base.CallMethod(typeof(ILibelleAutomatiqueService), 
																						"ChargerListeLibelleAutomatiqueParPage", 
																						methodCallerParam0,
																						methodCallerParam1,
																						methodCallerParam2,
																						methodCallerParam3);
						return result;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerListeLibelleAutomatiqueParPage");
			}
		}
		
		/// <summary>
		/// Paged load of labels for a list of dossier-to-etalon links rather than a single dossier.
		/// Here the paging key is Int32?, not the Int64? used by
		/// ChargerListeLibelleAutomatiqueParPage.
		/// </summary>
		public virtual Lanlavik.Data.PaginatedBusinessResult<Int32?,List<LibelleAutomatique> > ChargerListeLibelleAutomatiqueEtalonParPage(List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.LienDossierEtalon>  listeLienDossierEtalon,
			Int32?  cle,
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ContexteLibelleAuto  contexteChargement
			)
		{
			base.BeforeCall("ChargerListeLibelleAutomatiqueEtalonParPage");
			try
			{
				int retryCount = 0;	 
				while (true)
				{
					try
					{
						// The list is given its declared generic type explicitly, so a null list
						// is still sent with a known parameter type.
						SingleChannelCallParameter methodCallerParam0 = new SingleChannelCallParameter(listeLienDossierEtalon, typeof(List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.LienDossierEtalon>));
						SingleChannelCallParameter methodCallerParam1 = new SingleChannelCallParameter(cle, typeof(System.Nullable<System.Int32>));
						SingleChannelCallParameter methodCallerParam2 = new SingleChannelCallParameter(contexteChargement, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ContexteLibelleAuto));
						Lanlavik.Data.PaginatedBusinessResult<Int32?,List<LibelleAutomatique> > result = (Lanlavik.Data.PaginatedBusinessResult<Int32?,List<LibelleAutomatique> >)base.CallMethod(typeof(ILibelleAutomatiqueService), 
																						"ChargerListeLibelleAutomatiqueEtalonParPage", 
																						methodCallerParam0,
																						methodCallerParam1,
																						methodCallerParam2);
						return result;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerListeLibelleAutomatiqueEtalonParPage");
			}
		}
		
		/// <summary>
		/// Saves a batch of changes for one dossier in a single remote call: added and modified
		/// labels as objects, deleted ones only as Guid identifiers, together with the context.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerLibellesAutomatiques(System.Guid   dossierId,
			List<LibelleAutomatique>  ajoutes,
			List<LibelleAutomatique>  modifies,
			List<System.Guid>  supprimes,
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ContexteLibelleAuto  contexteLibelle
			)
		{
			base.BeforeCall("EnregistrerLibellesAutomatiques");
			try
			{
				int retryCount = 0;	 
				while (true)
				{
					try
					{
						SingleChannelCallParameter methodCallerParam0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
						SingleChannelCallParameter methodCallerParam1 = new SingleChannelCallParameter(ajoutes, typeof(List<LibelleAutomatique> ));
						SingleChannelCallParameter methodCallerParam2 = new SingleChannelCallParameter(modifies, typeof(List<LibelleAutomatique> ));
						// Deletions travel as identifiers only, so this parameter's type is
						// List<Guid>, not the List<LibelleAutomatique> used for the two preceding
						// lists.
						SingleChannelCallParameter methodCallerParam3 = new SingleChannelCallParameter(supprimes, typeof(List<System.Guid> ));
						SingleChannelCallParameter methodCallerParam4 = new SingleChannelCallParameter(contexteLibelle, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.ContexteLibelleAuto));
						Lanlavik.Data.BusinessResult result = (Lanlavik.Data.BusinessResult)base.CallMethod(typeof(ILibelleAutomatiqueService), 
																						"EnregistrerLibellesAutomatiques", 
																						methodCallerParam0,
																						methodCallerParam1,
																						methodCallerParam2,
																						methodCallerParam3,
																						methodCallerParam4);
						return result;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("EnregistrerLibellesAutomatiques");
			}
		}
		
		/// <summary>
		/// Copies the labels identified in libelles from a source domain and dossier to a
		/// destination domain and dossier. The target dossier's account size is passed as a plain
		/// Int32.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ImporterLibellesAutomatiques(Int32   domaineSourceId,
			System.Guid   dossierSourceId,
			Int32   domaineDestId,
			System.Guid   dossierDestId,
			List<System.Guid>  libelles,
			Int32   tailleCompteDossierCible
			)
		{
			base.BeforeCall("ImporterLibellesAutomatiques");
			try
			{
				int retryCount = 0;	 
				while (true)
				{
					try
					{
						SingleChannelCallParameter methodCallerParam0 = new SingleChannelCallParameter(domaineSourceId, typeof(System.Int32));
						SingleChannelCallParameter methodCallerParam1 = new SingleChannelCallParameter(dossierSourceId, typeof(System.Guid));
						SingleChannelCallParameter methodCallerParam2 = new SingleChannelCallParameter(domaineDestId, typeof(System.Int32));
						SingleChannelCallParameter methodCallerParam3 = new SingleChannelCallParameter(dossierDestId, typeof(System.Guid));
						SingleChannelCallParameter methodCallerParam4 = new SingleChannelCallParameter(libelles, typeof(List<System.Guid> ));
						// Six parameters, the most of any method here; the source pair precedes
						// the destination pair, and swapping them would silently reverse the
						// import direction while still matching the parameter types.
						SingleChannelCallParameter methodCallerParam5 = new SingleChannelCallParameter(tailleCompteDossierCible, typeof(System.Int32));
						Lanlavik.Data.BusinessResult result = (Lanlavik.Data.BusinessResult)base.CallMethod(typeof(ILibelleAutomatiqueService), 
																						"ImporterLibellesAutomatiques", 
																						methodCallerParam0,
																						methodCallerParam1,
																						methodCallerParam2,
																						methodCallerParam3,
																						methodCallerParam4,
																						methodCallerParam5);
						return result;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ImporterLibellesAutomatiques");
			}
		}
		
		/// <summary>
		/// Asks the service to build labels from entries of one dossier between two dates. The
		/// proxy forwards debut and fin unchanged and does not check that debut precedes fin.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ImporterLibellesDepuisEcritures(System.Guid   dossierId,
			System.DateTime   debut,
			System.DateTime   fin
			)
		{
			base.BeforeCall("ImporterLibellesDepuisEcritures");
			try
			{
				int retryCount = 0;	 
				while (true)
				{
					try
					{
						SingleChannelCallParameter methodCallerParam0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
						// DateTime is a value type, so both dates always carry a value; unlike
						// cle, neither can be null.
						SingleChannelCallParameter methodCallerParam1 = new SingleChannelCallParameter(debut, typeof(System.DateTime));
						SingleChannelCallParameter methodCallerParam2 = new SingleChannelCallParameter(fin, typeof(System.DateTime));
						Lanlavik.Data.BusinessResult result = (Lanlavik.Data.BusinessResult)base.CallMethod(typeof(ILibelleAutomatiqueService), 
																						"ImporterLibellesDepuisEcritures", 
																						methodCallerParam0,
																						methodCallerParam1,
																						methodCallerParam2);
						return result;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ImporterLibellesDepuisEcritures");
			}
		}
		
		/// <summary>
		/// Single-label save, as opposed to the batch EnregistrerLibellesAutomatiques. No context
		/// value is sent with this call.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerLibelleAutomatique(System.Guid   dossierId,
			LibelleAutomatique  libelleAutomatique
			)
		{
			base.BeforeCall("EnregistrerLibelleAutomatique");
			try
			{
				int retryCount = 0;	 
				while (true)
				{
					try
					{
						SingleChannelCallParameter methodCallerParam0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
						// The label object is declared as LibelleAutomatique, the same element
						// type the load methods return in their lists.
						SingleChannelCallParameter methodCallerParam1 = new SingleChannelCallParameter(libelleAutomatique, typeof(LibelleAutomatique));
						Lanlavik.Data.BusinessResult result = (Lanlavik.Data.BusinessResult)base.CallMethod(typeof(ILibelleAutomatiqueService), 
																						"EnregistrerLibelleAutomatique", 
																						methodCallerParam0,
																						methodCallerParam1);
						return result;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("EnregistrerLibelleAutomatique");
			}
		}
		
		/// <summary>
		/// Queries whether deletion information exists for one label of a dossier. The answer comes
		/// back wrapped in BusinessResult&lt;bool&gt;, not as a bare bool.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool>  ExisteInfoSuppressionLibelleAutomatique(System.Guid   dossierId,
			System.Guid   libAutoId
			)
		{
			base.BeforeCall("ExisteInfoSuppressionLibelleAutomatique");
			try
			{
				int retryCount = 0;	 
				while (true)
				{
					try
					{
						SingleChannelCallParameter methodCallerParam0 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
						SingleChannelCallParameter methodCallerParam1 = new SingleChannelCallParameter(libAutoId, typeof(System.Guid));
						// The cast targets the generic BusinessResult<bool>; it must match what
						// the remote call returns, or the call fails through the exception path.
						Lanlavik.Data.BusinessResult<bool>  result = (Lanlavik.Data.BusinessResult<bool> )base.CallMethod(typeof(ILibelleAutomatiqueService), 
																						"ExisteInfoSuppressionLibelleAutomatique", 
																						methodCallerParam0,
																						methodCallerParam1);
						return result;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ExisteInfoSuppressionLibelleAutomatique");
			}
		}
		
		/// <summary>
		/// Sends a list of identifiers for the deletion-information records to remove. It is the
		/// only method here with a single parameter and no dossier identifier.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerInformationSuppressionParId(List<System.Guid>  listeIdSupprime
			)
		{
			base.BeforeCall("SupprimerInformationSuppressionParId");
			try
			{
				int retryCount = 0;	 
				while (true)
				{
					try
					{
						// With one argument, CallMethod receives exactly one parameter after the
						// interface type and method name.
						SingleChannelCallParameter methodCallerParam0 = new SingleChannelCallParameter(listeIdSupprime, typeof(List<System.Guid> ));
						Lanlavik.Data.BusinessResult result = (Lanlavik.Data.BusinessResult)base.CallMethod(typeof(ILibelleAutomatiqueService), 
																						"SupprimerInformationSuppressionParId", 
																						methodCallerParam0);
						return result;
					}
					catch (Exception ex)
					{
						// Same retry rule as the other methods: OnExceptionCall decides,
						// retryCount grows by one per approved retry, and any refusal rethrows.
						if (OnExceptionCall(ex, retryCount))
						{
							retryCount++;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				base.AfterCall("SupprimerInformationSuppressionParId");
			}
		}
		
		#endregion
    }
}
