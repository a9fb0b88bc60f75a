/*
 * Implements the IBeneficiaireDAS2ServiceDynamic_ForWCF contract on top of an
 * IBeneficiaireDAS2Service, reached through base.InnerInterface of StandardServiceStubBase. This
 * is the opposite direction from the proxy adapter in the same namespace. Each operation wraps its
 * forwarded call in BeforeCall, a retry loop governed by OnExceptionCall, and AfterCall in a
 * finally block. The hooks are called through this rather than base, which is the one behavioural
 * difference from that adapter. The class declares no fields and no constructor.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions.DAS2
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// With no constructor declared, C# supplies a public parameterless one that calls
    /// StandardServiceStubBase's parameterless constructor. Any setup of InnerInterface must
    /// therefore happen in the base or after construction.
    /// </summary>
    public class BeneficiaireDAS2Service_Adapter : StandardServiceStubBase<IBeneficiaireDAS2Service>, IBeneficiaireDAS2ServiceDynamic_ForWCF
    {
        /// <summary>
        /// The hooks are called through this, not base. If BeforeCall, OnExceptionCall or AfterCall
        /// are virtual, an override in a subclass of this adapter runs here, whereas a base call
        /// would go straight to the StandardServiceStubBase version.
        /// </summary>
        public virtual BusinessResult<BeneficiaireDAS2> ChargerBeneficiaireDAS2(Guid dossierId, int anneeDeclarationDAS2, Guid compteId, bool sontHonorairesCharges)
        {
            this.BeforeCall("ChargerBeneficiaireDAS2");
            try
            {
                // Counts earlier failures. The first failure passes 0 and the second passes 1;
                // after two failures and a success, the inner service has been called three times.
                int attemptsCounter = 0;
                // There is no attempt limit here. Only a successful return, a false answer from
                // OnExceptionCall, or an exception from OnExceptionCall leaves the loop.
                while (true)
                {
                    try
                    {
                        // InnerInterface is read through base, so an override of it in a subclass
                        // would be skipped here, unlike the hooks.
                        return base.InnerInterface.ChargerBeneficiaireDAS2(dossierId, anneeDeclarationDAS2, compteId, sontHonorairesCharges);
                    }
                    catch (Exception exception)
                    {
                        // True repeats the identical call; false falls through to the rethrow.
                        if (!this.OnExceptionCall(exception, attemptsCounter))
                        {
                            // Rethrows with the original stack trace; the finally block still runs
                            // AfterCall.
                            throw;
                        }
                        // Incremented after the check, so each value passed is the count of
                        // previous failures.
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                // Runs once per public call on every exit path, matching the single BeforeCall
                // above.
                this.AfterCall("ChargerBeneficiaireDAS2");
            }
        }

        /// <summary>
        /// Same pattern. A repeated attempt repeats the deletion with the same dossier, year and
        /// account.
        /// </summary>
        public virtual BusinessResult SupprimerBeneficiaireDAS2(Guid dossierId, int anneeDeclarationDAS2, Guid compteId)
        {
            this.BeforeCall("SupprimerBeneficiaireDAS2");
            try
            {
                int attemptsCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.SupprimerBeneficiaireDAS2(dossierId, anneeDeclarationDAS2, compteId);
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerBeneficiaireDAS2");
            }
        }

        /// <summary>
        /// The listeCompteId list is passed by reference unchanged on each attempt.
        /// </summary>
        public virtual BusinessResult SupprimerListeBeneficiaireDAS2(Guid dossierId, int anneeDeclarationDAS2, List<Guid> listeCompteId)
        {
            this.BeforeCall("SupprimerListeBeneficiaireDAS2");
            try
            {
                int attemptsCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.SupprimerListeBeneficiaireDAS2(dossierId, anneeDeclarationDAS2, listeCompteId);
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeBeneficiaireDAS2");
            }
        }

        /// <summary>
        /// Forwards the same beneficiaireDAS2 instance on every attempt.
        /// </summary>
        public virtual BusinessResult EnregistrerBeneficiaireDAS2(BeneficiaireDAS2 beneficiaireDAS2)
        {
            this.BeforeCall("EnregistrerBeneficiaireDAS2");
            try
            {
                int attemptsCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.EnregistrerBeneficiaireDAS2(beneficiaireDAS2);
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerBeneficiaireDAS2");
            }
        }

        /// <summary>
        /// Creation is retried exactly like the other operations, with the same object each time.
        /// </summary>
        public virtual BusinessResult CreerBeneficiaireDAS2(BeneficiaireDAS2 beneficiaire)
        {
            this.BeforeCall("CreerBeneficiaireDAS2");
            try
            {
                int attemptsCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.CreerBeneficiaireDAS2(beneficiaire);
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerBeneficiaireDAS2");
            }
        }

        /// <summary>
        /// The full list goes in one inner call, so a retry resends all of it.
        /// </summary>
        public virtual BusinessResult CreerListeBeneficiaireDAS2(List<BeneficiaireDAS2> listeBeneficiaire)
        {
            this.BeforeCall("CreerListeBeneficiaireDAS2");
            try
            {
                int attemptsCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.CreerListeBeneficiaireDAS2(listeBeneficiaire);
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerListeBeneficiaireDAS2");
            }
        }

        /// <summary>
        /// Initialises from dossier, year and account only. Its
        /// BusinessResult&lt;BeneficiaireDAS2&gt; is passed back untouched.
        /// </summary>
        public virtual BusinessResult<BeneficiaireDAS2> InitialiserBeneficiaireDAS2DossierEngagement(Guid dossierId, int anneeDeclarationDAS2, Guid compteId)
        {
            this.BeforeCall("InitialiserBeneficiaireDAS2DossierEngagement");
            try
            {
                int attemptsCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.InitialiserBeneficiaireDAS2DossierEngagement(dossierId, anneeDeclarationDAS2, compteId);
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("InitialiserBeneficiaireDAS2DossierEngagement");
            }
        }

        /// <summary>
        /// Here Compte and IntervalleCompte resolve through the usings at the top of this file. The
        /// nullable exerciceId is passed through as given.
        /// </summary>
        public virtual BusinessResult<List<Compte>> ChargerListeCompteBeneficiaire(Guid dossierId, IntervalleCompte intervalleCompte, Guid? exerciceId)
        {
            this.BeforeCall("ChargerListeCompteBeneficiaire");
            try
            {
                int attemptsCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeCompteBeneficiaire(dossierId, intervalleCompte, exerciceId);
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCompteBeneficiaire");
            }
        }

        /// <summary>
        /// Returns the inner service's list result as is. The honoraires flag selects nothing in
        /// this adapter; it is only forwarded.
        /// </summary>
        public virtual BusinessResult<List<BeneficiaireDAS2>> ChargerListeBeneficiaireDAS2(Guid dossierId, int anneeDeclarationDAS2, bool sontHonorairesCharges)
        {
            this.BeforeCall("ChargerListeBeneficiaireDAS2");
            try
            {
                int attemptsCounter = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeBeneficiaireDAS2(dossierId, anneeDeclarationDAS2, sontHonorairesCharges);
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeBeneficiaireDAS2");
            }
        }
    }
}
