namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Imaging;

    using System.ServiceModel;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Each method is virtual, so one operation can be overridden in a subclass while the others
    /// keep the channel path.
    /// </summary>
    public class ICompteTiersAssocieServiceExtension_Proxy : SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteTiersAssocieServiceExtension
    {
    
        /// <summary>
        /// All three arguments go straight to SingleChannelProxyBase, and no state is kept in this
        /// class.
        /// </summary>
        public ICompteTiersAssocieServiceExtension_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
                : base(caller, serviceProvider, clientContext)
        {
            // empty
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CompteTiersAssocie>> ChargerListeCompteTiersAssocie(int domaineId, Compte compte)
        {
            // Runs before the first attempt only. Retries inside the loop do not call it again.
            this.BeforeCall("ChargerListeCompteTiersAssocie");
            try
            {
                int attempts = 0;
                while (true)
                {
                    try
                    {
                        // The declared type is given explicitly as int alongside the value.
                        SingleChannelCallParameter param_domaineId = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);

                        // compte may be null. The explicit typeof(Compte) still travels with the
                        // parameter, so the declared type of the slot is known either way.
                        SingleChannelCallParameter param_compte = new SingleChannelCallParameter(compte, typeof(Compte), SingleChannelCallParameterModifier.None);
                   
                        // The operation is named by a string, so a rename of the interface member
                        // is not caught by the compiler. A result of another type makes this
                        // generic cast throw inside the try, where OnExceptionCall sees it.
                        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CompteTiersAssocie>>)CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteTiersAssocieServiceExtension), "ChargerListeCompteTiersAssocie", param_domaineId, param_compte);
                    }
                    catch (System.Exception e)
                    {
                        // Example: if OnExceptionCall(e, 0) returns true, attempts becomes 1,
                        // fresh parameters are built, and the call is sent again. If it returns
                        // false, the exception leaves the method.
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
                this.AfterCall("ChargerListeCompteTiersAssocie");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCompteTiersAssocie(int domaineId, System.Collections.Generic.List<CompteTiersAssocie> liste)
        {
            this.BeforeCall("EnregistrerListeCompteTiersAssocie");
            try
            {
                int attempts = 0;
                while (true)
                {
                    try
                    {
                        // Both parameters are passed positionally to CallMethod in signature
                        // order, domaineId first.
                        SingleChannelCallParameter param_domaineId = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);

                        SingleChannelCallParameter param_liste = new SingleChannelCallParameter(liste, typeof(System.Collections.Generic.List<CompteTiersAssocie>), SingleChannelCallParameterModifier.None);
                   
                        // Cast to the non-generic BusinessResult, unlike the load method. A
                        // returned object of any other type fails inside the try and reaches
                        // OnExceptionCall.
                        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteTiersAssocieServiceExtension), "EnregistrerListeCompteTiersAssocie", param_domaineId, param_liste);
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
                this.AfterCall("EnregistrerListeCompteTiersAssocie");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult EnregistrerCompteTiersAssocie(int domaineId, CompteTiersAssocie compteTiersAssocie)
        {
            this.BeforeCall("EnregistrerCompteTiersAssocie");
            try
            {
                int attempts = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter param_domaineId = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);

                        // A single item, tagged with typeof(CompteTiersAssocie) rather than a list
                        // type, so the declared type differs from
                        // EnregistrerListeCompteTiersAssocie.
                        SingleChannelCallParameter param_compteTiersAssocie = new SingleChannelCallParameter(compteTiersAssocie, typeof(CompteTiersAssocie), SingleChannelCallParameterModifier.None);
                   
                        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteTiersAssocieServiceExtension), "EnregistrerCompteTiersAssocie", param_domaineId, param_compteTiersAssocie);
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
                this.AfterCall("EnregistrerCompteTiersAssocie");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult SupprimerListeCompteTiersAssocie(int domaineId, System.Guid dossierId, System.Guid exerciceId, System.Guid compteId)
        {
            // This name is shared with the overload that takes listeId, so hooks keyed on it see
            // both as one operation.
            this.BeforeCall("SupprimerListeCompteTiersAssocie");
            try
            {
                int attempts = 0;
                while (true)
                {
                    try
                    {
                        // Three of the four parameters are tagged only as System.Guid, so their
                        // order is the only thing that separates dossierId, exerciceId and
                        // compteId in the call.
                        SingleChannelCallParameter param_domaineId = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);

                        SingleChannelCallParameter param_dossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);

                        SingleChannelCallParameter param_exerciceId = new SingleChannelCallParameter(exerciceId, typeof(System.Guid), SingleChannelCallParameterModifier.None);

                        SingleChannelCallParameter param_compteId = new SingleChannelCallParameter(compteId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                   
                        // Both overloads send the same method name. The parameters that follow are
                        // the only difference between the two calls.
                        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteTiersAssocieServiceExtension), "SupprimerListeCompteTiersAssocie", param_domaineId, param_dossierId, param_exerciceId, param_compteId);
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
                this.AfterCall("SupprimerListeCompteTiersAssocie");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult SupprimerListeCompteTiersAssocie(int domaineId, System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeId)
        {
            this.BeforeCall("SupprimerListeCompteTiersAssocie");
            try
            {
                int attempts = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter param_domaineId = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);

                        SingleChannelCallParameter param_dossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);

                        // Tagged with typeof(List<Guid>), the declared type that separates this
                        // call from the four-argument overload sent under the same name.
                        SingleChannelCallParameter param_listeId = new SingleChannelCallParameter(listeId, typeof(System.Collections.Generic.List<System.Guid>), SingleChannelCallParameterModifier.None);
                   
                        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteTiersAssocieServiceExtension), "SupprimerListeCompteTiersAssocie", param_domaineId, param_dossierId, param_listeId);
                    }
                    catch (System.Exception e)
                    {
                        // Same retry rule as the other members: each approved failure adds one to
                        // attempts before the loop resends.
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
                this.AfterCall("SupprimerListeCompteTiersAssocie");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult SupprimerCompteTiersAssocie(int domaineId, System.Guid dossierId, System.Guid id)
        {
            // Bracketed by the same name-keyed BeforeCall and AfterCall as every other operation
            // here.
            this.BeforeCall("SupprimerCompteTiersAssocie");
            try
            {
                int attempts = 0;
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter param_domaineId = new SingleChannelCallParameter(domaineId, typeof(int), SingleChannelCallParameterModifier.None);

                        SingleChannelCallParameter param_dossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);

                        // id is the last of three parameters, after domaineId and dossierId.
                        SingleChannelCallParameter param_id = new SingleChannelCallParameter(id, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                   
                        // The result is cast to BusinessResult, as for every operation here except
                        // ChargerListeCompteTiersAssocie.
                        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteTiersAssocieServiceExtension), "SupprimerCompteTiersAssocie", param_domaineId, param_dossierId, param_id);
                    }
                    catch (System.Exception e)
                    {
                        // If OnExceptionCall refuses, the bare throw rethrows the original
                        // exception unchanged, and the finally block then calls AfterCall.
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
                this.AfterCall("SupprimerCompteTiersAssocie");
            }
        }
    }
}
