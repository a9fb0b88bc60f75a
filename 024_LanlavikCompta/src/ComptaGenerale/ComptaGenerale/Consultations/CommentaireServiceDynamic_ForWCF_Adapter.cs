/*
 * Implements ICommentaireService on top of ServiceProxyBase<ICommentaireServiceDynamic_ForWCF>.
 * Each call is forwarded with the same arguments, in the same order, to the
 * ICommentaireServiceDynamic_ForWCF exposed as InnerInterface. Each of the five methods brackets
 * the call with BeforeCall and AfterCall under its own name and retries while OnExceptionCall
 * returns true for the exception and the failure count so far. No argument is checked or changed
 * and results pass back unconverted, since both interfaces use the same parameter and result types
 * here.
 */
#region System Statements

using System;
using System.Collections.Generic;
using System.ServiceModel;

#endregion // System Statements

#region Lanlavik Statements

using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
#endregion // Lanlavik Statements
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    public class CommentaireServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ICommentaireServiceDynamic_ForWCF>, ICommentaireService
    {
        #region Methodes d'interface

        #region Interface : ICommentaireService

        #region Constructeur

        /// <summary>
        /// Passes all four arguments unchanged to the base and sets nothing itself, so
        /// InnerInterface depends entirely on the base.
        /// </summary>
        public CommentaireServiceDynamic_ForWCF_Adapter(
            String endpointConfigurationName, 
            String wcfFileConfig, 
            ClientContextBase context, 
            ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #endregion // Constructeur

        #region MethodeMetier

        /// <summary>
        /// Forwards the dossier, period, account and comment-type keys; the list result is returned
        /// as the inner call produced it.
        /// </summary>
        public virtual BusinessResult<List<CompteCommentairePeriode>> ChargerListeCompteCommentairePeriode(Guid dossierId, Guid periodeId, Guid compteId, TypeCommentaireAttendu typeCommentaire)
        {
            // Outside the try, so a throw from BeforeCall skips AfterCall.
            this.BeforeCall("ChargerListeCompteCommentairePeriode");
            try
            {
                // Local failure counter: OnExceptionCall sees 0 on the first failure and 1 on the
                // second; the loop leaves only by return or rethrow.
                Int32 __ActualTry = 0;
                while (true)
                {
                    try
                    {
                        // InnerInterface is read anew on each attempt, so a retry uses whatever
                        // instance the base returns at that moment.
                        return this.InnerInterface.ChargerListeCompteCommentairePeriode(dossierId, periodeId, compteId, typeCommentaire);
                    }
                    catch (Exception __ex)
                    {
                        // True retries with the counter raised; false rethrows the original
                        // exception unchanged.
                        if (this.OnExceptionCall(__ex, __ActualTry))
                            __ActualTry += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once per call, after success or after the final failure.
                this.AfterCall("ChargerListeCompteCommentairePeriode");
            }
        }

        /// <summary>
        /// The same list reference is handed on at every attempt, since it is not rebuilt between
        /// retries.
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
        /// Deletes by the same four keys used to load and save.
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

        /// <summary>
        /// The Boolean inside the result is not inspected here; only a thrown exception reaches the
        /// retry path.
        /// </summary>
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
        /// Forwards only the dossier id, under the same hooks and retry loop.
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
                this.AfterCall("DupliquerCommentairePrestEnClient");
            }
        }

        #endregion // MethodeMetier

        #endregion // Interface : ICommentaireService

        #endregion // Methodes d'interface
    }
}
