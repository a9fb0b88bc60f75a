/*
 * Wraps each operation of an inner ITableCorrespondanceDossierService in the same call envelope:
 * announce the call by name, pass the arguments on unchanged, retry on exceptions while the base
 * class allows it, then announce the end of the call. Each public method runs BeforeCall, then
 * loops on the inner call and asks OnExceptionCall whether to try again whenever that call throws,
 * and finally runs AfterCall whether a result came back or an exception is leaving. The methods
 * keep no state of their own. The inner service, the two hooks and the retry decision all come
 * from StandardServiceStubBase. Results are returned as received, so an error carried inside a
 * BusinessResult never causes a retry.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel.Runtime.Proxies;

using Lanlavik.Data;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Exposes the operations of the ITableCorrespondanceDossierServiceDynamic_ForWCF contract by
    /// delegating each one to InnerInterface from the base stub. The class declares no fields, and
    /// each attempt counter is a local variable, so concurrent calls never share a count through
    /// this class. Every method is virtual, so a subclass can replace one operation's envelope
    /// without touching the others.
    /// </summary>
    public class TableCorrespondanceDossierService_Adapter : StandardServiceStubBase<ITableCorrespondanceDossierService>, ITableCorrespondanceDossierServiceDynamic_ForWCF
    {
        /// <summary>
        /// Passes an InterfaceDossier and a TypeTableCorrespondance to the inner service and
        /// returns its BusinessResult. The envelope here is repeated in every method below. The
        /// label given to BeforeCall and AfterCall is the method's own name, so renaming a method
        /// means changing both string literals to keep them the same.
        /// </summary>
        public virtual BusinessResult AjouterListeTableCorrespondance(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier interfaceDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeTableCorrespondance typeTableCorrespondance)
        {
            // BeforeCall sits outside the try. If it throws, neither the inner call nor AfterCall
            // runs. Once it has returned, the finally below makes AfterCall run whatever happens.
            this.BeforeCall("AjouterListeTableCorrespondance");
            try
            {
                // Counts the failures already seen in this call: the first exception is reported
                // with 0, the second with 1, and so on. Example: if the inner call throws twice
                // and succeeds on the third try, OnExceptionCall sees 0 and then 1, and tentative
                // ends at 2. BeforeCall and AfterCall each still run only once.
                int tentative = 0;
                // The loop has no limit of its own. It ends only when the inner call returns or
                // when an exception is rethrown, so the number of retries depends entirely on what
                // OnExceptionCall answers.
                while (true)
                {
                    try
                    {
                        // The same argument references are passed on every attempt. Any change the
                        // inner call makes to them before throwing is therefore visible to the
                        // next attempt.
                        return this.InnerInterface.AjouterListeTableCorrespondance(interfaceDossier, typeTableCorrespondance);
                    }
                    catch (Exception ex)
                    {
                        // A true answer means try again: the counter goes up and the loop repeats
                        // the call. A false answer rethrows with a bare throw, which keeps the
                        // original exception object and its stack trace for the caller. Because
                        // the catch takes Exception, every exception type from the inner call
                        // passes through this decision.
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once per public call, after the last attempt, whether that attempt returned
                // a result or an exception is leaving the method. It does not run between retries.
                this.AfterCall("AjouterListeTableCorrespondance");
            }
        }

        /// <summary>
        /// Passes an EnregistrerCorrespondanceParam typed on CorrespondanceDossierCompte to the
        /// inner save operation and returns the plain BusinessResult it gives back.
        /// </summary>
        public virtual BusinessResult EnregistrerListeCorrespondanceCompte(EnregistrerCorrespondanceParam<CorrespondanceDossierCompte> enregistrerCorrespondanceParam)
        {
            this.BeforeCall("EnregistrerListeCorrespondanceCompte");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // Returning from inside the try still goes through the finally. AfterCall
                        // therefore runs after the result has been obtained but before the caller
                        // receives it.
                        return this.InnerInterface.EnregistrerListeCorrespondanceCompte(enregistrerCorrespondanceParam);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeCorrespondanceCompte");
            }
        }

        /// <summary>
        /// Same save path as the account version, with the parameter typed on
        /// CorrespondanceDossierCompteAuxiliaire. A retry sends the whole parameter object again,
        /// not only the part that failed.
        /// </summary>
        public virtual BusinessResult EnregistrerListeCorrespondanceCompteAuxiliaire(EnregistrerCorrespondanceParam<CorrespondanceDossierCompteAuxiliaire> enregistrerCorrespondanceParam)
        {
            this.BeforeCall("EnregistrerListeCorrespondanceCompteAuxiliaire");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerListeCorrespondanceCompteAuxiliaire(enregistrerCorrespondanceParam);
                    }
                    catch (Exception ex)
                    {
                        // tentative is increased only on the retry branch, so the value passed to
                        // OnExceptionCall always equals the number of earlier failed attempts in
                        // this call.
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeCorrespondanceCompteAuxiliaire");
            }
        }

        /// <summary>
        /// Saves with the parameter typed on CorrespondanceDossierJournal. A null
        /// enregistrerCorrespondanceParam is not checked here and reaches the inner service as it
        /// is.
        /// </summary>
        public virtual BusinessResult EnregistrerListeCorrespondanceJournal(EnregistrerCorrespondanceParam<CorrespondanceDossierJournal> enregistrerCorrespondanceParam)
        {
            this.BeforeCall("EnregistrerListeCorrespondanceJournal");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerListeCorrespondanceJournal(enregistrerCorrespondanceParam);
                    }
                    catch (Exception ex)
                    {
                        // If OnExceptionCall itself throws, its exception leaves the method in
                        // place of ex, and the finally still runs AfterCall.
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeCorrespondanceJournal");
            }
        }

        /// <summary>
        /// Saves with the parameter typed on CorrespondanceDossierActivite. The label is the method
        /// name spelled exactly, as in every method of this class.
        /// </summary>
        public virtual BusinessResult EnregistrerListeCorrespondanceActivite(EnregistrerCorrespondanceParam<CorrespondanceDossierActivite> enregistrerCorrespondanceParam)
        {
            this.BeforeCall("EnregistrerListeCorrespondanceActivite");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerListeCorrespondanceActivite(enregistrerCorrespondanceParam);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeCorrespondanceActivite");
            }
        }

        /// <summary>
        /// Saves with the parameter typed on CorrespondanceDossierTva. The label uses the
        /// upper-case TVA of this method's name, while the loader further down uses Tva. Each label
        /// follows its own method's name exactly.
        /// </summary>
        public virtual BusinessResult EnregistrerListeCorrespondanceTVA(EnregistrerCorrespondanceParam<CorrespondanceDossierTva> enregistrerCorrespondanceParam)
        {
            this.BeforeCall("EnregistrerListeCorrespondanceTVA");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerListeCorrespondanceTVA(enregistrerCorrespondanceParam);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeCorrespondanceTVA");
            }
        }

        /// <summary>
        /// Last of the save operations, typed on CorrespondanceDossierModeReglement. The save
        /// methods return a plain BusinessResult, while the loaders, merges and deactivations below
        /// return a BusinessResult wrapping a List of the matching row type.
        /// </summary>
        public virtual BusinessResult EnregistrerListeCorrespondanceModeReglement(EnregistrerCorrespondanceParam<CorrespondanceDossierModeReglement> enregistrerCorrespondanceParam)
        {
            this.BeforeCall("EnregistrerListeCorrespondanceModeReglement");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerListeCorrespondanceModeReglement(enregistrerCorrespondanceParam);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeCorrespondanceModeReglement");
            }
        }

        /// <summary>
        /// Loads the CorrespondanceDossierCompte rows for the context given by paramCollaboratif.
        /// It returns the inner service's BusinessResult directly, without looking at its content.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierCompte>> ChargerListeCorrDossierCompte(ParamCollaboratif paramCollaboratif)
        {
            this.BeforeCall("ChargerListeCorrDossierCompte");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // A retry of a read runs the whole inner call again. Nothing from the
                        // failed attempt is carried over except the value of tentative.
                        return this.InnerInterface.ChargerListeCorrDossierCompte(paramCollaboratif);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCorrDossierCompte");
            }
        }

        /// <summary>
        /// Loads CorrespondanceDossierCompteAuxiliaire rows for paramCollaboratif. The label passed
        /// to BeforeCall and AfterCall copies the method name character for character, and both
        /// literals must change together with it.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierCompteAuxiliaire>> ChargerListeCorrDossierCompteAuxilaire(ParamCollaboratif paramCollaboratif)
        {
            this.BeforeCall("ChargerListeCorrDossierCompteAuxilaire");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeCorrDossierCompteAuxilaire(paramCollaboratif);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCorrDossierCompteAuxilaire");
            }
        }

        /// <summary>
        /// Loads CorrespondanceDossierActivite rows. A BusinessResult that reports a business error
        /// comes back through the normal return path, so it neither triggers OnExceptionCall nor
        /// changes tentative.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierActivite>> ChargerListeCorrDossierActivites(ParamCollaboratif paramCollaboratif)
        {
            this.BeforeCall("ChargerListeCorrDossierActivites");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeCorrDossierActivites(paramCollaboratif);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCorrDossierActivites");
            }
        }

        /// <summary>
        /// Loads CorrespondanceDossierJournal rows. An empty list from the inner service is
        /// returned like any other successful result.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierJournal>> ChargerListeCorrDossierJournaux(ParamCollaboratif paramCollaboratif)
        {
            this.BeforeCall("ChargerListeCorrDossierJournaux");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeCorrDossierJournaux(paramCollaboratif);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCorrDossierJournaux");
            }
        }

        /// <summary>
        /// Loads CorrespondanceDossierTva rows. The caller gets either this result or the last
        /// exception thrown by the inner service. The only other exceptions that can reach the
        /// caller are ones raised by the hooks themselves.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierTva>> ChargerListeCorrDossierTva(ParamCollaboratif paramCollaboratif)
        {
            this.BeforeCall("ChargerListeCorrDossierTva");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeCorrDossierTva(paramCollaboratif);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCorrDossierTva");
            }
        }

        /// <summary>
        /// Loads CorrespondanceDossierModeReglement rows. This class has no merge, deactivation or
        /// interface-level loader for this row type; only this load and the save above use it.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierModeReglement>> ChargerListeCorrDossierModeReglt(ParamCollaboratif paramCollaboratif)
        {
            this.BeforeCall("ChargerListeCorrDossierModeReglt");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeCorrDossierModeReglt(paramCollaboratif);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCorrDossierModeReglt");
            }
        }

        /// <summary>
        /// Passes paramCorrespondance, a ParamCollaboratif of the same type the loaders take, to
        /// the inner merge operation for account rows and returns the list it produces. Only the
        /// result of the successful attempt is returned, never anything from a failed one.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierCompte>> FusionerTableCorrespondanceCompte(ParamCollaboratif paramCorrespondance)
        {
            this.BeforeCall("FusionerTableCorrespondanceCompte");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // On a retry the same paramCorrespondance is sent again, so the inner
                        // merge receives identical input each time.
                        return this.InnerInterface.FusionerTableCorrespondanceCompte(paramCorrespondance);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("FusionerTableCorrespondanceCompte");
            }
        }

        /// <summary>
        /// Merge for CorrespondanceDossierCompteAuxiliaire rows. The plural ComptesAuxiliaires in
        /// the name is also used in its label string.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierCompteAuxiliaire>> FusionerTableCorrespondanceComptesAuxiliaires(ParamCollaboratif paramCorrespondance)
        {
            this.BeforeCall("FusionerTableCorrespondanceComptesAuxiliaires");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.FusionerTableCorrespondanceComptesAuxiliaires(paramCorrespondance);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("FusionerTableCorrespondanceComptesAuxiliaires");
            }
        }

        /// <summary>
        /// Merge for CorrespondanceDossierActivite rows, with the same ParamCollaboratif input and
        /// list-returning shape as the account merge.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierActivite>> FusionerTableCorrespondanceActivite(ParamCollaboratif paramCorrespondance)
        {
            this.BeforeCall("FusionerTableCorrespondanceActivite");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.FusionerTableCorrespondanceActivite(paramCorrespondance);
                    }
                    catch (Exception ex)
                    {
                        // The decision to retry is made per call. A retry granted here does not
                        // change the counter of any other method or of any other call to this one.
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("FusionerTableCorrespondanceActivite");
            }
        }

        /// <summary>
        /// Merge for CorrespondanceDossierJournal rows, passed through unchanged in both
        /// directions.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierJournal>> FusionerTableCorrespondanceJournaux(ParamCollaboratif paramCorrespondance)
        {
            this.BeforeCall("FusionerTableCorrespondanceJournaux");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.FusionerTableCorrespondanceJournaux(paramCorrespondance);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("FusionerTableCorrespondanceJournaux");
            }
        }

        /// <summary>
        /// Merge for CorrespondanceDossierTva rows. The label keeps the upper-case TVA of the
        /// method name.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierTva>> FusionerTableCorrespondanceTVA(ParamCollaboratif paramCorrespondance)
        {
            this.BeforeCall("FusionerTableCorrespondanceTVA");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.FusionerTableCorrespondanceTVA(paramCorrespondance);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("FusionerTableCorrespondanceTVA");
            }
        }

        /// <summary>
        /// Passes paramCollaboratif to the inner deactivation for account rows and returns the list
        /// that the inner service sends back inside its BusinessResult.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierCompte>> DesactiverSurchargeCompte(ParamCollaboratif paramCollaboratif)
        {
            this.BeforeCall("DesactiverSurchargeCompte");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // Each attempt calls the inner deactivation again. Whether repeating it
                        // after a partial failure is harmless depends on the inner service, not on
                        // this adapter.
                        return this.InnerInterface.DesactiverSurchargeCompte(paramCollaboratif);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DesactiverSurchargeCompte");
            }
        }

        /// <summary>
        /// Deactivation for CorrespondanceDossierCompteAuxiliaire rows, with the same envelope and
        /// ParamCollaboratif input as the account version.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierCompteAuxiliaire>> DesactiverSurchargeComptesAuxiliaires(ParamCollaboratif paramCollaboratif)
        {
            this.BeforeCall("DesactiverSurchargeComptesAuxiliaires");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DesactiverSurchargeComptesAuxiliaires(paramCollaboratif);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DesactiverSurchargeComptesAuxiliaires");
            }
        }

        /// <summary>
        /// Deactivation for CorrespondanceDossierActivite rows, returning the list wrapped in the
        /// inner BusinessResult.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierActivite>> DesactiverSurchargeActivite(ParamCollaboratif paramCollaboratif)
        {
            this.BeforeCall("DesactiverSurchargeActivite");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DesactiverSurchargeActivite(paramCollaboratif);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DesactiverSurchargeActivite");
            }
        }

        /// <summary>
        /// Deactivation for CorrespondanceDossierJournal rows.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierJournal>> DesactiverSurchargeJournaux(ParamCollaboratif paramCollaboratif)
        {
            this.BeforeCall("DesactiverSurchargeJournaux");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DesactiverSurchargeJournaux(paramCollaboratif);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DesactiverSurchargeJournaux");
            }
        }

        /// <summary>
        /// Deactivation for CorrespondanceDossierTva rows. It is the last of the five
        /// deactivations; ModeReglement has none in this class.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierTva>> DesactiverSurchargeTVA(ParamCollaboratif paramCollaboratif)
        {
            this.BeforeCall("DesactiverSurchargeTVA");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DesactiverSurchargeTVA(paramCollaboratif);
                    }
                    catch (Exception ex)
                    {
                        // As everywhere else here, a false answer from OnExceptionCall ends the
                        // loop on the very first failure if the hook chooses to, so zero retries
                        // is a possible outcome.
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DesactiverSurchargeTVA");
            }
        }

        /// <summary>
        /// Interface-level loader for account rows. It takes the same ParamCollaboratif and returns
        /// the same list type as ChargerListeCorrDossierCompte, but it calls a separate inner
        /// operation, so the two are not interchangeable here.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierCompte>> ChargerListeCorrespondanceInterfaceCpt(ParamCollaboratif paramCollaboratif)
        {
            this.BeforeCall("ChargerListeCorrespondanceInterfaceCpt");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeCorrespondanceInterfaceCpt(paramCollaboratif);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCorrespondanceInterfaceCpt");
            }
        }

        /// <summary>
        /// Interface-level loader for CorrespondanceDossierCompteAuxiliaire rows. It is separate
        /// from ChargerListeCorrDossierCompteAuxilaire and calls its own inner operation.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierCompteAuxiliaire>> ChargerListeCorrespondanceInterfaceCptAuxiliaire(ParamCollaboratif paramCollaboratif)
        {
            this.BeforeCall("ChargerListeCorrespondanceInterfaceCptAuxiliaire");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeCorrespondanceInterfaceCptAuxiliaire(paramCollaboratif);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCorrespondanceInterfaceCptAuxiliaire");
            }
        }

        /// <summary>
        /// Interface-level loader for CorrespondanceDossierActivite rows, returned exactly as the
        /// inner service built them.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierActivite>> ChargerListeCorrespondanceInterfaceActivites(ParamCollaboratif paramCollaboratif)
        {
            this.BeforeCall("ChargerListeCorrespondanceInterfaceActivites");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeCorrespondanceInterfaceActivites(paramCollaboratif);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCorrespondanceInterfaceActivites");
            }
        }

        /// <summary>
        /// Interface-level loader for CorrespondanceDossierJournal rows.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierJournal>> ChargerListeCorrespondanceInterfaceJournaux(ParamCollaboratif paramCollaboratif)
        {
            this.BeforeCall("ChargerListeCorrespondanceInterfaceJournaux");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeCorrespondanceInterfaceJournaux(paramCollaboratif);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCorrespondanceInterfaceJournaux");
            }
        }

        /// <summary>
        /// Interface-level loader for CorrespondanceDossierTva rows. It is the last of the five
        /// interface-level loaders.
        /// </summary>
        public virtual BusinessResult<List<CorrespondanceDossierTva>> ChargerListeCorrespondanceInterfaceTVA(ParamCollaboratif paramCollaboratif)
        {
            this.BeforeCall("ChargerListeCorrespondanceInterfaceTVA");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeCorrespondanceInterfaceTVA(paramCollaboratif);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeCorrespondanceInterfaceTVA");
            }
        }

        /// <summary>
        /// The only method that takes two ParamCollaboratif arguments.
        /// destEnregistrerCorrespondanceParam is passed first and
        /// origEnregistrerCorrespondanceParam second, in the same order the inner call expects, so
        /// swapping them at a call site would give the inner service the reverse pairing.
        /// typeCorrespondance is passed on as the third argument.
        /// </summary>
        public virtual BusinessResult ImporterTableCorrespondance(ParamCollaboratif destEnregistrerCorrespondanceParam, ParamCollaboratif origEnregistrerCorrespondanceParam, TypeTableCorrespondance typeCorrespondance)
        {
            this.BeforeCall("ImporterTableCorrespondance");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // All three arguments go to the same inner call on every attempt. A retry
                        // never changes which destination, origin or type is used.
                        return this.InnerInterface.ImporterTableCorrespondance(destEnregistrerCorrespondanceParam, origEnregistrerCorrespondanceParam, typeCorrespondance);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tentative))
                            tentative++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Closes the import's envelope with the same label that was given to BeforeCall,
                // once, after the last attempt.
                this.AfterCall("ImporterTableCorrespondance");
            }
        }
    }
}
