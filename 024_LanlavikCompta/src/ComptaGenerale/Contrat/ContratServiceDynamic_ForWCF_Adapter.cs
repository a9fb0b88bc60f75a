/*
 * Exposes a remote contract service through the IContratService interface by forwarding each
 * operation to InnerInterface, which the ServiceProxyBase base class supplies for the
 * IContratServiceDynamic_ForWCF contract. Every public method wraps one forwarded call between
 * BeforeCall and AfterCall, both given the operation name. If the forwarded call throws, the
 * exception goes to OnExceptionCall together with a per-call attempt counter. The call is repeated
 * while OnExceptionCall returns true and rethrown as soon as it returns false. Arguments and
 * results, out parameters included, pass through untouched, and the class declares no fields.
 * Contract operations report outcomes through an out BusinessResult, while the preference
 * operations further down return it instead.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preferences;

#region Attention : généré par le générateur (LanlavikServicesMwc) !!! Ne pas modifier !!! (DEBUT)

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// The generic argument fixes the type of InnerInterface, the object every call is forwarded
    /// to. IContratService is the interface callers program against. Every member is virtual, so a
    /// subclass can override a single operation without affecting the others.
    /// </summary>
    public class ContratServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Contrat.IContratServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Contrat.IContratService
    {
        /// <summary>
        /// All four arguments go to the base constructor unchanged. The adapter adds no checks of
        /// its own, so the base class decides what happens to a missing endpoint name,
        /// configuration file, context or provider.
        /// </summary>
        public ContratServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual Lanlavik.Compta.ComptaGenerale.Contrat.Contrat ChargerContrat(System.Guid idContrat, Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat criteresEtendue, System.Guid dossierId, System.Nullable<System.Guid> idExercice, out Lanlavik.Data.BusinessResult businessResult)
        {
            // BeforeCall sits outside the try block. If it throws, the service is never called and
            // the finally below never runs, so AfterCall is skipped for that invocation. Once
            // BeforeCall has returned, the finally guarantees a matching AfterCall with the same
            // name.
            this.BeforeCall("ChargerContrat");
            try
            {
                // The counter is a local variable, so each invocation starts at zero and
                // concurrent or nested calls never share retry state. It holds the number of
                // failed attempts so far: the first failure is reported as 0 and the second as 1.
                int numTentative = 0;
                // The loop has no condition. It ends only through a return after a successful call
                // or through the rethrow below. If a failure keeps recurring, the loop stops only
                // when OnExceptionCall answers false.
                for (
                ; ; 
                )
                {
                    try
                    {
                        // businessResult is passed straight through, so only the inner call
                        // assigns it. The adapter never reads it, so a business failure reported
                        // there does not cause a retry. Only a thrown exception does.
                        return this.InnerInterface.ChargerContrat(idContrat, criteresEtendue, dossierId, idExercice, out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        // Every exception type is caught here, not only communication errors, and
                        // OnExceptionCall decides from the exception and the attempt number
                        // whether to try again. For example, if it answers true for attempt 0 and
                        // false for attempt 1, the service is called twice. The second exception
                        // then reaches the caller, and AfterCall runs once.
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            // The counter goes up before the loop goes round again, so the next
                            // failure is reported with a number one higher. OnExceptionCall can
                            // use that number to limit the attempts.
                            numTentative = (numTentative + 1);
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, which throw ex would reset. The caller therefore sees where
                            // the failure really occurred.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // This runs once per invocation, after a success or after the final rethrow.
                // Because it sits outside the loop, retries do not trigger it again.
                this.AfterCall("ChargerContrat");
            }
        }
        
        /// <summary>
        /// This overload returns the contract and its visa through out parameters instead of a
        /// return value. It reports to BeforeCall and AfterCall under the same name as the first
        /// overload, so those hooks cannot tell the two apart.
        /// </summary>
        public virtual void ChargerContrat(System.Guid idContrat, Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat criteresEtendue, System.Guid dossierId, System.Nullable<System.Guid> idExercice, out Lanlavik.Compta.ComptaGenerale.Contrat.Contrat contrat, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visa, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("ChargerContrat");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        this.InnerInterface.ChargerContrat(idContrat, criteresEtendue, dossierId, idExercice, out contrat, out visa, out businessResult);
                        // This return is required. In a void method, a successful call would
                        // otherwise fall out of the try block, and the loop would send the same
                        // request again with no end.
                        return;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("ChargerContrat");
            }
        }
        
        /// <summary>
        /// idExercice is a plain Guid here, whereas ChargerContrat and ChargerListeContrat accept a
        /// nullable one, so callers must always supply a year id. Both number strings are forwarded
        /// exactly as given, null included, with no trimming or checking.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.Contrat.Contrat ChargerContratSuivantNumeroCompteComptableIndividualise(System.Guid dossierId, System.Guid idExercice, string numeroContrat, string numeroCompteComptable, Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("ChargerContratSuivantNumeroCompteComptableIndividualise");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        // Each retry re-sends the same argument values. Nothing is rebuilt or
                        // refreshed between attempts.
                        return this.InnerInterface.ChargerContratSuivantNumeroCompteComptableIndividualise(dossierId, idExercice, numeroContrat, numeroCompteComptable, criteresEtendue, out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("ChargerContratSuivantNumeroCompteComptableIndividualise");
            }
        }
        
        /// <summary>
        /// The returned list is handed back exactly as the inner call produced it. The adapter
        /// neither filters nor inspects it, so an empty list or null reaches the caller unchanged.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.Contrat> ChargerListeContrat(System.Guid dossierId, System.Nullable<System.Guid> idExercice, Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("ChargerListeContrat");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        // A null idExercice is forwarded as null. The adapter substitutes no
                        // default year.
                        return this.InnerInterface.ChargerListeContrat(dossierId, idExercice, criteresEtendue, out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("ChargerListeContrat");
            }
        }
        
        /// <summary>
        /// The out parameter is named br here rather than businessResult, but it passes through in
        /// the same way. dateDeclaration is nullable.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.Contrat> ChargerInformationsVehiculesSoumisTVS(System.Guid dossierId, System.Nullable<System.DateTime> dateDeclaration, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ChargerInformationsVehiculesSoumisTVS");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        // A null dateDeclaration is forwarded as null. The adapter supplies no
                        // default date.
                        return this.InnerInterface.ChargerInformationsVehiculesSoumisTVS(dossierId, dateDeclaration, out br);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("ChargerInformationsVehiculesSoumisTVS");
            }
        }
        
        /// <summary>
        /// This takes no year id, only the file id and the extent criteria, and otherwise follows
        /// the same retry scheme.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.Contrat> ChargerListeVehicule(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("ChargerListeVehicule");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeVehicule(dossierId, criteresEtendue, out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("ChargerListeVehicule");
            }
        }
        
        /// <summary>
        /// The ids arrive in a HashSet, so duplicates are already gone before the call. The same
        /// set instance is passed on every attempt.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.Contrat> ChargerListeContratCompletSelonListeUid(System.Collections.Generic.HashSet<System.Guid> listIdContrat, Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat criteresEtendue, System.Guid dossierId, System.Guid idExercice, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("ChargerListeContratCompletSelonListeUid");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        // The adapter neither reads nor changes the set. It only forwards the set
                        // along with the criteria, the file id and the year id.
                        return this.InnerInterface.ChargerListeContratCompletSelonListeUid(listIdContrat, criteresEtendue, dossierId, idExercice, out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("ChargerListeContratCompletSelonListeUid");
            }
        }
        
        /// <summary>
        /// This write operation uses the same retry loop as the reads. If OnExceptionCall asks for
        /// another attempt, the whole list is sent again as one request.
        /// </summary>
        public virtual void EnregistrerContrats(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.Contrat> contrats, System.Nullable<System.Guid> idExercice, Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("EnregistrerContrats");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        this.InnerInterface.EnregistrerContrats(contrats, idExercice, criteresEtendue, out businessResult);
                        // Without this return, the list would be saved again on the next pass of
                        // the loop.
                        return;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("EnregistrerContrats");
            }
        }
        
        /// <summary>
        /// Outcomes come back as a dictionary keyed by Guid instead of a single BusinessResult. The
        /// adapter neither reads nor merges the entries.
        /// </summary>
        public virtual void EnregistrerContratsImport(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.Contrat> contrats, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.InfoClotureContrat> infoClotureContrats, out System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Data.BusinessResult> listeBr)
        {
            this.BeforeCall("EnregistrerContratsImport");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        // Both lists are forwarded together in one request. The dictionary is
                        // assigned by the inner call alone.
                        this.InnerInterface.EnregistrerContratsImport(contrats, infoClotureContrats, out listeBr);
                        return;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("EnregistrerContratsImport");
            }
        }
        
        /// <summary>
        /// This overload only reports the outcome. The next overload also returns a contract
        /// through contratOut.
        /// </summary>
        public virtual void EnregistrerContrat(Lanlavik.Compta.ComptaGenerale.Contrat.Contrat contrat, System.Nullable<System.Guid> idExercice, Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("EnregistrerContrat");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        this.InnerInterface.EnregistrerContrat(contrat, idExercice, criteresEtendue, out businessResult);
                        return;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("EnregistrerContrat");
            }
        }
        
        /// <summary>
        /// The returned contract arrives through the separate out parameter contratOut. The adapter
        /// never assigns anything to the contrat argument itself.
        /// </summary>
        public virtual void EnregistrerContrat(Lanlavik.Compta.ComptaGenerale.Contrat.Contrat contrat, System.Nullable<System.Guid> idExercice, Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat criteresEtendue, out Lanlavik.Compta.ComptaGenerale.Contrat.Contrat contratOut, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("EnregistrerContrat");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        // contratOut and businessResult are both assigned by the inner call. On a
                        // rethrow the method exits without returning normally.
                        this.InnerInterface.EnregistrerContrat(contrat, idExercice, criteresEtendue, out contratOut, out businessResult);
                        return;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("EnregistrerContrat");
            }
        }
        
        /// <summary>
        /// This has the same shape as the second EnregistrerContrat overload, except that
        /// idExercice is a non-nullable Guid. A call without a year id therefore cannot be written
        /// here.
        /// </summary>
        public virtual void EnregistrerContratAvecRetourDatesModifs(Lanlavik.Compta.ComptaGenerale.Contrat.Contrat contrat, System.Guid idExercice, Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat criteresEtendue, out Lanlavik.Compta.ComptaGenerale.Contrat.Contrat contratOut, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("EnregistrerContratAvecRetourDatesModifs");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        // The method name given to the hooks is the full operation name, distinct
                        // from both EnregistrerContrat overloads.
                        this.InnerInterface.EnregistrerContratAvecRetourDatesModifs(contrat, idExercice, criteresEtendue, out contratOut, out businessResult);
                        return;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("EnregistrerContratAvecRetourDatesModifs");
            }
        }
        
        /// <summary>
        /// The deletion is identified by the file id together with the contract id. The call is
        /// retried like any other, so the same delete request is sent again whenever
        /// OnExceptionCall allows it.
        /// </summary>
        public virtual void SupprimerContrat(System.Guid dossierId, System.Guid idContrat, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("SupprimerContrat");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        this.InnerInterface.SupprimerContrat(dossierId, idContrat, out businessResult);
                        // After the first successful delete, this return leaves the loop.
                        return;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("SupprimerContrat");
            }
        }
        
        /// <summary>
        /// The result is a nullable Guid. The adapter gives null no meaning of its own and passes
        /// it through.
        /// </summary>
        public virtual System.Nullable<System.Guid> VerifierUniciteNumeroContrat(System.Guid dossierId, string numero, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("VerifierUniciteNumeroContrat");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        // numero is forwarded as given, including null or an empty string.
                        return this.InnerInterface.VerifierUniciteNumeroContrat(dossierId, numero, out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("VerifierUniciteNumeroContrat");
            }
        }
        
        /// <summary>
        /// The bool result exists only when the call returns normally. A failure surfaces as a
        /// rethrown exception, never as false, so callers cannot mistake one for the other.
        /// </summary>
        public virtual bool EstCompteContratLieAContrat(System.Guid idCompteContrat, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("EstCompteContratLieAContrat");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.EstCompteContratLieAContrat(idCompteContrat, dossierId, out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("EstCompteContratLieAContrat");
            }
        }
        
        /// <summary>
        /// This returns a list of EtablissementPourListe items for one file, with the outcome in
        /// br.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Contrat.EtablissementPourListe> ObtenirListeEtablissements(System.Guid dossierId, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ObtenirListeEtablissements");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        // Only dossierId travels with the request. No year id or criteria are
                        // involved.
                        return this.InnerInterface.ObtenirListeEtablissements(dossierId, out br);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("ObtenirListeEtablissements");
            }
        }
        
        /// <summary>
        /// The nullable int return allows the service to send back no number at all. The adapter
        /// does not turn null into zero.
        /// </summary>
        public virtual System.Nullable<int> ObtenirDernierNumeroOrdreContrat(System.Guid dossierId, System.Guid idCompteContrat, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ObtenirDernierNumeroOrdreContrat");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.ObtenirDernierNumeroOrdreContrat(dossierId, idCompteContrat, out br);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("ObtenirDernierNumeroOrdreContrat");
            }
        }
        
        /// <summary>
        /// This returns a plain int, unlike ObtenirDernierNumeroOrdreContrat's nullable one, so a
        /// normal return always carries a number.
        /// </summary>
        public virtual int ObtenirProchainNumeroOrdreContrat(System.Guid dossierId, System.Guid idCompteContrat, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ObtenirProchainNumeroOrdreContrat");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.ObtenirProchainNumeroOrdreContrat(dossierId, idCompteContrat, out br);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("ObtenirProchainNumeroOrdreContrat");
            }
        }
        
        /// <summary>
        /// A null date is passed through as the service returns it. The adapter supplies no
        /// fallback date.
        /// </summary>
        public virtual System.Nullable<System.DateTime> ObtenirDatePremierContrat(System.Guid dossierId, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ObtenirDatePremierContrat");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.ObtenirDatePremierContrat(dossierId, out br);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("ObtenirDatePremierContrat");
            }
        }
        
        /// <summary>
        /// The contract id comes first and the file id second, the reverse of the order in
        /// ObtenirDernierNumeroOrdreContrat. Callers must match this order.
        /// </summary>
        public virtual System.Nullable<System.DateTime> ObtenirDerniereDateFactureComptabilisee(System.Guid idContrat, System.Guid dossierId, out Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("ObtenirDerniereDateFactureComptabilisee");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.ObtenirDerniereDateFactureComptabilisee(idContrat, dossierId, out br);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("ObtenirDerniereDateFactureComptabilisee");
            }
        }

        /// <summary>
        /// Like the other operations, businessResult is an out parameter here. The contract ids
        /// come as a HashSet, so a duplicate id is sent only once.
        /// </summary>
        public virtual void ModifierStatutEcheancesContrats(System.Guid dossierId, System.Guid idExercice, System.Collections.Generic.HashSet<System.Guid> listeIdContrat, System.DateTime dateReference, out Lanlavik.Data.BusinessResult businessResult)
        {
            // dateReference is forwarded as the same DateTime value, Kind included. The adapter
            // does no time-zone conversion.
            this.BeforeCall("ModifierStatutEcheancesContrats");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        this.InnerInterface.ModifierStatutEcheancesContrats(dossierId, idExercice, listeIdContrat, dateReference, out businessResult);
                        // This exits after the first successful update. Without it, the status
                        // change would be sent again on the next pass.
                        return;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("ModifierStatutEcheancesContrats");
            }
        }

        /// <summary>
        /// DateDebut and DateFin are forwarded without checking their order. The adapter leaves a
        /// reversed range for the service to handle.
        /// </summary>
        public virtual void AnnulerComptabilisationAutomatiqueEcheancesContrats(System.Guid dossierId, System.DateTime DateDebut, System.DateTime DateFin, out Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("AnnulerComptabilisationAutomatiqueEcheancesContrats");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        // The whole range goes in one request. No splitting by period happens
                        // here.
                        this.InnerInterface.AnnulerComptabilisationAutomatiqueEcheancesContrats(dossierId, DateDebut, DateFin, out businessResult);
                        return;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                this.AfterCall("AnnulerComptabilisationAutomatiqueEcheancesContrats");
            }
        }
        
        #region IContratServiceDynamic_ForWCF (DEBUT)

        #region IPreferenceValeurService<CO_PrefContrat> (DEBUT)
        #region ChargerAggregatPreferenceValeur (DEBUT)
        /// <summary>
        /// From here on, the operations return their BusinessResult instead of using an out
        /// parameter. A business failure comes back as the return value, and only thrown exceptions
        /// go through OnExceptionCall.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        // The inner result is returned as is. The adapter does not look at whether
                        // it reports success.
                        return this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
        /// This overload adds a nullable idMasque. A null idMasque is forwarded to the
        /// three-argument inner overload, not redirected to the two-argument one.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
        #endregion
        
        #region ChargerSynthesePreferenceValeur (DEBUT)
        /// <summary>
        /// The ChargerSynthesePreferenceValeur overloads differ only in whether a contexte and an
        /// idMasque are given. Each forwards to the inner overload with the same parameters, and
        /// all report the same name to the hooks.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat> ChargerSynthesePreferenceValeur(System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        // This form carries only idConcept, with no context.
                        return this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
        /// This is the same as the previous overload plus a nullable idMasque, which is forwarded
        /// even when null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
        /// This form takes a contexte before idConcept, matching the inner overload's parameter
        /// order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
        /// This is the fullest form, with contexte, idConcept and idMasque in that order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
        #endregion
        
        #region EnregistrerPreferenceValeur (DEBUT)
        /// <summary>
        /// This saves one CO_PrefContrat entity for a context and concept. The entity is forwarded
        /// as is, and the service's BusinessResult becomes the return value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        // The same entity instance is sent on each retry.
                        return this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
        /// In this variant, idMasque sits between idConcept and entite, the same order as the inner
        /// overload. Swapping arguments by position would not compile, because the types differ.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.CO_PrefContrat entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
        
        #endregion
        
        #region IPreferenceComptaService<PrefContrat> (DEBUT)

        #region ChargerListePreferenceCompta (DEBUT)
        /// <summary>
        /// The element type here is PrefContrat rather than CO_PrefContrat, and only a category id
        /// is taken. The returned BusinessResult wraps a list of PreferenceCompta items.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.Contrat.Preferences.PrefContrat>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            this.BeforeCall("ChargerListePreferenceCompta");
            try
            {
                int numTentative = 0;
                for (
                ; ; 
                )
                {
                    try
                    {
                        // idCategorie is forwarded as the only argument. The adapter attaches no
                        // context or concept.
                        return this.InnerInterface.ChargerListePreferenceCompta(idCategorie);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, numTentative))
                        {
                            numTentative = (numTentative + 1);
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
                // As in every other method here, the name passed to AfterCall matches the one
                // given to BeforeCall.
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }
        #endregion
        
        #endregion
        
        #endregion

    }
}
#endregion Attention : généré par le générateur (LanlavikServicesMwc) !!! Ne pas modifier !!! (FIN)
