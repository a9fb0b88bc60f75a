using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.CompilerServices;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	/// <summary>
	/// Sends each call over a single channel, naming the operation by string. Every method follows
	/// the same shape: BeforeCall, then a retry loop around the remote call, then AfterCall in
	/// finally.
	/// </summary>
	public class IParametrageDossierService_Proxy : SingleChannelProxyBase, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageDossierService
	{
		public IParametrageDossierService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}
		
		public virtual BusinessResult<Int32> ObtenirNombreDonneeDefinitionParametrageDossier(FiltreDonneeDefinitionParametrageDossier filtre, Boolean surchargeDossierAutorisee, List<Guid> listePerimetreId, Guid perimetreVersionId, Boolean utiliserVersionTest)
		{
			BeforeCall("ObtenirNombreDonneeDefinitionParametrageDossier");
			Int32 i;
			try
			{
				i = 0;
				while (true)
				{
					try
					{
						// Each parameter carries its declared type explicitly, so a null argument
						// still goes out with a type. Types and order must match the interface
						// signature. The operation name is a plain string and must match the
						// method name exactly, since the compiler does not check it after a
						// rename.
						SingleChannelCallParameter __callParameter_1 = new SingleChannelCallParameter(filtre, typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.FiltreDonneeDefinitionParametrageDossier),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter __callParameter_2 = new SingleChannelCallParameter(surchargeDossierAutorisee, typeof(Boolean),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter __callParameter_3 = new SingleChannelCallParameter(listePerimetreId, typeof(List<Guid>),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter __callParameter_4 = new SingleChannelCallParameter(perimetreVersionId, typeof(Guid),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter __callParameter_5 = new SingleChannelCallParameter(utiliserVersionTest, typeof(Boolean),SingleChannelCallParameterModifier.None);
						// The cast goes through object so it compiles whatever static type
						// CallMethod returns. It sits inside the try, so a result of another type
						// raises InvalidCastException. That exception goes to OnExceptionCall like
						// any remote error and may be retried.
						return (BusinessResult<Int32>)(object)CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageDossierService), "ObtenirNombreDonneeDefinitionParametrageDossier", __callParameter_1,__callParameter_2,__callParameter_3,__callParameter_4,__callParameter_5);
					}
					catch (Exception exception)
					{
						// OnExceptionCall receives the number of retries already made: 0 on the
						// first failure, 1 after one retry, and so on. Returning true loops back
						// and rebuilds every parameter for another attempt. Returning false
						// rethrows with a bare throw, so the original stack trace is kept. This
						// code sets no cap on attempts, so ending the loop rests entirely on
						// OnExceptionCall. The same rule holds in every method below.
						if (OnExceptionCall(exception, i))
							i += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				// Runs exactly once per public call, after the last attempt, whether that attempt
				// returned or threw and however many retries happened. BeforeCall sits outside the
				// try, so if BeforeCall throws, AfterCall is not run.
				AfterCall("ObtenirNombreDonneeDefinitionParametrageDossier");
			}
		}
		
		public virtual BusinessResult<List<DonneeDefinitionParametrageDossier>> ObtenirListeDonneeDefinitionParametrageDossierParPage(FiltreDonneeDefinitionParametrageDossier filtre, Boolean surchargeDossierAutorisee, Guid? donneeDefinitionIdDebut, Int32 nombreElement, List<Guid> listePerimetreId, Int32 domaineId, IEnumerable<Guid> listeDossierEtEtalonId, Guid perimetreVersionId, Boolean utiliserVersionTest)
		{
			BeforeCall("ObtenirListeDonneeDefinitionParametrageDossierParPage");
			Int32 i;
			try
			{
				i = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter __callParameter_1 = new SingleChannelCallParameter(filtre, typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.FiltreDonneeDefinitionParametrageDossier),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter __callParameter_2 = new SingleChannelCallParameter(surchargeDossierAutorisee, typeof(Boolean),SingleChannelCallParameterModifier.None);
						// Declared as Guid? so that null is a valid value in this position.
						SingleChannelCallParameter __callParameter_3 = new SingleChannelCallParameter(donneeDefinitionIdDebut, typeof(Guid?),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter __callParameter_4 = new SingleChannelCallParameter(nombreElement, typeof(Int32),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter __callParameter_5 = new SingleChannelCallParameter(listePerimetreId, typeof(List<Guid>),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter __callParameter_6 = new SingleChannelCallParameter(domaineId, typeof(Int32),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter __callParameter_7 = new SingleChannelCallParameter(listeDossierEtEtalonId, typeof(IEnumerable<Guid>),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter __callParameter_8 = new SingleChannelCallParameter(perimetreVersionId, typeof(Guid),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter __callParameter_9 = new SingleChannelCallParameter(utiliserVersionTest, typeof(Boolean),SingleChannelCallParameterModifier.None);
						return (BusinessResult<List<DonneeDefinitionParametrageDossier>>)(object)CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageDossierService), "ObtenirListeDonneeDefinitionParametrageDossierParPage", __callParameter_1,__callParameter_2,__callParameter_3,__callParameter_4,__callParameter_5,__callParameter_6,__callParameter_7,__callParameter_8,__callParameter_9);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, i))
							i += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirListeDonneeDefinitionParametrageDossierParPage");
			}
		}
		
		public virtual BusinessResult<List<DonneeCalculeeParametrageDossier>> ObtenirListeDonneeCalculeeParametrageDossier(IEnumerable<Guid> listeDonneeDefinitionId, Int32 domaineId, IEnumerable<Guid> listeDossierEtEtalonId, Guid perimetreVersionId, Boolean utiliserVersionTest)
		{
			BeforeCall("ObtenirListeDonneeCalculeeParametrageDossier");
			Int32 i;
			try
			{
				i = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter __callParameter_1 = new SingleChannelCallParameter(listeDonneeDefinitionId, typeof(IEnumerable<Guid>),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter __callParameter_2 = new SingleChannelCallParameter(domaineId, typeof(Int32),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter __callParameter_3 = new SingleChannelCallParameter(listeDossierEtEtalonId, typeof(IEnumerable<Guid>),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter __callParameter_4 = new SingleChannelCallParameter(perimetreVersionId, typeof(Guid),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter __callParameter_5 = new SingleChannelCallParameter(utiliserVersionTest, typeof(Boolean),SingleChannelCallParameterModifier.None);
						return (BusinessResult<List<DonneeCalculeeParametrageDossier>>)(object)CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageDossierService), "ObtenirListeDonneeCalculeeParametrageDossier", __callParameter_1,__callParameter_2,__callParameter_3,__callParameter_4,__callParameter_5);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, i))
							i += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirListeDonneeCalculeeParametrageDossier");
			}
		}
		
		public virtual BusinessResult EnregistrerListeParametrageDossier(IList<DonneeCalculeeParametrageDossier> listeAjout, IList<DonneeCalculeeParametrageDossier> listeModification, IList<DonneeCalculeeParametrageDossier> listeSuppression, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			BeforeCall("EnregistrerListeParametrageDossier");
			Int32 i;
			try
			{
				i = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter __callParameter_1 = new SingleChannelCallParameter(listeAjout, typeof(IList<DonneeCalculeeParametrageDossier>),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter __callParameter_2 = new SingleChannelCallParameter(listeModification, typeof(IList<DonneeCalculeeParametrageDossier>),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter __callParameter_3 = new SingleChannelCallParameter(listeSuppression, typeof(IList<DonneeCalculeeParametrageDossier>),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter __callParameter_4 = new SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur),SingleChannelCallParameterModifier.None);
						// Each retry allowed by OnExceptionCall sends the add, modify and delete
						// lists again in full, together with the context.
						return (BusinessResult)(object)CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IParametrageDossierService), "EnregistrerListeParametrageDossier", __callParameter_1,__callParameter_2,__callParameter_3,__callParameter_4);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, i))
							i += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerListeParametrageDossier");
			}
		}
	}
	/// <summary>
	/// Exposes the plain service interface by forwarding each call to InnerInterface, which is
	/// typed as the WCF-facing interface.
	/// </summary>
	public class ArbreUtilisationStreamingServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IArbreUtilisationStreamingServiceDynamic_ForWCF>, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IArbreUtilisationStreamingService
	{
		public ArbreUtilisationStreamingServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		
		/// <summary>
		/// The retry covers only obtaining the StreamResponse. The caller reads the stream after
		/// this method returns, when AfterCall has already run. Errors while reading are therefore
		/// neither hooked nor retried here.
		/// </summary>
		public virtual StreamResponse ObtenirListeBranche(ParametreObtenirBranche parametres)
		{
			BeforeCall("ObtenirListeBranche");
			Int32 i;
			try
			{
				i = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ObtenirListeBranche(parametres);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, i))
							i += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirListeBranche");
			}
		}
	}
	/// <summary>
	/// This is the counterpart of the adapter above: it exposes the WCF-facing interface by
	/// forwarding to the plain one. Each adapter wraps the call in its own hooks and retry loop.
	/// When they are stacked, each layer runs BeforeCall and AfterCall and may retry on its own, so
	/// attempts can multiply.
	/// </summary>
	public class ArbreUtilisationStreamingService_Adapter : StandardServiceStubBase<global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IArbreUtilisationStreamingService>, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IArbreUtilisationStreamingServiceDynamic_ForWCF
	{
		public virtual StreamResponse ObtenirListeBranche(ParametreObtenirBranche parametres)
		{
			BeforeCall("ObtenirListeBranche");
			Int32 i;
			try
			{
				i = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ObtenirListeBranche(parametres);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, i))
							i += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirListeBranche");
			}
		}
	}
	/// <summary>
	/// Same single-channel pattern as the dossier proxy, for the streaming branch service.
	/// </summary>
	public class IArbreUtilisationStreamingService_Proxy : SingleChannelProxyBase, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IArbreUtilisationStreamingService
	{
		public IArbreUtilisationStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}
		
		/// <summary>
		/// As in the adapters, only obtaining the stream is retried. Reading it happens after
		/// AfterCall has run.
		/// </summary>
		public virtual StreamResponse ObtenirListeBranche(ParametreObtenirBranche parametres)
		{
			BeforeCall("ObtenirListeBranche");
			Int32 i;
			try
			{
				i = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter __callParameter_1 = new SingleChannelCallParameter(parametres, typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ParametreObtenirBranche),SingleChannelCallParameterModifier.None);
						return (StreamResponse)(object)CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.IArbreUtilisationStreamingService), "ObtenirListeBranche", __callParameter_1);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, i))
							i += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirListeBranche");
			}
		}
	}
	public class NuplePourUtilisationServiceDynamic_ForWCF_Adapter : ServiceProxyBase<INuplePourUtilisationServiceDynamic_ForWCF>, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.INuplePourUtilisationService
	{
		public NuplePourUtilisationServiceDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		
		public virtual BusinessResult<NupleAffichagePourUtilisation> ObtenirNupleAffichagePourUtilisation(String listId, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			BeforeCall("ObtenirNupleAffichagePourUtilisation");
			Int32 i;
			try
			{
				i = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ObtenirNupleAffichagePourUtilisation(listId, contexte);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, i))
							i += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirNupleAffichagePourUtilisation");
			}
		}
	}
	public class NuplePourUtilisationService_Adapter : StandardServiceStubBase<global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.INuplePourUtilisationService>, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.INuplePourUtilisationServiceDynamic_ForWCF
	{
		public virtual BusinessResult<NupleAffichagePourUtilisation> ObtenirNupleAffichagePourUtilisation(String listId, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			BeforeCall("ObtenirNupleAffichagePourUtilisation");
			Int32 i;
			try
			{
				i = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ObtenirNupleAffichagePourUtilisation(listId, contexte);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, i))
							i += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirNupleAffichagePourUtilisation");
			}
		}
	}
	/// <summary>
	/// Same single-channel pattern, for the display-tuple service. The list identifier is passed as
	/// a string without checks here.
	/// </summary>
	public class INuplePourUtilisationService_Proxy : SingleChannelProxyBase, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.INuplePourUtilisationService
	{
		public INuplePourUtilisationService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}
		
		public virtual BusinessResult<NupleAffichagePourUtilisation> ObtenirNupleAffichagePourUtilisation(String listId, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte)
		{
			BeforeCall("ObtenirNupleAffichagePourUtilisation");
			Int32 i;
			try
			{
				i = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter __callParameter_1 = new SingleChannelCallParameter(listId, typeof(String),SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter __callParameter_2 = new SingleChannelCallParameter(contexte, typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur),SingleChannelCallParameterModifier.None);
						return (BusinessResult<NupleAffichagePourUtilisation>)(object)CallMethod(typeof(global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.INuplePourUtilisationService), "ObtenirNupleAffichagePourUtilisation", __callParameter_1,__callParameter_2);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, i))
							i += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ObtenirNupleAffichagePourUtilisation");
			}
		}
	}
}
