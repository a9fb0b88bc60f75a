namespace Lanlavik.GI.External.Supervision
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	
	/// <summary>
    /// Expose une partie des fonctionnalités de gestion du serveur de supervision LANLAVIK.
    /// </summary>
	public class SupervisionServiceV1Dynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.GI.External.Supervision.ISupervisionServiceV1Dynamic_ForWCF>, Lanlavik.GI.External.Supervision.ISupervisionServiceV1
    {
		/// <summary>
		/// Arguments go to the base unchanged. This class keeps no state of its own, and every
		/// operation is forwarded through base.InnerInterface.
		/// </summary>
		public SupervisionServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		/// <summary>
		/// Permet de récupérer les versions des services exposés par GI 
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Version> ObtenirVersionServicesGI()
		{
			// BeforeCall sits outside the try, so if it throws, neither the service call nor
			// AfterCall runs. The name passed here and to AfterCall must stay equal so both hooks
			// see the same operation.
			base.BeforeCall("ObtenirVersionServicesGI");
			try
			{
				// Counts the failed attempts of this one call. The first failure reaches
				// OnExceptionCall with 0, the second with 1, and so on.
				int _retryCount = 0;
				// The loop sets no limit itself. It ends only on a successful return, when
				// OnExceptionCall returns false, or when OnExceptionCall throws. Any cap on
				// retries, or pause between them, has to come from OnExceptionCall.
				while (true)
				{
					try
					{
						return base.InnerInterface.ObtenirVersionServicesGI();
					}
					catch (System.Exception _ex)
					{
						// Every exception type is caught, so OnExceptionCall alone decides which
						// failures are retried.
						if (base.OnExceptionCall(_ex, _retryCount))
						{
							// A true result means try again with the next count; the increment is
							// the only change between attempts.
							_retryCount++;
						}
						else
						{
							// A bare throw rethrows the last attempt's exception with its original
							// stack trace.
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs once per call, not once per attempt, whether a result was returned or the
				// last exception was rethrown.
				base.AfterCall("ObtenirVersionServicesGI");
			}
		}
    }
    
	/// <summary>
    /// Expose une partie des fonctionnalités de gestion du serveur de supervision LANLAVIK.
    /// </summary>
	public class SupervisionServiceV1_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.GI.External.Supervision.ISupervisionServiceV1>, Lanlavik.GI.External.Supervision.ISupervisionServiceV1Dynamic_ForWCF
    {
		/// <summary>
		/// Permet de récupérer les versions des services exposés par GI 
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Version> ObtenirVersionServicesGI()
		{
			// Same wrapper as the WCF-side adapter but in the opposite direction: this class
			// implements the WCF contract and forwards to the ISupervisionServiceV1 held by the
			// stub base.
			BeforeCall("ObtenirVersionServicesGI");
			try
			{
				int _retryCount = 0;
				while (true)
				{
					try
					{
						// Each retry repeats the whole inner call, and nothing from a failed
						// attempt is kept.
						return base.InnerInterface.ObtenirVersionServicesGI();
					}
					catch (System.Exception _ex)
					{
						if (OnExceptionCall(_ex, _retryCount))
						{
							_retryCount++;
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
				AfterCall("ObtenirVersionServicesGI");
			}
		}
    }
	
	/// <summary>
    /// Interface du wcf proxy pour <see cref="Lanlavik.GI.External.Supervision.ISupervisionServiceV1" />
    /// </summary>
	public class ISupervisionServiceV1_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.GI.External.Supervision.ISupervisionServiceV1
    {
		/// <summary>
		/// Nothing is sent here. The caller, service provider and client context go to the base for
		/// use by CallMethod.
		/// </summary>
		public ISupervisionServiceV1_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) :
				base(caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// Permet de récupérer les versions des services exposés par GI 
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Version> ObtenirVersionServicesGI()
		{
			base.BeforeCall("ObtenirVersionServicesGI");
			try
			{
				int _retryCount = 0;
				while (true)
				{
					try
					{
						// The operation is looked up by interface type and by a name string the
						// compiler does not check, so the string must be renamed together with the
						// contract method. The cast sits inside the try, so a result of an
						// unexpected type also goes through OnExceptionCall. The empty array
						// matches an operation with no arguments.
						return (Lanlavik.Data.SimpleBusinessResultV2<System.Version>)base.CallMethod(typeof(Lanlavik.GI.External.Supervision.ISupervisionServiceV1), "ObtenirVersionServicesGI", new Lanlavik.ServiceModel.SingleChannelCallParameter[]
						{
						});
					}
					catch (System.Exception _ex)
					{
						if (base.OnExceptionCall(_ex, _retryCount))
						{
							_retryCount++;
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
				base.AfterCall("ObtenirVersionServicesGI");
			}
		}
    }
}

namespace Lanlavik.GI.External.Synchronisation
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	
	/// <summary>
    /// Synchronisation V1 brut des tiers entre un progiciel tiers et par Wide (Tiers, Tiers Consultables, Secteur, Groupe, Collaborateurs, Classifications)
    /// </summary>
	public class SynchronisationClientsServiceV1Dynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.GI.External.Synchronisation.ISynchronisationClientsServiceV1Dynamic_ForWCF>, Lanlavik.GI.External.Synchronisation.ISynchronisationClientsServiceV1
    {
		/// <summary>
		/// As for the other adapters, all arguments go to the base and nothing is stored here.
		/// </summary>
		public SynchronisationClientsServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		/// <summary>
		/// Services de lecture des clients pour la synchronisation depuis WIDE
		/// Retourne la liste des tiers pour une page donnée (taille définie dans le paramétrage progiciel) 
		/// </summary>
		/// <param name="context">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
		/// <param name="param">Paramètre de lecture de la liste de client que l'on souhaite récuperer</param>
		public virtual Lanlavik.Data.PaginatedSimpleBusinessResultV2<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV2>> LireListeClientParPage(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, ClientLectureParamV1 param)
		{
			// One BeforeCall and one AfterCall bracket the call, however many attempts
			// OnExceptionCall allows.
			base.BeforeCall("LireListeClientParPage");
			try
			{
				int _retryCount = 0;
				while (true)
				{
					try
					{
						// Returns a single page. Nothing here walks the following pages, so
						// callers ask for each page themselves.
						return base.InnerInterface.LireListeClientParPage(context, param);
					}
					catch (System.Exception _ex)
					{
						if (base.OnExceptionCall(_ex, _retryCount))
						{
							_retryCount++;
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
				base.AfterCall("LireListeClientParPage");
			}
		}
		
		/// <summary>
		/// Services de lecture des clients pour la synchronisation depuis WIDE
		/// Retourne un client donné suivant l'Identifiant du client dont on souhaite la lecture 
		/// </summary>
		/// <param name="context">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
		/// <param name="param">Paramètre de lecture des clients que l'on souhaite récuperer</param>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV2> LireClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, ClientLectureParamV1 param)
		{
			base.BeforeCall("LireClient");
			try
			{
				int _retryCount = 0;
				while (true)
				{
					try
					{
						// Reads are repeated as they are on retry; context and param are the same
						// objects each time.
						return base.InnerInterface.LireClient(context, param);
					}
					catch (System.Exception _ex)
					{
						if (base.OnExceptionCall(_ex, _retryCount))
						{
							_retryCount++;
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
				base.AfterCall("LireClient");
			}
		}
		
		/// <summary>
		/// Services d'enregistrement des clients pour la synchronisation depuis WIDE
		/// </summary>
		/// <param name="context">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
		/// <param name="param">Paramètre d'enregistrement du tiers client</param>
		public virtual Lanlavik.Data.SimpleBusinessResultV2 EnregistreListeClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, ClientEnregParamV1 param)
		{
			base.BeforeCall("EnregistreListeClient");
			try
			{
				int _retryCount = 0;
				while (true)
				{
					try
					{
						// A save that failed after reaching the service is sent again unchanged on
						// retry. Nothing here checks whether the earlier attempt already took
						// effect.
						return base.InnerInterface.EnregistreListeClient(context, param);
					}
					catch (System.Exception _ex)
					{
						if (base.OnExceptionCall(_ex, _retryCount))
						{
							_retryCount++;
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
				base.AfterCall("EnregistreListeClient");
			}
		}
    }
    
	/// <summary>
    /// Synchronisation V1 brut des tiers entre un progiciel tiers et par Wide (Tiers, Tiers Consultables, Secteur, Groupe, Collaborateurs, Classifications)
    /// </summary>
	public class SynchronisationClientsServiceV1_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.GI.External.Synchronisation.ISynchronisationClientsServiceV1>, Lanlavik.GI.External.Synchronisation.ISynchronisationClientsServiceV1Dynamic_ForWCF
    {
		/// <summary>
		/// Services de lecture des clients pour la synchronisation depuis WIDE
		/// Retourne la liste des tiers pour une page donnée (taille définie dans le paramétrage progiciel) 
		/// </summary>
		/// <param name="context">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
		/// <param name="param">Paramètre de lecture de la liste de client que l'on souhaite récuperer</param>
		public virtual Lanlavik.Data.PaginatedSimpleBusinessResultV2<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV2>> LireListeClientParPage(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, ClientLectureParamV1 param)
		{
			BeforeCall("LireListeClientParPage");
			try
			{
				int _retryCount = 0;
				while (true)
				{
					try
					{
						// Forwards to the ISynchronisationClientsServiceV1 held by the stub base;
						// paging is left to that implementation and to the caller.
						return base.InnerInterface.LireListeClientParPage(context, param);
					}
					catch (System.Exception _ex)
					{
						if (OnExceptionCall(_ex, _retryCount))
						{
							_retryCount++;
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
				AfterCall("LireListeClientParPage");
			}
		}
		
		/// <summary>
		/// Services de lecture des clients pour la synchronisation depuis WIDE
		/// Retourne un client donné suivant l'Identifiant du client dont on souhaite la lecture 
		/// </summary>
		/// <param name="context">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
		/// <param name="param">Paramètre de lecture des clients que l'on souhaite récuperer</param>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV2> LireClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, ClientLectureParamV1 param)
		{
			BeforeCall("LireClient");
			try
			{
				int _retryCount = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.LireClient(context, param);
					}
					catch (System.Exception _ex)
					{
						if (OnExceptionCall(_ex, _retryCount))
						{
							_retryCount++;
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
				AfterCall("LireClient");
			}
		}
		
		/// <summary>
		/// Services d'enregistrement des clients pour la synchronisation depuis WIDE
		/// </summary>
		/// <param name="context">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
		/// <param name="param">Paramètre d'enregistrement du tiers client</param>
		public virtual Lanlavik.Data.SimpleBusinessResultV2 EnregistreListeClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, ClientEnregParamV1 param)
		{
			BeforeCall("EnregistreListeClient");
			try
			{
				int _retryCount = 0;
				while (true)
				{
					try
					{
						// As with the WCF-side adapter, a retried save forwards the same param
						// again, with no check of what the failed attempt stored.
						return base.InnerInterface.EnregistreListeClient(context, param);
					}
					catch (System.Exception _ex)
					{
						if (OnExceptionCall(_ex, _retryCount))
						{
							_retryCount++;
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
				AfterCall("EnregistreListeClient");
			}
		}
    }
	
	/// <summary>
    /// Interface du wcf proxy pour <see cref="Lanlavik.GI.External.Synchronisation.ISynchronisationClientsServiceV1" />
    /// </summary>
	public class ISynchronisationClientsServiceV1_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.GI.External.Synchronisation.ISynchronisationClientsServiceV1
    {
		/// <summary>
		/// Same as the supervision proxy: arguments go to the base, and calls are made through
		/// CallMethod.
		/// </summary>
		public ISynchronisationClientsServiceV1_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) :
				base(caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// Services de lecture des clients pour la synchronisation depuis WIDE
		/// Retourne la liste des tiers pour une page donnée (taille définie dans le paramétrage progiciel) 
		/// </summary>
		/// <param name="context">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
		/// <param name="param">Paramètre de lecture de la liste de client que l'on souhaite récuperer</param>
		public virtual Lanlavik.Data.PaginatedSimpleBusinessResultV2<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV2>> LireListeClientParPage(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, ClientLectureParamV1 param)
		{
			base.BeforeCall("LireListeClientParPage");
			try
			{
				int _retryCount = 0;
				while (true)
				{
					try
					{
						// Arguments must be listed in the contract method's order. Each one
						// carries its declared parameter type explicitly, so the type does not
						// depend on the argument being non-null. Changing a parameter type in the
						// contract means changing the typeof here too.
						return (Lanlavik.Data.PaginatedSimpleBusinessResultV2<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV2>>)base.CallMethod(typeof(Lanlavik.GI.External.Synchronisation.ISynchronisationClientsServiceV1), "LireListeClientParPage", new Lanlavik.ServiceModel.SingleChannelCallParameter[]
						{
							new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
							new Lanlavik.ServiceModel.SingleChannelCallParameter(param, typeof(Lanlavik.GI.External.Synchronisation.ClientLectureParamV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None)
						});
					}
					catch (System.Exception _ex)
					{
						if (base.OnExceptionCall(_ex, _retryCount))
						{
							_retryCount++;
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
				base.AfterCall("LireListeClientParPage");
			}
		}
		
		/// <summary>
		/// Services de lecture des clients pour la synchronisation depuis WIDE
		/// Retourne un client donné suivant l'Identifiant du client dont on souhaite la lecture 
		/// </summary>
		/// <param name="context">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
		/// <param name="param">Paramètre de lecture des clients que l'on souhaite récuperer</param>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV2> LireClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, ClientLectureParamV1 param)
		{
			base.BeforeCall("LireClient");
			try
			{
				int _retryCount = 0;
				while (true)
				{
					try
					{
						// The name string, argument order and typeof values must match LireClient
						// in ISynchronisationClientsServiceV1, and the compiler checks none of
						// them.
						return (Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV2>)base.CallMethod(typeof(Lanlavik.GI.External.Synchronisation.ISynchronisationClientsServiceV1), "LireClient", new Lanlavik.ServiceModel.SingleChannelCallParameter[]
						{
							new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
							new Lanlavik.ServiceModel.SingleChannelCallParameter(param, typeof(Lanlavik.GI.External.Synchronisation.ClientLectureParamV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None)
						});
					}
					catch (System.Exception _ex)
					{
						if (base.OnExceptionCall(_ex, _retryCount))
						{
							_retryCount++;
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
				base.AfterCall("LireClient");
			}
		}
		
		/// <summary>
		/// Services d'enregistrement des clients pour la synchronisation depuis WIDE
		/// </summary>
		/// <param name="context">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
		/// <param name="param">Paramètre d'enregistrement du tiers client</param>
		public virtual Lanlavik.Data.SimpleBusinessResultV2 EnregistreListeClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, ClientEnregParamV1 param)
		{
			base.BeforeCall("EnregistreListeClient");
			try
			{
				int _retryCount = 0;
				while (true)
				{
					try
					{
						// The cast to the non-generic SimpleBusinessResultV2 must match the
						// contract's return type. A mismatch throws inside the try and goes to
						// OnExceptionCall like any other failure. A retried save is sent again
						// unchanged.
						return (Lanlavik.Data.SimpleBusinessResultV2)base.CallMethod(typeof(Lanlavik.GI.External.Synchronisation.ISynchronisationClientsServiceV1), "EnregistreListeClient", new Lanlavik.ServiceModel.SingleChannelCallParameter[]
						{
							new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
							new Lanlavik.ServiceModel.SingleChannelCallParameter(param, typeof(Lanlavik.GI.External.Synchronisation.ClientEnregParamV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None)
						});
					}
					catch (System.Exception _ex)
					{
						if (base.OnExceptionCall(_ex, _retryCount))
						{
							_retryCount++;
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
				base.AfterCall("EnregistreListeClient");
			}
		}
    }
}

namespace Lanlavik.GI.External.Synchronisation
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	
	/// <summary>
    /// décrit les services d'export et d'import entre un progiciel tiers et WIDE pour les collaborateurs.
    /// </summary>
	public class SynchronisationCollaborateursServiceV1Dynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.GI.External.Synchronisation.ISynchronisationCollaborateursServiceV1Dynamic_ForWCF>, Lanlavik.GI.External.Synchronisation.ISynchronisationCollaborateursServiceV1
    {
		/// <summary>
		/// Arguments go to the base unchanged, and no state is kept here.
		/// </summary>
		public SynchronisationCollaborateursServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		/// <summary>
		/// Services de lecture des collaborateurs pour la synchronisation depuis WIDE
		/// Retourne la liste des collaborateurs pour une page donnée (taille définie dans le paramétrage progiciel)  
		/// </summary>
		/// <param name="context">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
		/// <param name="paramV1">Paramètre de lecture des tiers collaborateur</param>
		public virtual Lanlavik.Data.PaginatedSimpleBusinessResultV2<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV2>> LireListeCollaborateursParBloc(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, CollaborateurLectureParamV1 paramV1)
		{
			base.BeforeCall("LireListeCollaborateursParBloc");
			try
			{
				int _retryCount = 0;
				while (true)
				{
					try
					{
						// Returns one block per call; fetching further blocks is left to the
						// caller.
						return base.InnerInterface.LireListeCollaborateursParBloc(context, paramV1);
					}
					catch (System.Exception _ex)
					{
						if (base.OnExceptionCall(_ex, _retryCount))
						{
							_retryCount++;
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
				base.AfterCall("LireListeCollaborateursParBloc");
			}
		}
		
		/// <summary>
		/// Services d'enregistrement des collaborateurs pour la synchronisation depuis WIDE
		/// </summary>
		/// <param name="context">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
		/// <param name="paramV1">Paramètre d'enregistrement des collaborateurs dans WIDE</param>
		public virtual Lanlavik.Data.SimpleBusinessResultV2 EnregistrerListeCollaborateurs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, CollaborateurEnregParamV1 paramV1)
		{
			base.BeforeCall("EnregistrerListeCollaborateurs");
			try
			{
				int _retryCount = 0;
				while (true)
				{
					try
					{
						// A failed save of the collaborator list is retried with the same paramV1,
						// so the service may receive the same list more than once.
						return base.InnerInterface.EnregistrerListeCollaborateurs(context, paramV1);
					}
					catch (System.Exception _ex)
					{
						if (base.OnExceptionCall(_ex, _retryCount))
						{
							_retryCount++;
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
				// AfterCall runs here even when the save's exception was rethrown, so it cannot
				// assume the call succeeded.
				base.AfterCall("EnregistrerListeCollaborateurs");
			}
		}
    }
    
	/// <summary>
    /// décrit les services d'export et d'import entre un progiciel tiers et WIDE pour les collaborateurs.
    /// </summary>
	public class SynchronisationCollaborateursServiceV1_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.GI.External.Synchronisation.ISynchronisationCollaborateursServiceV1>, Lanlavik.GI.External.Synchronisation.ISynchronisationCollaborateursServiceV1Dynamic_ForWCF
    {
		/// <summary>
		/// Services de lecture des collaborateurs pour la synchronisation depuis WIDE
		/// Retourne la liste des collaborateurs pour une page donnée (taille définie dans le paramétrage progiciel)  
		/// </summary>
		/// <param name="context">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
		/// <param name="paramV1">Paramètre de lecture des tiers collaborateur</param>
		public virtual Lanlavik.Data.PaginatedSimpleBusinessResultV2<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV2>> LireListeCollaborateursParBloc(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, CollaborateurLectureParamV1 paramV1)
		{
			BeforeCall("LireListeCollaborateursParBloc");
			try
			{
				int _retryCount = 0;
				while (true)
				{
					try
					{
						// Forwards to the ISynchronisationCollaborateursServiceV1 held by the stub
						// base, through the same retry wrapper as the other adapters.
						return base.InnerInterface.LireListeCollaborateursParBloc(context, paramV1);
					}
					catch (System.Exception _ex)
					{
						if (OnExceptionCall(_ex, _retryCount))
						{
							_retryCount++;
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
				AfterCall("LireListeCollaborateursParBloc");
			}
		}
		
		/// <summary>
		/// Services d'enregistrement des collaborateurs pour la synchronisation depuis WIDE
		/// </summary>
		/// <param name="context">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
		/// <param name="paramV1">Paramètre d'enregistrement des collaborateurs dans WIDE</param>
		public virtual Lanlavik.Data.SimpleBusinessResultV2 EnregistrerListeCollaborateurs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, CollaborateurEnregParamV1 paramV1)
		{
			BeforeCall("EnregistrerListeCollaborateurs");
			try
			{
				int _retryCount = 0;
				while (true)
				{
					try
					{
						// Retried saves repeat the same paramV1 unchanged.
						return base.InnerInterface.EnregistrerListeCollaborateurs(context, paramV1);
					}
					catch (System.Exception _ex)
					{
						if (OnExceptionCall(_ex, _retryCount))
						{
							_retryCount++;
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
				AfterCall("EnregistrerListeCollaborateurs");
			}
		}
    }
	
	/// <summary>
    /// Interface du wcf proxy pour <see cref="Lanlavik.GI.External.Synchronisation.ISynchronisationCollaborateursServiceV1" />
    /// </summary>
	public class ISynchronisationCollaborateursServiceV1_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.GI.External.Synchronisation.ISynchronisationCollaborateursServiceV1
    {
		/// <summary>
		/// Same construction as the other single-channel proxies.
		/// </summary>
		public ISynchronisationCollaborateursServiceV1_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) :
				base(caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// Services de lecture des collaborateurs pour la synchronisation depuis WIDE
		/// Retourne la liste des collaborateurs pour une page donnée (taille définie dans le paramétrage progiciel)  
		/// </summary>
		/// <param name="context">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
		/// <param name="paramV1">Paramètre de lecture des tiers collaborateur</param>
		public virtual Lanlavik.Data.PaginatedSimpleBusinessResultV2<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV2>> LireListeCollaborateursParBloc(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, CollaborateurLectureParamV1 paramV1)
		{
			base.BeforeCall("LireListeCollaborateursParBloc");
			try
			{
				int _retryCount = 0;
				while (true)
				{
					try
					{
						// The name string, argument order and typeof values must match
						// LireListeCollaborateursParBloc in
						// ISynchronisationCollaborateursServiceV1, and the compiler checks none of
						// them.
						return (Lanlavik.Data.PaginatedSimpleBusinessResultV2<System.Nullable<System.Guid>, System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs.CollaborateurV2>>)base.CallMethod(typeof(Lanlavik.GI.External.Synchronisation.ISynchronisationCollaborateursServiceV1), "LireListeCollaborateursParBloc", new Lanlavik.ServiceModel.SingleChannelCallParameter[]
						{
							new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
							new Lanlavik.ServiceModel.SingleChannelCallParameter(paramV1, typeof(Lanlavik.GI.External.Synchronisation.CollaborateurLectureParamV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None)
						});
					}
					catch (System.Exception _ex)
					{
						if (base.OnExceptionCall(_ex, _retryCount))
						{
							_retryCount++;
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
				base.AfterCall("LireListeCollaborateursParBloc");
			}
		}
		
		/// <summary>
		/// Services d'enregistrement des collaborateurs pour la synchronisation depuis WIDE
		/// </summary>
		/// <param name="context">Contexte externe, permettant de savoir de quel Progiciel l'appel provient</param>
		/// <param name="paramV1">Paramètre d'enregistrement des collaborateurs dans WIDE</param>
		public virtual Lanlavik.Data.SimpleBusinessResultV2 EnregistrerListeCollaborateurs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, CollaborateurEnregParamV1 paramV1)
		{
			base.BeforeCall("EnregistrerListeCollaborateurs");
			try
			{
				int _retryCount = 0;
				while (true)
				{
					try
					{
						// The paramV1 entry is declared as CollaborateurEnregParamV1, not the read
						// parameter type used by LireListeCollaborateursParBloc; each operation
						// needs its own declared type here.
						return (Lanlavik.Data.SimpleBusinessResultV2)base.CallMethod(typeof(Lanlavik.GI.External.Synchronisation.ISynchronisationCollaborateursServiceV1), "EnregistrerListeCollaborateurs", new Lanlavik.ServiceModel.SingleChannelCallParameter[]
						{
							new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None),
							new Lanlavik.ServiceModel.SingleChannelCallParameter(paramV1, typeof(Lanlavik.GI.External.Synchronisation.CollaborateurEnregParamV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None)
						});
					}
					catch (System.Exception _ex)
					{
						if (base.OnExceptionCall(_ex, _retryCount))
						{
							_retryCount++;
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
				base.AfterCall("EnregistrerListeCollaborateurs");
			}
		}
    }
}
