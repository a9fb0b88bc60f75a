/*
 * Client proxy for IPrefEditionService that turns each interface call into a named operation sent
 * through CallMethod from SingleChannelProxyBase. Each method wraps every argument in a
 * SingleChannelCallParameter holding its value and declared type. It then calls CallMethod with
 * typeof(IPrefEditionService) and an operation name, and casts the returned object to the
 * interface's return type. Overloads share a C# name but map to distinct operation names, the
 * richer ones carrying Contexte, Masque or ContexteMasque suffixes; BeforeCall and AfterCall
 * receive the unsuffixed C# name. A retry loop surrounds each call, with OnExceptionCall deciding
 * from the exception and a per-call attempt count.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Editions.Preference;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Configuration;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Preferences
{
	/// <summary>
	/// Calls go through the untyped CallMethod rather than a typed channel, so the compiler checks
	/// none of the operation name strings or parameter types below. They must match what the
	/// receiving side expects.
	/// </summary>
	public class IPrefEditionService_Proxy : SingleChannelProxyBase, IPrefEditionService
	{

		/// <summary>
		/// The caller, provider and client context go straight to the base class; the proxy holds
		/// no fields.
		/// </summary>
		public IPrefEditionService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}



		public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefDomaineEdition>> ChargerAggregatPreferenceValeur(ContextePreference contexte, System.String idConcept)
		{
			// The name given to BeforeCall is the C# method name, shared with the other overload;
			// only the operation name passed to CallMethod tells the two apart.
			this.BeforeCall("ChargerAggregatPreferenceValeur");

			try
			{
				// Attempt counter passed to OnExceptionCall: 0 after the first failure, 1 after
				// the second, and so on.
				int currentExecCount= 0;
				while (true)
				{
					try
					{
						// Each parameter records its declared type explicitly, so a null contexte
						// or idConcept still reaches CallMethod with a type. Modifier None is used
						// throughout, as none of these parameters is ref or out.
						SingleChannelCallParameter argcontexte = new SingleChannelCallParameter( contexte,typeof(ContextePreference),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter argidConcept = new SingleChannelCallParameter( idConcept,typeof(System.String),SingleChannelCallParameterModifier.None);

						// For this two-argument overload the operation name is
						// ChargerAggregatPreferenceValeurContexte, not the C# name. The cast sits
						// inside the try, so an unexpected result type raises an
						// InvalidCastException that also goes through OnExceptionCall.
						return(BusinessResult<AggregatPreferenceValeur<CO_PrefDomaineEdition>>)this.CallMethod( typeof(IPrefEditionService),"ChargerAggregatPreferenceValeurContexte",argcontexte,argidConcept);
					}

					catch (Exception exc)
					{

						// OnExceptionCall alone decides whether to loop again. When it returns
						// false, the bare throw rethrows the original exception with its stack
						// trace.
						if ( this.OnExceptionCall( exc, currentExecCount) )
							currentExecCount+=1;
						else
							throw ;

					}

				}

			}
			finally
			{
				// Runs once per public call, after success or after the final exception, and pairs
				// with the BeforeCall above.
				this.AfterCall("ChargerAggregatPreferenceValeur");
			}

		}

		public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefDomaineEdition>> ChargerAggregatPreferenceValeur(ContextePreference contexte, System.String idConcept, System.Nullable<System.Int32> idMasque)
		{
			this.BeforeCall("ChargerAggregatPreferenceValeur");

			try
			{
				int currentExecCount= 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter argcontexte = new SingleChannelCallParameter( contexte,typeof(ContextePreference),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter argidConcept = new SingleChannelCallParameter( idConcept,typeof(System.String),SingleChannelCallParameterModifier.None);
						// A null idMasque boxes to a null reference, so this typeof(Nullable<int>)
						// is what still gives CallMethod the parameter's type. For idMasque = 5,
						// the value travels as a boxed int 5.
						SingleChannelCallParameter argidMasque = new SingleChannelCallParameter( idMasque,typeof(System.Nullable<System.Int32>),SingleChannelCallParameterModifier.None);

						// Adding idMasque switches the operation to the ContexteMasque variant.
						// The argument order contexte, idConcept, idMasque must match that
						// operation.
						return(BusinessResult<AggregatPreferenceValeur<CO_PrefDomaineEdition>>)this.CallMethod( typeof(IPrefEditionService),"ChargerAggregatPreferenceValeurContexteMasque",argcontexte,argidConcept,argidMasque);
					}

					catch (Exception exc)
					{

						if ( this.OnExceptionCall( exc, currentExecCount) )
							currentExecCount+=1;
						else
							throw ;

					}

				}

			}
			finally
			{
				this.AfterCall("ChargerAggregatPreferenceValeur");
			}

		}

		public virtual BusinessResult<CO_PrefDomaineEdition> ChargerSynthesePreferenceValeur(System.String idConcept)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");

			try
			{
				int currentExecCount= 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter argidConcept = new SingleChannelCallParameter( idConcept,typeof(System.String),SingleChannelCallParameterModifier.None);

						// The only ChargerSynthesePreferenceValeur overload that sends the bare C#
						// name as its operation name. Adding contexte, idMasque or both selects
						// the Contexte, Masque or ContexteMasque variants below.
						return(BusinessResult<CO_PrefDomaineEdition>)this.CallMethod( typeof(IPrefEditionService),"ChargerSynthesePreferenceValeur",argidConcept);
					}

					catch (Exception exc)
					{

						if ( this.OnExceptionCall( exc, currentExecCount) )
							currentExecCount+=1;
						else
							throw ;

					}

				}

			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}

		}

		public virtual BusinessResult<CO_PrefDomaineEdition> ChargerSynthesePreferenceValeur(System.String idConcept, System.Nullable<System.Int32> idMasque)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");

			try
			{
				int currentExecCount= 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter argidConcept = new SingleChannelCallParameter( idConcept,typeof(System.String),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter argidMasque = new SingleChannelCallParameter( idMasque,typeof(System.Nullable<System.Int32>),SingleChannelCallParameterModifier.None);

						// Masque variant: idConcept then idMasque, with no contexte.
						return(BusinessResult<CO_PrefDomaineEdition>)this.CallMethod( typeof(IPrefEditionService),"ChargerSynthesePreferenceValeurMasque",argidConcept,argidMasque);
					}

					catch (Exception exc)
					{

						if ( this.OnExceptionCall( exc, currentExecCount) )
							currentExecCount+=1;
						else
							throw ;

					}

				}

			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}

		}

		public virtual BusinessResult<CO_PrefDomaineEdition> ChargerSynthesePreferenceValeur(ContextePreference contexte, System.String idConcept)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");

			try
			{
				int currentExecCount= 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter argcontexte = new SingleChannelCallParameter( contexte,typeof(ContextePreference),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter argidConcept = new SingleChannelCallParameter( idConcept,typeof(System.String),SingleChannelCallParameterModifier.None);

						// Contexte variant. It returns the same result type as the other three
						// overloads; only the operation name and the arguments differ.
						return(BusinessResult<CO_PrefDomaineEdition>)this.CallMethod( typeof(IPrefEditionService),"ChargerSynthesePreferenceValeurContexte",argcontexte,argidConcept);
					}

					catch (Exception exc)
					{

						if ( this.OnExceptionCall( exc, currentExecCount) )
							currentExecCount+=1;
						else
							throw ;

					}

				}

			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}

		}

		public virtual BusinessResult<CO_PrefDomaineEdition> ChargerSynthesePreferenceValeur(ContextePreference contexte, System.String idConcept, System.Nullable<System.Int32> idMasque)
		{
			this.BeforeCall("ChargerSynthesePreferenceValeur");

			try
			{
				int currentExecCount= 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter argcontexte = new SingleChannelCallParameter( contexte,typeof(ContextePreference),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter argidConcept = new SingleChannelCallParameter( idConcept,typeof(System.String),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter argidMasque = new SingleChannelCallParameter( idMasque,typeof(System.Nullable<System.Int32>),SingleChannelCallParameterModifier.None);

						// ContexteMasque variant, the most specific of the four, taking all three
						// arguments in this order.
						return(BusinessResult<CO_PrefDomaineEdition>)this.CallMethod( typeof(IPrefEditionService),"ChargerSynthesePreferenceValeurContexteMasque",argcontexte,argidConcept,argidMasque);
					}

					catch (Exception exc)
					{

						if ( this.OnExceptionCall( exc, currentExecCount) )
							currentExecCount+=1;
						else
							throw ;

					}

				}

			}
			finally
			{
				this.AfterCall("ChargerSynthesePreferenceValeur");
			}

		}

		public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, System.String idConcept, CO_PrefDomaineEdition entite)
		{
			this.BeforeCall("EnregistrerPreferenceValeur");

			try
			{
				int currentExecCount= 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter argcontexte = new SingleChannelCallParameter( contexte,typeof(ContextePreference),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter argidConcept = new SingleChannelCallParameter( idConcept,typeof(System.String),SingleChannelCallParameterModifier.None);
						// The wrappers are rebuilt on each pass of the loop, but they wrap the
						// same entite reference every time.
						SingleChannelCallParameter argentite = new SingleChannelCallParameter( entite,typeof(CO_PrefDomaineEdition),SingleChannelCallParameterModifier.None);

						return(BusinessResult)this.CallMethod( typeof(IPrefEditionService),"EnregistrerPreferenceValeur",argcontexte,argidConcept,argentite);
					}

					catch (Exception exc)
					{

						if ( this.OnExceptionCall( exc, currentExecCount) )
							currentExecCount+=1;
						else
							throw ;

					}

				}

			}
			finally
			{
				this.AfterCall("EnregistrerPreferenceValeur");
			}

		}

		public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, System.String idConcept, System.Nullable<System.Int32> idMasque, CO_PrefDomaineEdition entite)
		{
			this.BeforeCall("EnregistrerPreferenceValeur");

			try
			{
				int currentExecCount= 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter argcontexte = new SingleChannelCallParameter( contexte,typeof(ContextePreference),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter argidConcept = new SingleChannelCallParameter( idConcept,typeof(System.String),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter argidMasque = new SingleChannelCallParameter( idMasque,typeof(System.Nullable<System.Int32>),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter argentite = new SingleChannelCallParameter( entite,typeof(CO_PrefDomaineEdition),SingleChannelCallParameterModifier.None);

						// Masque variant of the save: idMasque sits between idConcept and entite,
						// matching the parameter order of this overload.
						return(BusinessResult)this.CallMethod( typeof(IPrefEditionService),"EnregistrerPreferenceValeurMasque",argcontexte,argidConcept,argidMasque,argentite);
					}

					catch (Exception exc)
					{

						if ( this.OnExceptionCall( exc, currentExecCount) )
							currentExecCount+=1;
						else
							throw ;

					}

				}

			}
			finally
			{
				this.AfterCall("EnregistrerPreferenceValeur");
			}

		}

		public virtual ContextePreference ObtenirContexte(System.String idConcept, System.Nullable<System.Int32> idMasque)
		{
			this.BeforeCall("ObtenirContexte");

			try
			{
				int currentExecCount= 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter argidConcept = new SingleChannelCallParameter( idConcept,typeof(System.String),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter argidMasque = new SingleChannelCallParameter( idMasque,typeof(System.Nullable<System.Int32>),SingleChannelCallParameterModifier.None);

						// Unlike the other operations, the result is cast straight to
						// ContextePreference rather than to a BusinessResult.
						return(ContextePreference)this.CallMethod( typeof(IPrefEditionService),"ObtenirContexte",argidConcept,argidMasque);
					}

					catch (Exception exc)
					{

						if ( this.OnExceptionCall( exc, currentExecCount) )
							currentExecCount+=1;
						else
							throw ;

					}

				}

			}
			finally
			{
				this.AfterCall("ObtenirContexte");
			}

		}

		public virtual BusinessResult<List<PreferenceCompta<TypeParametrageEdition>>> ChargerListePreferenceCompta(System.Guid idCategorie)
		{
			this.BeforeCall("ChargerListePreferenceCompta");

			try
			{
				int currentExecCount= 0;
				while (true)
				{
					try
					{
						// The Guid is boxed into the parameter. Nothing here checks its value, so
						// Guid.Empty is sent like any other.
						SingleChannelCallParameter argidCategorie = new SingleChannelCallParameter( idCategorie,typeof(System.Guid),SingleChannelCallParameterModifier.None);

						// The object CallMethod returns must be compatible with this closed nested
						// generic type. Otherwise the cast throws inside the try and goes through
						// OnExceptionCall.
						return(BusinessResult<List<PreferenceCompta<TypeParametrageEdition>>>)this.CallMethod( typeof(IPrefEditionService),"ChargerListePreferenceCompta",argidCategorie);
					}

					catch (Exception exc)
					{

						if ( this.OnExceptionCall( exc, currentExecCount) )
							currentExecCount+=1;
						else
							throw ;

					}

				}

			}
			finally
			{
				// Runs once per call, whether the result was returned or the exception was
				// rethrown.
				this.AfterCall("ChargerListePreferenceCompta");
			}

		}

	}
}
