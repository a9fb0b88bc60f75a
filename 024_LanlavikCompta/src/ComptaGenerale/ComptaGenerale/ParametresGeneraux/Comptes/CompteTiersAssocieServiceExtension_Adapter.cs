/*
 * Exposes ICompteTiersAssocieServiceExtensionDynamic_ForWCF while handing each call to an inner
 * ICompteTiersAssocieServiceExtension supplied through StandardServiceStubBase. It is the reverse
 * of CompteTiersAssocieServiceExtensionDynamic_ForWCF_Adapter, with the same six operations and
 * the same argument lists. Results come back without conversion. Every method brackets the
 * delegation with BeforeCall and AfterCall, and retries a failed call for as long as
 * OnExceptionCall returns true, passing it the number of retries already made.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Adapter for <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteTiersAssocieServiceExtension"/>
    /// </summary>
    public class CompteTiersAssocieServiceExtension_Adapter : StandardServiceStubBase<ICompteTiersAssocieServiceExtension>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteTiersAssocieServiceExtensionDynamic_ForWCF
    {
    
        /// <summary>
        /// The class declares no constructor, so instances come from the implicit parameterless
        /// one, and InnerInterface comes from the base class.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CompteTiersAssocie>> ChargerListeCompteTiersAssocie(int domaineId, Compte compte)
        {
            this.BeforeCall("ChargerListeCompteTiersAssocie");
            try
            {
                int attempts = 0;
                while (true)
                {
                    try
                    {
                        // InnerInterface is read inside the try. If it is null, the
                        // NullReferenceException raised here is offered to OnExceptionCall like
                        // any other failure.
                        return this.InnerInterface.ChargerListeCompteTiersAssocie(domaineId, compte);
                    }
                    catch (System.Exception e)
                    {
                        // Example: two failures and then a success call OnExceptionCall(e, 0) and
                        // OnExceptionCall(e, 1), both returning true. The third attempt's result
                        // is returned, and AfterCall runs once at the end.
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
            // The hooks see this name once per call, however many attempts the loop below makes.
            try
            {
                int attempts = 0;
                while (true)
                {
                    try
                    {
                        // domaineId and liste reach the inner service unchanged and in signature
                        // order.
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
                // A new counter for each call, so retries of one save never count against another.
                int attempts = 0;
                while (true)
                {
                    try
                    {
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
            // Shares its hook name with the list-based overload below.
            this.BeforeCall("SupprimerListeCompteTiersAssocie");
            try
            {
                int attempts = 0;
                while (true)
                {
                    try
                    {
                        // The arguments are passed in the order received. dossierId, exerciceId
                        // and compteId share one type, so their positions are the only thing
                        // keeping them apart.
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
                        // listeId is forwarded as the same list reference, whether empty or not.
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
                        // Removes by a single id, with the same retry and AfterCall handling as
                        // the other members.
                        return this.InnerInterface.SupprimerCompteTiersAssocie(domaineId, dossierId, id);
                    }
                    catch (System.Exception e)
                    {
                        // When this returns false, the bare throw rethrows the exception with its
                        // original stack trace, and then the finally block runs.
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
