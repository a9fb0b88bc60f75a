/*
 * Implements ICommentaireServiceDynamic_ForWCF on top of
 * StandardServiceStubBase<ICommentaireService>. It mirrors
 * CommentaireServiceDynamic_ForWCF_Adapter, passing each call with unchanged arguments to the
 * ICommentaireService held as InnerInterface. Every method runs BeforeCall, then tries the inner
 * call in a loop that repeats while OnExceptionCall returns true, then runs AfterCall in a finally
 * block. The class declares no constructor and no fields, so everything it needs, InnerInterface
 * included, comes from the base.
 */
#region Lanlavik Statements

using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
#endregion // Lanlavik Statements

#region System Statements

using System;
using System.Collections.Generic;

#endregion // System Statements
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    public class CommentaireService_Adapter : StandardServiceStubBase<ICommentaireService>, ICommentaireServiceDynamic_ForWCF
    {
        #region Methodes d'interface

        #region Interface : ICommentaireServiceDynamic_ForWCF

        #region ">MethodeMetier"

        /// <summary>
        /// Same four keys in the same order as the ICommentaireService method; the result is
        /// returned as produced.
        /// </summary>
        public virtual BusinessResult<List<CompteCommentairePeriode>> ChargerListeCompteCommentairePeriode(Guid dossierId, Guid periodeId, Guid compteId, TypeCommentaireAttendu typeCommentaire)
        {
            // Called before the try, so if it throws, AfterCall does not run.
            this.BeforeCall("ChargerListeCompteCommentairePeriode");
            try
            {
                // Counts failures within this call: OnExceptionCall sees 0 first, then 1, and so
                // on.
                Int32 __ActualTry = 0;
                while (true)
                {
                    try
                    {
                        // InnerInterface is read again on every attempt.
                        return this.InnerInterface.ChargerListeCompteCommentairePeriode(dossierId, periodeId, compteId, typeCommentaire);
                    }
                    catch (Exception __ex)
                    {
                        // On false, throw; rethrows and keeps the original stack trace.
                        if (this.OnExceptionCall(__ex, __ActualTry))
                            __ActualTry += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs after the last attempt whether it returned or threw, not after each retry.
                this.AfterCall("ChargerListeCompteCommentairePeriode");
            }
        }

        /// <summary>
        /// The same list reference is passed on every attempt.
        /// </summary>
        public virtual BusinessResult EnregistrerListeCompteCommentairePeriode(Guid dossierId, Guid periodeId, Guid compteId, TypeCommentaireAttendu typeCommentaire, List<CompteCommentairePeriode> listeCompteCommentairePeriode)
        {
            this.BeforeCall("EnregistrerListeCompteCommentairePeriode");
            try
            {
                Int32 __ActualTry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerListeCompteCommentairePeriode(dossierId, periodeId, compteId, typeCommentaire, listeCompteCommentairePeriode);
                    }
                    catch (Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, __ActualTry))
                            __ActualTry += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeCompteCommentairePeriode");
            }
        }

        /// <summary>
        /// Deletes by the same keys used to load and save.
        /// </summary>
        public virtual BusinessResult SupprimerListeCompteCommentairePeriode(Guid dossierId, Guid periodeId, Guid compteId, TypeCommentaireAttendu typeCommentaire)
        {
            this.BeforeCall("SupprimerListeCompteCommentairePeriode");
            try
            {
                Int32 __ActualTry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.SupprimerListeCompteCommentairePeriode(dossierId, periodeId, compteId, typeCommentaire);
                    }
                    catch (Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, __ActualTry))
                            __ActualTry += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeCompteCommentairePeriode");
            }
        }

        public virtual BusinessResult<Boolean> ImportCompteCommentairePeriode(ImportCptCommentaire importCompteCommentaire)
        {
            this.BeforeCall("ImportCompteCommentairePeriode");
            try
            {
                Int32 __ActualTry = 0;
                while (true)
                {
                    try
                    {
                        // A result reporting failure without throwing is returned as is; only
                        // exceptions lead to a retry.
                        return this.InnerInterface.ImportCompteCommentairePeriode(importCompteCommentaire);
                    }
                    catch (Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, __ActualTry))
                            __ActualTry += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ImportCompteCommentairePeriode");
            }
        }

        /// <summary>
        /// Takes only the dossier id.
        /// </summary>
        public virtual BusinessResult DupliquerCommentairePrestEnClient(Guid dossierId)
        {
            this.BeforeCall("DupliquerCommentairePrestEnClient");
            try
            {
                Int32 __ActualTry = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DupliquerCommentairePrestEnClient(dossierId);
                    }
                    catch (Exception __ex)
                    {
                        if (this.OnExceptionCall(__ex, __ActualTry))
                            __ActualTry += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Reported under the method's own name, like every method here.
                this.AfterCall("DupliquerCommentairePrestEnClient");
            }
        }

        #endregion // ">MethodeMetier"

        #endregion // Interface : ICommentaireServiceDynamic_ForWCF

        #endregion // Methodes d'interface
    }
}
