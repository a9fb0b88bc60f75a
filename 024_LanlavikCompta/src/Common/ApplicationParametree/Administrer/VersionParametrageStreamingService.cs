/*
 * Two adapters connect the plain `IVersionParametrageStreamingService` contract to its
 * `IVersionParametrageStreamingServiceDynamic_ForWCF` counterpart, one in each direction, using
 * identical method signatures. The first is a proxy whose `InnerInterface` is the WCF-facing
 * contract. The second is a stub whose `InnerInterface` is the plain contract. Every method in
 * both classes follows one pattern. It calls `BeforeCall` with the operation name, then retries
 * the inner call until it returns or `OnExceptionCall` declines another attempt. It then calls
 * `AfterCall` with the same name, whether the call ended in success or failure.
 */
using System;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	#region "VersionParametrage_StreamingServiceDynamic_ForWCF_Adapter"
	/// <summary>
	/// Client-side proxy that exposes `IVersionParametrageStreamingService` and forwards each
	/// operation to the `IVersionParametrageStreamingServiceDynamic_ForWCF` instance held by
	/// `ServiceProxyBase`. The hooks `BeforeCall`, `AfterCall`, `OnExceptionCall` and
	/// `InnerInterface` all come from that base, so their behaviour is set there rather than here.
	/// </summary>
	public class VersionParametrageStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IVersionParametrageStreamingServiceDynamic_ForWCF>, IVersionParametrageStreamingService
	{
		/// <summary>
		/// Does no work of its own: the endpoint configuration name, WCF config file, client
		/// context and service provider are handed unchanged to `ServiceProxyBase`.
		/// </summary>
		public VersionParametrageStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		
		/// <summary>
		/// Worked trace: the first attempt throws, and `OnExceptionCall(ex, 0)` returns true, so
		/// `nCurIt` becomes 1. The second attempt succeeds, breaks out of the loop, and `AfterCall`
		/// runs once before the stream is returned.
		/// </summary>
		public virtual StreamResponse ObtenirPackage(ParametreObtenirPackage parametres)
		{
			// `BeforeCall` sits outside the try, so if it throws, the `finally` block is never
			// entered and `AfterCall` is not called for this operation.
			BeforeCall("ObtenirPackage");
			int nCurIt;
			StreamResponse Result;
			try
			{
				// `nCurIt` is the number of attempts that have already failed: 0 when the first
				// exception is reported, 1 for the second, and so on.
				nCurIt = 0;
				while (true)
				{
					try
					{
						
						// The same `parametres` object is sent on every attempt; nothing here
						// rebuilds or resets it between retries.
						Result = InnerInterface.ObtenirPackage(parametres);
						break;
					}
					catch (Exception ex)
					{
						// The loop has no limit of its own, so it ends only when the inner call
						// returns or `OnExceptionCall` returns false for the current exception and
						// attempt count.
						if (OnExceptionCall(ex, nCurIt))
						{
							nCurIt += 1;
						}
						else
						{
							// A bare `throw` rethrows the caught exception with its original stack
							// trace, after the `finally` below has run.
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs exactly once per public call, not once per attempt, and runs both after
				// success and after a rethrown exception.
				AfterCall("ObtenirPackage");
			}
			// `Result` can only be assigned on the `break` path, because every failure path either
			// retries or leaves through the throw.
			return Result;
		}
		
		/// <summary>
		/// Same retry pattern as `ObtenirPackage`, but the inner call returns a `ResponseBase`
		/// instead of a `StreamResponse`.
		/// </summary>
		public virtual ResponseBase DeployerPackage(ParametreDeployerPackage parametres)
		{
			BeforeCall("DeployerPackage");
			int nCurIt;
			ResponseBase Result;
			try
			{
				nCurIt = 0;
				while (true)
				{
					try
					{
						
						Result = InnerInterface.DeployerPackage(parametres);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, nCurIt))
						{
							nCurIt += 1;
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
				AfterCall("DeployerPackage");
			}
			return Result;
		}
		
		/// <summary>
		/// Identical wrapper whose parameter type is `ParametreDeployerPackageMultiDomaine`. The
		/// name passed to `BeforeCall` and `AfterCall` must stay in step with the method name.
		/// </summary>
		public virtual ResponseBase DeployerPackagePourTousLesDomaines(ParametreDeployerPackageMultiDomaine parametres)
		{
			BeforeCall("DeployerPackagePourTousLesDomaines");
			int nCurIt;
			ResponseBase Result;
			try
			{
				nCurIt = 0;
				while (true)
				{
					try
					{
						
						Result = InnerInterface.DeployerPackagePourTousLesDomaines(parametres);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, nCurIt))
						{
							nCurIt += 1;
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
				AfterCall("DeployerPackagePourTousLesDomaines");
			}
			return Result;
		}
		
		/// <summary>
		/// Streams the result of the inner call. Each retry makes a fresh inner call and replaces
		/// `Result`.
		/// </summary>
		public virtual StreamResponse ObtenirListeElementContenuVersion(ParametreObtenirContenuVersion parametres)
		{
			BeforeCall("ObtenirListeElementContenuVersion");
			int nCurIt;
			StreamResponse Result;
			try
			{
				nCurIt = 0;
				while (true)
				{
					try
					{
						
						Result = InnerInterface.ObtenirListeElementContenuVersion(parametres);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, nCurIt))
						{
							nCurIt += 1;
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
				AfterCall("ObtenirListeElementContenuVersion");
			}
			return Result;
		}
		
		/// <summary>
		/// Takes the same `ParametreObtenirContenuVersion` type as
		/// `ObtenirListeElementContenuVersion` but calls a different inner operation.
		/// </summary>
		public virtual StreamResponse ObtenirListeElementDansProcessusDependant(ParametreObtenirContenuVersion parametres)
		{
			BeforeCall("ObtenirListeElementDansProcessusDependant");
			int nCurIt;
			StreamResponse Result;
			try
			{
				nCurIt = 0;
				while (true)
				{
					try
					{
						
						Result = InnerInterface.ObtenirListeElementDansProcessusDependant(parametres);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, nCurIt))
						{
							nCurIt += 1;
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
				AfterCall("ObtenirListeElementDansProcessusDependant");
			}
			return Result;
		}

		/// <summary>
		/// The only method here that takes `ParametreObtenirContenuVersionEnCours`. Its retry and
		/// hook handling match the others.
		/// </summary>
		public virtual StreamResponse ObtenirListeElementEnModificationDansProcessus(ParametreObtenirContenuVersionEnCours parametres)
		{
			BeforeCall("ObtenirListeElementEnModificationDansProcessus");
			int nCurIt;
			StreamResponse Result;
			try
			{
				nCurIt = 0;
				while (true)
				{
					try
					{

						Result = InnerInterface.ObtenirListeElementEnModificationDansProcessus(parametres);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, nCurIt))
						{
							nCurIt += 1;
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
				AfterCall("ObtenirListeElementEnModificationDansProcessus");
			}
			return Result;
		}

		/// <summary>
		/// Wraps verification in the same way, so the `StreamResponse` reaches the caller only
		/// after `AfterCall` has run.
		/// </summary>
		public virtual StreamResponse VerifierParametrage(ParametreVerifierParametrage parametres)
		{
			BeforeCall("VerifierParametrage");
			int nCurIt;
			StreamResponse Result;
			try
			{
				nCurIt = 0;
				while (true)
				{
					try
					{
						
						Result = InnerInterface.VerifierParametrage(parametres);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, nCurIt))
						{
							nCurIt += 1;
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
				AfterCall("VerifierParametrage");
			}
			return Result;
		}
		
		/// <summary>
		/// Same pattern. If `OnExceptionCall` keeps returning true, this call keeps retrying
		/// without limit.
		/// </summary>
		public virtual StreamResponse ObtenirListeVersionElementSansLibelle(ParametreObtenirContenuVersion parametres)
		{
			BeforeCall("ObtenirListeVersionElementSansLibelle");
			int nCurIt;
			StreamResponse Result;
			try
			{
				nCurIt = 0;
				while (true)
				{
					try
					{
						
						Result = InnerInterface.ObtenirListeVersionElementSansLibelle(parametres);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, nCurIt))
						{
							nCurIt += 1;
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
				AfterCall("ObtenirListeVersionElementSansLibelle");
			}
			return Result;
		}
		
		/// <summary>
		/// Same pattern, taking `ParametreObtenirListeElementsEnfants`.
		/// </summary>
		public virtual StreamResponse ObtenirListeDesElementEnfant(ParametreObtenirListeElementsEnfants parametres)
		{
			BeforeCall("ObtenirListeDesElementEnfant");
			int nCurIt;
			StreamResponse Result;
			try
			{
				nCurIt = 0;
				while (true)
				{
					try
					{
						
						Result = InnerInterface.ObtenirListeDesElementEnfant(parametres);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, nCurIt))
						{
							nCurIt += 1;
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
				AfterCall("ObtenirListeDesElementEnfant");
			}
			return Result;
		}
		
		/// <summary>
		/// Last proxy operation, with the same `BeforeCall`, retry and `AfterCall` sequence around
		/// the inner call.
		/// </summary>
		public virtual StreamResponse ObtenirListeVersionElementSansLibellePourListeVersionElementId(ParametreObtenirListeVersionElement parametres)
		{
			BeforeCall("ObtenirListeVersionElementSansLibellePourListeVersionElementId");
			int nCurIt;
			StreamResponse Result;
			try
			{
				nCurIt = 0;
				while (true)
				{
					try
					{
						
						Result = InnerInterface.ObtenirListeVersionElementSansLibellePourListeVersionElementId(parametres);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, nCurIt))
						{
							nCurIt += 1;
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
				AfterCall("ObtenirListeVersionElementSansLibellePourListeVersionElementId");
			}
			return Result;
		}
		
	}
	#endregion
	#region "VersionParametrage_StreamingService_Adapter"
	/// <summary>
	/// Stub for the opposite direction: it exposes
	/// `IVersionParametrageStreamingServiceDynamic_ForWCF` and forwards to an
	/// `IVersionParametrageStreamingService` through `StandardServiceStubBase`. It declares no
	/// constructor, so construction and the binding of `InnerInterface` are left to the base class.
	/// </summary>
	public class VersionParametrageStreamingService_Adapter : StandardServiceStubBase<IVersionParametrageStreamingService>, IVersionParametrageStreamingServiceDynamic_ForWCF
	{
		
		/// <summary>
		/// Mirrors the proxy's `ObtenirPackage`: the hooks wrap the call, and any retries are
		/// decided by this stub's `OnExceptionCall`.
		/// </summary>
		public virtual StreamResponse ObtenirPackage(ParametreObtenirPackage parametres)
		{
			BeforeCall("ObtenirPackage");
			int nCurIt;
			StreamResponse Result;
			try
			{
				nCurIt = 0;
				while (true)
				{
					try
					{
						
						Result = InnerInterface.ObtenirPackage(parametres);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, nCurIt))
						{
							nCurIt += 1;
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
				AfterCall("ObtenirPackage");
			}
			return Result;
		}
		
		/// <summary>
		/// If `OnExceptionCall` returns false on the first failure (`nCurIt` 0), the exception
		/// propagates right after `AfterCall("DeployerPackage")` runs.
		/// </summary>
		public virtual ResponseBase DeployerPackage(ParametreDeployerPackage parametres)
		{
			BeforeCall("DeployerPackage");
			int nCurIt;
			ResponseBase Result;
			try
			{
				nCurIt = 0;
				while (true)
				{
					try
					{
						
						Result = InnerInterface.DeployerPackage(parametres);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, nCurIt))
						{
							nCurIt += 1;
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
				AfterCall("DeployerPackage");
			}
			return Result;
		}
		
		/// <summary>
		/// Same wrapper for the multi-domain deployment, returning `ResponseBase`.
		/// </summary>
		public virtual ResponseBase DeployerPackagePourTousLesDomaines(ParametreDeployerPackageMultiDomaine parametres)
		{
			BeforeCall("DeployerPackagePourTousLesDomaines");
			int nCurIt;
			ResponseBase Result;
			try
			{
				nCurIt = 0;
				while (true)
				{
					try
					{
						
						Result = InnerInterface.DeployerPackagePourTousLesDomaines(parametres);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, nCurIt))
						{
							nCurIt += 1;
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
				AfterCall("DeployerPackagePourTousLesDomaines");
			}
			return Result;
		}
		
		/// <summary>
		/// Forwards `ParametreObtenirContenuVersion` unchanged and returns the inner
		/// `StreamResponse` as is.
		/// </summary>
		public virtual StreamResponse ObtenirListeElementContenuVersion(ParametreObtenirContenuVersion parametres)
		{
			BeforeCall("ObtenirListeElementContenuVersion");
			int nCurIt;
			StreamResponse Result;
			try
			{
				nCurIt = 0;
				while (true)
				{
					try
					{
						
						Result = InnerInterface.ObtenirListeElementContenuVersion(parametres);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, nCurIt))
						{
							nCurIt += 1;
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
				AfterCall("ObtenirListeElementContenuVersion");
			}
			return Result;
		}
		
		/// <summary>
		/// Same attempt counter and rethrow rules as the other stub methods.
		/// </summary>
		public virtual StreamResponse ObtenirListeElementDansProcessusDependant(ParametreObtenirContenuVersion parametres)
		{
			BeforeCall("ObtenirListeElementDansProcessusDependant");
			int nCurIt;
			StreamResponse Result;
			try
			{
				nCurIt = 0;
				while (true)
				{
					try
					{
						
						Result = InnerInterface.ObtenirListeElementDansProcessusDependant(parametres);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, nCurIt))
						{
							nCurIt += 1;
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
				AfterCall("ObtenirListeElementDansProcessusDependant");
			}
			return Result;
		}

		/// <summary>
		/// Same pattern, taking `ParametreObtenirContenuVersionEnCours`.
		/// </summary>
		public virtual StreamResponse ObtenirListeElementEnModificationDansProcessus(ParametreObtenirContenuVersionEnCours parametres)
		{
			BeforeCall("ObtenirListeElementEnModificationDansProcessus");
			int nCurIt;
			StreamResponse Result;
			try
			{
				nCurIt = 0;
				while (true)
				{
					try
					{

						Result = InnerInterface.ObtenirListeElementEnModificationDansProcessus(parametres);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, nCurIt))
						{
							nCurIt += 1;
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
				AfterCall("ObtenirListeElementEnModificationDansProcessus");
			}
			return Result;
		}
		
		/// <summary>
		/// Same pattern. `AfterCall` runs before the `StreamResponse` is returned to the caller.
		/// </summary>
		public virtual StreamResponse VerifierParametrage(ParametreVerifierParametrage parametres)
		{
			BeforeCall("VerifierParametrage");
			int nCurIt;
			StreamResponse Result;
			try
			{
				nCurIt = 0;
				while (true)
				{
					try
					{
						
						Result = InnerInterface.VerifierParametrage(parametres);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, nCurIt))
						{
							nCurIt += 1;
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
				AfterCall("VerifierParametrage");
			}
			return Result;
		}
		
		/// <summary>
		/// Same pattern. Each retry calls the inner service again with the same parameters.
		/// </summary>
		public virtual StreamResponse ObtenirListeVersionElementSansLibelle(ParametreObtenirContenuVersion parametres)
		{
			BeforeCall("ObtenirListeVersionElementSansLibelle");
			int nCurIt;
			StreamResponse Result;
			try
			{
				nCurIt = 0;
				while (true)
				{
					try
					{
						
						Result = InnerInterface.ObtenirListeVersionElementSansLibelle(parametres);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, nCurIt))
						{
							nCurIt += 1;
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
				AfterCall("ObtenirListeVersionElementSansLibelle");
			}
			return Result;
		}
		
		/// <summary>
		/// Same pattern, taking `ParametreObtenirListeElementsEnfants`.
		/// </summary>
		public virtual StreamResponse ObtenirListeDesElementEnfant(ParametreObtenirListeElementsEnfants parametres)
		{
			BeforeCall("ObtenirListeDesElementEnfant");
			int nCurIt;
			StreamResponse Result;
			try
			{
				nCurIt = 0;
				while (true)
				{
					try
					{
						
						Result = InnerInterface.ObtenirListeDesElementEnfant(parametres);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, nCurIt))
						{
							nCurIt += 1;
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
				AfterCall("ObtenirListeDesElementEnfant");
			}
			return Result;
		}
		
		/// <summary>
		/// Last stub operation, with the same hook order: `BeforeCall`, the retried inner call,
		/// then `AfterCall` in `finally`.
		/// </summary>
		public virtual StreamResponse ObtenirListeVersionElementSansLibellePourListeVersionElementId(ParametreObtenirListeVersionElement parametres)
		{
			BeforeCall("ObtenirListeVersionElementSansLibellePourListeVersionElementId");
			int nCurIt;
			StreamResponse Result;
			try
			{
				nCurIt = 0;
				while (true)
				{
					try
					{
						
						Result = InnerInterface.ObtenirListeVersionElementSansLibellePourListeVersionElementId(parametres);
						break;
					}
					catch (Exception ex)
					{
						if (OnExceptionCall(ex, nCurIt))
						{
							nCurIt += 1;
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
				AfterCall("ObtenirListeVersionElementSansLibellePourListeVersionElementId");
			}
			return Result;
		}
		
	}
	#endregion
	
}
