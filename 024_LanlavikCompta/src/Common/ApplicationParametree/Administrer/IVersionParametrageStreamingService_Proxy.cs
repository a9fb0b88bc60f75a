/*
 * Implements IVersionParametrageStreamingService over SingleChannelProxyBase, exposing ten
 * operations. Each takes a single parameter object and returns either a StreamResponse or, for the
 * two deployment operations, a ResponseBase. Each method wraps its argument in one
 * SingleChannelCallParameter typed with the declared parameter class and passes it to CallMethod,
 * together with the contract type and the method name. Around that call runs a shared sequence:
 * BeforeCall before the first attempt, a loop that repeats while OnExceptionCall returns true for
 * the exception and the failure count, and AfterCall in a finally block. No state is kept between
 * calls.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>Proxy du service IVersionParametrageStreamingService.</summary>
	public class IVersionParametrageStreamingService_Proxy : SingleChannelProxyBase, IVersionParametrageStreamingService
	{
		/// <summary>Initialisation du proxy.</summary>
		/// <param name="caller">Objet de gestion des appels du service.</param>
		/// <param name="serviceProvider">Objet mappant les contrats de services avec les service (si les applications sont séparés).</param>
		/// <param name="clientContext"> Contexte courant pour l'appel du service.
		/// </param>
		public IVersionParametrageStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}

		
		/// <summary>Appel de la methode ObtenirPackage.</summary>
		/// <param name="parametres">Parametres de l'appel serveur ObtenirPackage.</param>
		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirPackage(ParametreObtenirPackage parametres)
		{
			// The same name literal is given to BeforeCall, CallMethod and AfterCall. Every method
			// below repeats this with its own literal, and a mismatch between the three is not
			// caught at compile time.
			this.BeforeCall("ObtenirPackage");
			try
			{
				// Counts failed attempts, starting at 0 for the first failure; the unbounded loop
				// is left only through the return or a rethrow.
				Int32 callTryCount = 0;
				while (true)
				{
					try
					{
						// The type is given explicitly so that a null parametres still reaches
						// CallMethod typed as ParametreObtenirPackage, since calling GetType() on
						// null would throw.
						SingleChannelCallParameter sccp_parametres = new SingleChannelCallParameter(parametres, typeof(ParametreObtenirPackage));
						// The object returned by CallMethod is cast to StreamResponse inside the
						// try. A result of another type therefore raises InvalidCastException and
						// is handed to OnExceptionCall like any other failure.
						return (Lanlavik.ServiceModel.Streaming.StreamResponse) this.CallMethod(typeof(IVersionParametrageStreamingService), "ObtenirPackage", new SingleChannelCallParameter[]{ sccp_parametres});
					}
					catch (Exception exception)
					{
						// True increments the count and starts a new attempt that rebuilds the
						// wrapper; false rethrows with a bare throw, keeping the original stack
						// trace. Either way, the finally runs AfterCall exactly once.
						if (this.OnExceptionCall(exception, callTryCount))
							callTryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirPackage");
			}
		}

		/// <summary>Appel de la methode DeployerPackage.</summary>
		/// <param name="parametres">Parametres de l'appel serveur DeployerPackage.</param>
		public virtual Lanlavik.ServiceModel.Streaming.ResponseBase DeployerPackage(ParametreDeployerPackage parametres)
		{
			// Unlike the read operations, the two deployment methods cast the result to
			// ResponseBase rather than StreamResponse.
			this.BeforeCall("DeployerPackage");
			try
			{
				Int32 callTryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter sccp_parametres = new SingleChannelCallParameter(parametres, typeof(ParametreDeployerPackage));
						// On a retry granted by OnExceptionCall, the same parametres instance is
						// sent again; this method does not itself record whether an earlier
						// attempt reached the service.
						return (Lanlavik.ServiceModel.Streaming.ResponseBase) this.CallMethod(typeof(IVersionParametrageStreamingService), "DeployerPackage", new SingleChannelCallParameter[]{ sccp_parametres});
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, callTryCount))
							callTryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("DeployerPackage");
			}
		}

		/// <summary>Appel de la methode DeployerPackagePourTousLesDomaines.</summary>
		/// <param name="parametres">Parametres de l'appel serveur DeployerPackagePourTousLesDomaines.</param>
		public virtual Lanlavik.ServiceModel.Streaming.ResponseBase DeployerPackagePourTousLesDomaines(ParametreDeployerPackageMultiDomaine parametres)
		{
			// Takes ParametreDeployerPackageMultiDomaine rather than the ParametreDeployerPackage
			// used by DeployerPackage; otherwise it is built the same way.
			this.BeforeCall("DeployerPackagePourTousLesDomaines");
			try
			{
				Int32 callTryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter sccp_parametres = new SingleChannelCallParameter(parametres, typeof(ParametreDeployerPackageMultiDomaine));
						return (Lanlavik.ServiceModel.Streaming.ResponseBase) this.CallMethod(typeof(IVersionParametrageStreamingService), "DeployerPackagePourTousLesDomaines", new SingleChannelCallParameter[]{ sccp_parametres});
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, callTryCount))
							callTryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("DeployerPackagePourTousLesDomaines");
			}
		}

		/// <summary>Appel de la methode ObtenirListeElementContenuVersion.</summary>
		/// <param name="parametres">Parametres de l'appel serveur ObtenirListeElementContenuVersion.</param>
		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeElementContenuVersion(ParametreObtenirContenuVersion parametres)
		{
			// ObtenirListeElementContenuVersion, ObtenirListeElementDansProcessusDependant and
			// ObtenirListeVersionElementSansLibelle all take ParametreObtenirContenuVersion; only
			// the operation name sent to CallMethod tells them apart.
			this.BeforeCall("ObtenirListeElementContenuVersion");
			try
			{
				Int32 callTryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter sccp_parametres = new SingleChannelCallParameter(parametres, typeof(ParametreObtenirContenuVersion));
						return (Lanlavik.ServiceModel.Streaming.StreamResponse) this.CallMethod(typeof(IVersionParametrageStreamingService), "ObtenirListeElementContenuVersion", new SingleChannelCallParameter[]{ sccp_parametres});
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, callTryCount))
							callTryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirListeElementContenuVersion");
			}
		}

		/// <summary>Appel de la methode ObtenirListeElementDansProcessusDependant.</summary>
		/// <param name="parametres">Parametres de l'appel serveur ObtenirListeElementDansProcessusDependant.</param>
		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeElementDansProcessusDependant(ParametreObtenirContenuVersion parametres)
		{
			this.BeforeCall("ObtenirListeElementDansProcessusDependant");
			try
			{
				Int32 callTryCount = 0;
				while (true)
				{
					try
					{
						// The declared type here is ParametreObtenirContenuVersion, the same as in
						// ObtenirListeElementContenuVersion, so copying one of these blocks to the
						// other needs only the three name literals changed.
						SingleChannelCallParameter sccp_parametres = new SingleChannelCallParameter(parametres, typeof(ParametreObtenirContenuVersion));
						return (Lanlavik.ServiceModel.Streaming.StreamResponse) this.CallMethod(typeof(IVersionParametrageStreamingService), "ObtenirListeElementDansProcessusDependant", new SingleChannelCallParameter[]{ sccp_parametres});
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, callTryCount))
							callTryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirListeElementDansProcessusDependant");
			}
		}

		/// <summary>Appel de la methode ObtenirListeElementEnModificationDansProcessus.</summary>
		/// <param name="parametres">Parametres de l'appel serveur ObtenirListeElementEnModificationDansProcessus.</param>
		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeElementEnModificationDansProcessus(ParametreObtenirContenuVersionEnCours parametres)
		{
			// Takes ParametreObtenirContenuVersionEnCours, a different class from the
			// ParametreObtenirContenuVersion used by the neighbouring content operations.
			this.BeforeCall("ObtenirListeElementEnModificationDansProcessus");
			try
			{
				Int32 callTryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter sccp_parametres = new SingleChannelCallParameter(parametres, typeof(ParametreObtenirContenuVersionEnCours));
						return (Lanlavik.ServiceModel.Streaming.StreamResponse) this.CallMethod(typeof(IVersionParametrageStreamingService), "ObtenirListeElementEnModificationDansProcessus", new SingleChannelCallParameter[]{ sccp_parametres});
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, callTryCount))
							callTryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirListeElementEnModificationDansProcessus");
			}
		}

		/// <summary>Appel de la methode VerifierParametrage.</summary>
		/// <param name="parametres">Parametres de l'appel serveur VerifierParametrage.</param>
		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse VerifierParametrage(ParametreVerifierParametrage parametres)
		{
			this.BeforeCall("VerifierParametrage");
			try
			{
				Int32 callTryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter sccp_parametres = new SingleChannelCallParameter(parametres, typeof(ParametreVerifierParametrage));
						// The single argument goes in as a one-element array, the same shape
						// CallMethod receives from every operation of this service.
						return (Lanlavik.ServiceModel.Streaming.StreamResponse) this.CallMethod(typeof(IVersionParametrageStreamingService), "VerifierParametrage", new SingleChannelCallParameter[]{ sccp_parametres});
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, callTryCount))
							callTryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("VerifierParametrage");
			}
		}

		/// <summary>Appel de la methode ObtenirListeVersionElementSansLibelle.</summary>
		/// <param name="parametres">Parametres de l'appel serveur ObtenirListeVersionElementSansLibelle.</param>
		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeVersionElementSansLibelle(ParametreObtenirContenuVersion parametres)
		{
			// The name literal here is a prefix of the longer
			// ObtenirListeVersionElementSansLibellePourListeVersionElementId literal further down,
			// so a search-and-replace on this name would also alter that operation.
			this.BeforeCall("ObtenirListeVersionElementSansLibelle");
			try
			{
				Int32 callTryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter sccp_parametres = new SingleChannelCallParameter(parametres, typeof(ParametreObtenirContenuVersion));
						return (Lanlavik.ServiceModel.Streaming.StreamResponse) this.CallMethod(typeof(IVersionParametrageStreamingService), "ObtenirListeVersionElementSansLibelle", new SingleChannelCallParameter[]{ sccp_parametres});
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, callTryCount))
							callTryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirListeVersionElementSansLibelle");
			}
		}

		/// <summary>Appel de la methode ObtenirListeDesElementEnfant.</summary>
		/// <param name="parametres">Parametres de l'appel serveur ObtenirListeDesElementEnfant.</param>
		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeDesElementEnfant(ParametreObtenirListeElementsEnfants parametres)
		{
			// The name literal is spelled like the method, ObtenirListeDesElementEnfant, while the
			// parameter class is ParametreObtenirListeElementsEnfants; the two spellings differ.
			this.BeforeCall("ObtenirListeDesElementEnfant");
			try
			{
				Int32 callTryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter sccp_parametres = new SingleChannelCallParameter(parametres, typeof(ParametreObtenirListeElementsEnfants));
						return (Lanlavik.ServiceModel.Streaming.StreamResponse) this.CallMethod(typeof(IVersionParametrageStreamingService), "ObtenirListeDesElementEnfant", new SingleChannelCallParameter[]{ sccp_parametres});
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, callTryCount))
							callTryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirListeDesElementEnfant");
			}
		}

		/// <summary>Appel de la methode ObtenirListeVersionElementSansLibellePourListeVersionElementId.</summary>
		/// <param name="parametres">Parametres de l'appel serveur ObtenirListeVersionElementSansLibellePourListeVersionElementId.</param>
		public virtual Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeVersionElementSansLibellePourListeVersionElementId(ParametreObtenirListeVersionElement parametres)
		{
			// Same sequence, with ParametreObtenirListeVersionElement as the declared type; its
			// name literal appears three times, at BeforeCall, CallMethod and AfterCall.
			this.BeforeCall("ObtenirListeVersionElementSansLibellePourListeVersionElementId");
			try
			{
				Int32 callTryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter sccp_parametres = new SingleChannelCallParameter(parametres, typeof(ParametreObtenirListeVersionElement));
						return (Lanlavik.ServiceModel.Streaming.StreamResponse) this.CallMethod(typeof(IVersionParametrageStreamingService), "ObtenirListeVersionElementSansLibellePourListeVersionElementId", new SingleChannelCallParameter[]{ sccp_parametres});
					}
					catch (Exception exception)
					{
						if (this.OnExceptionCall(exception, callTryCount))
							callTryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				// Runs even when OnExceptionCall refuses a retry and the exception propagates, so
				// each BeforeCall in this class is matched by one AfterCall.
				this.AfterCall("ObtenirListeVersionElementSansLibellePourListeVersionElementId");
			}
		}

	}
}
