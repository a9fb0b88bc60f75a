/*
 * Presents ICompteTiersAssocieServiceExtension to callers while delegating every operation to an
 * inner ICompteTiersAssocieServiceExtensionDynamic_ForWCF obtained through ServiceProxyBase. Each
 * method passes its arguments unchanged to the same-named member of InnerInterface and returns the
 * result as is, with no cast or conversion. Around that delegation sits the shared pattern:
 * BeforeCall, a retry loop governed by OnExceptionCall with a per-call attempt counter, and
 * AfterCall in finally. CompteTiersAssocieServiceExtension_Adapter forwards in the opposite
 * direction between the same two interfaces.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Proxy for <see cref="ICompteTiersAssocieServiceExtensionDynamic_ForWCF"/>
    /// </summary>
    public class CompteTiersAssocieServiceExtensionDynamic_ForWCF_Adapter : ServiceProxyBase<ICompteTiersAssocieServiceExtensionDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteTiersAssocieServiceExtension
    {
    
        /// <summary>
        /// The endpoint configuration name and the WCF configuration file are only forwarded to
        /// ServiceProxyBase. This class reads neither of them and keeps no fields.
        /// </summary>
        public CompteTiersAssocieServiceExtensionDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
                : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
            // empty
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CompteTiersAssocie>> ChargerListeCompteTiersAssocie(int domaineId, Compte compte)
        {
            // This string, and the one given to AfterCall, is the name the hooks receive. It
            // matches the method name only by convention, since nothing enforces that.
            this.BeforeCall("ChargerListeCompteTiersAssocie");
            try
            {
                // Local to this call and reset to zero each time the method is entered.
                int attempts = 0;
                while (true)
                {
                    try
                    {
                        // A direct typed call on the inner interface, so the compiler checks the
                        // result type and no cast can fail here.
                        return this.InnerInterface.ChargerListeCompteTiersAssocie(domaineId, compte);
                    }
                    catch (System.Exception e)
                    {
                        // The loop itself sets no cap, so the number of attempts is whatever
                        // OnExceptionCall allows, given how many retries have already been made.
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
                        // liste is handed over as the same reference. Nothing here copies it,
                        // filters it, or checks it for null or emptiness.
                        return this.InnerInterface.EnregistrerListeCompteTiersAssocie(domaineId, liste);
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
                        // A single CompteTiersAssocie goes to its own inner member. It is not
                        // routed through EnregistrerListeCompteTiersAssocie as a one-item list.
                        return this.InnerInterface.EnregistrerCompteTiersAssocie(domaineId, compteTiersAssocie);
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
            // This overload and the one taking listeId report the same name to BeforeCall and
            // AfterCall, so anything keyed on that string cannot tell them apart.
            this.BeforeCall("SupprimerListeCompteTiersAssocie");
            try
            {
                int attempts = 0;
                while (true)
                {
                    try
                    {
                        // The inner overload is chosen by these four arguments. Since dossierId,
                        // exerciceId and compteId are all Guid, swapping two of them would still
                        // compile.
                        return this.InnerInterface.SupprimerListeCompteTiersAssocie(domaineId, dossierId, exerciceId, compteId);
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
                        // The List<Guid> argument makes C# overload resolution pick the matching
                        // inner overload rather than the four-argument one.
                        return this.InnerInterface.SupprimerListeCompteTiersAssocie(domaineId, dossierId, listeId);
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
        
        public virtual Lanlavik.Data.BusinessResult SupprimerCompteTiersAssocie(int domaineId, System.Guid dossierId, System.Guid id)
        {
            this.BeforeCall("SupprimerCompteTiersAssocie");
            try
            {
                int attempts = 0;
                while (true)
                {
                    try
                    {
                        // Retry and cleanup behave as in the methods above, with attempts starting
                        // again at zero for this call.
                        return this.InnerInterface.SupprimerCompteTiersAssocie(domaineId, dossierId, id);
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
                this.AfterCall("SupprimerCompteTiersAssocie");
            }
        }
    }
}
