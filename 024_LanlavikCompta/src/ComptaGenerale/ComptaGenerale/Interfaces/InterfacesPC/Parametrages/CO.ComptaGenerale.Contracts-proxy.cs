/*
 * Routes calls for three service interfaces through one shared sequence: BeforeCall with the
 * operation name, a retry loop, and AfterCall in a finally block. The _Proxy classes turn each
 * interface call into a CallMethod request. They wrap every argument with its declared type, name
 * the operation by interface type and string, and cast the returned object back to the result
 * type. The ServiceProxyBase adapters expose a plain service interface by forwarding to a _ForWCF
 * inner interface. The StandardServiceStubBase adapters forward in the opposite direction. In
 * every method, OnExceptionCall receives the exception and the zero-based count of earlier
 * failures, and it alone decides whether another attempt is made.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;

using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages
{
    /// <summary>
    /// Implements IInterfacesPCService by sending each call through the single channel given to the
    /// constructor. The class declares no fields, so any state between calls lives in
    /// SingleChannelProxyBase.
    /// </summary>
    public  class IInterfacesPCService_Proxy : SingleChannelProxyBase, IInterfacesPCService
    {
        /// <summary>
        /// The caller, service provider and client context are handed unchanged to
        /// SingleChannelProxyBase; nothing is checked here.
        /// </summary>
        public IInterfacesPCService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) { }
		
/// <summary>
/// Sends the CSV-to-SQL context and the processing id as one channel call and returns the
/// BusinessResult from the other side unchanged.
/// </summary>
public virtual Lanlavik.Data.BusinessResult RecevoirInterfacesPC(ContexteFichierFormatCSVVersSQLInterfacesPC contexte, System.Guid identifiantTraitement)
{
    // BeforeCall is outside the try, so if it throws, the finally below is never entered and
    // AfterCall is not run for this call.
    BeforeCall("RecevoirInterfacesPC");
    // Counts failed attempts. The first failure reaches OnExceptionCall as 0, the second as 1, and
    // so on.
    int num = 0;
    Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameter;
    Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameter2;
try
{
    // The loop ends only by returning a result or by rethrowing. There is no bound here, so the
    // number of retries depends entirely on OnExceptionCall eventually returning false.
    while (true)
    {
        try
        {
            // The declared parameter type is passed explicitly rather than read from the argument.
            // A null contexte therefore still carries
            // typeof(ContexteFichierFormatCSVVersSQLInterfacesPC). The wrappers are rebuilt on
            // every attempt but refer to the same argument objects.
            singleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(ContexteFichierFormatCSVVersSQLInterfacesPC), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            singleChannelCallParameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // The array lists the wrappers in the method's parameter order. The cast sits inside
            // the try, so an unexpected result type raises InvalidCastException and goes through
            // the same retry decision as a transport failure.
            return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IInterfacesPCService), "RecevoirInterfacesPC", new SingleChannelCallParameter[]
            {
                singleChannelCallParameter,
                singleChannelCallParameter2
            });
        }
        catch (System.Exception e)
        {
            // Given the exception and the number of attempts already failed, OnExceptionCall
            // chooses between another pass through the loop and giving up.
            if (!OnExceptionCall(e, num))
            {
                // A bare throw rethrows the original exception with its stack trace intact, so the
                // caller sees the real failure.
                throw;
            }
            // Incremented only after a failure that is going to be retried. For example, a call
            // that fails twice and then succeeds passes 0 and then 1 to OnExceptionCall.
            num++;
        }
    }
}
finally
{
    // Runs after the final return or the final rethrow, and uses the same name string as the
    // matching BeforeCall.
    AfterCall("RecevoirInterfacesPC");
}
}

/// <summary>
/// Same steps as RecevoirInterfacesPC, but for the SQL-to-CSV direction. Only the context type in
/// the first wrapper and the operation name differ.
/// </summary>
public virtual Lanlavik.Data.BusinessResult EnvoyerInterfacesPC(ContexteSQLVersFichierFormatCSVInterfacesPC contexte, System.Guid identifiantTraitement)
{
    BeforeCall("EnvoyerInterfacesPC");
    int num = 0;
    Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameter;
    Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameter2;
try
{
    while (true)
    {
        try
        {
            // The declared type is ContexteSQLVersFichierFormatCSVInterfacesPC. This is the one
            // per-method difference from the wrapper in RecevoirInterfacesPC.
            singleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(contexte, typeof(ContexteSQLVersFichierFormatCSVInterfacesPC), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            singleChannelCallParameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(identifiantTraitement, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IInterfacesPCService), "EnvoyerInterfacesPC", new SingleChannelCallParameter[]
            {
                singleChannelCallParameter,
                singleChannelCallParameter2
            });
        }
        catch (System.Exception e)
        {
            if (!OnExceptionCall(e, num))
            {
                throw;
            }
            num++;
        }
    }
}
finally
{
    // Pairs with BeforeCall above under the same operation name.
    AfterCall("EnvoyerInterfacesPC");
}
}

        
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse
{
    /// <summary>
    /// Implements ICaisseParametrageModeReglementService by forwarding each call to the
    /// ICaisseParametrageModeReglementServiceDynamic_ForWCF inner interface held by
    /// ServiceProxyBase. Every forward is wrapped in the same before, retry and after sequence.
    /// </summary>
    public  class CaisseParametrageModeReglementServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ICaisseParametrageModeReglementServiceDynamic_ForWCF>, ICaisseParametrageModeReglementService
    {
        /// <summary>
        /// The endpoint configuration name and the WCF configuration file name are passed straight
        /// to ServiceProxyBase, which decides how they are used.
        /// </summary>
        public CaisseParametrageModeReglementServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }
		
/// <summary>
/// Forwards dossierId and domaineId in the order received and returns the inner result as is,
/// without inspecting it.
/// </summary>
public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse>> ChargerListeParametresModeReglement(System.Guid dossierId, int domaineId)
{
    BeforeCall("ChargerListeParametresModeReglement");
try
{
    // Here the counter is declared inside the try, unlike in the single-channel proxies. It is
    // still created once per call and keeps its value across loop iterations.
    int num = 0;
    while (true)
    {
        try
        {
            // InnerInterface is read again on each attempt. If the base replaces it between
            // failures, the retry goes to the new instance.
            return base.InnerInterface.ChargerListeParametresModeReglement(dossierId, domaineId);
        }
        catch (System.Exception e)
        {
            if (!OnExceptionCall(e, num))
            {
                throw;
            }
            num++;
        }
    }
}
finally
{
    AfterCall("ChargerListeParametresModeReglement");
}
}

/// <summary>
/// Forwards the lists of entries to add, modify and delete in one call. All three have the same
/// type, so swapping two of them would still compile; only their position carries their meaning.
/// </summary>
public virtual Lanlavik.Data.BusinessResult EnregistrerParametresModeReglement(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse> listeParametresAAjouter, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse> listeParametresAModifier, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse> listeParametresASupprimer)
{
    BeforeCall("EnregistrerParametresModeReglement");
try
{
    int num = 0;
    while (true)
    {
        try
        {
            return base.InnerInterface.EnregistrerParametresModeReglement(listeParametresAAjouter, listeParametresAModifier, listeParametresASupprimer);
        }
        catch (System.Exception e)
        {
            if (!OnExceptionCall(e, num))
            {
                throw;
            }
            num++;
        }
    }
}
finally
{
    AfterCall("EnregistrerParametresModeReglement");
}
}

/// <summary>
/// Forwards a single ModeReglementCaisse and returns the BusinessResult&lt;bool&gt; unchanged. The
/// bool is not unwrapped or checked here.
/// </summary>
public virtual Lanlavik.Data.BusinessResult<bool> EstModeReglementUtilise(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse modeReglement)
{
    BeforeCall("EstModeReglementUtilise");
try
{
    int num = 0;
    while (true)
    {
        try
        {
            return base.InnerInterface.EstModeReglementUtilise(modeReglement);
        }
        catch (System.Exception e)
        {
            if (!OnExceptionCall(e, num))
            {
                throw;
            }
            num++;
        }
    }
}
finally
{
    AfterCall("EstModeReglementUtilise");
}
}

/// <summary>
/// Forwards the receiving DossierEtalon and the list of parameter ids. An empty or null list is
/// passed on as is, with no check at this level.
/// </summary>
public virtual Lanlavik.Data.BusinessResult CopierParametresModeReglement(Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalon dossierEtalonRecepteur, System.Collections.Generic.List<System.Guid> listeParametresId)
{
    BeforeCall("CopierParametresModeReglement");
try
{
    int num = 0;
    while (true)
    {
        try
        {
            return base.InnerInterface.CopierParametresModeReglement(dossierEtalonRecepteur, listeParametresId);
        }
        catch (System.Exception e)
        {
            if (!OnExceptionCall(e, num))
            {
                throw;
            }
            num++;
        }
    }
}
finally
{
    AfterCall("CopierParametresModeReglement");
}
}

        
    }

    /// <summary>
    /// Bridges the other way from the adapter above. It implements the _ForWCF interface and
    /// forwards to an ICaisseParametrageModeReglementService inner interface kept by
    /// StandardServiceStubBase. It declares no constructor, so the compiler supplies a
    /// parameterless one calling the base's parameterless constructor. How InnerInterface gets set
    /// is up to the base.
    /// </summary>
    public  class CaisseParametrageModeReglementService_Adapter : StandardServiceStubBase<ICaisseParametrageModeReglementService>, ICaisseParametrageModeReglementServiceDynamic_ForWCF
    {
        
		/// <summary>
		/// List&lt;ModeReglementCaisse&gt; is the same type as the fully qualified one in the
		/// adapter above; it resolves through the enclosing namespace.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<List<ModeReglementCaisse>> ChargerListeParametresModeReglement(System.Guid dossierId, int domaineId)
		{
		    this.BeforeCall("ChargerListeParametresModeReglement");
			try
			{
				int num = 0;
				while (true)
				{
					try
					{
						// The retry loop here behaves exactly like the one in the WCF-facing
						// adapter. A failure seen at this level may therefore be retried here and
						// again by an outer proxy if the two are stacked.
						return this.InnerInterface.ChargerListeParametresModeReglement(dossierId,domaineId);
					}
					catch (System.Exception e)
					{
						if (!this.OnExceptionCall(e, num))
						{
							throw;
						}
						num++;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListeParametresModeReglement");
			}
		}
		
		/// <summary>
		/// The three same-typed lists are again passed by position: add, then modify, then delete.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerParametresModeReglement(List<ModeReglementCaisse> listeParametresAAjouter,List<ModeReglementCaisse> listeParametresAModifier,List<ModeReglementCaisse> listeParametresASupprimer)
		{
		    this.BeforeCall("EnregistrerParametresModeReglement");
			try
			{
				int num = 0;
				while (true)
				{
					try
					{
						return this.InnerInterface.EnregistrerParametresModeReglement(listeParametresAAjouter,listeParametresAModifier,listeParametresASupprimer);
					}
					catch (System.Exception e)
					{
						if (!this.OnExceptionCall(e, num))
						{
							throw;
						}
						num++;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerParametresModeReglement");
			}
		}
		
		/// <summary>
		/// Returns the inner BusinessResult&lt;bool&gt; unchanged.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> EstModeReglementUtilise(ModeReglementCaisse modeReglement)
		{
		    this.BeforeCall("EstModeReglementUtilise");
			try
			{
				int num = 0;
				while (true)
				{
					try
					{
						return this.InnerInterface.EstModeReglementUtilise(modeReglement);
					}
					catch (System.Exception e)
					{
						if (!this.OnExceptionCall(e, num))
						{
							throw;
						}
						num++;
					}
				}
			}
			finally
			{
				this.AfterCall("EstModeReglementUtilise");
			}
		}
		
		/// <summary>
		/// Passes dossierEtalonRecepteur and listeParametresId through untouched. Any validation
		/// happens behind InnerInterface.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult CopierParametresModeReglement(Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalon dossierEtalonRecepteur,List<System.Guid> listeParametresId)
		{
		    this.BeforeCall("CopierParametresModeReglement");
			try
			{
				int num = 0;
				while (true)
				{
					try
					{
						return this.InnerInterface.CopierParametresModeReglement(dossierEtalonRecepteur,listeParametresId);
					}
					catch (System.Exception e)
					{
						if (!this.OnExceptionCall(e, num))
						{
							throw;
						}
						num++;
					}
				}
			}
			finally
			{
				this.AfterCall("CopierParametresModeReglement");
			}
		}
		
        
    }
 

    /// <summary>
    /// Single-channel implementation of ICaisseParametrageModeReglementService. Each call packs its
    /// arguments into SingleChannelCallParameter wrappers, sends them through CallMethod, and casts
    /// the returned object to that operation's result type.
    /// </summary>
    public  class ICaisseParametrageModeReglementService_Proxy : SingleChannelProxyBase, ICaisseParametrageModeReglementService
    {
        /// <summary>
        /// All three dependencies go to SingleChannelProxyBase, as in the IInterfacesPCService
        /// proxy.
        /// </summary>
        public ICaisseParametrageModeReglementService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) { }
		
/// <summary>
/// Sends dossierId and domaineId over the channel and returns the list of payment-mode settings as
/// a BusinessResult.
/// </summary>
public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse>> ChargerListeParametresModeReglement(System.Guid dossierId, int domaineId)
{
    BeforeCall("ChargerListeParametresModeReglement");
    int num = 0;
    Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameter;
    Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameter2;
try
{
    while (true)
    {
        try
        {
            // Each value type travels with its declared type, typeof(System.Guid) here and
            // typeof(int) on the next line. The receiving side can therefore tell the two
            // parameters apart by type as well as by position.
            singleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            singleChannelCallParameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // The cast targets the generic BusinessResult<List<ModeReglementCaisse>>. A result of
            // another type fails the cast inside the try and goes through OnExceptionCall like any
            // other failure.
            return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse>>)CallMethod(typeof(ICaisseParametrageModeReglementService), "ChargerListeParametresModeReglement", new SingleChannelCallParameter[]
            {
                singleChannelCallParameter,
                singleChannelCallParameter2
            });
        }
        catch (System.Exception e)
        {
            if (!OnExceptionCall(e, num))
            {
                throw;
            }
            num++;
        }
    }
}
finally
{
    AfterCall("ChargerListeParametresModeReglement");
}
}

public virtual Lanlavik.Data.BusinessResult EnregistrerParametresModeReglement(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse> listeParametresAAjouter, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse> listeParametresAModifier, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse> listeParametresASupprimer)
{
    BeforeCall("EnregistrerParametresModeReglement");
    int num = 0;
    Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameter;
    Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameter2;
    // Three wrappers are needed because the operation takes three lists. They all carry the same
    // declared List<ModeReglementCaisse> type, so only their order in the array below tells add,
    // modify and delete apart.
    Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameter3;
try
{
    while (true)
    {
        try
        {
            singleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeParametresAAjouter, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            singleChannelCallParameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeParametresAModifier, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            singleChannelCallParameter3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeParametresASupprimer, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // The array order add, modify, delete must match the parameter order of
            // EnregistrerParametresModeReglement.
            return (Lanlavik.Data.BusinessResult)CallMethod(typeof(ICaisseParametrageModeReglementService), "EnregistrerParametresModeReglement", new SingleChannelCallParameter[]
            {
                singleChannelCallParameter,
                singleChannelCallParameter2,
                singleChannelCallParameter3
            });
        }
        catch (System.Exception e)
        {
            if (!OnExceptionCall(e, num))
            {
                throw;
            }
            num++;
        }
    }
}
finally
{
    AfterCall("EnregistrerParametresModeReglement");
}
}

/// <summary>
/// Single-argument case: one wrapper and a one-element array, with the result cast to
/// BusinessResult&lt;bool&gt;.
/// </summary>
public virtual Lanlavik.Data.BusinessResult<bool> EstModeReglementUtilise(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse modeReglement)
{
    BeforeCall("EstModeReglementUtilise");
    int num = 0;
    Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameter;
try
{
    while (true)
    {
        try
        {
            // A null modeReglement is still sent, described by the ModeReglementCaisse type.
            singleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(modeReglement, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ModeReglementCaisse), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            return (Lanlavik.Data.BusinessResult<bool>)CallMethod(typeof(ICaisseParametrageModeReglementService), "EstModeReglementUtilise", new SingleChannelCallParameter[]
            {
                singleChannelCallParameter
            });
        }
        catch (System.Exception e)
        {
            if (!OnExceptionCall(e, num))
            {
                throw;
            }
            num++;
        }
    }
}
finally
{
    AfterCall("EstModeReglementUtilise");
}
}

/// <summary>
/// Sends the receiving DossierEtalon and the ids of the settings to copy as two wrapped parameters.
/// </summary>
public virtual Lanlavik.Data.BusinessResult CopierParametresModeReglement(Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalon dossierEtalonRecepteur, System.Collections.Generic.List<System.Guid> listeParametresId)
{
    BeforeCall("CopierParametresModeReglement");
    int num = 0;
    Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameter;
    Lanlavik.ServiceModel.SingleChannelCallParameter singleChannelCallParameter2;
try
{
    while (true)
    {
        try
        {
            singleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierEtalonRecepteur, typeof(Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalon), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // The id list is wrapped as a whole with its List<Guid> type, not element by element.
            singleChannelCallParameter2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeParametresId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            return (Lanlavik.Data.BusinessResult)CallMethod(typeof(ICaisseParametrageModeReglementService), "CopierParametresModeReglement", new SingleChannelCallParameter[]
            {
                singleChannelCallParameter,
                singleChannelCallParameter2
            });
        }
        catch (System.Exception e)
        {
            if (!OnExceptionCall(e, num))
            {
                throw;
            }
            num++;
        }
    }
}
finally
{
    AfterCall("CopierParametresModeReglement");
}
}

        
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse
{
    /// <summary>
    /// Implements ICategorieCaisseService over an ICategorieCaisseServiceDynamic_ForWCF inner
    /// interface. It follows the same forwarding and retry pattern as the payment-mode adapter,
    /// here for loading and saving cash categories.
    /// </summary>
    public  class CategorieCaisseServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ICategorieCaisseServiceDynamic_ForWCF>, ICategorieCaisseService
    {
        /// <summary>
        /// Constructor arguments go unchanged to ServiceProxyBase, as in the payment-mode adapter.
        /// </summary>
        public CategorieCaisseServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) { }
		
/// <summary>
/// Loads the categories for one dossier by forwarding dossierId and returning the inner result
/// unchanged.
/// </summary>
public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse>> ChargerListeCategorie(System.Guid dossierId)
{
    BeforeCall("ChargerListeCategorie");
try
{
    int num = 0;
    while (true)
    {
        try
        {
            return base.InnerInterface.ChargerListeCategorie(dossierId);
        }
        catch (System.Exception e)
        {
            if (!OnExceptionCall(e, num))
            {
                throw;
            }
            num++;
        }
    }
}
finally
{
    AfterCall("ChargerListeCategorie");
}
}

/// <summary>
/// Takes domaineId before dossierId, the reverse of ChargerListeParametresModeReglement. Because
/// the types differ, a swapped call would not compile.
/// </summary>
public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse>> ChargerListeCategorieAvecDomaine(int domaineId, System.Guid dossierId)
{
    BeforeCall("ChargerListeCategorieAvecDomaine");
try
{
    int num = 0;
    while (true)
    {
        try
        {
            return base.InnerInterface.ChargerListeCategorieAvecDomaine(domaineId, dossierId);
        }
        catch (System.Exception e)
        {
            if (!OnExceptionCall(e, num))
            {
                throw;
            }
            num++;
        }
    }
}
finally
{
    AfterCall("ChargerListeCategorieAvecDomaine");
}
}

/// <summary>
/// Forwards the lists of categories to add, modify and delete. As with the payment modes, they
/// share one type and are told apart only by position.
/// </summary>
public virtual Lanlavik.Data.BusinessResult EnregistrerListeCategorie(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse> listeCategorieAjouter, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse> listeCategorieModifier, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.CategorieGeneraleCaisse> listeCategorieSupprimer)
{
    BeforeCall("EnregistrerListeCategorie");
try
{
    int num = 0;
    while (true)
    {
        try
        {
            return base.InnerInterface.EnregistrerListeCategorie(listeCategorieAjouter, listeCategorieModifier, listeCategorieSupprimer);
        }
        catch (System.Exception e)
        {
            if (!OnExceptionCall(e, num))
            {
                throw;
            }
            num++;
        }
    }
}
finally
{
    AfterCall("EnregistrerListeCategorie");
}
}

        
    }

    /// <summary>
    /// Stub-side counterpart implementing the _ForWCF category interface by forwarding to an
    /// ICategorieCaisseService inner interface. It has no declared constructor and relies on the
    /// base's parameterless one.
    /// </summary>
    public  class CategorieCaisseService_Adapter : StandardServiceStubBase<ICategorieCaisseService>, ICategorieCaisseServiceDynamic_ForWCF
    {
        
		/// <summary>
		/// Uses the short List&lt;CategorieGeneraleCaisse&gt; name, made available by the using
		/// directive for the SaisieCaisse.Parametrages namespace.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<List<CategorieGeneraleCaisse>> ChargerListeCategorie(System.Guid dossierId)
		{
		    this.BeforeCall("ChargerListeCategorie");
			try
			{
				int num = 0;
				while (true)
				{
					try
					{
						return this.InnerInterface.ChargerListeCategorie(dossierId);
					}
					catch (System.Exception e)
					{
						if (!this.OnExceptionCall(e, num))
						{
							throw;
						}
						num++;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListeCategorie");
			}
		}
		
		/// <summary>
		/// Keeps the domaineId, dossierId order of the interface when forwarding.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<List<CategorieGeneraleCaisse>> ChargerListeCategorieAvecDomaine(int domaineId,System.Guid dossierId)
		{
		    this.BeforeCall("ChargerListeCategorieAvecDomaine");
			try
			{
				int num = 0;
				while (true)
				{
					try
					{
						return this.InnerInterface.ChargerListeCategorieAvecDomaine(domaineId,dossierId);
					}
					catch (System.Exception e)
					{
						if (!this.OnExceptionCall(e, num))
						{
							throw;
						}
						num++;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListeCategorieAvecDomaine");
			}
		}
		
		/// <summary>
		/// Forwards the three same-typed category lists by position and returns the inner
		/// BusinessResult unchanged.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerListeCategorie(List<CategorieGeneraleCaisse> listeCategorieAjouter,List<CategorieGeneraleCaisse> listeCategorieModifier,List<CategorieGeneraleCaisse> listeCategorieSupprimer)
		{
		    this.BeforeCall("EnregistrerListeCategorie");
			try
			{
				int num = 0;
				while (true)
				{
					try
					{
						return this.InnerInterface.EnregistrerListeCategorie(listeCategorieAjouter,listeCategorieModifier,listeCategorieSupprimer);
					}
					catch (System.Exception e)
					{
						if (!this.OnExceptionCall(e, num))
						{
							throw;
						}
						num++;
					}
				}
			}
			finally
			{
				// AfterCall runs whether the save returned or its last failure was rethrown.
				this.AfterCall("EnregistrerListeCategorie");
			}
		}
		
        
    }
}
