/*
 * Forwards each query of the IExtractionSoldesService contract to the inner service object held by
 * StandardServiceStubBase, and wraps every call in the same pattern. Each method first calls
 * BeforeCall with its own name. It then loops, calling base.InnerInterface with the arguments
 * unchanged and returning that result directly. When the inner call throws, OnExceptionCall
 * receives the exception and the number of retries made so far, and its boolean decides between
 * rethrowing and trying again. AfterCall with the same name runs in a finally block once per
 * public call, however the call ends.
 */
using System;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime;
using System.ServiceModel;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Soldes
{
    /// <summary>
    /// Holds no fields of its own, so any per-call state lives in the base class hooks. Every
    /// member is virtual, so a subclass can override a single operation without restating the retry
    /// pattern for the others.
    /// </summary>
    public class ExtractionSoldesService_Adapter : StandardServiceStubBase<IExtractionSoldesService>, IExtractionSoldesServiceDynamic_ForWCF
    {
        #region IExtractionSoldesService Membres

        /// <summary>
        /// Each argument reaches the inner service as given; this adapter performs no null or range
        /// checks on filtre, domaineId or dossierId.
        /// </summary>
        public virtual BusinessResult<decimal> ObtenirMouvementCrediteur(FiltreSoldeCompte filtre, int domaineId, System.Guid dossierId)
        {
            // BeforeCall sits outside the try, so if it throws, neither the inner call nor
            // AfterCall runs for this invocation.
            BeforeCall("ObtenirMouvementCrediteur");
            // Counts the failures already handed to OnExceptionCall: the first failure passes 0,
            // the second passes 1. If OnExceptionCall returns true twice and then false, the inner
            // method has run three times and the third exception propagates.
            int tentative = 0;
            try
            {
                // The loop has no exit of its own except a successful return or a rethrow, so any
                // attempt limit depends entirely on what OnExceptionCall returns.
                while (true)
                    try
                    {
                        // The result goes back as-is; a BusinessResult that carries a business
                        // error is not an exception and is never retried.
                        return base.InnerInterface.ObtenirMouvementCrediteur(filtre, domaineId, dossierId);
                    }
                    catch (Exception ex)
                    {
                        // A bare throw rethrows the caught exception with its original stack
                        // trace, rather than creating a new exception from this method.
                        if (!OnExceptionCall(ex, tentative)) throw; else tentative++;
                    }
            }
            finally
            {
                // Because the finally encloses the whole loop, AfterCall runs once per public
                // call, not once per attempt. It also runs when the last exception propagates.
                AfterCall("ObtenirMouvementCrediteur");
            }
        }

        /// <summary>
        /// Same wrapping as ObtenirMouvementCrediteur; only the inner method and the name given to
        /// the hooks change.
        /// </summary>
        public virtual BusinessResult<decimal> ObtenirMouvementDebiteur(FiltreSoldeCompte filtre, int domaineId, System.Guid dossierId)
        {
            // The hook name must match the method so that BeforeCall and AfterCall receive the
            // same string for one call.
            BeforeCall("ObtenirMouvementDebiteur");
            int tentative = 0;
            try
            {
                while (true)
                    try
                    {
                        return base.InnerInterface.ObtenirMouvementDebiteur(filtre, domaineId, dossierId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, tentative)) throw; else tentative++;
                    }
            }
            finally
            {
                AfterCall("ObtenirMouvementDebiteur");
            }
        }

        /// <summary>
        /// Unlike the movement methods, this one also forwards a TypeSolde value, passed through
        /// unchanged.
        /// </summary>
        public virtual BusinessResult<decimal> ObtenirSolde(FiltreSoldeCompte filtre, TypeSolde typeSolde, int domaineId, System.Guid dossierId)
        {
            BeforeCall("ObtenirSolde");
            int tentative = 0;
            try
            {
                while (true)
                    try
                    {
                        return base.InnerInterface.ObtenirSolde(filtre, typeSolde, domaineId, dossierId);
                    }
                    catch (Exception ex)
                    {
                        // A retried attempt calls the inner service again with the same argument
                        // objects, so any change the inner call made to filtre before failing is
                        // still visible on the next attempt.
                        if (!OnExceptionCall(ex, tentative)) throw; else tentative++;
                    }
            }
            finally
            {
                AfterCall("ObtenirSolde");
            }
        }

        /// <summary>
        /// Same pattern; the returned decimal comes straight from the inner service.
        /// </summary>
        public virtual BusinessResult<decimal> ObtenirQuantite1(FiltreSoldeCompte filtre, int domaineId, System.Guid dossierId)
        {
            BeforeCall("ObtenirQuantite1");
            int tentative = 0;
            try
            {
                while (true)
                    try
                    {
                        return base.InnerInterface.ObtenirQuantite1(filtre, domaineId, dossierId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, tentative)) throw; else tentative++;
                    }
            }
            finally
            {
                AfterCall("ObtenirQuantite1");
            }
        }

        /// <summary>
        /// Identical in shape to ObtenirQuantite1, differing only in the inner method called and
        /// the hook name.
        /// </summary>
        public virtual BusinessResult<decimal> ObtenirQuantite2(FiltreSoldeCompte filtre, int domaineId, System.Guid dossierId)
        {
            BeforeCall("ObtenirQuantite2");
            int tentative = 0;
            try
            {
                while (true)
                    try
                    {
                        return base.InnerInterface.ObtenirQuantite2(filtre, domaineId, dossierId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, tentative)) throw; else tentative++;
                    }
            }
            finally
            {
                AfterCall("ObtenirQuantite2");
            }
        }

        /// <summary>
        /// Same pattern. The hooks see only the method name, never the arguments.
        /// </summary>
        public virtual BusinessResult<decimal> ObtenirSoldeCrediteur(FiltreSoldeCompte filtre, int domaineId, System.Guid dossierId)
        {
            BeforeCall("ObtenirSoldeCrediteur");
            int tentative = 0;
            try
            {
                while (true)
                    try
                    {
                        return base.InnerInterface.ObtenirSoldeCrediteur(filtre, domaineId, dossierId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, tentative)) throw; else tentative++;
                    }
            }
            finally
            {
                AfterCall("ObtenirSoldeCrediteur");
            }
        }

        /// <summary>
        /// Same pattern as ObtenirSoldeCrediteur, with the inner ObtenirSoldeDebiteur call.
        /// </summary>
        public virtual BusinessResult<decimal> ObtenirSoldeDebiteur(FiltreSoldeCompte filtre, int domaineId, System.Guid dossierId)
        {
            BeforeCall("ObtenirSoldeDebiteur");
            int tentative = 0;
            try
            {
                while (true)
                    try
                    {
                        return base.InnerInterface.ObtenirSoldeDebiteur(filtre, domaineId, dossierId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, tentative)) throw; else tentative++;
                    }
            }
            finally
            {
                AfterCall("ObtenirSoldeDebiteur");
            }
        }

        /// <summary>
        /// Forwards the TypeSolde along with the filter, as ObtenirSolde does.
        /// </summary>
        public virtual BusinessResult<decimal> ObtenirQuantite1DebCred(FiltreSoldeCompte filtre, TypeSolde typeSolde, int domaineId, System.Guid dossierId)
        {
            BeforeCall("ObtenirQuantite1DebCred");
            int tentative = 0;
            try
            {
                while (true)
                    try
                    {
                        return base.InnerInterface.ObtenirQuantite1DebCred(filtre, typeSolde, domaineId, dossierId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, tentative)) throw; else tentative++;
                    }
            }
            finally
            {
                AfterCall("ObtenirQuantite1DebCred");
            }
        }

        /// <summary>
        /// Same as ObtenirQuantite1DebCred with the inner ObtenirQuantite2DebCred call.
        /// </summary>
        public virtual BusinessResult<decimal> ObtenirQuantite2DebCred(FiltreSoldeCompte filtre, TypeSolde typeSolde, int domaineId, System.Guid dossierId)
        {
            BeforeCall("ObtenirQuantite2DebCred");
            int tentative = 0;
            try
            {
                while (true)
                    try
                    {
                        return base.InnerInterface.ObtenirQuantite2DebCred(filtre, typeSolde, domaineId, dossierId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, tentative)) throw; else tentative++;
                    }
            }
            finally
            {
                AfterCall("ObtenirQuantite2DebCred");
            }
        }

        /// <summary>
        /// Passes all eight arguments through unchanged, including nbreLigneMax and both boolean
        /// flags; no bound is applied here.
        /// </summary>
        public virtual BusinessResult<List<ExtractionBalance>> ExtraireBalance(List<FiltreExtraction> listeFiltreExtraction, PeriodeContexte periode, PeriodeContexte periodePMoins1, TypeEcriture typeEcriture, System.Guid dossierId, int nbreLigneMax, bool estExportComptesAuxiliaires, bool estPrestataire)
        {
            BeforeCall("ExtraireBalance");
            int tentative = 0;
            try
            {
                while (true)
                    try
                    {
                        // On a retry the same list instance listeFiltreExtraction is sent again,
                        // not a copy made by this method.
                        return base.InnerInterface.ExtraireBalance(listeFiltreExtraction, periode, periodePMoins1, typeEcriture, dossierId, nbreLigneMax, estExportComptesAuxiliaires, estPrestataire);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, tentative)) throw; else tentative++;
                    }
            }
            finally
            {
                AfterCall("ExtraireBalance");
            }
        }

        /// <summary>
        /// Same wrapping for a list-returning call; extractionParam is forwarded as a single object
        /// alongside the two periods.
        /// </summary>
        public virtual BusinessResult<List<ExtractionGrandLivre>> ExtraireGrandLivre(List<FiltreExtraction> listeFiltreExtraction, PeriodeContexte periode, PeriodeContexte periodePMoins1, ExtractionGrandLivreParam extractionParam, System.Guid dossierId)
        {
            BeforeCall("ExtraireGrandLivre");
            int tentative = 0;
            try
            {
                while (true)
                    try
                    {
                        // Both period contexts are passed in the order periode, then
                        // periodePMoins1, matching the inner signature.
                        return base.InnerInterface.ExtraireGrandLivre(listeFiltreExtraction, periode, periodePMoins1, extractionParam, dossierId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, tentative)) throw; else tentative++;
                    }
            }
            finally
            {
                AfterCall("ExtraireGrandLivre");
            }
        }

        #endregion

        #region IExtractionSoldesService Membres

        /// <summary>
        /// Returns a BusinessResult&lt;string&gt; but uses the same retry and hook sequence as the
        /// numeric queries.
        /// </summary>
        public virtual BusinessResult<string> RecupererLibelleCompte(Guid dossierId, DateTime dateFin, string compte)
        {
            BeforeCall("RecupererLibelleCompte");
            int tentative = 0;
            try
            {
                while (true)
                    try
                    {
                        // dateFin and compte are forwarded without any adjustment.
                        return base.InnerInterface.RecupererLibelleCompte(dossierId, dateFin, compte);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, tentative)) throw; else tentative++;
                    }
            }
            finally
            {
                AfterCall("RecupererLibelleCompte");
            }
        }

        #endregion

        #region IExtractionSoldesService Membres


        /// <summary>
        /// The nullable TypeSolde and bool arguments are forwarded as-is, null included; this
        /// adapter adds no default for a null value.
        /// </summary>
        public virtual BusinessResult<int> ObtenirNombreEcritures(Guid dossierId, FiltreSoldeCompte filtre1, TypeSolde? typeSolde1, FiltreSoldeCompte filtre2, TypeSolde? typeSolde2, bool? estExtraComptable)
        {
            BeforeCall("ObtenirNombreEcritures");
            int tentative = 0;
            try
            {
                while (true)
                    try
                    {
                        // Arguments keep the inner order dossierId, filtre1, typeSolde1, filtre2,
                        // typeSolde2, estExtraComptable, which differs from the filtre-first order
                        // of the solde methods.
                        return base.InnerInterface.ObtenirNombreEcritures(dossierId, filtre1, typeSolde1, filtre2, typeSolde2, estExtraComptable);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, tentative)) throw; else tentative++;
                    }
            }
            finally
            {
                AfterCall("ObtenirNombreEcritures");
            }
        }

        /// <summary>
        /// Single-filter counterpart of ObtenirNombreEcritures, with the same null pass-through for
        /// typeSolde and estExtraComptable.
        /// </summary>
        public virtual BusinessResult<int> ObtenirNombreMouvements(Guid dossierId, FiltreSoldeCompte filtre, TypeSolde? typeSolde, bool? estExtraComptable)
        {
            BeforeCall("ObtenirNombreMouvements");
            int tentative = 0;
            try
            {
                while (true)
                    try
                    {
                        return base.InnerInterface.ObtenirNombreMouvements(dossierId, filtre, typeSolde, estExtraComptable);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, tentative)) throw; else tentative++;
                    }
            }
            finally
            {
                AfterCall("ObtenirNombreMouvements");
            }
        }

        #endregion

        #region IExtractionSoldesService Membres


        /// <summary>
        /// Returns a SoldeGeneral object rather than a decimal, wrapped and retried like the
        /// others.
        /// </summary>
        public virtual BusinessResult<SoldeGeneral> ObtenirSoldes(FiltreSoldeCompte filtre, Guid dossierId)
        {
            BeforeCall("ObtenirSoldes");
            int tentative = 0;
            try
            {
                while (true)
                    try
                    {
                        return base.InnerInterface.ObtenirSoldes(filtre, dossierId);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, tentative)) throw; else tentative++;
                    }
            }
            finally
            {
                AfterCall("ObtenirSoldes");
            }
        }

        /// <summary>
        /// The nullable EnumTypeOuClasseJournal reaches the inner service unchanged, null included.
        /// </summary>
        public virtual BusinessResult<List<ExtractionBalance>> ChargerBalancePourCalculSolde(FiltreSoldeCompte filtre, Guid dossierId, bool estExportComptesAuxiliaires, EnumTypeOuClasseJournal? typeOuClasseJournal)
        {
            BeforeCall("ChargerBalancePourCalculSolde");
            int tentative = 0;
            try
            {
                while (true)
                    try
                    {
                        return base.InnerInterface.ChargerBalancePourCalculSolde(filtre, dossierId, estExportComptesAuxiliaires, typeOuClasseJournal);
                    }
                    catch (Exception ex)
                    {
                        if (!OnExceptionCall(ex, tentative)) throw; else tentative++;
                    }
            }
            finally
            {
                // As in every method, this finally call is the only place AfterCall runs for
                // ChargerBalancePourCalculSolde, after either the result is returned or the final
                // exception leaves.
                AfterCall("ChargerBalancePourCalculSolde");
            }
        }
        #endregion
    }
}
