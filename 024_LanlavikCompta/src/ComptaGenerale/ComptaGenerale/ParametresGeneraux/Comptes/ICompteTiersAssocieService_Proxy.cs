/*
 * Implements ICompteTiersAssocieService by sending each operation through
 * SingleChannelProxyBase.CallMethod instead of a typed inner interface. Every argument is wrapped
 * in a SingleChannelCallParameter that carries its value, its declared type and the None modifier.
 * The operation is named by the interface type and a method-name string, and the untyped result is
 * cast back to the declared return type. BeforeCall and AfterCall bracket each call, and
 * OnExceptionCall governs the retry loop, as in the adapters.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
	///<remarks>
	/// <para>IF : ICompteTiersAssocieService</para>
	/// </remarks>
	public class ICompteTiersAssocieService_Proxy : SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteTiersAssocieService, IServiceBase
	{
		/// <summary>
		/// The caller, the provider and the context go unchanged to the base class, which performs
		/// the CallMethod dispatch.
		/// </summary>
		public ICompteTiersAssocieService_Proxy(SingleChannelCaller caller,ServiceProvider serviceProvider,ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) {}
		public virtual BusinessResult<List<CompteTiersAssocie>> ChargerListeCompteTiersAssocie(Compte compte)
		{
			BeforeCall("ChargerListeCompteTiersAssocie");
			try
			{
				Int32 retryCount = 0;
				while (true)
				{
					try
					{
						// The parameter is rebuilt on every attempt because it is created inside
						// the try. The declared type is given explicitly, so a null value still
						// carries its type.
						SingleChannelCallParameter IEP_0 = new SingleChannelCallParameter(compte, typeof(Compte), SingleChannelCallParameterModifier.None);
						// The method-name string must match the interface member exactly. A result
						// of another type makes the cast throw InvalidCastException inside the
						// try, so that error also goes through OnExceptionCall.
						return (BusinessResult<List<CompteTiersAssocie>>)CallMethod(typeof(ICompteTiersAssocieService), "ChargerListeCompteTiersAssocie", new SingleChannelCallParameter[] { IEP_0 });
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, retryCount)) retryCount++; else throw;
					}
				}

			}
			finally
			{
				AfterCall("ChargerListeCompteTiersAssocie");
			}
		}

		public virtual BusinessResult<IntervalleCompte> ChargerIntervalleCompteTiersAssocie(Compte compte)
		{
			BeforeCall("ChargerIntervalleCompteTiersAssocie");
			try
			{
				Int32 retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter IEP_0 = new SingleChannelCallParameter(compte, typeof(Compte), SingleChannelCallParameterModifier.None);
						return (BusinessResult<IntervalleCompte>)CallMethod(typeof(ICompteTiersAssocieService), "ChargerIntervalleCompteTiersAssocie", new SingleChannelCallParameter[] { IEP_0 });
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, retryCount)) retryCount++; else throw;
					}
				}

			}
			finally
			{
				AfterCall("ChargerIntervalleCompteTiersAssocie");
			}
		}

		public virtual BusinessResult EnregistrerListeCompteTiersAssocie(List<CompteTiersAssocie> liste)
		{
			BeforeCall("EnregistrerListeCompteTiersAssocie");
			try
			{
				Int32 retryCount = 0;
				while (true)
				{
					try
					{
						// The declared type is the generic List type, not the element type,
						// matching the method signature.
						SingleChannelCallParameter IEP_0 = new SingleChannelCallParameter(liste, typeof(List<CompteTiersAssocie>), SingleChannelCallParameterModifier.None);
						return (BusinessResult)CallMethod(typeof(ICompteTiersAssocieService), "EnregistrerListeCompteTiersAssocie", new SingleChannelCallParameter[] { IEP_0 });
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, retryCount)) retryCount++; else throw;
					}
				}

			}
			finally
			{
				AfterCall("EnregistrerListeCompteTiersAssocie");
			}
		}

		public virtual BusinessResult SupprimerListeCompteTiersAssocie(Guid dossierId,List<Guid> listeId)
		{
			BeforeCall("SupprimerListeCompteTiersAssocie");
			try
			{
				Int32 retryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter IEP_0 = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
						// The array order must follow the signature, with dossierId at index 0 and
						// listeId at index 1, because that is the only link between a value and
						// its parameter.
						SingleChannelCallParameter IEP_1 = new SingleChannelCallParameter(listeId, typeof(List<Guid>), SingleChannelCallParameterModifier.None);
						return (BusinessResult)CallMethod(typeof(ICompteTiersAssocieService), "SupprimerListeCompteTiersAssocie", new SingleChannelCallParameter[] { IEP_0, IEP_1 });
					}
					catch (System.Exception e)
					{
						// A true result retries with a count of 1, 2 and so on. A false result
						// rethrows, and the finally block still calls AfterCall once.
						if (OnExceptionCall(e, retryCount)) retryCount++; else throw;
					}
				}

			}
			finally
			{
				AfterCall("SupprimerListeCompteTiersAssocie");
			}
		}

	}
}
