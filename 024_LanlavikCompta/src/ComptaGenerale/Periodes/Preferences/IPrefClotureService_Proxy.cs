/*
 * Implements IPrefClotureService without a typed inner interface. Each method packs its arguments
 * into SingleChannelCallParameter objects and hands them, with the interface type and an operation
 * name, to CallMethod from SingleChannelProxyBase. Overloads that share a C# name are sent under
 * distinct operation names built from suffixes, so they differ by name alone. The result is cast
 * back to the declared BusinessResult type. Around that, every method uses the same BeforeCall,
 * retry-on-approval loop and AfterCall in finally as the adapters above.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Preferences
{
	public class IPrefClotureService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.IPrefClotureService
	{
		/// <summary>
		/// Passes the SingleChannelCaller, service provider and client context straight to
		/// SingleChannelProxyBase; the proxy keeps no fields of its own, so every call depends on
		/// that base state.
		/// </summary>
		public IPrefClotureService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
				base(caller, serviceProvider, clientContext)
		{
		}
		
		/// <summary>
		/// This two-argument overload is sent as the operation
		/// ChargerAggregatPreferenceValeurContexte. The overload below differs only by the extra
		/// idMasque and the Masque suffix on its operation name.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.CO_PrefCloture>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
		{
			// BeforeCall and AfterCall receive the C# method name, which is identical for both
			// overloads, so only the operation name passed to CallMethod tells them apart.
			this.BeforeCall("ChargerAggregatPreferenceValeur");
			// Starts at 0 for each call, so a second failure reaches OnExceptionCall with 1.
			int _compteur = 0;
			try
			{
				while (true)
				{
					try
					{
						// Parameters are built inside the inner try, so each retry creates them
						// afresh from the same argument values; each one carries its declared type
						// and the In modifier.
						Lanlavik.ServiceModel.SingleChannelCallParameter _param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter _param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						// CallMethod's result needs an explicit cast. Because the cast happens
						// inside the try, a result of the wrong type throws InvalidCastException,
						// which then goes through OnExceptionCall just like any other failure.
						return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.CO_PrefCloture>>)this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.IPrefClotureService), "ChargerAggregatPreferenceValeurContexte", _param0, _param1);
					}
					catch (System.Exception _ex)
					{
						// True loops back and rebuilds the parameters for another attempt; false
						// rethrows the original exception with its stack trace.
						if (this.OnExceptionCall(_ex, _compteur))
							_compteur += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				// Runs once however many attempts were made, including when the last exception is
				// rethrown.
				this.AfterCall("ChargerAggregatPreferenceValeur");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.CO_PrefCloture>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
		{
			this.BeforeCall("ChargerAggregatPreferenceValeur");
			int _compteur = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter _param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter _param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						// The explicit typeof(Nullable<int>) matters. A null idMasque boxes to a
						// null reference and a value of 5 boxes to a plain int, so the object
						// alone would not carry the parameter's declared type.
						Lanlavik.ServiceModel.SingleChannelCallParameter _param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						// The suffixes follow the optional parameters present: Contexte for
						// contexte and Masque for idMasque, in that order.
						return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.CO_PrefCloture>>)this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.IPrefClotureService), "ChargerAggregatPreferenceValeurContexteMasque", _param0, _param1, _param2);
					}
					catch (System.Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _compteur))
							_compteur += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerAggregatPreferenceValeur");
			}
		}
		
		/// <summary>
		/// The four ChargerSynthesePreferenceValeur overloads cover each combination of an optional
		/// contexte and an optional idMasque around idConcept. This one has neither and keeps the
		/// bare operation name.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.CO_PrefCloture> ChargerSynthesePreferenceValeur(System.Guid idConcept)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			int _compteur = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter _param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						// Sent under the plain name, matching this single-argument form.
						return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.CO_PrefCloture>)this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.IPrefClotureService), "ChargerSynthesePreferenceValeur", _param0);
					}
					catch (System.Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _compteur))
							_compteur += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.CO_PrefCloture> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			int _compteur = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter _param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter _param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						// Masque suffix only: idMasque is present, contexte is not.
						return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.CO_PrefCloture>)this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.IPrefClotureService), "ChargerSynthesePreferenceValeurMasque", _param0, _param1);
					}
					catch (System.Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _compteur))
							_compteur += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.CO_PrefCloture> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			int _compteur = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter _param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter _param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						// Contexte suffix only; the order contexte then idConcept matches _param0
						// and _param1.
						return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.CO_PrefCloture>)this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.IPrefClotureService), "ChargerSynthesePreferenceValeurContexte", _param0, _param1);
					}
					catch (System.Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _compteur))
							_compteur += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.CO_PrefCloture> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			int _compteur = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter _param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter _param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter _param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						// Both suffixes, Contexte then Masque, as in the aggregate overload with
						// all three arguments.
						return (Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.CO_PrefCloture>)this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.IPrefClotureService), "ChargerSynthesePreferenceValeurContexteMasque", _param0, _param1, _param2);
					}
					catch (System.Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _compteur))
							_compteur += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
		
		/// <summary>
		/// Saves a CO_PrefCloture value. entite travels as an In parameter typed CO_PrefCloture,
		/// and the result is a plain BusinessResult with no payload type.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.CO_PrefCloture entite)
		{
			this.BeforeCall("EnregistrerPreferenceValeur");
			int _compteur = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter _param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter _param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter _param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(entite, typeof(Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.CO_PrefCloture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						// No suffix here, while the overload with idMasque below uses Masque.
						// contexte is present in both yet adds no Contexte suffix to either name,
						// unlike the loading methods.
						return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.IPrefClotureService), "EnregistrerPreferenceValeur", _param0, _param1, _param2);
					}
					catch (System.Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _compteur))
							_compteur += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerPreferenceValeur");
			}
		}
		
		/// <summary>
		/// Four parameters in declared order, contexte, idConcept, idMasque, entite, are given to
		/// CallMethod in that same order as _param0 to _param3.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.CO_PrefCloture entite)
		{
			this.BeforeCall("EnregistrerPreferenceValeur");
			int _compteur = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter _param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter _param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter _param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(System.Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter _param3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(entite, typeof(Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.CO_PrefCloture), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						return (Lanlavik.Data.BusinessResult)this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.IPrefClotureService), "EnregistrerPreferenceValeurMasque", _param0, _param1, _param2, _param3);
					}
					catch (System.Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _compteur))
							_compteur += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerPreferenceValeur");
			}
		}
		
		/// <summary>
		/// This method has a single overload, and it returns a list of PreferenceCompta entries
		/// typed by TypePrefCloture for the given idCategorie.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypePrefCloture>>> ChargerListePreferenceCompta(System.Guid idCategorie)
		{
			this.BeforeCall("ChargerListePreferenceCompta");
			int _compteur = 0;
			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter _param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idCategorie, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						// Operation name equals the method name, since there is no other overload
						// to distinguish.
						return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypePrefCloture>>>)this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Periodes.Preferences.IPrefClotureService), "ChargerListePreferenceCompta", _param0);
					}
					catch (System.Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _compteur))
							_compteur += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				// Closes the bracket opened by BeforeCall under the same name, after a result or
				// the final rethrow.
				this.AfterCall("ChargerListePreferenceCompta");
			}
		}
	}
}
