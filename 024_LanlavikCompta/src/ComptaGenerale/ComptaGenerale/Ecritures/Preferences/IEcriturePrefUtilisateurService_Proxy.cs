/*
 * Implements IEcriturePrefUtilisateurService on the client side by turning each interface method
 * into a CallMethod request through the inherited SingleChannelProxyBase, keyed by the interface
 * type and an operation name string. Every method has the same shape: BeforeCall with the method's
 * C# name, a loop that calls again while OnExceptionCall agrees, and AfterCall in a finally block.
 * Overloads share one name for BeforeCall and AfterCall but send distinct operation names, built
 * by appending Contexte, Masque or both. The class declares no fields, so any state lives in the
 * base class.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
	public class IEcriturePrefUtilisateurService_Proxy : SingleChannelProxyBase, IEcriturePrefUtilisateurService
	{
		/// <summary>
		/// The constructor does nothing itself; all three arguments are passed unchanged to
		/// SingleChannelProxyBase.
		/// </summary>
		public IEcriturePrefUtilisateurService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) :
			base(caller, serviceProvider, clientContext)
		{
		}
#region IEcriturePrefUtilisateurService
		/// <summary>
		/// Sends both Guids to the ChargerListeMasqueEcriAccessibles operation and casts the
		/// returned object back to the typed BusinessResult.
		/// </summary>
		public virtual BusinessResult<List<MasqueSaisieEcriture>> ChargerListeMasqueEcriAccessibles(System.Guid dossierId, System.Guid utilisateurId)
		{
			BeforeCall("ChargerListeMasqueEcriAccessibles");
			try
			{
								// __attempt counts failures for this call only, and the
								// post-increment passes the value before adding one, so the first
								// failure is reported as 0, the second as 1, and so on.
								int __attempt = 0;
				while(true)
				{
					try
					{
						// The cast sits inside the try, so a result of an unexpected type raises
						// an InvalidCastException that goes through OnExceptionCall like any other
						// call failure.
						return (BusinessResult<List<MasqueSaisieEcriture>>) CallMethod(typeof(IEcriturePrefUtilisateurService), "ChargerListeMasqueEcriAccessibles", new SingleChannelCallParameter(dossierId, typeof(System.Guid)), new SingleChannelCallParameter(utilisateurId, typeof(System.Guid)));
					}
					catch (Exception ex)
					{
						// A true return restarts the loop with a fresh CallMethod; false falls
						// through to the bare throw, which rethrows the original exception with
						// its stack trace intact.
						if (OnExceptionCall(ex, __attempt++))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				// Runs once per public call, not once per attempt, and also when the exception is
				// rethrown, so every BeforeCall is paired with exactly one AfterCall.
				AfterCall("ChargerListeMasqueEcriAccessibles");
			}
		}
#endregion
#region IPreferenceValeurService
		/// <summary>
		/// This overload is sent as ChargerAggregatPreferenceValeurContexte rather than under its
		/// C# name, so the two ChargerAggregatPreferenceValeur overloads reach distinct operations.
		/// </summary>
		public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefEcritureUtilisateur>> ChargerAggregatPreferenceValeur(ContextePreference contexte, System.Guid idConcept)
		{
			BeforeCall("ChargerAggregatPreferenceValeur");
			try
			{
								int __attempt = 0;
				while(true)
				{
					try
					{
						return (BusinessResult<AggregatPreferenceValeur<CO_PrefEcritureUtilisateur>>) CallMethod(typeof(IEcriturePrefUtilisateurService), "ChargerAggregatPreferenceValeurContexte", new SingleChannelCallParameter(contexte, typeof(ContextePreference)), new SingleChannelCallParameter(idConcept, typeof(System.Guid)));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, __attempt++))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerAggregatPreferenceValeur");
			}
		}
		/// <summary>
		/// Adds idMasque and targets ChargerAggregatPreferenceValeurContexteMasque, while
		/// BeforeCall and AfterCall still receive the shared name ChargerAggregatPreferenceValeur.
		/// </summary>
		public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefEcritureUtilisateur>> ChargerAggregatPreferenceValeur(ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
		{
			BeforeCall("ChargerAggregatPreferenceValeur");
			try
			{
								int __attempt = 0;
				while(true)
				{
					try
					{
						// Each parameter carries its declared type explicitly; for idMasque this
						// matters because a null Nullable<int> boxes to null and has no runtime
						// type that could be read from the value.
						return (BusinessResult<AggregatPreferenceValeur<CO_PrefEcritureUtilisateur>>) CallMethod(typeof(IEcriturePrefUtilisateurService), "ChargerAggregatPreferenceValeurContexteMasque", new SingleChannelCallParameter(contexte, typeof(ContextePreference)), new SingleChannelCallParameter(idConcept, typeof(System.Guid)), new SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>)));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, __attempt++))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerAggregatPreferenceValeur");
			}
		}
		/// <summary>
		/// Four ChargerSynthesePreferenceValeur overloads follow, mapped to operation names by
		/// which extra inputs they carry: none, Masque, Contexte, or ContexteMasque; this one sends
		/// only idConcept.
		/// </summary>
		public virtual BusinessResult<CO_PrefEcritureUtilisateur> ChargerSynthesePreferenceValeur(System.Guid idConcept)
		{
			BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
								int __attempt = 0;
				while(true)
				{
					try
					{
						return (BusinessResult<CO_PrefEcritureUtilisateur>) CallMethod(typeof(IEcriturePrefUtilisateurService), "ChargerSynthesePreferenceValeur", new SingleChannelCallParameter(idConcept, typeof(System.Guid)));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, __attempt++))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
		/// <summary>
		/// Example: calling with idMasque = null still goes to
		/// ChargerSynthesePreferenceValeurMasque, not to the plain operation, because the operation
		/// is chosen by the overload, never by the argument values.
		/// </summary>
		public virtual BusinessResult<CO_PrefEcritureUtilisateur> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque)
		{
			BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
								int __attempt = 0;
				while(true)
				{
					try
					{
						return (BusinessResult<CO_PrefEcritureUtilisateur>) CallMethod(typeof(IEcriturePrefUtilisateurService), "ChargerSynthesePreferenceValeurMasque", new SingleChannelCallParameter(idConcept, typeof(System.Guid)), new SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>)));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, __attempt++))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
		public virtual BusinessResult<CO_PrefEcritureUtilisateur> ChargerSynthesePreferenceValeur(ContextePreference contexte, System.Guid idConcept)
		{
			BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
								int __attempt = 0;
				while(true)
				{
					try
					{
						return (BusinessResult<CO_PrefEcritureUtilisateur>) CallMethod(typeof(IEcriturePrefUtilisateurService), "ChargerSynthesePreferenceValeurContexte", new SingleChannelCallParameter(contexte, typeof(ContextePreference)), new SingleChannelCallParameter(idConcept, typeof(System.Guid)));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, __attempt++))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
		public virtual BusinessResult<CO_PrefEcritureUtilisateur> ChargerSynthesePreferenceValeur(ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
		{
			BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
								int __attempt = 0;
				while(true)
				{
					try
					{
						return (BusinessResult<CO_PrefEcritureUtilisateur>) CallMethod(typeof(IEcriturePrefUtilisateurService), "ChargerSynthesePreferenceValeurContexteMasque", new SingleChannelCallParameter(contexte, typeof(ContextePreference)), new SingleChannelCallParameter(idConcept, typeof(System.Guid)), new SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>)));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, __attempt++))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
		/// <summary>
		/// Saves entite for the given context and concept and returns the non-generic
		/// BusinessResult; a retry resends the same entite reference.
		/// </summary>
		public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, System.Guid idConcept, CO_PrefEcritureUtilisateur entite)
		{
			BeforeCall("EnregistrerPreferenceValeur");
			try
			{
								int __attempt = 0;
				while(true)
				{
					try
					{
						return (BusinessResult) CallMethod(typeof(IEcriturePrefUtilisateurService), "EnregistrerPreferenceValeur", new SingleChannelCallParameter(contexte, typeof(ContextePreference)), new SingleChannelCallParameter(idConcept, typeof(System.Guid)), new SingleChannelCallParameter(entite, typeof(CO_PrefEcritureUtilisateur)));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, __attempt++))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerPreferenceValeur");
			}
		}
		/// <summary>
		/// The Masque variant of the save: idMasque sits between idConcept and entite, and the call
		/// goes to EnregistrerPreferenceValeurMasque.
		/// </summary>
		public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, CO_PrefEcritureUtilisateur entite)
		{
			BeforeCall("EnregistrerPreferenceValeur");
			try
			{
								int __attempt = 0;
				while(true)
				{
					try
					{
						return (BusinessResult) CallMethod(typeof(IEcriturePrefUtilisateurService), "EnregistrerPreferenceValeurMasque", new SingleChannelCallParameter(contexte, typeof(ContextePreference)), new SingleChannelCallParameter(idConcept, typeof(System.Guid)), new SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>)), new SingleChannelCallParameter(entite, typeof(CO_PrefEcritureUtilisateur)));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, __attempt++))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerPreferenceValeur");
			}
		}
#endregion
#region IPreferenceComptaService
		/// <summary>
		/// The only member of the IPreferenceComptaService region; it is sent under its own name
		/// with the category Guid as the single parameter.
		/// </summary>
		public virtual BusinessResult<List<PreferenceCompta<SaisieEcrituresPrefUtilisateur>>> ChargerListePreferenceCompta(System.Guid idCategorie)
		{
			BeforeCall("ChargerListePreferenceCompta");
			try
			{
								int __attempt = 0;
				while(true)
				{
					try
					{
						return (BusinessResult<List<PreferenceCompta<SaisieEcrituresPrefUtilisateur>>>) CallMethod(typeof(IEcriturePrefUtilisateurService), "ChargerListePreferenceCompta", new SingleChannelCallParameter(idCategorie, typeof(System.Guid)));
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, __attempt++))
						{
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListePreferenceCompta");
			}
		}
#endregion
	}
}
