/*
 * Forwards every operation of IValorisationService to an inner channel of type
 * IValorisationServiceDynamic_ForWCF, exposed by the ServiceProxyBase base class as
 * InnerInterface, and wraps each call in the same retry envelope. Each public method first calls
 * BeforeCall with its own name, then loops: it tries the inner call and returns its BusinessResult
 * as soon as one attempt succeeds. On an exception it asks OnExceptionCall whether to try again,
 * passing a per-call attempt counter; a false answer rethrows. AfterCall with the same name runs
 * exactly once when the method leaves, by return or by exception, so the two hooks stay paired
 * however many attempts were made.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Adapter that exposes IValorisationService and IServiceBase while delegating to an
    /// IValorisationServiceDynamic_ForWCF proxy; it adds no state of its own, so all connection,
    /// context and hook behaviour comes from the base class.
    /// </summary>
    public class ValorisationServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IValorisationServiceDynamic_ForWCF>, IValorisationService, Lanlavik.ServiceModel.IServiceBase
    {
        
        /// <summary>
        /// Passes the endpoint configuration name, the configuration file, the client context and
        /// the service provider to the base constructor unchanged; no validation or extra setup
        /// happens here.
        /// </summary>
        public ValorisationServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }        

        /// <summary>
        /// Every method in this class is virtual, so a subclass can override a single operation,
        /// for example to add caching or logging, without touching the shared retry pattern of the
        /// others.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<NupleDonneeDefinition>> ObtenirListeNupleDonneeDefinition(System.Guid nupleId, System.Collections.Generic.List<System.Guid> listePerimetreId)
        {
            // BeforeCall sits outside the try, so if it throws, neither the inner call nor
            // AfterCall runs; from this point on, the finally block guarantees that AfterCall
            // follows.
            this.BeforeCall("ObtenirListeNupleDonneeDefinition");
            // Attempt counter, local to this invocation and starting at zero, so separate calls
            // never share a retry count.
            int i = 0;
            try
            {
                // The loop has no exit condition of its own; it ends only by a successful return
                // or by the rethrow below.
                while (true)
                {
                    try
                    {
                        // A successful return passes through the finally block, so AfterCall still
                        // runs before the caller gets the result.
                        return this.InnerInterface.ObtenirListeNupleDonneeDefinition(nupleId, listePerimetreId);
                    }
                    catch (System.Exception ex)
                    {
                        // OnExceptionCall receives the failure and the attempt index before it is
                        // incremented. Example: the first failure passes 0 and the second passes
                        // 1; if it answers true to both and the third attempt succeeds, BeforeCall
                        // and AfterCall have each run once.
                        if (this.OnExceptionCall(ex, i++))
                        {
                            // The retry repeats the inner call with the same arguments; BeforeCall
                            // is not called again.
                            continue; // Retry
                        }
                        // A bare throw rethrows the exception from the latest attempt with its
                        // original stack trace; earlier failures that were retried are not
                        // reported to the caller.
                        throw;
                    }
                }
            }
            finally
            {
                // The string passed here must match the one given to BeforeCall; renaming the
                // method means updating both literals in the same method.
                this.AfterCall("ObtenirListeNupleDonneeDefinition");
            }
        }

        /// <summary>
        /// Same envelope as above, for definitions inside one nuple at a given perimeter version;
        /// versionId is nullable and is forwarded as is, null included.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DonneeDefinitionDansNuple>> ObtenirListeDonneeDefinitionDansNuplePourNupleId(System.Guid nupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeDonneeDefinitionDansNuplePourNupleId");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // All three arguments are value types, so each retry sends exactly the
                        // same values.
                        return this.InnerInterface.ObtenirListeDonneeDefinitionDansNuplePourNupleId(nupleId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i++))
                        {
                            continue; // Retry
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeDonneeDefinitionDansNuplePourNupleId");
            }
        }

        /// <summary>
        /// Takes a whole list of nuple ids and forwards it unchanged; any filtering of that list
        /// happens behind InnerInterface, not here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ObtenirListeNupleIdPossedantDonneePourListeNupleId(System.Collections.Generic.List<System.Guid> listeNupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeNupleIdPossedantDonneePourListeNupleId");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The same list instance is handed to every attempt, so a caller that
                        // changes it during the call would affect what a retry sends.
                        return this.InnerInterface.ObtenirListeNupleIdPossedantDonneePourListeNupleId(listeNupleId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i++))
                        {
                            continue; // Retry
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeNupleIdPossedantDonneePourListeNupleId");
            }
        }

        /// <summary>
        /// Combines a nuple id, a perimeter list, a perimeter version and an optional version in
        /// one call; the argument order is kept exactly as the inner interface declares it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<OrdreValeurNuple>> ObtenirListeOrdreValeurNuple(System.Guid nupleId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeOrdreValeurNuple");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirListeOrdreValeurNuple(nupleId, listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i++))
                        {
                            continue; // Retry
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeOrdreValeurNuple");
            }
        }

        /// <summary>
        /// Save operation taking add, modify and delete lists for five kinds of items, plus the
        /// perimeter version; it returns a non-generic BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeNupleValeur(System.Collections.Generic.IList<InstanceNuple> ListeInstanceNupleAjout, System.Collections.Generic.IList<InstanceNuple> ListeInstanceNupleModif, System.Collections.Generic.IList<InstanceNuple> ListeInstanceNupleSuppr, System.Collections.Generic.IList<DonneeValeurInstanceNuple> ListeDonneeValeurInstanceNupleAjout, System.Collections.Generic.IList<DonneeValeurInstanceNuple> ListeDonneeValeurInstanceNupleModif, System.Collections.Generic.IList<DonneeValeurInstanceNuple> ListeDonneeValeurInstanceNupleSuppr, System.Collections.Generic.IList<NupleDonneeDefinition> ListeNupleDonneeDefinitionAjout, System.Collections.Generic.IList<NupleDonneeDefinition> ListeNupleDonneeDefinitionModif, System.Collections.Generic.IList<NupleDonneeDefinition> ListeNupleDonneeDefinitionSuppr, System.Collections.Generic.IList<OrdreValeurNuple> ListeOrdreValeurNupleAjout, System.Collections.Generic.IList<OrdreValeurNuple> ListeOrdreValeurNupleModif, System.Collections.Generic.IList<OrdreValeurNuple> ListeOrdreValeurNupleSuppr, System.Collections.Generic.IList<LigneInstanceNuple> listeLigneInstanceNupleAjout, System.Collections.Generic.IList<LigneInstanceNuple> listeLigneInstanceNupleModif, System.Collections.Generic.IList<LigneInstanceNuple> listeLigneInstanceNupleSuppr, System.Guid perimetreVersionId)
        {
            this.BeforeCall("EnregistrerListeNupleValeur");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // All fifteen lists and the version id are forwarded in the declared
                        // order; the adapter neither checks for null nor merges them. If an
                        // attempt fails and OnExceptionCall allows a retry, the whole set is sent
                        // again.
                        return this.InnerInterface.EnregistrerListeNupleValeur(ListeInstanceNupleAjout, ListeInstanceNupleModif, ListeInstanceNupleSuppr, ListeDonneeValeurInstanceNupleAjout, ListeDonneeValeurInstanceNupleModif, ListeDonneeValeurInstanceNupleSuppr, ListeNupleDonneeDefinitionAjout, ListeNupleDonneeDefinitionModif, ListeNupleDonneeDefinitionSuppr, ListeOrdreValeurNupleAjout, ListeOrdreValeurNupleModif, ListeOrdreValeurNupleSuppr, listeLigneInstanceNupleAjout, listeLigneInstanceNupleModif, listeLigneInstanceNupleSuppr, perimetreVersionId);
                    }
                    catch (System.Exception ex)
                    {
                        // The retry decision for this save is made by the same OnExceptionCall as
                        // for the read operations; nothing here distinguishes writes from reads.
                        if (this.OnExceptionCall(ex, i++))
                        {
                            continue; // Retry
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeNupleValeur");
            }
        }

        /// <summary>
        /// Returns a BusinessResult wrapping a bool; the check itself runs entirely behind
        /// InnerInterface.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierValorisationNuplePourPlanComptableAgricole(System.Guid nupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("VerifierValorisationNuplePourPlanComptableAgricole");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The nullable versionId is passed through without being defaulted, so
                        // null reaches the inner interface unchanged.
                        return this.InnerInterface.VerifierValorisationNuplePourPlanComptableAgricole(nupleId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i++))
                        {
                            continue; // Retry
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierValorisationNuplePourPlanComptableAgricole");
            }
        }

        /// <summary>
        /// Reads the row instances of one nuple; it follows the same attempt counting and hook
        /// pairing as the other reads.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneInstanceNuple>> ObtenirListeLigneInstanceNuple(System.Guid nupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeLigneInstanceNuple");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The returned list is handed back as produced by the inner call, with no
                        // copying or sorting here.
                        return this.InnerInterface.ObtenirListeLigneInstanceNuple(nupleId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i++))
                        {
                            continue; // Retry
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeLigneInstanceNuple");
            }
        }

        /// <summary>
        /// Selects simple data definitions by business class id instead of by nuple id; otherwise
        /// the arguments mirror the overload that follows.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DonneeDefinitionSimple>> ObtenirListeDonneeDefinitionSimplePourClasseMetierId(System.Guid classeMetierId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeDonneeDefinitionSimplePourClasseMetierId");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The perimeter list is forwarded as is; an empty list is passed through
                        // like any other.
                        return this.InnerInterface.ObtenirListeDonneeDefinitionSimplePourClasseMetierId(classeMetierId, listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i++))
                        {
                            continue; // Retry
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeDonneeDefinitionSimplePourClasseMetierId");
            }
        }

        /// <summary>
        /// Same shape as the previous method but keyed by nuple id; the two methods differ only in
        /// their first argument and in the inner operation they call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DonneeDefinitionSimple>> ObtenirListeDonneeDefinitionSimplePourNupleId(System.Guid nupleId, System.Collections.Generic.List<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeDonneeDefinitionSimplePourNupleId");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The inner call is chosen by name; both methods must stay pointed at
                        // their own inner operation when edited.
                        return this.InnerInterface.ObtenirListeDonneeDefinitionSimplePourNupleId(nupleId, listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i++))
                        {
                            continue; // Retry
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeDonneeDefinitionSimplePourNupleId");
            }
        }

        /// <summary>
        /// Fetches a single definition rather than a list, so the result wraps one
        /// DonneeDefinitionSimple.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<DonneeDefinitionSimple> ObtenirDonneeDefinitionSimple(System.Guid donneeDefinitionId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirDonneeDefinitionSimple");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // A retry here repeats a read with identical value arguments.
                        return this.InnerInterface.ObtenirDonneeDefinitionSimple(donneeDefinitionId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i++))
                        {
                            continue; // Retry
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirDonneeDefinitionSimple");
            }
        }

        /// <summary>
        /// Takes the list of authorised perimeters as its first argument and forwards it unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<NupleAffichage>> ObtenirListeNupleAffichage(System.Collections.Generic.List<System.Guid> listePerimetreAutoriseId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("ObtenirListeNupleAffichage");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Returns the display nuples reported by the inner call for that list and
                        // version.
                        return this.InnerInterface.ObtenirListeNupleAffichage(listePerimetreAutoriseId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i++))
                        {
                            continue; // Retry
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeNupleAffichage");
            }
        }

        /// <summary>
        /// Save operation that takes all its input as one parameter object rather than separate
        /// lists.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeNupleAffichage(ParametreEnregistrerListeNupleAffichage parametres)
        {
            this.BeforeCall("EnregistrerListeNupleAffichage");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The same parametres instance is reused on each attempt, so any change
                        // made to it between attempts would be visible to the retry.
                        return this.InnerInterface.EnregistrerListeNupleAffichage(parametres);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i++))
                        {
                            continue; // Retry
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeNupleAffichage");
            }
        }

        /// <summary>
        /// Accepts IEnumerable sequences for the labels and the perimeter ids and forwards them
        /// without enumerating or materialising them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> VerifierListeNupleAffichageExistePourLibelle(System.Collections.Generic.IEnumerable<string> listeLibelle, EnumTypeElement typeListe, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("VerifierListeNupleAffichageExistePourLibelle");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Because the sequences are passed as is, a lazily built sequence is
                        // enumerated by whatever consumes it behind InnerInterface, possibly once
                        // per attempt.
                        return this.InnerInterface.VerifierListeNupleAffichageExistePourLibelle(listeLibelle, typeListe, listePerimetreId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i++))
                        {
                            continue; // Retry
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierListeNupleAffichageExistePourLibelle");
            }
        }

        /// <summary>
        /// Existence check keyed by business class id; it returns a wrapped bool.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> NupleAffichageClasseMetierIdExiste(System.Guid classeMetierId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("NupleAffichageClasseMetierIdExiste");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The same nullable versionId convention applies: null is forwarded as is.
                        return this.InnerInterface.NupleAffichageClasseMetierIdExiste(classeMetierId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i++))
                        {
                            continue; // Retry
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("NupleAffichageClasseMetierIdExiste");
            }
        }

        /// <summary>
        /// Existence check keyed by nuple id, the counterpart of the previous method.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> NupleAffichageNupleIdExiste(System.Guid nupleId, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
        {
            this.BeforeCall("NupleAffichageNupleIdExiste");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Like every method here, a successful attempt returns immediately and the
                        // exception path is used only for failures.
                        return this.InnerInterface.NupleAffichageNupleIdExiste(nupleId, perimetreVersionId, versionId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i++))
                        {
                            continue; // Retry
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // As in each method, AfterCall runs before any exception from the last attempt
                // reaches the caller.
                this.AfterCall("NupleAffichageNupleIdExiste");
            }
        }
    }
}
