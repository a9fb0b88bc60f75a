/*
 * Adapts the ITransfPSService interface onto a call target reached through the inherited
 * InnerInterface member: each public method passes its arguments on unchanged and returns the
 * inner result as-is. Every method follows one fixed sequence: BeforeCall with the method name,
 * then a loop that calls the inner method, asks OnExceptionCall after each thrown exception
 * whether to try again, and finally AfterCall with the same name. The class holds no fields of its
 * own, so the inner target, the retry decision and the call hooks all come through the
 * ServiceProxyBase base class. Failures reported inside a returned BusinessResult pass straight
 * back to the caller and never cause a retry; only thrown exceptions reach OnExceptionCall.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ServiceModel;

using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Implements ITransfPSService by delegation only: apart from the constructor, every method
    /// wraps a single InnerInterface call with the same name and arguments. The members are
    /// virtual, so a subclass can replace the forwarding of one operation while keeping the others.
    /// </summary>
    public class TransfPSServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ITransfPSServiceDynamic_ForWCF>, ITransfPSService
    {
        #region Constructeurs
        /// <summary>
        /// Passes the endpoint configuration name, the configuration file, the client context and
        /// the service provider straight to the base constructor and adds nothing, so building the
        /// inner target is left entirely to ServiceProxyBase.
        /// </summary>
        public TransfPSServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        { }
        #endregion

        #region Méthodes
        /// <summary>
        /// Shows the pattern shared by every method below. Trace: if the inner call throws twice
        /// and then succeeds, OnExceptionCall is asked with iTryCall 0 and then 1, both times
        /// answers true, and the third attempt's BusinessResult&lt;bool&gt; is returned; BeforeCall
        /// and AfterCall each run exactly once for the whole sequence.
        /// </summary>
        public virtual BusinessResult<bool> EstTermineIntegrationDossier(RapportTransfertDossier rapportTransfertDossier)
        {
            // Called before the try block, so if BeforeCall itself throws, the matching AfterCall
            // in the finally block does not run. The name string matches the one passed to
            // AfterCall, which lets the two hooks be paired per operation.
            BeforeCall("EstTermineIntegrationDossier");
            try
            {
                // The loop has no exit condition, so it ends only when the inner call returns or
                // the exception is rethrown. iTryCall is 0 on the first attempt and goes up by one
                // for each exception that OnExceptionCall chose to retry.
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        // The inner result is returned untouched; a BusinessResult that reports an
                        // error counts as a success here and is not retried.
                        return InnerInterface.EstTermineIntegrationDossier(rapportTransfertDossier);
                    }
                    catch (Exception ex)
                    {
                        // A true answer repeats the inner call with the same arguments and the
                        // next iTryCall; a false answer rethrows with throw;, which keeps the
                        // original exception and its stack trace. Any limit on the number of
                        // attempts therefore lives entirely in OnExceptionCall.
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // In the finally block, AfterCall runs both after a successful return and after
                // the final rethrow, once per public call and never once per attempt.
                AfterCall("EstTermineIntegrationDossier");
            }
        }

        /// <summary>
        /// Same retry wrapper as above, for an operation that returns nothing, so a failure can
        /// reach the caller only as an exception.
        /// </summary>
        public virtual void SupprimeResultatTraitement(RapportTransfertDossier rapport)
        {
            BeforeCall("SupprimeResultatTraitement");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        InnerInterface.SupprimeResultatTraitement(rapport);
                        // With no value to return, this explicit return is the only thing that
                        // leaves the endless loop after a success; without it the inner call would
                        // run again.
                        return;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("SupprimeResultatTraitement");
            }
        }

        /// <summary>
        /// Forwards the folder code and the TypeEmplacement value in the same order. The
        /// BusinessResult&lt;CaracteristiquesServeur&gt; is handed back without being inspected, so
        /// checking its success is up to the caller.
        /// </summary>
        public virtual BusinessResult<CaracteristiquesServeur> FournirEmplacementDossier(string codeDossier, TypeEmplacement typeEmplacement)
        {
            BeforeCall("FournirEmplacementDossier");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.FournirEmplacementDossier(codeDossier, typeEmplacement);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("FournirEmplacementDossier");
            }
        }

        /// <summary>
        /// All three arguments are passed on as they are; on a retry the same codesDossier list
        /// object is sent again, because nothing here copies or rebuilds it between attempts.
        /// </summary>
        public virtual BusinessResult<Dictionary<string, CaracteristiquesServeur>> FournirServeursAffectationDossiers(string codeCollaborateur, List<string> codesDossier, TypeEmplacement typeEmplacement)
        {
            BeforeCall("FournirServeursAffectationDossiers");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.FournirServeursAffectationDossiers(codeCollaborateur, codesDossier, typeEmplacement);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("FournirServeursAffectationDossiers");
            }
        }

        /// <summary>
        /// Returns the non-generic BusinessResult from the inner call; the idTransfert string and
        /// the EmplacementDossier object are forwarded unchanged on every attempt.
        /// </summary>
        public virtual BusinessResult MajEmplacementDossier(string idTransfert, EmplacementDossier emplacementDossier)
        {
            BeforeCall("MajEmplacementDossier");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.MajEmplacementDossier(idTransfert, emplacementDossier);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("MajEmplacementDossier");
            }
        }

        /// <summary>
        /// Forwards the transfer report object as it is and returns the inner BusinessResult; its
        /// retry behaviour is the same as that of EstTermineIntegrationDossier.
        /// </summary>
        public virtual BusinessResult MajHistoriqueTransfert(RapportTransfertDossier rapportTransfDossier)
        {
            BeforeCall("MajHistoriqueTransfert");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.MajHistoriqueTransfert(rapportTransfDossier);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("MajHistoriqueTransfert");
            }
        }

        /// <summary>
        /// Besides the returned name, the out parameter carries a TypePoste value straight from the
        /// inner call to the caller.
        /// </summary>
        public virtual BusinessResult<string> ObtientNomEtTypePosteCourant(out TypePoste typePoste)
        {
            BeforeCall("ObtientNomEtTypePosteCourant");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        // The caller's out variable is passed by reference into every attempt. C#
                        // requires a call that returns normally to assign it, so the value the
                        // caller sees is the one written by the attempt that succeeded; when the
                        // exception is finally rethrown, the caller cannot read the variable as
                        // definitely assigned.
                        return InnerInterface.ObtientNomEtTypePosteCourant(out typePoste);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ObtientNomEtTypePosteCourant");
            }
        }

        /// <summary>
        /// The whole list of MiseAJour objects goes in one call, so a retry resends the complete
        /// list rather than only the items that were not yet handled.
        /// </summary>
        public virtual BusinessResult ModifierListeMiseAJour(List<MiseAJour> listeMisesAJour)
        {
            BeforeCall("ModifierListeMiseAJour");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ModifierListeMiseAJour(listeMisesAJour);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ModifierListeMiseAJour");
            }
        }

        /// <summary>
        /// Forwards the single MiseAJour and returns the inner BusinessResult; a thrown exception
        /// is retried or rethrown as OnExceptionCall decides.
        /// </summary>
        public virtual BusinessResult FinReceptionMiseAJour(MiseAJour miseAJour)
        {
            BeforeCall("FinReceptionMiseAJour");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.FinReceptionMiseAJour(miseAJour);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("FinReceptionMiseAJour");
            }
        }

        /// <summary>
        /// The nullable ContexteTypeServeur is forwarded as it is, so a null typeServeur reaches
        /// the inner call as null, alongside the server name, site code and codeColla strings.
        /// </summary>
        public virtual BusinessResult<ServeurTransfert> FournirCaracteristiquesServeur(string nomServeur, string codeSite, string codeColla, ContexteTypeServeur? typeServeur)
        {
            BeforeCall("FournirCaracteristiquesServeur");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.FournirCaracteristiquesServeur(nomServeur, codeSite, codeColla, typeServeur);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("FournirCaracteristiquesServeur");
            }
        }

        /// <summary>
        /// Takes no arguments, so repeated attempts differ only in the iTryCall value that
        /// OnExceptionCall sees after each failure.
        /// </summary>
        public virtual BusinessResult<ServeurTransfert> FournirCaracteristiquesServeurCentral()
        {
            BeforeCall("FournirCaracteristiquesServeurCentral");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.FournirCaracteristiquesServeurCentral();
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("FournirCaracteristiquesServeurCentral");
            }
        }

        /// <summary>
        /// Six of the seven arguments are bool, so the order here must match the inner signature
        /// exactly: swapping two flags would still compile but would change which information is
        /// loaded.
        /// </summary>
        public virtual BusinessResult<List<InformationDossierServeur>> ChargerListeInformationDossierServeur(FiltreTransfPSDossier filtre, bool dossierPresent, bool infosDemandesTravaux, bool infosEmplacement, bool infosSiteAffect,
            bool chargerDateDerniereModification, bool chargerDateDernierEnvoiOriginal)
        {
            // The name passed to BeforeCall and AfterCall is the method name itself, so a renamed
            // method needs both strings changed together to keep the hooks paired.
            BeforeCall("ChargerListeInformationDossierServeur");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ChargerListeInformationDossierServeur(filtre, dossierPresent, infosDemandesTravaux, infosEmplacement, infosSiteAffect,
                                                                                               chargerDateDerniereModification, chargerDateDernierEnvoiOriginal);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeInformationDossierServeur");
            }
        }

        /// <summary>
        /// Forwards only the server name and returns the non-generic BusinessResult, which tells
        /// the caller the outcome without any payload.
        /// </summary>
        public virtual BusinessResult VerifierExistenceServeurParametre(string nomServeur)
        {
            BeforeCall("VerifierExistenceServeurParametre");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.VerifierExistenceServeurParametre(nomServeur);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("VerifierExistenceServeurParametre");
            }
        }

        /// <summary>
        /// Sends the HistoMiseAJour object through unchanged; a BusinessResult reporting failure is
        /// returned to the caller rather than retried.
        /// </summary>
        public virtual BusinessResult MajHistoriqueMiseAJour(HistoMiseAJour histoMiseAJour)
        {
            BeforeCall("MajHistoriqueMiseAJour");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.MajHistoriqueMiseAJour(histoMiseAJour);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("MajHistoriqueMiseAJour");
            }
        }

        /// <summary>
        /// Forwards eight arguments in order. nomPosteSource and nomPosteDestination are both
        /// strings, so the compiler would not catch them being exchanged, and the three lists are
        /// passed as the caller's own objects.
        /// </summary>
        public virtual BusinessResult<List<MiseAJour>> FournirListeMisesAJour(string nomPosteSource, string nomPosteDestination, TypePoste typePosteDestination, TypeMiseAJour typeMiseAJour, List<string> listeDossiers,
            List<string> listeCollaborateurs, List<LienSiteServeur> liensSiteServeur, ModeStockageCollab modeStockageCollaborateur)
        {
            BeforeCall("FournirListeMisesAJour");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.FournirListeMisesAJour(nomPosteSource, nomPosteDestination, typePosteDestination, typeMiseAJour, listeDossiers, listeCollaborateurs,
                                                                                liensSiteServeur, modeStockageCollaborateur);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("FournirListeMisesAJour");
            }
        }

        /// <summary>
        /// Same argument list as FournirListeMisesAJour plus a trailing ModeTransfertAgence, and
        /// each goes to FournirListeMisesAJourModeTransfer in that same order; changing one of the
        /// two methods' argument order without the other would make them diverge.
        /// </summary>
        public virtual BusinessResult<List<MiseAJour>> FournirListeMisesAJourModeTransfer(string nomPosteSource, string nomPosteDestination, TypePoste typePosteDestination, TypeMiseAJour typeMiseAJour, List<string> listeDossiers,
            List<string> listeCollaborateurs, List<LienSiteServeur> liensSiteServeur, ModeStockageCollab modeStockageCollaborateur, ModeTransfertAgence modeTransfert)
        {
            BeforeCall("FournirListeMisesAJourModeTransfer");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.FournirListeMisesAJourModeTransfer(nomPosteSource, nomPosteDestination, typePosteDestination, typeMiseAJour, listeDossiers, listeCollaborateurs,
                                                                                            liensSiteServeur, modeStockageCollaborateur, modeTransfert);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("FournirListeMisesAJourModeTransfer");
            }
        }

        /// <summary>
        /// Returns a BusinessResult&lt;bool&gt; for a single transfer id; the wrapper adds no
        /// polling or waiting, so each call makes one successful inner call at most.
        /// </summary>
        public virtual BusinessResult<bool> EstTerminePreparationDossier(string idTransfert)
        {
            BeforeCall("EstTerminePreparationDossier");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.EstTerminePreparationDossier(idTransfert);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EstTerminePreparationDossier");
            }
        }

        /// <summary>
        /// Returns a dictionary wrapped in BusinessResult, the same shape as
        /// FournirServeursAffectationDossiers, but without the collaborator code argument.
        /// </summary>
        public virtual BusinessResult<Dictionary<string, CaracteristiquesServeur>> FournirListeEmplacementDossier(List<string> listeCodeDossier, TypeEmplacement typeEmplacement)
        {
            BeforeCall("FournirListeEmplacementDossier");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.FournirListeEmplacementDossier(listeCodeDossier, typeEmplacement);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("FournirListeEmplacementDossier");
            }
        }

        /// <summary>
        /// Parameterless counterpart of ObtientNomEtTypePosteCourant that returns only the name,
        /// with no out value to carry back.
        /// </summary>
        public virtual BusinessResult<string> ObtientNomPosteCourant()
        {
            BeforeCall("ObtientNomPosteCourant");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ObtientNomPosteCourant();
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ObtientNomPosteCourant");
            }
        }

        /// <summary>
        /// Forwards the idTransfert string and returns the inner BusinessResult as it is.
        /// </summary>
        public virtual BusinessResult SuppressionPaquetTransfert(string idTransfert)
        {
            BeforeCall("SuppressionPaquetTransfert");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.SuppressionPaquetTransfert(idTransfert);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("SuppressionPaquetTransfert");
            }
        }

        /// <summary>
        /// The returned BusinessResult&lt;RapportTransfertDossier&gt; comes straight from the inner
        /// call; nothing here checks whether it holds a report.
        /// </summary>
        public virtual BusinessResult<RapportTransfertDossier> ChargeRapportDeTraitement(string idTransfert)
        {
            BeforeCall("ChargeRapportDeTraitement");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ChargeRapportDeTraitement(idTransfert);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargeRapportDeTraitement");
            }
        }

        /// <summary>
        /// Forwards the list of folder codes as the same object on each attempt and returns the
        /// inner list result without changing it.
        /// </summary>
        public virtual BusinessResult<List<DossierTransfert>> ChargerListeDossierTransfert(List<string> listeCodeDossier)
        {
            BeforeCall("ChargerListeDossierTransfert");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ChargerListeDossierTransfert(listeCodeDossier);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeDossierTransfert");
            }
        }

        /// <summary>
        /// Sends the whole list of DossierTransfert in one inner call; if an exception is retried,
        /// the full list is sent again.
        /// </summary>
        public virtual BusinessResult EnregistrerListeDossierTransfert(List<DossierTransfert> listeDossierTransfert)
        {
            BeforeCall("EnregistrerListeDossierTransfert");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.EnregistrerListeDossierTransfert(listeDossierTransfert);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerListeDossierTransfert");
            }
        }

        /// <summary>
        /// The BusinessResult argument brIntegrationDossier is an input here: it goes to the inner
        /// call like the other arguments and has no effect on the retry decision, which depends
        /// only on thrown exceptions. The three trailing bools must stay in the inner signature's
        /// order.
        /// </summary>
        public virtual BusinessResult FinDeReceptionDossier(RapportTransfertDossier rapport, TypePoste typePoste, BusinessResult brIntegrationDossier, bool envoiDossierDemandePoste, bool envoiDossierDemandeBureau, bool envoiDossierDemandeAtelier)
        {
            BeforeCall("FinDeReceptionDossier");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.FinDeReceptionDossier(rapport, typePoste, brIntegrationDossier, envoiDossierDemandePoste, envoiDossierDemandeBureau, envoiDossierDemandeAtelier);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("FinDeReceptionDossier");
            }
        }

        /// <summary>
        /// Unlike most methods, this one returns a bare list of per-folder BusinessResult values
        /// rather than one overall result, so a failure of the whole call can reach the caller only
        /// as an exception.
        /// </summary>
        public virtual List<BusinessResult<CaracteristiquesServeur>> FournirEmplacementListeDossier(List<string> dossiers, TypeEmplacement typeEmplacement)
        {
            BeforeCall("FournirEmplacementListeDossier");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.FournirEmplacementListeDossier(dossiers, typeEmplacement);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("FournirEmplacementListeDossier");
            }
        }

        /// <summary>
        /// Forwards a single DossierTransfert. If the inner call throws after doing part of its
        /// work, a retry runs the whole call again, so OnExceptionCall's answer decides whether
        /// that can happen.
        /// </summary>
        public virtual BusinessResult EnregistrerDossierTransfert(DossierTransfert dossierTransfert)
        {
            BeforeCall("EnregistrerDossierTransfert");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.EnregistrerDossierTransfert(dossierTransfert);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerDossierTransfert");
            }
        }

        /// <summary>
        /// Looks up by a single folder code and returns the inner
        /// BusinessResult&lt;DossierTransfert&gt; as it is.
        /// </summary>
        public virtual BusinessResult<DossierTransfert> ChargerDossierTransfert(string codeDossier)
        {
            BeforeCall("ChargerDossierTransfert");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ChargerDossierTransfert(codeDossier);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerDossierTransfert");
            }
        }

        /// <summary>
        /// Forwards the folder code to the inner deletion and returns its BusinessResult; the
        /// wrapper adds no checks before the call.
        /// </summary>
        public virtual BusinessResult SupprimerDossierTransfert(string codeDossier)
        {
            BeforeCall("SupprimerDossierTransfert");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.SupprimerDossierTransfert(codeDossier);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("SupprimerDossierTransfert");
            }
        }

        /// <summary>
        /// Takes a RapportTransfertMAJ rather than the RapportTransfertDossier used by
        /// MajHistoriqueTransfert; otherwise the forwarding is identical.
        /// </summary>
        public virtual BusinessResult MajHistoriqueTransfertMAJ(RapportTransfertMAJ rapport)
        {
            BeforeCall("MajHistoriqueTransfertMAJ");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.MajHistoriqueTransfertMAJ(rapport);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("MajHistoriqueTransfertMAJ");
            }
        }

        /// <summary>
        /// Two out reports are written by the inner call into the caller's variables. As with any
        /// out argument, a successful return guarantees both are assigned by that attempt, and the
        /// bool result comes back in a BusinessResult.
        /// </summary>
        public virtual BusinessResult<bool> ExisteAnomaliesTransfertPS(string codeDossier, out RapportTransfertDossier rapportPourMiseAJourEmplacement, out RapportTransfertDossier rapportPourIntegrationDossier)
        {
            BeforeCall("ExisteAnomaliesTransfertPS");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        // Both out variables are passed through by reference on every attempt, so
                        // after a retry they hold what the successful attempt wrote.
                        return InnerInterface.ExisteAnomaliesTransfertPS(codeDossier, out rapportPourMiseAJourEmplacement, out rapportPourIntegrationDossier);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ExisteAnomaliesTransfertPS");
            }
        }

        /// <summary>
        /// Returns a bare string with no BusinessResult wrapper, so this adapter passes back
        /// whatever string the inner call produces, and any failure shows up only as an exception.
        /// </summary>
        public virtual string ObtientRepertoireLocalDeSauvegarde(bool sousRepertoireIntegrationAuto)
        {
            BeforeCall("ObtientRepertoireLocalDeSauvegarde");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ObtientRepertoireLocalDeSauvegarde(sousRepertoireIntegrationAuto);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ObtientRepertoireLocalDeSauvegarde");
            }
        }

        /// <summary>
        /// Unlike ObtientRepertoireLocalDeSauvegarde, the directory comes back inside a
        /// BusinessResult&lt;string&gt;, so the caller checks it the BusinessResult way.
        /// </summary>
        public virtual BusinessResult<string> ObtientRepertoireLocalDossier(string codeDossier)
        {
            BeforeCall("ObtientRepertoireLocalDossier");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ObtientRepertoireLocalDossier(codeDossier);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ObtientRepertoireLocalDossier");
            }
        }

        /// <summary>
        /// Forwards the MiseAJour to be created and returns the inner BusinessResult; if a thrown
        /// exception is retried, the creation call runs again with the same object.
        /// </summary>
        public virtual BusinessResult CreationMiseAJour(MiseAJour miseAJour)
        {
            BeforeCall("CreationMiseAJour");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.CreationMiseAJour(miseAJour);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("CreationMiseAJour");
            }
        }

        /// <summary>
        /// Same forwarding as CreationMiseAJour, sent to the inner modification call instead.
        /// </summary>
        public virtual BusinessResult ModifierMiseAJour(MiseAJour miseAJour)
        {
            BeforeCall("ModifierMiseAJour");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ModifierMiseAJour(miseAJour);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ModifierMiseAJour");
            }
        }

        /// <summary>
        /// Both arguments are List&lt;string&gt;, so listeModif must come before listeSupp exactly
        /// as in the inner signature; the compiler would accept them swapped.
        /// </summary>
        public virtual BusinessResult ModifierListeMiseAJourApresSuppression(List<string> listeModif, List<string> listeSupp)
        {
            BeforeCall("ModifierListeMiseAJourApresSuppression");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ModifierListeMiseAJourApresSuppression(listeModif, listeSupp);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ModifierListeMiseAJourApresSuppression");
            }
        }

        /// <summary>
        /// Loads one MiseAJour by id and returns the inner BusinessResult&lt;MiseAJour&gt; without
        /// checking it.
        /// </summary>
        public virtual BusinessResult<MiseAJour> ChargerMiseAJour(string id)
        {
            BeforeCall("ChargerMiseAJour");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ChargerMiseAJour(id);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerMiseAJour");
            }
        }

        /// <summary>
        /// Passes the FiltreMiseAjour object through unchanged; this wrapper neither inspects nor
        /// defaults the filter.
        /// </summary>
        public virtual BusinessResult<List<MiseAJour>> ChargerListeMiseAJourParFiltre(FiltreMiseAjour filtre)
        {
            BeforeCall("ChargerListeMiseAJourParFiltre");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ChargerListeMiseAJourParFiltre(filtre);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeMiseAJourParFiltre");
            }
        }

        /// <summary>
        /// Id-list counterpart of ChargerMiseAJour: the list of ids goes in one call and a list
        /// result comes back from the same inner call.
        /// </summary>
        public virtual BusinessResult<List<MiseAJour>> ChargerListeMiseAJour(List<string> listeId)
        {
            BeforeCall("ChargerListeMiseAJour");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ChargerListeMiseAJour(listeId);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeMiseAJour");
            }
        }

        /// <summary>
        /// Although named codesDossier, the parameter is a single string; it is forwarded with the
        /// estEtalon flag in that order.
        /// </summary>
        public virtual BusinessResult<InformationDossierBase> ChargerInformationDossierBase(string codesDossier, bool estEtalon)
        {
            BeforeCall("ChargerInformationDossierBase");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ChargerInformationDossierBase(codesDossier, estEtalon);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerInformationDossierBase");
            }
        }

        /// <summary>
        /// Parameterless load of a dictionary of InformationDossierBase; as with any parameterless
        /// method here, repeated attempts differ only in iTryCall.
        /// </summary>
        public virtual BusinessResult<Dictionary<string, InformationDossierBase>> ChargerInformationsTousDossiersBase()
        {
            BeforeCall("ChargerInformationsTousDossiersBase");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ChargerInformationsTousDossiersBase();
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerInformationsTousDossiersBase");
            }
        }

        /// <summary>
        /// libelleDossier is an out string filled by the inner call alongside the returned
        /// BusinessResult&lt;Dossier&gt;; after a successful attempt it holds that attempt's value.
        /// </summary>
        public virtual BusinessResult<Dossier> ChargerDossier(string codeDossier, out string libelleDossier)
        {
            BeforeCall("ChargerDossier");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ChargerDossier(codeDossier, out libelleDossier);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerDossier");
            }
        }

        /// <summary>
        /// Forwards the folder code and the TypeDossierTransfert value and returns the inner
        /// BusinessResult unchanged.
        /// </summary>
        public virtual BusinessResult ModifieEtatDossier(string codeDossier, TypeDossierTransfert etatDossier)
        {
            BeforeCall("ModifieEtatDossier");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ModifieEtatDossier(codeDossier, etatDossier);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ModifieEtatDossier");
            }
        }

        /// <summary>
        /// Five-argument variant: it forwards the same first five arguments as
        /// ChargerListeInformationDossierServeur but to a separate inner method, without the two
        /// date flags.
        /// </summary>
        public virtual BusinessResult<List<InformationDossierServeur>> ObtenirListeInformationDossierServeur(FiltreTransfPSDossier filtre, bool dossierPresent, bool infosDemandesTravaux, bool infosEmplacement, bool infosSiteAffect)
        {
            BeforeCall("ObtenirListeInformationDossierServeur");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ObtenirListeInformationDossierServeur(filtre, dossierPresent, infosDemandesTravaux, infosEmplacement, infosSiteAffect);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ObtenirListeInformationDossierServeur");
            }
        }

        /// <summary>
        /// Takes only the FiltreTransfPSDossier and returns InformationDossierLocal entries, not
        /// the InformationDossierServeur entries of the two methods above.
        /// </summary>
        public virtual BusinessResult<List<InformationDossierLocal>> ObtenirListeInformationDossierLocal(FiltreTransfPSDossier filtre)
        {
            BeforeCall("ObtenirListeInformationDossierLocal");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ObtenirListeInformationDossierLocal(filtre);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ObtenirListeInformationDossierLocal");
            }
        }

        /// <summary>
        /// The list of ClientChoixEntrepriseV1 goes in and a list of the same element type comes
        /// back from the inner call; this wrapper does no filtering itself.
        /// </summary>
        public virtual BusinessResult<List<ClientChoixEntrepriseV1>> FiltrerListeDossierParVersion(List<ClientChoixEntrepriseV1> entreprises)
        {
            BeforeCall("FiltrerListeDossierParVersion");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.FiltrerListeDossierParVersion(entreprises);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("FiltrerListeDossierParVersion");
            }
        }

        /// <summary>
        /// Forwards the server name and returns the inner list of strings inside a BusinessResult.
        /// </summary>
        public virtual BusinessResult<List<string>> ObtenirListeDossierPourNomServeur(string nomServeur)
        {
            BeforeCall("ObtenirListeDossierPourNomServeur");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ObtenirListeDossierPourNomServeur(nomServeur);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ObtenirListeDossierPourNomServeur");
            }
        }

        /// <summary>
        /// Same shape as ObtenirListeDossierPourNomServeur, sent to the inner method of this name
        /// instead.
        /// </summary>
        public virtual BusinessResult<List<string>> ObtenirListeCollaPourNomServeur(string nomServeur)
        {
            BeforeCall("ObtenirListeCollaPourNomServeur");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ObtenirListeCollaPourNomServeur(nomServeur);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ObtenirListeCollaPourNomServeur");
            }
        }

        /// <summary>
        /// Takes a whole ServeurTransfert object, unlike VerifierExistenceServeurParametre, which
        /// takes only a server name.
        /// </summary>
        public virtual BusinessResult VerifierExistenceServeur(ServeurTransfert serveur)
        {
            BeforeCall("VerifierExistenceServeur");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.VerifierExistenceServeur(serveur);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("VerifierExistenceServeur");
            }
        }

        /// <summary>
        /// Forwards the id and returns the list of HistoMiseAJour entries inside a BusinessResult.
        /// </summary>
        public virtual BusinessResult<List<HistoMiseAJour>> ChargerListeHistoriqueMiseAJour(string idMiseAJour)
        {
            BeforeCall("ChargerListeHistoriqueMiseAJour");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ChargerListeHistoriqueMiseAJour(idMiseAJour);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeHistoriqueMiseAJour");
            }
        }

        /// <summary>
        /// The DateTime is a value type, so every attempt receives the same dateTransfert value the
        /// caller passed.
        /// </summary>
        public virtual BusinessResult<HistoMiseAJour> ChargerHistoriqueMiseAJour(string id, DateTime dateTransfert)
        {
            BeforeCall("ChargerHistoriqueMiseAJour");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ChargerHistoriqueMiseAJour(id, dateTransfert);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerHistoriqueMiseAJour");
            }
        }

        /// <summary>
        /// Forwards the list of folder codes and the comment string in that order and returns the
        /// inner dictionary result as it is.
        /// </summary>
        public virtual BusinessResult<Dictionary<string, RapportTransfertDossier>> DonnerListeDernierRapportTraitement(List<string> listeCodeDossier, string comment)
        {
            BeforeCall("DonnerListeDernierRapportTraitement");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.DonnerListeDernierRapportTraitement(listeCodeDossier, comment);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("DonnerListeDernierRapportTraitement");
            }
        }

        /// <summary>
        /// Returns the inner BusinessResult for the deletion by id, with no extra checks in this
        /// wrapper.
        /// </summary>
        public virtual BusinessResult SupprimerMiseAJour(string idMiseAJour)
        {
            BeforeCall("SupprimerMiseAJour");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.SupprimerMiseAJour(idMiseAJour);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("SupprimerMiseAJour");
            }
        }

        /// <summary>
        /// Second operation in the class with no return value; like SupprimeResultatTraitement, it
        /// reports failure only by an exception.
        /// </summary>
        public virtual void SupprimerPhysiquementMiseAJour(string cheminMiseAjour, string nomFichier)
        {
            BeforeCall("SupprimerPhysiquementMiseAJour");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        InnerInterface.SupprimerPhysiquementMiseAJour(cheminMiseAjour, nomFichier);
                        // Ends the loop after the inner call succeeds; without this return the
                        // unconditional for would call it again.
                        return;
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("SupprimerPhysiquementMiseAJour");
            }
        }

        /// <summary>
        /// The result wraps a nullable DateTime, so the caller may receive a successful
        /// BusinessResult whose value is null; this wrapper passes it on without interpreting it.
        /// </summary>
        public virtual BusinessResult<DateTime?> ObtenirDateFichierDistantMax()
        {
            BeforeCall("ObtenirDateFichierDistantMax");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ObtenirDateFichierDistantMax();
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ObtenirDateFichierDistantMax");
            }
        }

        /// <summary>
        /// The IEnumerable is forwarded without being turned into a list here, so every attempt
        /// receives the same sequence object the caller passed.
        /// </summary>
        public virtual BusinessResult<Dictionary<string, EmplacementDossier>> ChargerCorrespDossierEmplacementDossier(IEnumerable<string> codeDossiers)
        {
            BeforeCall("ChargerCorrespDossierEmplacementDossier");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ChargerCorrespDossierEmplacementDossier(codeDossiers);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerCorrespDossierEmplacementDossier");
            }
        }

        /// <summary>
        /// Same forwarding as ChargerCorrespDossierEmplacementDossier: the codesDossiers sequence
        /// is passed on as it is, and a dictionary result comes back in a BusinessResult.
        /// </summary>
        public virtual BusinessResult<Dictionary<string, DateTime>> ObtientdateDernierTransfertOriginal(IEnumerable<string> codesDossiers)
        {
            BeforeCall("ObtientdateDernierTransfertOriginal");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.ObtientdateDernierTransfertOriginal(codesDossiers);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ObtientdateDernierTransfertOriginal");
            }
        }

        /// <summary>
        /// Forwards the server, the caller's post name, the MiseAJour and the ModeStockageCollab in
        /// that order, and returns the inner BusinessResult&lt;HistoMiseAJour&gt; unchanged.
        /// </summary>
        public virtual BusinessResult<HistoMiseAJour> IntegrationMiseAJour(ServeurTransfert serveur, string nomPosteAppelant, MiseAJour miseAJourAIntegrer, ModeStockageCollab modeStockageCollab)
        {
            BeforeCall("IntegrationMiseAJour");
            try
            {
                for (int iTryCall = 0; ; iTryCall++)
                {
                    try
                    {
                        return InnerInterface.IntegrationMiseAJour(serveur, nomPosteAppelant, miseAJourAIntegrer, modeStockageCollab);
                    }
                    catch (Exception ex)
                    {
                        if (OnExceptionCall(ex, iTryCall))
                            continue;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("IntegrationMiseAJour");
            }
        }
        #endregion
    }
}
