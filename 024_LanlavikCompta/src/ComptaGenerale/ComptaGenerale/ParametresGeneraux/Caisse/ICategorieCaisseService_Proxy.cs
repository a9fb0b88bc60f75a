namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Imaging;

    using System.ServiceModel;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;

    /// <summary>
    /// Implements ICategorieCaisseService, so it can be handed to any code that expects that
    /// interface. Each public method is virtual, so a subclass can override one operation and leave
    /// the others on the channel path.
    /// </summary>
    public class ICategorieCaisseService_Proxy : SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ICategorieCaisseService
    {
    
        /// <summary>
        /// The caller, service provider and client context are passed to the base class unchanged,
        /// and the class keeps no fields of its own.
        /// </summary>
        public ICategorieCaisseService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
                : base(caller, serviceProvider, clientContext)
        {
            // empty
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CategorieGeneraleCaisse>> ChargerListeCategorie(System.Guid dossierId)
        {
            // Runs once before the first attempt, not once per retry. The matching AfterCall in
            // finally is reached whether the method returns or throws.
            this.BeforeCall("ChargerListeCategorie");
            try
            {
                // Counts retries for this invocation only. It starts at zero on every call, so no
                // retry budget is shared between calls.
                int attempts = 0;
                while (true)
                {
                    try
                    {
                        // Built inside the try, so each retry creates a fresh parameter. The
                        // declared type is supplied alongside the value rather than read from it.
                        SingleChannelCallParameter param_dossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                   
                        // The target is named by a string rather than a compile-time reference, so
                        // the compiler does not catch a rename of the interface member here. If
                        // the returned object is of another type, the cast throws
                        // InvalidCastException inside the try, and that exception is also offered
                        // to OnExceptionCall.
                        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CategorieGeneraleCaisse>>)CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ICategorieCaisseService), "ChargerListeCategorie", param_dossierId);
                    }
                    catch (System.Exception e)
                    {
                        // Example: the first attempt throws and OnExceptionCall(e, 0) is asked. If
                        // it returns true, attempts becomes 1 and the loop sends again. If it
                        // returns false, the bare throw rethrows the exception with its original
                        // stack trace.
                        if (this.OnExceptionCall(e, attempts))
                            attempts++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Insérez un point d'interruption ici pour intercepter la moindre demande.
                this.AfterCall("ChargerListeCategorie");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CategorieGeneraleCaisse>> ChargerListeCategorieAvecDomaine(int domaineId, System.Guid dossierId)
        {
            this.BeforeCall("ChargerListeCategorieAvecDomaine");
            try
            {
                int attempts = 0;
                while (true)
                {
                    try
                    {
                        // Parameters are wrapped in signature order, domaineId then dossierId, and
                        // passed to CallMethod in that same order.
                        SingleChannelCallParameter param_domaineId = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);

                        SingleChannelCallParameter param_dossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                   
                        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CategorieGeneraleCaisse>>)CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ICategorieCaisseService), "ChargerListeCategorieAvecDomaine", param_domaineId, param_dossierId);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, attempts))
                            attempts++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Insérez un point d'interruption ici pour intercepter la moindre demande.
                this.AfterCall("ChargerListeCategorieAvecDomaine");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCategorie(System.Collections.Generic.List<CategorieGeneraleCaisse> listeCategorieAjouter, System.Collections.Generic.List<CategorieGeneraleCaisse> listeCategorieModifier, System.Collections.Generic.List<CategorieGeneraleCaisse> listeCategorieSupprimer)
        {
            this.BeforeCall("EnregistrerListeCategorie");
            try
            {
                int attempts = 0;
                while (true)
                {
                    try
                    {
                        // Each of the three lists travels as its own parameter, empty or null
                        // included. Nothing here checks them or looks for an item that appears in
                        // more than one list.
                        SingleChannelCallParameter param_listeCategorieAjouter = new SingleChannelCallParameter(listeCategorieAjouter, typeof(System.Collections.Generic.List<CategorieGeneraleCaisse>), SingleChannelCallParameterModifier.None);

                        SingleChannelCallParameter param_listeCategorieModifier = new SingleChannelCallParameter(listeCategorieModifier, typeof(System.Collections.Generic.List<CategorieGeneraleCaisse>), SingleChannelCallParameterModifier.None);

                        SingleChannelCallParameter param_listeCategorieSupprimer = new SingleChannelCallParameter(listeCategorieSupprimer, typeof(System.Collections.Generic.List<CategorieGeneraleCaisse>), SingleChannelCallParameterModifier.None);
                   
                        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.ICategorieCaisseService), "EnregistrerListeCategorie", param_listeCategorieAjouter, param_listeCategorieModifier, param_listeCategorieSupprimer);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, attempts))
                            attempts++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Insérez un point d'interruption ici pour intercepter la moindre demande.
                this.AfterCall("EnregistrerListeCategorie");
            }
        }
    }
}
