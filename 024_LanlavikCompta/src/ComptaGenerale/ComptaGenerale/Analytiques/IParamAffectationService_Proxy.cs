#region Références

//// Type : Services
//// Composant : ComptaGenerale
//// Version : DotNet
//// Date de création : 01/06/2015
//// Date de modification : 16/02/2016

#endregion Références

using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
	#region IParamAffectationService_Proxy proxy

	/// <summary>
	/// Client-side implementation of IParamAffectationService that forwards each call through the
	/// base class's CallMethod, naming the interface and an operation string and wrapping every
	/// argument in a SingleChannelCallParameter. All four methods follow the same sequence:
	/// BeforeCall, then a retry loop around the remote call, then AfterCall in a finally block.
	/// Whether a failed attempt is retried is decided only by OnExceptionCall from the base class,
	/// which receives the exception and the number of attempts that have already failed. Results
	/// come back as an untyped object and are cast to the BusinessResult type the interface
	/// declares.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute(GenerationTool.Label, GenerationTool.Version)]
	public class IParamAffectationService_Proxy : SingleChannelProxyBase, IParamAffectationService
	{
	
		/// <summary>
		/// The caller, service provider and client context are passed unchanged to
		/// SingleChannelProxyBase, and the proxy declares no fields of its own.
		/// </summary>
		public IParamAffectationService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
			    : base(caller, serviceProvider, clientContext)
		{
		}

		public virtual BusinessResult<List<ParamSaisieAffectation>> ChargerListeParamSaisieAffectation(Int32 domaineId, System.Guid dossierId, System.Guid exerciceId, System.Guid compteId, ProvenanceRepartitionAnalytique provenance)
		{
			// BeforeCall is outside the try, so if it throws, the AfterCall in the finally block
			// does not run for this call.
			this.BeforeCall("ChargerListeParamSaisieAffectation");

			// Counts failed attempts: the first failure reports 0 to OnExceptionCall, the second
			// reports 1, and so on.
			int attemptCount = 0;			
			try
			{
				// The loop has no limit of its own and ends only by returning a result or by
				// rethrowing when OnExceptionCall returns false.
				while (true)
				{
					try
					{
						// The parameters are rebuilt on every attempt, and each pairs the argument
						// with its declared parameter type instead of a type read from the value.
						var callParam1 = new SingleChannelCallParameter(domaineId, typeof(Int32));
						var callParam2 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
						var callParam3 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid));
						var callParam4 = new SingleChannelCallParameter(compteId, typeof(System.Guid));
						var callParam5 = new SingleChannelCallParameter(provenance, typeof(ProvenanceRepartitionAnalytique));
						// The cast is inside the try, so an InvalidCastException caused by an
						// unexpected result type also goes to OnExceptionCall and may be retried.
						return (BusinessResult<List<ParamSaisieAffectation>>)this.CallMethod(typeof(IParamAffectationService), "ChargerListeParamSaisieAffectation", callParam1, callParam2, callParam3, callParam4, callParam5);
					}
					catch (Exception exception)
					{
						// The bare throw rethrows the original exception with its stack trace once
						// no further attempt is allowed.
						if (this.OnExceptionCall(exception, attemptCount) == false)
							throw;

						attemptCount = attemptCount + 1;
					}
				}
			}
			finally
			{
				// Runs once per call, however many attempts were made, on both the success path
				// and the failure path.
				this.AfterCall("ChargerListeParamSaisieAffectation");
			}
		}

		/// <summary>
		/// Overload that takes a list of account identifiers instead of a single one and sends the
		/// whole list in one call.
		/// </summary>
		public virtual BusinessResult<List<ParamSaisieAffectation>> ChargerListeParamSaisieAffectation(Int32 domaineId, System.Guid dossierId, System.Guid exerciceId, List<System.Guid> listeCompteId, ProvenanceRepartitionAnalytique provenance)
		{
			this.BeforeCall("ChargerListeParamSaisieAffectation");

			int attemptCount = 0;			
			try
			{
				while (true)
				{
					try
					{
						var callParam1 = new SingleChannelCallParameter(domaineId, typeof(Int32));
						var callParam2 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
						var callParam3 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid));
						var callParam4 = new SingleChannelCallParameter(listeCompteId, typeof(List<System.Guid>));
						var callParam5 = new SingleChannelCallParameter(provenance, typeof(ProvenanceRepartitionAnalytique));
						// The operation name passed to CallMethod here is
						// ChagerListParamSaisieAffect rather than the method name, and that name
						// is what separates this overload from the single-account one. BeforeCall
						// and AfterCall still use the shared method name.
						return (BusinessResult<List<ParamSaisieAffectation>>)this.CallMethod(typeof(IParamAffectationService), "ChagerListParamSaisieAffect", callParam1, callParam2, callParam3, callParam4, callParam5);
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attemptCount) == false)
							throw;

						attemptCount = attemptCount + 1;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListeParamSaisieAffectation");
			}
		}

		/// <summary>
		/// Sends the whole list, together with the compteId and provenance it belongs to, in one
		/// call and returns an untyped BusinessResult.
		/// </summary>
		public virtual BusinessResult EnregistrerListeParamSaisieAffectation(System.Guid dossierId, System.Guid exerciceId, System.Guid compteId, List<ParamSaisieAffectation> listeParamSaisieAffectation, ProvenanceRepartitionAnalytique provenance)
		{
			this.BeforeCall("EnregistrerListeParamSaisieAffectation");

			int attemptCount = 0;			
			try
			{
				while (true)
				{
					try
					{
						var callParam1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
						var callParam2 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid));
						var callParam3 = new SingleChannelCallParameter(compteId, typeof(System.Guid));
						var callParam4 = new SingleChannelCallParameter(listeParamSaisieAffectation, typeof(List<ParamSaisieAffectation>));
						var callParam5 = new SingleChannelCallParameter(provenance, typeof(ProvenanceRepartitionAnalytique));
						return (BusinessResult)this.CallMethod(typeof(IParamAffectationService), "EnregistrerListeParamSaisieAffectation", callParam1, callParam2, callParam3, callParam4, callParam5);
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attemptCount) == false)
							throw;

						attemptCount = attemptCount + 1;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerListeParamSaisieAffectation");
			}
		}

		/// <summary>
		/// Only four call parameters are built, so the list to remove is identified by dossierId,
		/// exerciceId, compteId and provenance alone.
		/// </summary>
		public virtual BusinessResult SupprimerListeParamSaisieAffectation(System.Guid dossierId, System.Guid exerciceId, System.Guid compteId, ProvenanceRepartitionAnalytique provenance)
		{
			this.BeforeCall("SupprimerListeParamSaisieAffectation");

			int attemptCount = 0;			
			try
			{
				while (true)
				{
					try
					{
						var callParam1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
						var callParam2 = new SingleChannelCallParameter(exerciceId, typeof(System.Guid));
						var callParam3 = new SingleChannelCallParameter(compteId, typeof(System.Guid));
						var callParam4 = new SingleChannelCallParameter(provenance, typeof(ProvenanceRepartitionAnalytique));
						return (BusinessResult)this.CallMethod(typeof(IParamAffectationService), "SupprimerListeParamSaisieAffectation", callParam1, callParam2, callParam3, callParam4);
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, attemptCount) == false)
							throw;

						attemptCount = attemptCount + 1;
					}
				}
			}
			finally
			{
				this.AfterCall("SupprimerListeParamSaisieAffectation");
			}
		}


	}
	#endregion

}
