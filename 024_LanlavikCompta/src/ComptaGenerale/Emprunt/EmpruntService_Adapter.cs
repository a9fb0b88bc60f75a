/*
 * Forwards every loan-service and loan-preference call to the inner service held by the base stub,
 * wrapping each call in the same pattern. BeforeCall runs once with the method's name, then the
 * inner call is tried in a loop. When the inner call throws, OnExceptionCall gets the exception
 * and the number of retries made so far, and its answer decides whether the call is sent again or
 * the exception is rethrown. AfterCall runs once in a finally block with the same name, whether
 * the call succeeded or failed. No state is shared between calls apart from what the base class
 * holds.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using Lanlavik.Data;
    using System.Xml.Serialization;
    using System.Diagnostics.CodeAnalysis;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.Compta.ComptaGenerale.Common.Visa;
    using Lanlavik.Compta.ComptaGenerale.Preferences;


    /// <summary>
    /// Each public member has the same shape: a name string passed to BeforeCall and AfterCall, a
    /// retry counter local to that call, and a direct call to InnerInterface with the arguments
    /// unchanged. The members from the preference interfaces reach the inner object through an
    /// explicit cast rather than through IEmpruntService. A member added here must follow the same
    /// pattern so that the base class's hooks see it.
    /// </summary>
    public class EmpruntService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IEmpruntService>, Lanlavik.Compta.ComptaGenerale.Emprunt.IEmpruntServiceDynamic_ForWCF
    {
        #region IEmpruntService Members

        /// <summary>
        /// The nullable Guid and businessResult both come straight from the inner call. The adapter
        /// neither reads nor changes them, so a null result reaches the caller as is.
        /// </summary>
        public virtual System.Nullable<System.Guid> VerifierUniciteNumeroEmprunt(System.Guid dossierId, string numero, out Lanlavik.Data.BusinessResult businessResult)
        {
            // BeforeCall sits outside the try block. If it throws, the finally block is never
            // entered and AfterCall does not run for this call.
            this.BeforeCall("VerifierUniciteNumeroEmprunt");
            try
            {
                // The counter is local, so it starts at zero on every public call and never
                // carries retries over from an earlier call.
                int __innerCallCount = 0;
                // The loop ends in only two ways: a return after a successful inner call, or a
                // rethrow when OnExceptionCall declines. The loop has no retry limit of its own;
                // the number of attempts depends only on what OnExceptionCall returns.
                while (true)
                {
                    try
                    {
                        // Returning from inside the loop leaves both try blocks, so the finally
                        // block below still runs AfterCall before the value reaches the caller.
                        return this.InnerInterface.VerifierUniciteNumeroEmprunt(dossierId, numero, out businessResult);
                    }
                    catch (Exception ex)
                    {
                        // The count passed in is the number of failures already retried. Example:
                        // the inner call fails, then fails again, then succeeds. OnExceptionCall
                        // is called with 0 and returns true, then with 1 and returns true, the
                        // third attempt returns, and AfterCall runs once.
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
                        }
                        else
                        {
                            // A bare throw keeps the original exception and its stack trace, so
                            // the caller sees the inner failure rather than one raised by the
                            // adapter.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // This runs once per public call, after success, after a rethrow, and after any
                // number of retries, because it wraps the whole loop rather than each attempt.
                this.AfterCall("VerifierUniciteNumeroEmprunt");
            }
        }
        
        /// <summary>
        /// All six arguments go to the inner call in the same order. On a retry the adapter passes
        /// the same emprunt and objet references again without rebuilding them, so any change made
        /// to them during a failed attempt is still present on the next one.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt EnregistrerEmpruntAvecObjet(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt, System.Nullable<System.Guid> idExercice, Lanlavik.Compta.ComptaGenerale.Emprunt.ObjetEmprunt objet, System.DateTime dateRealisation, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt criteresEtendue, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("EnregistrerEmpruntAvecObjet");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        // The returned Emprunt is handed back exactly as the inner service
                        // produced it.
                        return this.InnerInterface.EnregistrerEmpruntAvecObjet(emprunt, idExercice, objet, dateRealisation, criteresEtendue, out businessResult);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("EnregistrerEmpruntAvecObjet");
            }
        }
        
        /// <summary>
        /// The result is a dictionary of BusinessResult keyed by Guid, returned through an out
        /// parameter rather than a return value. Both input lists are forwarded as the same
        /// references on every attempt.
        /// </summary>
        public virtual void EnregistrerEmpruntsImport(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> emprunts, System.Collections.Generic.List<InfoClotureEmprunt> infoClotureEmprunts, out System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Data.BusinessResult> listeBr)
        {
            this.BeforeCall("EnregistrerEmpruntsImport");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        // On a retry the out dictionary is assigned again by the new attempt, so
                        // the caller only sees what the last successful call produced.
                        this.InnerInterface.EnregistrerEmpruntsImport(emprunts, infoClotureEmprunts, out listeBr);
                        // A void method needs this explicit return. Without it, control would fall
                        // back into the while loop and send the import a second time after it had
                        // already succeeded.
                        return;
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("EnregistrerEmpruntsImport");
            }
        }

        /// <summary>
        /// Deletion is forwarded with the dossier and loan ids in that order. Both are Guids, so
        /// swapping them would still compile.
        /// </summary>
        public virtual void SupprimerEmprunt(System.Guid dossierId, System.Guid empruntId, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("SupprimerEmprunt");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        this.InnerInterface.SupprimerEmprunt(dossierId, empruntId, out businessResult);
                        // This return leaves the retry loop after one successful delete. Removing
                        // it would repeat the call indefinitely.
                        return;
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("SupprimerEmprunt");
            }
        }
        
        /// <summary>
        /// The int result and br come straight from the inner call. A retried attempt replaces
        /// both, so values from a failed attempt never reach the caller.
        /// </summary>
        public virtual int ObtenirDernierNumeroOrdreEmprunt(System.Guid dossierId, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ObtenirDernierNumeroOrdreEmprunt");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirDernierNumeroOrdreEmprunt(dossierId, out br);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ObtenirDernierNumeroOrdreEmprunt");
            }
        }

        /// <summary>
        /// A null DateTime from the inner service is passed through unchanged; the adapter gives it
        /// no default value.
        /// </summary>
        public virtual System.Nullable<System.DateTime> ObtenirDatePremierEmprunt(System.Guid dossierId, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ObtenirDatePremierEmprunt");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirDatePremierEmprunt(dossierId, out br);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ObtenirDatePremierEmprunt");
            }
        }

        /// <summary>
        /// Only the loan-account id is sent, with no dossier id, unlike most members here. The bool
        /// is returned exactly as the inner call produced it.
        /// </summary>
        public virtual bool EstCompteEmpruntLieAEmprunt(System.Guid idCompteEmprunt, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("EstCompteEmpruntLieAEmprunt");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EstCompteEmpruntLieAEmprunt(idCompteEmprunt, out br);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("EstCompteEmpruntLieAEmprunt");
            }
        }
        
        /// <summary>
        /// idExercice is nullable here and is forwarded as is, null included. criteresEtendue
        /// reaches the inner call without any check or change.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt ChargerEmprunt(System.Guid idEmprunt, System.Guid dossierId, System.Nullable<System.Guid> idExercice, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt criteresEtendue, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ChargerEmprunt");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        // The argument order matches the signature except that idEmprunt comes
                        // before dossierId, both Guids. A mix-up would compile without warning.
                        return this.InnerInterface.ChargerEmprunt(idEmprunt, dossierId, idExercice, criteresEtendue, out br);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ChargerEmprunt");
            }
        }

        /// <summary>
        /// Four values come back through out parameters. C# requires the inner call to assign them
        /// all before it returns normally, so after a successful attempt each one holds what that
        /// attempt set.
        /// </summary>
        public virtual void ChargerEmpruntEtVisas(System.Guid idEmprunt, System.Guid dossierId, System.Nullable<System.Guid> idExercice, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt criteresEtendue, out Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visaEmprunt, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ChargerEmpruntEtVisas");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        this.InnerInterface.ChargerEmpruntEtVisas(idEmprunt, dossierId, idExercice, criteresEtendue, out emprunt, out visaEmprunt, out visaModule, out br);
                        // Needed to stop the loop once the loan and both visas have been loaded.
                        // Otherwise the inner load would run again.
                        return;
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ChargerEmpruntEtVisas");
            }
        }

        /// <summary>
        /// A list result is returned by reference without copying or filtering. A null or empty
        /// list reaches the caller exactly as the inner service produced it.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> ChargerListeEmprunt(System.Guid dossierId, System.Nullable<System.Guid> idExercice, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt criteresEtendue, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ChargerListeEmprunt");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeEmprunt(dossierId, idExercice, criteresEtendue, out br);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ChargerListeEmprunt");
            }
        }

        /// <summary>
        /// This overload takes no idExercice, unlike ChargerListeEmprunt, and forwards only the
        /// dossier and extension criteria.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> ChargerListeEmpruntAvecDeblocage(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueEmprunt criteresEtendue, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ChargerListeEmpruntAvecDeblocage");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeEmpruntAvecDeblocage(dossierId, criteresEtendue, out br);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ChargerListeEmpruntAvecDeblocage");
            }
        }

        /// <summary>
        /// Returns the inner service's list of ObjetEmprunt for the dossier. The adapter adds only
        /// the hooks and retries.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.ObjetEmprunt> ChargerListeObjet(System.Guid dossierId, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ChargerListeObjet");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeObjet(dossierId, out br);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ChargerListeObjet");
            }
        }

        /// <summary>
        /// Five arguments are forwarded in order, including the int domaineId and the loan number
        /// string. A null numeroEmprunt is passed on with no check.
        /// </summary>
        public virtual bool NumeroEmpruntExiste(System.Guid dossierId, System.Guid empruntId, int domaineId, string numeroEmprunt, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("NumeroEmpruntExiste");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        // The bool answer comes only from the inner call. Neither the hooks nor
                        // OnExceptionCall can change it once it has been returned.
                        return this.InnerInterface.NumeroEmpruntExiste(dossierId, empruntId, domaineId, numeroEmprunt, out br);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("NumeroEmpruntExiste");
            }
        }

        /// <summary>
        /// The single data object goes to the inner call as the same reference on every attempt,
        /// and br is filled by whichever attempt succeeds.
        /// </summary>
        public virtual void EnregistrerDonneesCapitalRestantDuSaisiEmprunt(DonneesCapitalRestantDuSaisiEmprunt donneesCapitalRestantDu, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("EnregistrerDonneesCapitalRestantDuSaisiEmprunt");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        this.InnerInterface.EnregistrerDonneesCapitalRestantDuSaisiEmprunt(donneesCapitalRestantDu, out br);
                        // Without this return, a successful save would loop back and save again.
                        return;
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("EnregistrerDonneesCapitalRestantDuSaisiEmprunt");
            }
        }

        /// <summary>
        /// Both string arguments are forwarded unchanged, in the order numero then compte. Since
        /// both are strings, swapping them would still compile.
        /// </summary>
        public virtual System.Guid ObtenirIdEmpruntParDefautPourRemboursement(System.Guid dossierId, string numero, string compte, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ObtenirIdEmpruntParDefautPourRemboursement");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirIdEmpruntParDefautPourRemboursement(dossierId, numero, compte, out br);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ObtenirIdEmpruntParDefautPourRemboursement");
            }
        }

        /// <summary>
        /// Unlike ChargerEmprunt, idExercice is a plain Guid here rather than a nullable one, so
        /// the caller must supply a value.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt ChargerEmpruntParNumero(System.Guid dossierId, System.Guid idExercice, string numero, EnumCriteresEtendueEmprunt criteresEtendue, out BusinessResult br)
        {
            this.BeforeCall("ChargerEmpruntParNumero");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        // The result is returned directly, so no retry happens after the inner
                        // call has produced a loan, even if that loan is null.
                        return this.InnerInterface.ChargerEmpruntParNumero(dossierId, idExercice, numero, criteresEtendue, out br);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ChargerEmpruntParNumero");
            }
        }

        /// <summary>
        /// Three bools and br come back as out parameters from a single inner call. The adapter
        /// never sets them itself.
        /// </summary>
        public virtual void InitialiserPassageEcriture(System.Guid dossierId, out bool simulationEntreprise, out bool simulationAssocie, out bool gestionAssocie, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("InitialiserPassageEcriture");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        // Each attempt passes the same out variables, so a retry overwrites
                        // anything a failed attempt had already assigned.
                        this.InnerInterface.InitialiserPassageEcriture(dossierId, out simulationEntreprise, out simulationAssocie, out gestionAssocie, out br);
                        // This explicit return ends the loop after one successful initialisation.
                        return;
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("InitialiserPassageEcriture");
            }
        }

        /// <summary>
        /// Like the other members, businessResult is an out parameter here.
        /// </summary>
        public virtual bool ReporterEcheancesEmprunts(System.Guid dossierId, System.Collections.Generic.HashSet<System.Guid> listeIdEmprunts, System.DateTime dateReference, out Lanlavik.Data.BusinessResult businessResult)
        {
            // The name passed here matches the one given to AfterCall, so the hooks see one
            // logical call even when the inner call is retried.
            this.BeforeCall("ReporterEcheancesEmprunts");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        // The HashSet of loan ids is forwarded as the same reference on every
                        // attempt. The bool result and businessResult both come from the
                        // successful attempt.
                        return this.InnerInterface.ReporterEcheancesEmprunts(dossierId, listeIdEmprunts, dateReference, out businessResult);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ReporterEcheancesEmprunts");
            }
        }

        /// <summary>
        /// A string account number goes in and a Guid comes back from the inner service, with no
        /// checks in between.
        /// </summary>
        public virtual System.Guid ObtenirIdCompteEmpruntAPartirCompteComptaGenerale(System.Guid dossierId, string compteComptaGenerale, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ObtenirIdCompteEmpruntAPartirCompteComptaGenerale");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirIdCompteEmpruntAPartirCompteComptaGenerale(dossierId, compteComptaGenerale, out br);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ObtenirIdCompteEmpruntAPartirCompteComptaGenerale");
            }
        }

        /// <summary>
        /// Four DateTime arguments are forwarded strictly by position. Because they share one type,
        /// passing them in another order would compile and be sent on unchanged.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.EditionEcheancierEmprunt> ObtenirDonneesEcheancierPourEditionEmprunt(System.Guid dossierId, System.DateTime dateDebutExoN, System.DateTime dateFinExoN, System.DateTime dateDateExoNPlus14, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ObtenirDonneesEcheancierPourEditionEmprunt");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        // Both the list and br come from the inner call, and the adapter returns
                        // the list as the same reference.
                        return this.InnerInterface.ObtenirDonneesEcheancierPourEditionEmprunt(dossierId, dateDebutExoN, dateFinExoN, dateDateExoNPlus14, out br);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ObtenirDonneesEcheancierPourEditionEmprunt");
            }
        }

        /// <summary>
        /// The array of start dates is passed by reference on every attempt. An empty or null array
        /// goes through unchanged.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.TransfertLiasseEmprunt> ObtenirCumulsEcheancesParExercice(System.Guid dossierId, System.DateTime[] datesDebutExercice, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ObtenirCumulsEcheancesParExercice");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ObtenirCumulsEcheancesParExercice(dossierId, datesDebutExercice, out br);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ObtenirCumulsEcheancesParExercice");
            }
        }

        /// <summary>
        /// The start and end dates are forwarded in that order with no check that the start comes
        /// before the end.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> ChargerListeEmpruntPourPassageEcritures(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ChargerListeEmpruntPourPassageEcritures");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeEmpruntPourPassageEcritures(dossierId, dateDebut, dateFin, out br);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ChargerListeEmpruntPourPassageEcritures");
            }
        }

        /// <summary>
        /// The enum value is forwarded without any range check, so even a value outside the enum's
        /// named members reaches the inner service.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> ChargerListeEmpruntStadeRemboursement(System.Guid dossierId, EnumStadeRemboursementEmprunt stadeRemboursement, out BusinessResult br)
        {
            this.BeforeCall("ChargerListeEmpruntStadeRemboursement");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeEmpruntStadeRemboursement(dossierId, stadeRemboursement, out br);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ChargerListeEmpruntStadeRemboursement");
            }
        }

        /// <summary>
        /// This member returns a BusinessResult of bool instead of using an out parameter, but it
        /// still goes through the same hooks and retry loop.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierPresenceEchsPrevues(System.Guid idDossier, System.DateTime dateDebut, System.DateTime dateFin)
        {
            this.BeforeCall("VerifierPresenceEchsPrevues");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        // Returning the generic result directly means AfterCall runs before the
                        // caller can read it.
                        return this.InnerInterface.VerifierPresenceEchsPrevues(idDossier, dateDebut, dateFin);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("VerifierPresenceEchsPrevues");
            }
        }

        #endregion

        #region IPreferenceValeurService<CO_PrefEmprunt> Members

        /// <summary>
        /// The preference members send the call through IPreferenceValeurService of CO_PrefEmprunt
        /// rather than IEmpruntService, by casting InnerInterface on each attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        // The cast sits inside the try block. If InnerInterface does not implement
                        // the interface, the InvalidCastException goes through OnExceptionCall
                        // like any other failure and can be retried.
                        return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt>)(this.InnerInterface)).ChargerAggregatPreferenceValeur(contexte, idConcept);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// This overload passes the same name to BeforeCall and AfterCall as the two-argument one,
        /// so the hooks cannot tell the two overloads apart.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        // A nullable idMasque is forwarded as is, so null reaches the inner
                        // overload unchanged.
                        return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt>)(this.InnerInterface)).ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// This overload sends only idConcept. Its three siblings below add idMasque, contexte, or
        /// both, and all four use the same name string for the hooks.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt> ChargerSynthesePreferenceValeur(System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt>)(this.InnerInterface)).ChargerSynthesePreferenceValeur(idConcept);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// idConcept and the nullable idMasque go to the matching inner overload, chosen at compile
        /// time from the types of the arguments.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt>)(this.InnerInterface)).ChargerSynthesePreferenceValeur(idConcept, idMasque);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Here contexte is passed before idConcept, matching the inner overload with that
        /// parameter order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt>)(this.InnerInterface)).ChargerSynthesePreferenceValeur(contexte, idConcept);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// This overload takes all three arguments. contexte, idConcept and idMasque keep their
        /// order when forwarded.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        // The cast is done again on every attempt because it sits inside the loop
                        // body, not before it.
                        return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt>)(this.InnerInterface)).ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// The save result is the method's return value, a plain BusinessResult, rather than an out
        /// parameter.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        // The entite reference is resent unchanged on a retry, along with contexte
                        // and idConcept.
                        return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt>)(this.InnerInterface)).EnregistrerPreferenceValeur(contexte, idConcept, entite);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }

        /// <summary>
        /// In this overload idMasque comes before entite. The call below keeps that order when it
        /// reaches the inner overload.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        // OnExceptionCall alone decides whether a failed save is sent again. The
                        // adapter does no check of its own on whether the first attempt may
                        // already have been applied.
                        return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt>)(this.InnerInterface)).EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }

        #endregion

        #region IPreferenceComptaService Members

        /// <summary>
        /// This member casts to IPreferenceComptaService of PrefEmprunt, a different type argument
        /// from the CO_PrefEmprunt used above. The inner object therefore has to implement both
        /// generic interfaces for every preference member here to reach it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.PrefEmprunt>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            this.BeforeCall("ChargerListePreferenceCompta");
            try
            {
                int __innerCallCount = 0;
                while (true)
                {
                    try
                    {
                        // The list wrapped in the BusinessResult is returned exactly as the inner
                        // service built it.
                        return ((Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.PrefEmprunt>)(this.InnerInterface)).ChargerListePreferenceCompta(idCategorie);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, __innerCallCount))
                        {
                            __innerCallCount++;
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
                // As in every member, AfterCall gets the same name as BeforeCall, so the two hook
                // calls can be matched by name.
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }
        #endregion
    }
}
