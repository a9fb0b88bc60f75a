/*
 * Forwards each operation on interface dossiers to an inner IInterfaceDossierService reached
 * through InnerInterface, and wraps every call in the same guard. Every public method first calls
 * BeforeCall with its own name. It then tries the inner call in a loop and asks OnExceptionCall
 * after each exception whether to try again. Last, it calls AfterCall with the same name in a
 * finally block. Arguments pass through unchanged and the inner BusinessResult is returned as is,
 * so the adapter adds no data handling of its own. The retry decision, both hooks and the inner
 * instance all come from StandardServiceStubBase.
 */
using System;

using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    
    /// <summary>
    /// Typed stub over IInterfaceDossierService that also declares
    /// IInterfaceDossierServiceDynamic_ForWCF. It holds no fields, so the only per-call state is
    /// the local attempt counter plus whatever the base class keeps. Every method is virtual, so a
    /// derived stub can replace one operation and still leave the other guarded methods as they
    /// are.
    /// </summary>
    public class InterfaceDossierService_Adapter : StandardServiceStubBase<IInterfaceDossierService>
        ,IInterfaceDossierServiceDynamic_ForWCF
    {
    
        /// <summary>
        /// Loads the interface dossiers of one dossier and domain at the requested content level.
        /// The three arguments go to the inner service unchanged on every attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier>> ChargerListeInterfaceDossier(System.Guid dossierId, int domaineId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceDossier niveauContenuInterfaceDossier)
        {
            // Runs once per public call, before any attempt and outside the try. If it throws, no
            // attempt is made and AfterCall is not reached for this call.
            this.BeforeCall("ChargerListeInterfaceDossier");
            // Counts the attempts already retried. It is 0 when the first exception reaches
            // OnExceptionCall, 1 for the second, and so on, and it starts at 0 again on each
            // public call.
            int increment = 0;
            try
            {
                // The loop ends only when the inner call returns a result or OnExceptionCall
                // declines a retry. No count limit is checked here, so any bound on attempts lies
                // in OnExceptionCall.
                while (true)
                {
                    try
                    {
                        // Returning from inside the loop still runs the outer finally, so
                        // AfterCall follows a successful attempt exactly once.
                        return this.InnerInterface.ChargerListeInterfaceDossier(dossierId,domaineId,niveauContenuInterfaceDossier);
                    }
                    catch(Exception ex)
                    {
                        // Example: the first attempt throws, OnExceptionCall(ex, 0) returns true,
                        // increment becomes 1 and the call is made again. If that attempt also
                        // throws and OnExceptionCall(ex, 1) returns false, the exception leaves
                        // the method.
                        if(this.OnExceptionCall(ex, increment))
                        {
                            increment++;
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace rather than wrapping it, so callers see the inner call's own
                            // exception type.
                            throw;
                        }
                    }
                }
            }finally
            {
                // Runs once per public call rather than once per attempt, after a success or after
                // the final rethrow, and passes the same name string as BeforeCall.
                this.AfterCall("ChargerListeInterfaceDossier");
            }
        }
            
        /// <summary>
        /// Sends a list of InterfaceDossierOrdre entries to the inner service and returns its
        /// BusinessResult, which carries no payload. The same list reference is passed again on
        /// each retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierOrdreListeInterfaceDossier(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossierOrdre> listeInterfaceDossier)
        {
            this.BeforeCall("ModifierOrdreListeInterfaceDossier");
            int increment = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ModifierOrdreListeInterfaceDossier(listeInterfaceDossier);
                    }
                    catch(Exception ex)
                    {
                        if(this.OnExceptionCall(ex, increment))
                        {
                            increment++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }finally
            {
                this.AfterCall("ModifierOrdreListeInterfaceDossier");
            }
        }
            
        /// <summary>
        /// Forwards one InterfaceDossier to the inner modify operation inside the shared retry
        /// loop. The object is passed as given, with no null check in this adapter.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierInterfaceDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier interfaceDossier)
        {
            this.BeforeCall("ModifierInterfaceDossier");
            int increment = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // A retry resends this same interfaceDossier instance, not a copy made by
                        // the adapter.
                        return this.InnerInterface.ModifierInterfaceDossier(interfaceDossier);
                    }
                    catch(Exception ex)
                    {
                        if(this.OnExceptionCall(ex, increment))
                        {
                            increment++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }finally
            {
                this.AfterCall("ModifierInterfaceDossier");
            }
        }
            
        /// <summary>
        /// Deletes the interface dossier selected by paramCollaboratif and hands back the inner
        /// BusinessResult unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerInterfaceDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            this.BeforeCall("SupprimerInterfaceDossier");
            int increment = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.SupprimerInterfaceDossier(paramCollaboratif);
                    }
                    catch(Exception ex)
                    {
                        // When OnExceptionCall allows a retry after a failed attempt, the delete
                        // request is issued again with the same parameter object.
                        if(this.OnExceptionCall(ex, increment))
                        {
                            increment++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }finally
            {
                this.AfterCall("SupprimerInterfaceDossier");
            }
        }
            
        /// <summary>
        /// Adds an interface dossier. The three nullable values named for an etalon dossier,
        /// interface and domain are forwarded as they are, nulls included, with no check here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterInterfaceDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier interfaceDossier, System.Nullable<System.Guid> interfaceEtalonDossierId, System.Nullable<System.Guid> interfaceEtalonId, System.Nullable<int> interfaceEtalonDomaineId)
        {
            this.BeforeCall("AjouterInterfaceDossier");
            int increment = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The two adjacent Nullable<Guid> arguments would still compile if
                        // swapped, so their order must be kept in step with the inner method when
                        // editing.
                        return this.InnerInterface.AjouterInterfaceDossier(interfaceDossier,interfaceEtalonDossierId,interfaceEtalonId,interfaceEtalonDomaineId);
                    }
                    catch(Exception ex)
                    {
                        if(this.OnExceptionCall(ex, increment))
                        {
                            increment++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }finally
            {
                this.AfterCall("AjouterInterfaceDossier");
            }
        }
            
        /// <summary>
        /// Loads one interface dossier by its id within a domain and dossier, at the given content
        /// level, and returns the inner BusinessResult of InterfaceDossier.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier> ChargerInterfaceDossierParId(System.Guid interfaceDossierId, int domaineId, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceDossier niveauContenuInterfaceDossier)
        {
            this.BeforeCall("ChargerInterfaceDossierParId");
            int increment = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // interfaceDossierId comes before domaineId and dossierId here, unlike
                        // ChargerListeInterfaceDossier, where dossierId leads. Both Guid positions
                        // compile, so keep this exact order.
                        return this.InnerInterface.ChargerInterfaceDossierParId(interfaceDossierId,domaineId,dossierId,niveauContenuInterfaceDossier);
                    }
                    catch(Exception ex)
                    {
                        if(this.OnExceptionCall(ex, increment))
                        {
                            increment++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }finally
            {
                this.AfterCall("ChargerInterfaceDossierParId");
            }
        }
            
        /// <summary>
        /// Loads one interface dossier for a ParamCollaboratif argument instead of separate ids, at
        /// the given content level, through the same guarded loop.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier> ChargerInterfaceDossierParParamId(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceDossier niveauContenuInterfaceDossier)
        {
            this.BeforeCall("ChargerInterfaceDossierParParamId");
            int increment = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerInterfaceDossierParParamId(paramCollaboratif,niveauContenuInterfaceDossier);
                    }
                    catch(Exception ex)
                    {
                        if(this.OnExceptionCall(ex, increment))
                        {
                            increment++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }finally
            {
                this.AfterCall("ChargerInterfaceDossierParParamId");
            }
        }
            
        /// <summary>
        /// Loads etalon interface dossiers for a list of (dossier id, domain id) tuples in a single
        /// inner call. The list is passed as is, so an empty or null list reaches the inner service
        /// unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier>> ChargerListeInterfaceDossierEtalon(System.Collections.Generic.List<System.Tuple<System.Guid, int>> listeCoupleDossierIdDomaineIdEtalon, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceDossier niveauContenuInterfaceDossier)
        {
            this.BeforeCall("ChargerListeInterfaceDossierEtalon");
            int increment = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Each retry sends the whole tuple list again, never only the part that
                        // might have failed.
                        return this.InnerInterface.ChargerListeInterfaceDossierEtalon(listeCoupleDossierIdDomaineIdEtalon,niveauContenuInterfaceDossier);
                    }
                    catch(Exception ex)
                    {
                        if(this.OnExceptionCall(ex, increment))
                        {
                            increment++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }finally
            {
                this.AfterCall("ChargerListeInterfaceDossierEtalon");
            }
        }
            
        /// <summary>
        /// Loads the preference interface dossier for a ParamCollaboratif at the given content
        /// level, with one BeforeCall, retried attempts and one AfterCall.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier> ChargerInterfaceDossierPreference(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.NiveauContenuInterfaceDossier niveauContenuInterfaceDossier)
        {
            this.BeforeCall("ChargerInterfaceDossierPreference");
            int increment = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerInterfaceDossierPreference(paramCollaboratif,niveauContenuInterfaceDossier);
                    }
                    catch(Exception ex)
                    {
                        if(this.OnExceptionCall(ex, increment))
                        {
                            increment++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }finally
            {
                this.AfterCall("ChargerInterfaceDossierPreference");
            }
        }
            
        /// <summary>
        /// Returns an InterfaceDossierSurcharge result from the inner service. Its argument is
        /// named paramImportsDossiers but has the same ParamCollaboratif type the other methods
        /// take.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossierSurcharge> EstSurchargerTableCorrespondance(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers)
        {
            this.BeforeCall("EstSurchargerTableCorrespondance");
            int increment = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EstSurchargerTableCorrespondance(paramImportsDossiers);
                    }
                    catch(Exception ex)
                    {
                        if(this.OnExceptionCall(ex, increment))
                        {
                            increment++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }finally
            {
                this.AfterCall("EstSurchargerTableCorrespondance");
            }
        }
            
        /// <summary>
        /// Forwards a typeTableCorrespondance and an estSurcharge flag for one interface dossier,
        /// identified by dossier, domain and interface ids, and returns the inner InterfaceDossier
        /// result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier> ModifierSurchargeCorrespondance(System.Guid dossierId, int domaineId, System.Guid interfaceDossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeTableCorrespondance typeTableCorrespondance, bool estSurcharge)
        {
            this.BeforeCall("ModifierSurchargeCorrespondance");
            int increment = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Here a Guid, an int and another Guid come first, so swapping the two
                        // Guid ids would still compile. Keep this order in step with the inner
                        // signature.
                        return this.InnerInterface.ModifierSurchargeCorrespondance(dossierId,domaineId,interfaceDossierId,typeTableCorrespondance,estSurcharge);
                    }
                    catch(Exception ex)
                    {
                        if(this.OnExceptionCall(ex, increment))
                        {
                            increment++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }finally
            {
                this.AfterCall("ModifierSurchargeCorrespondance");
            }
        }
            
        /// <summary>
        /// Forwards the same typeTableCorrespondance and estSurcharge pair as
        /// ModifierSurchargeCorrespondance, but takes a ParamCollaboratif in place of the three
        /// separate ids.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier> ModifierSurchargeCorrespondanceParParamId(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeTableCorrespondance typeTableCorrespondance, bool estSurcharge)
        {
            this.BeforeCall("ModifierSurchargeCorrespondanceParParamId");
            int increment = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ModifierSurchargeCorrespondanceParParamId(paramCollaboratif,typeTableCorrespondance,estSurcharge);
                    }
                    catch(Exception ex)
                    {
                        if(this.OnExceptionCall(ex, increment))
                        {
                            increment++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }finally
            {
                this.AfterCall("ModifierSurchargeCorrespondanceParParamId");
            }
        }
            
        /// <summary>
        /// Loads the InterfaceDossierColonne list for a ParamCollaboratif and a TypeInterface
        /// value, returned exactly as the inner service builds it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossierColonne>> ChargerListeColonneDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeInterface typeInterface)
        {
            this.BeforeCall("ChargerListeColonneDossier");
            int increment = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeColonneDossier(paramCollaboratif,typeInterface);
                    }
                    catch(Exception ex)
                    {
                        if(this.OnExceptionCall(ex, increment))
                        {
                            increment++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }finally
            {
                this.AfterCall("ChargerListeColonneDossier");
            }
        }
            
        /// <summary>
        /// Loads the interface dossiers for duplication in one domain. Only domaineId is sent, with
        /// no dossier id.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier>> ChargerListeInterfaceDossierDuplication(int domaineId)
        {
            this.BeforeCall("ChargerListeInterfaceDossierDuplication");
            int increment = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeInterfaceDossierDuplication(domaineId);
                    }
                    catch(Exception ex)
                    {
                        if(this.OnExceptionCall(ex, increment))
                        {
                            increment++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }finally
            {
                this.AfterCall("ChargerListeInterfaceDossierDuplication");
            }
        }
            
        /// <summary>
        /// Takes no arguments, so every retry is an identical call. The result is the inner list of
        /// strings inside its BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeCodeDevise()
        {
            this.BeforeCall("ChargerListeCodeDevise");
            int increment = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeCodeDevise();
                    }
                    catch(Exception ex)
                    {
                        if(this.OnExceptionCall(ex, increment))
                        {
                            increment++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }finally
            {
                this.AfterCall("ChargerListeCodeDevise");
            }
        }
            
        /// <summary>
        /// Loads TypeCol entries for one InterfaceDossier object, which is forwarded unchanged on
        /// each attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.TypeCol>> ChargerListeTypeColonneInterface(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier interfaceDossier)
        {
            this.BeforeCall("ChargerListeTypeColonneInterface");
            int increment = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeTypeColonneInterface(interfaceDossier);
                    }
                    catch(Exception ex)
                    {
                        if(this.OnExceptionCall(ex, increment))
                        {
                            increment++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }finally
            {
                this.AfterCall("ChargerListeTypeColonneInterface");
            }
        }
            
        /// <summary>
        /// Forwards a duplication request from a source domain and dossier to a target domain and
        /// dossier, and returns the inner BusinessResult without a payload.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult DupliquerInterfaceDossierVersAutreDossier(int domaineIdSource, System.Guid dossierIdSource, int domaineIdCible, System.Guid dossierIdCible)
        {
            this.BeforeCall("DupliquerInterfaceDossierVersAutreDossier");
            int increment = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Arguments alternate int and Guid: source domain, source dossier, target
                        // domain, target dossier. Swapping source and target would still compile,
                        // so check each pair when editing.
                        return this.InnerInterface.DupliquerInterfaceDossierVersAutreDossier(domaineIdSource,dossierIdSource,domaineIdCible,dossierIdCible);
                    }
                    catch(Exception ex)
                    {
                        if(this.OnExceptionCall(ex, increment))
                        {
                            increment++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }finally
            {
                this.AfterCall("DupliquerInterfaceDossierVersAutreDossier");
            }
        }
            
        /// <summary>
        /// Marks one interface dossier as modified, given domain, dossier and interface ids. Here
        /// domaineId comes first, unlike ModifierSurchargeCorrespondance, where dossierId leads.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MarquerInterfaceDossierEstModifiee(int domaineId, System.Guid dossierId, System.Guid interfaceDossierId)
        {
            this.BeforeCall("MarquerInterfaceDossierEstModifiee");
            int increment = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.MarquerInterfaceDossierEstModifiee(domaineId,dossierId,interfaceDossierId);
                    }
                    catch(Exception ex)
                    {
                        if(this.OnExceptionCall(ex, increment))
                        {
                            increment++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }finally
            {
                // As in every method here, this runs whether the inner call returned or the
                // exception was rethrown, and it names the same operation as the matching
                // BeforeCall.
                this.AfterCall("MarquerInterfaceDossierEstModifiee");
            }
        }
    }
}
