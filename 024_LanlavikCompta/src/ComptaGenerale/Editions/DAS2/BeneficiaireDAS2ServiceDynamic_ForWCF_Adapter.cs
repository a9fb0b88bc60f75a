/*
 * Exposes the beneficiary operations of IBeneficiaireDAS2Service by forwarding each call, with its
 * arguments unchanged, to base.InnerInterface of the ServiceProxyBase it derives from. Every
 * method follows one pattern: BeforeCall with the operation name, a retry loop around the
 * forwarded call, and AfterCall in a finally block. As a result the before and after hooks each
 * run once per public call, however many attempts are made. Whether a failed attempt is repeated
 * is decided by base.OnExceptionCall. The class declares no fields, so any state lives in the
 * base.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions.DAS2
{
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Implements both IBeneficiaireDAS2Service and IServiceBase, so code written against the plain
    /// service interface can be given this proxy. Every operation is virtual, so a subclass can
    /// replace one operation and keep the forwarding of the rest.
    /// </summary>
    public class BeneficiaireDAS2ServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IBeneficiaireDAS2ServiceDynamic_ForWCF>, IBeneficiaireDAS2Service, IServiceBase
    {
        /// <summary>
        /// Forwards the dossier, year, account and honoraires flag to InnerInterface. The first
        /// attempt that does not throw returns straight out of the loop, and the finally block
        /// still runs AfterCall on that return.
        /// </summary>
        public virtual BusinessResult<BeneficiaireDAS2> ChargerBeneficiaireDAS2(Guid dossierId, int anneeDeclarationDAS2, Guid compteId, bool sontHonorairesCharges)
        {
            base.BeforeCall("ChargerBeneficiaireDAS2");
            try
            {
                // Holds the number of failures before the one being handled. Example: two failures
                // followed by a success call OnExceptionCall with 0 and then 1, make three inner
                // calls, and run BeforeCall and AfterCall once each.
                int attemptsCounter = 0;
                // The loop sets no limit of its own. It ends on a successful return, when
                // OnExceptionCall returns false, or when OnExceptionCall itself throws.
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerBeneficiaireDAS2(dossierId, anneeDeclarationDAS2, compteId, sontHonorairesCharges);
                    }
                    catch (Exception exception)
                    {
                        // A false answer stops retrying. A true answer loops back and repeats the
                        // same call with the same arguments.
                        if (!base.OnExceptionCall(exception, attemptsCounter))
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, and AfterCall still runs afterwards in the finally block.
                            throw;
                        }
                        // Incremented only after OnExceptionCall has seen the current value, so
                        // the value passed never counts the failure being handled.
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                // Runs on success, on rethrow and when OnExceptionCall throws, so it pairs with
                // BeforeCall on every path. The name is a separate literal from the one in
                // BeforeCall, so renaming an operation means changing both.
                base.AfterCall("ChargerBeneficiaireDAS2");
            }
        }

        /// <summary>
        /// Same forwarding and retry pattern. A repeated attempt issues the deletion again for the
        /// same dossier, year and account.
        /// </summary>
        public virtual BusinessResult SupprimerBeneficiaireDAS2(Guid dossierId, int anneeDeclarationDAS2, Guid compteId)
        {
            base.BeforeCall("SupprimerBeneficiaireDAS2");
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
                        if (!base.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                base.AfterCall("SupprimerBeneficiaireDAS2");
            }
        }

        /// <summary>
        /// The same listeCompteId reference is passed on every attempt; the adapter makes no copy
        /// of the list.
        /// </summary>
        public virtual BusinessResult SupprimerListeBeneficiaireDAS2(Guid dossierId, int anneeDeclarationDAS2, List<Guid> listeCompteId)
        {
            base.BeforeCall("SupprimerListeBeneficiaireDAS2");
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
                        if (!base.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                base.AfterCall("SupprimerListeBeneficiaireDAS2");
            }
        }

        /// <summary>
        /// Forwards the beneficiary object as the same reference on each attempt, with the same
        /// hooks and retry rule as the other operations.
        /// </summary>
        public virtual BusinessResult EnregistrerBeneficiaireDAS2(BeneficiaireDAS2 beneficiaireDAS2)
        {
            base.BeforeCall("EnregistrerBeneficiaireDAS2");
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
                        if (!base.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                base.AfterCall("EnregistrerBeneficiaireDAS2");
            }
        }

        /// <summary>
        /// Unlike the Charger operations, this returns a plain BusinessResult with no payload. The
        /// retry pattern is otherwise identical.
        /// </summary>
        public virtual BusinessResult CreerBeneficiaireDAS2(BeneficiaireDAS2 beneficiaire)
        {
            base.BeforeCall("CreerBeneficiaireDAS2");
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
                        if (!base.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                base.AfterCall("CreerBeneficiaireDAS2");
            }
        }

        /// <summary>
        /// Sends the whole list in one inner call, so a retry resends every item, not only those
        /// that failed.
        /// </summary>
        public virtual BusinessResult CreerListeBeneficiaireDAS2(List<BeneficiaireDAS2> listeBeneficiaire)
        {
            base.BeforeCall("CreerListeBeneficiaireDAS2");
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
                        if (!base.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                base.AfterCall("CreerListeBeneficiaireDAS2");
            }
        }

        /// <summary>
        /// Returns a BusinessResult&lt;BeneficiaireDAS2&gt; like ChargerBeneficiaireDAS2 but takes
        /// no honoraires flag. Forwarding and retries are otherwise the same.
        /// </summary>
        public virtual BusinessResult<BeneficiaireDAS2> InitialiserBeneficiaireDAS2DossierEngagement(Guid dossierId, int anneeDeclarationDAS2, Guid compteId)
        {
            base.BeforeCall("InitialiserBeneficiaireDAS2DossierEngagement");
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
                        if (!base.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                base.AfterCall("InitialiserBeneficiaireDAS2DossierEngagement");
            }
        }

        /// <summary>
        /// Uses fully qualified Compte and IntervalleCompte names because this file imports neither
        /// namespace. The nullable exerciceId is forwarded as is, including null.
        /// </summary>
        public virtual BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>> ChargerListeCompteBeneficiaire(Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte intervalleCompte, Guid? exerciceId)
        {
            base.BeforeCall("ChargerListeCompteBeneficiaire");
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
                        if (!base.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerListeCompteBeneficiaire");
            }
        }

        /// <summary>
        /// Passes the honoraires flag through just as ChargerBeneficiaireDAS2 does, but returns the
        /// whole list for the dossier and year.
        /// </summary>
        public virtual BusinessResult<List<BeneficiaireDAS2>> ChargerListeBeneficiaireDAS2(Guid dossierId, int anneeDeclarationDAS2, bool sontHonorairesCharges)
        {
            base.BeforeCall("ChargerListeBeneficiaireDAS2");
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
                        if (!base.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerListeBeneficiaireDAS2");
            }
        }

        /// <summary>
        /// Only hands its four arguments to ServiceProxyBase; endpoint and context handling happen
        /// in the base.
        /// </summary>
        public BeneficiaireDAS2ServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
    }
}
