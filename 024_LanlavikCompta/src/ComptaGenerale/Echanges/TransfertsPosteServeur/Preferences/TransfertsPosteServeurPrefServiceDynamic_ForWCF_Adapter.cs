/*
 * Implements the preferences service interface on the client side by passing every call through to
 * InnerInterface, the channel interface supplied by ServiceProxyBase. Each method follows the same
 * sequence. BeforeCall is given the operation name, then the inner call is attempted in a loop. On
 * an exception, OnExceptionCall decides whether to try again. AfterCall runs exactly once when the
 * method finishes, whether it returns or throws. Arguments and results pass through unchanged, so
 * any business error inside a BusinessResult reaches the caller as is.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
	using _Dynamic = Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;

	#region TransfertsPosteServeurPrefServiceDynamic_ForWCF_Adapter class

	/// <summary>
	/// Implements the same service interface that it wraps, so callers can use this adapter
	/// wherever that interface is expected.
	/// </summary>
	public class TransfertsPosteServeurPrefServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ITransfertsPosteServeurPrefServiceDynamic_ForWCF>, _Dynamic::ITransfertsPosteServeurPrefService
	{
		#region Constructors

		/// <summary>
		/// Passes all four arguments unchanged to ServiceProxyBase, which uses them to set up the
		/// inner interface.
		/// </summary>
		public TransfertsPosteServeurPrefServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{}

		#endregion



		#region Methods

		public virtual Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefTransfPS>> ChargerAggregatPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept)
		{
	 		// BeforeCall sits outside the try block, so if it throws, AfterCall is skipped for
	 		// this call.
	 		this.BeforeCall("ChargerAggregatPreferenceValeur");
			try {
				// The loop has no exit condition and ends only by returning a result or
				// rethrowing. nbTry counts the failures so far: 0 on the first, 1 on the second,
				// and so on.
				for (int nbTry = 0; true; nbTry++) {
					try {
						return InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept); 
					}
					catch (System.Exception ex) {
						// If OnExceptionCall returns true, the same arguments are sent again. For
						// example, the first attempt fails, OnExceptionCall(ex, 0) returns true,
						// and the second attempt succeeds. The result is returned and AfterCall
						// runs once.
						if (this.OnExceptionCall(ex, nbTry))
							continue; 
						// A bare throw rethrows the original exception with its stack trace
						// intact, instead of wrapping it.
						throw; 
					} 
				}
			}
	        finally { this.AfterCall("ChargerAggregatPreferenceValeur"); }
		}
		/// <summary>
		/// Same as the overload above, with idMasque also forwarded. Both overloads report the same
		/// name to BeforeCall and AfterCall, so those hooks cannot tell them apart.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<global::Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefTransfPS>> ChargerAggregatPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept, System.Int32? idMasque)
		{
	 		this.BeforeCall("ChargerAggregatPreferenceValeur");
			try {
				for (int nbTry = 0; true; nbTry++) {
					try {
						return InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque); 
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, nbTry))
							continue; 
						throw; 
					} 
				}
			}
	        finally { this.AfterCall("ChargerAggregatPreferenceValeur"); }
		}

		/// <summary>
		/// Same retry pattern. Only idConcept is forwarded here; no context or idMasque.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<CO_PrefTransfPS> ChargerSynthesePreferenceValeur(System.String idConcept)
		{
	 		this.BeforeCall("ChargerSynthesePreferenceValeur");
			try {
				for (int nbTry = 0; true; nbTry++) {
					try {
						return InnerInterface.ChargerSynthesePreferenceValeur(idConcept); 
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, nbTry))
							continue; 
						throw; 
					} 
				}
			}
	        finally { this.AfterCall("ChargerSynthesePreferenceValeur"); }
		}
		public virtual Lanlavik.Data.BusinessResult<CO_PrefTransfPS> ChargerSynthesePreferenceValeur(System.String idConcept, System.Int32? idMasque)
		{
	 		this.BeforeCall("ChargerSynthesePreferenceValeur");
			try {
				for (int nbTry = 0; true; nbTry++) {
					try {
						return InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque); 
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, nbTry))
							continue; 
						throw; 
					} 
				}
			}
	        finally { this.AfterCall("ChargerSynthesePreferenceValeur"); }
		}

		/// <summary>
		/// Takes a caller-supplied ContextePreference in addition to idConcept.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<CO_PrefTransfPS> ChargerSynthesePreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept)
		{
	 		this.BeforeCall("ChargerSynthesePreferenceValeur");
			try {
				for (int nbTry = 0; true; nbTry++) {
					try {
						return InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept); 
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, nbTry))
							continue; 
						throw; 
					} 
				}
			}
	        finally { this.AfterCall("ChargerSynthesePreferenceValeur"); }
		}
		/// <summary>
		/// The fullest overload of ChargerSynthesePreferenceValeur, forwarding the context,
		/// idConcept and idMasque.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<CO_PrefTransfPS> ChargerSynthesePreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept, System.Int32? idMasque)
		{
	 		this.BeforeCall("ChargerSynthesePreferenceValeur");
			try {
				for (int nbTry = 0; true; nbTry++) {
					try {
						return InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque); 
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, nbTry))
							continue; 
						throw; 
					} 
				}
			}
	        finally { this.AfterCall("ChargerSynthesePreferenceValeur"); }
		}

		/// <summary>
		/// Returns a non-generic BusinessResult, so the caller gets a status and no payload. On a
		/// retry the same entite instance is sent again.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept, CO_PrefTransfPS entite)
		{
	 		this.BeforeCall("EnregistrerPreferenceValeur");
			try {
				for (int nbTry = 0; true; nbTry++) {
					try {
						return InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite); 
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, nbTry))
							continue; 
						throw; 
					} 
				}
			}
	        finally { this.AfterCall("EnregistrerPreferenceValeur"); }
		}

		/// <summary>
		/// Same as the overload above, with idMasque placed before the entity in the forwarded
		/// arguments.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(global::Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.String idConcept, System.Int32? idMasque, CO_PrefTransfPS entite)
		{
	 		this.BeforeCall("EnregistrerPreferenceValeur");
			try {
				for (int nbTry = 0; true; nbTry++) {
					try {
						return InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite); 
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, nbTry))
							continue; 
						throw; 
					} 
				}
			}
	        finally { this.AfterCall("EnregistrerPreferenceValeur"); }
		}


		/// <summary>
		/// Unlike the other methods, this returns a ContextePreference directly rather than wrapped
		/// in a BusinessResult. That value can be passed to the methods above that take a context.
		/// </summary>
		public virtual Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference ObtenirContexte(System.String idConcept, System.Int32? idMasque)
		{
	 		this.BeforeCall("ObtenirContexte");
			try {
				for (int nbTry = 0; true; nbTry++) {
					try {
						return InnerInterface.ObtenirContexte(idConcept, idMasque); 
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, nbTry))
							continue; 
						throw; 
					} 
				}
			}
	        finally { this.AfterCall("ObtenirContexte"); }
		}



		/// <summary>
		/// Takes a category Guid and returns a list of PreferenceCompta items wrapped in a
		/// BusinessResult. The retry and hook sequence is the same as in the other methods.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<PrefTransfertsPosteServeur>>> ChargerListePreferenceCompta(System.Guid idCategorie)
		{
	 		this.BeforeCall("ChargerListePreferenceCompta");
			try {
				for (int nbTry = 0; true; nbTry++) {
					try {
						return InnerInterface.ChargerListePreferenceCompta(idCategorie); 
					}
					catch (System.Exception ex) {
						if (this.OnExceptionCall(ex, nbTry))
							continue; 
						throw; 
					} 
				}
			}
	        finally { this.AfterCall("ChargerListePreferenceCompta"); }
		}

		#endregion
	}
	#endregion
}
