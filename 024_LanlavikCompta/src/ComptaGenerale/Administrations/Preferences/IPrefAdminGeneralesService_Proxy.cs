/*
 * Proxy that exposes IPrefAdminGeneralesService as ordinary C# methods and turns each call into a
 * single-channel request. Every method follows the same sequence. First it calls BeforeCall with
 * the C# method name. Then, in a loop, it wraps each argument in a SingleChannelCallParameter,
 * passes them to CallMethod with the service interface type and an operation name string, and
 * casts the returned object to the declared result type. A failed attempt goes to OnExceptionCall,
 * whose answer decides between another attempt and rethrowing, and AfterCall runs once from a
 * finally block however the call ends.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{

	/// <summary>
	/// Each operation is virtual, so a subclass may replace one of them; an override that skips
	/// BeforeCall, OnExceptionCall or AfterCall leaves those base class hooks out of that call.
	/// </summary>
	public class IPrefAdminGeneralesService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.IPrefAdminGeneralesService
	{
		/// <summary>
		/// Passes all three dependencies straight to SingleChannelProxyBase; this class keeps no
		/// fields of its own, so every call relies only on state held by the base.
		/// </summary>
		public IPrefAdminGeneralesService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// Overloads sharing a C# name are told apart by distinct operation strings: this one
		/// requests ChargerAggregatPreferenceValeurContexte and the idMasque overload requests
		/// ChargerAggregatPreferenceValeurContexteMasque, while both report
		/// ChargerAggregatPreferenceValeur to BeforeCall and AfterCall.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, String idConcept)
		{
			// Called once per invocation, outside the retry loop, so retries do not repeat it; it
			// pairs with the AfterCall in the finally block.
			this.BeforeCall("ChargerAggregatPreferenceValeur");
			// Counts failed attempts already made: OnExceptionCall receives 0 for the first
			// failure, 1 for the second, and so on, and the count restarts at 0 on every
			// invocation.
			int retry__ = 0;

			// The outer try exists so that the finally block runs AfterCall whether the loop
			// returns a result or rethrows.
			try
			{
				// The loop sets no limit of its own: it ends only by returning a result or by
				// rethrowing when OnExceptionCall returns false.
				while (true)
				{
					try
					{
						// The declared type is given explicitly rather than taken from the value,
						// so a parameter still carries its type when the argument is null.
						Lanlavik.ServiceModel.SingleChannelCallParameter p_contexte = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter p_idConcept = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The operation name string and the order of the parameter array are what
						// CallMethod receives to identify the request, so changing either changes
						// what is asked for. The cast runs inside the try, so a returned object of
						// another type raises InvalidCastException, which goes through
						// OnExceptionCall like any other failure.
						return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.IPrefAdminGeneralesService), "ChargerAggregatPreferenceValeurContexte", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
																	p_contexte,
																	p_idConcept})));
					}
					catch (System.Exception e__)
					{
						// Trace: the first attempt fails with retry__ at 0; if
						// OnExceptionCall(e__, 0) returns true, retry__ becomes 1 and the
						// parameters are rebuilt for a second attempt; if that attempt fails and
						// OnExceptionCall(e__, 1) returns false, the exception propagates.
						if (this.OnExceptionCall(e__, retry__))
						{
							retry__ += 1;
							// Jumps back to the top of the while loop, so the parameter objects
							// are built afresh for the next attempt.
							continue;
						}
						else
						{
							// A bare throw rethrows the original exception with its stack trace,
							// rather than wrapping it or throwing e__ anew.
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs exactly once per invocation, after a successful return and after a rethrow
				// alike, never once per attempt.
				this.AfterCall("ChargerAggregatPreferenceValeur");
			}
		}

		/// <summary>
		/// Same as the two-argument overload with idMasque added, requested under a different
		/// operation name.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, String idConcept, Nullable<int> idMasque)
		{
			this.BeforeCall("ChargerAggregatPreferenceValeur");
			int retry__ = 0;

			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter p_contexte = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter p_idConcept = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// A null idMasque boxes to a null reference, so in that case the explicit
						// Nullable<int> type is the only type information this parameter carries.
						Lanlavik.ServiceModel.SingleChannelCallParameter p_idMasque = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Parameter order is contexte, idConcept, idMasque, the same order as the
						// C# signature.
						return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.IPrefAdminGeneralesService), "ChargerAggregatPreferenceValeurContexteMasque", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
																	p_contexte,
																	p_idConcept,
																	p_idMasque})));
					}
					catch (System.Exception e__)
					{
						if (this.OnExceptionCall(e__, retry__))
						{
							retry__ += 1;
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
				this.AfterCall("ChargerAggregatPreferenceValeur");
			}
		}

		/// <summary>
		/// Loads a single CO_PrefAdminGenerales inside a BusinessResult rather than the aggregate
		/// returned by ChargerAggregatPreferenceValeur; this overload sends only idConcept.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales> ChargerSynthesePreferenceValeur(String idConcept)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			int retry__ = 0;

			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter p_idConcept = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Here the operation name equals the C# method name; the other three
						// overloads append Masque, Contexte or ContexteMasque according to which
						// optional arguments they send.
						return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.IPrefAdminGeneralesService), "ChargerSynthesePreferenceValeur", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
																	p_idConcept})));
					}
					catch (System.Exception e__)
					{
						if (this.OnExceptionCall(e__, retry__))
						{
							retry__ += 1;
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
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Adds idMasque after the concept identifier and requests
		/// ChargerSynthesePreferenceValeurMasque.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales> ChargerSynthesePreferenceValeur(String idConcept, Nullable<int> idMasque)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			int retry__ = 0;

			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter p_idConcept = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter p_idMasque = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.IPrefAdminGeneralesService), "ChargerSynthesePreferenceValeurMasque", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
																	p_idConcept,
																	p_idMasque})));
					}
					catch (System.Exception e__)
					{
						if (this.OnExceptionCall(e__, retry__))
						{
							retry__ += 1;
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
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Sends a ContextePreference ahead of idConcept and requests
		/// ChargerSynthesePreferenceValeurContexte.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, String idConcept)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			int retry__ = 0;

			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter p_contexte = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter p_idConcept = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.IPrefAdminGeneralesService), "ChargerSynthesePreferenceValeurContexte", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
																	p_contexte,
																	p_idConcept})));
					}
					catch (System.Exception e__)
					{
						if (this.OnExceptionCall(e__, retry__))
						{
							retry__ += 1;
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
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Sends all three values, in the order contexte, idConcept, idMasque, under
		/// ChargerSynthesePreferenceValeurContexteMasque.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, String idConcept, Nullable<int> idMasque)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");
			int retry__ = 0;

			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter p_contexte = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter p_idConcept = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter p_idMasque = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.IPrefAdminGeneralesService), "ChargerSynthesePreferenceValeurContexteMasque", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
																	p_contexte,
																	p_idConcept,
																	p_idMasque})));
					}
					catch (System.Exception e__)
					{
						if (this.OnExceptionCall(e__, retry__))
						{
							retry__ += 1;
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
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}
		}

		/// <summary>
		/// Saves entite for the given context and concept; the result is the non-generic
		/// BusinessResult, so no loaded value comes back.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, String idConcept, Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales entite)
		{
			this.BeforeCall("EnregistrerPreferenceValeur");
			int retry__ = 0;

			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter p_contexte = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter p_idConcept = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The same entite reference is wrapped again on every attempt, so a retry
						// sends that object as it stands at that moment.
						Lanlavik.ServiceModel.SingleChannelCallParameter p_entite = new Lanlavik.ServiceModel.SingleChannelCallParameter(entite, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.IPrefAdminGeneralesService), "EnregistrerPreferenceValeur", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
																	p_contexte,
																	p_idConcept,
																	p_entite})));
					}
					catch (System.Exception e__)
					{
						if (this.OnExceptionCall(e__, retry__))
						{
							retry__ += 1;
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
				this.AfterCall("EnregistrerPreferenceValeur");
			}
		}

		/// <summary>
		/// Differs from the three-argument overload only by idMasque, which sits between idConcept
		/// and entite in the parameter array, and by the operation name
		/// EnregistrerPreferenceValeurMasque.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, String idConcept, Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales entite)
		{
			this.BeforeCall("EnregistrerPreferenceValeur");
			int retry__ = 0;

			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter p_contexte = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter p_idConcept = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter p_idMasque = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter p_entite = new Lanlavik.ServiceModel.SingleChannelCallParameter(entite, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.CO_PrefAdminGenerales), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.IPrefAdminGeneralesService), "EnregistrerPreferenceValeurMasque", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
																	p_contexte,
																	p_idConcept,
																	p_idMasque,
																	p_entite})));
					}
					catch (System.Exception e__)
					{
						if (this.OnExceptionCall(e__, retry__))
						{
							retry__ += 1;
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
				this.AfterCall("EnregistrerPreferenceValeur");
			}
		}

		/// <summary>
		/// Unlike the other operations, the result is not wrapped in a BusinessResult; the cast
		/// result of CallMethod is returned as is.
		/// </summary>
		public virtual Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference ObtenirContexte(String idConcept, Nullable<int> idMasque)
		{
			this.BeforeCall("ObtenirContexte");
			int retry__ = 0;

			try
			{
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter p_idConcept = new Lanlavik.ServiceModel.SingleChannelCallParameter(idConcept, typeof(String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter p_idMasque = new Lanlavik.ServiceModel.SingleChannelCallParameter(idMasque, typeof(Nullable<int>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The returned value has the ContextePreference type that the Charger and
						// Enregistrer overloads take as contexte.
						return ((Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.IPrefAdminGeneralesService), "ObtenirContexte", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
																	p_idConcept,
																	p_idMasque})));
					}
					catch (System.Exception e__)
					{
						if (this.OnExceptionCall(e__, retry__))
						{
							retry__ += 1;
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
				this.AfterCall("ObtenirContexte");
			}
		}

		/// <summary>
		/// Takes a category Guid and returns, inside a BusinessResult, a list of PreferenceCompta
		/// typed by TypePrefAdminGenerales.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.TypePrefAdminGenerales>>> ChargerListePreferenceCompta(System.Guid idCategorie)
		{
			this.BeforeCall("ChargerListePreferenceCompta");
			int retry__ = 0;

			try
			{
				while (true)
				{
					try
					{
						// Guid is a value type, so idCategorie is never null; Guid.Empty is sent
						// like any other value.
						Lanlavik.ServiceModel.SingleChannelCallParameter p_idCategorie = new Lanlavik.ServiceModel.SingleChannelCallParameter(idCategorie, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.TypePrefAdminGenerales>>>)(this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.IPrefAdminGeneralesService), "ChargerListePreferenceCompta", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
																	p_idCategorie})));
					}
					catch (System.Exception e__)
					{
						if (this.OnExceptionCall(e__, retry__))
						{
							retry__ += 1;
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
				this.AfterCall("ChargerListePreferenceCompta");
			}
		}
	}
}
