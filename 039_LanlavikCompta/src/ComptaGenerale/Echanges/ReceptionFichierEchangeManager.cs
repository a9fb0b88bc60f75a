/*
 * Receives a batch of exchange files and integrates the ones marked for processing, one at a time
 * and in list order. Before touching any file, it blocks the whole batch if a provider exchange
 * import is selected and the company has duplicate bank accounts. Each file is routed by its
 * extension to the dematerialisation manager, the Cynebex RPB/DDI manager or the generic provider
 * exchange manager. Errors from each file accumulate in one result, and its value ends as the
 * value of the last integrated file. A user stop ends the loop early, and the cache is cleared
 * once afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using System.Resources;
using System.IO;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using System.Runtime.CompilerServices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Classe de réception des échanges
    /// </summary>
    public static class ReceptionFichierEchangeManager
    {
        #region Méthodes Statiques

        /// <summary>
        /// Lance la réception des échanges
        /// </summary>
        /// <param name="listeFichier">La liste des fichieres échanges</param>
        /// <param name="optionReception">Les options de réception</param>
        /// <returns>Le résultat de traitement de la méthode</returns>
        public static BusinessResult<ModeIntegrationEchangePrest> LancerReceptionListeFichier(List<FichierEchangesPrest> listeFichier, OptionReceptionEchange optionReception)
        {
            // The value starts as BaseBloquee, so a batch with no file marked for processing
            // returns BaseBloquee with no errors.
            BusinessResult<ModeIntegrationEchangePrest> brRetour = new BusinessResult<ModeIntegrationEchangePrest>() { Value = ModeIntegrationEchangePrest.BaseBloquee };

            // The bank account check runs on the whole list before any integration or deletion, so
            // a failure leaves every file on disk untouched.
            brRetour.Merge(ControlerComptesBancaires(listeFichier));

            if (brRetour.IsSuccess)
            {
                foreach (FichierEchangesPrest fichier in listeFichier)
                {
                    if (fichier.Traiter)
                    {
                        BusinessResult<ModeIntegrationEchangePrest> brIntegrationFichier = IntegrerFichier(fichier, optionReception);

                        brRetour.Merge(brIntegrationFichier);
                        // Errors accumulate across files, but the value is overwritten each time.
                        // With three files ending in modes A, B and C, the batch reports C.
                        brRetour.Value = brIntegrationFichier.Value;

                        // Files after this one are neither integrated nor deleted, because the
                        // loop exits before reaching them.
                        if (brIntegrationFichier.Value == ModeIntegrationEchangePrest.ArretTraitementUtilisateur)
                        {
                            break;
                        }
                    }
                    else if (fichier.Supprimer)
                    {
                        // Deletion applies only to files not marked for processing. A file with
                        // both flags set is integrated and not deleted by this loop.
                        File.Delete(fichier.CheminFichier);
                    }
                }

                // Runs once after the loop, including when the loop was left early by a user stop.
                CacheHelper.ClearAllCache();
            }
            //si le contrôle n'est pas un succès, ne pas traiter les fichiers
            else
            {
                // A failed control is reported with the same value as a user stop, so callers
                // cannot tell the two apart by value alone; the errors merged above distinguish
                // them.
                brRetour.Value = ModeIntegrationEchangePrest.ArretTraitementUtilisateur;
            }

            return brRetour;
        }

        /// <summary>
        /// Lance l'intégration d'un fichier échange
        /// </summary>
        /// <param name="fichier">Le chemin du fichier</param>
        /// <param name="optionReception">Les options de la réception</param>
        /// <returns>Le résultat de traitement de la méthode</returns>
        private static BusinessResult<ModeIntegrationEchangePrest> IntegrerFichier(FichierEchangesPrest fichier, OptionReceptionEchange optionReception)
        {
            BusinessResult<ModeIntegrationEchangePrest> brRetour = new BusinessResult<ModeIntegrationEchangePrest>() { Value = ModeIntegrationEchangePrest.BaseBloquee };
            // When the caller supplies no identifier, each file gets its own new identifier, so
            // files in one batch are traced separately.
            Guid idTraitement = (optionReception.IdentifiantTraitement.IsNullOrEmpty()) ? Guid.NewGuid() : optionReception.IdentifiantTraitement;
            TypeAppelantEchange typeAppelant = DeterminerTypeAppelantEchange(fichier);

            // For dematerialisation files nothing from the manager is merged, so this method
            // returns no errors and a BaseBloquee value. The batch value therefore becomes
            // BaseBloquee after such a file.
            if (typeAppelant == TypeAppelantEchange.IntegrationFichierDemat)
            {
                DemanderIntegrationFichierDemat(fichier, idTraitement, optionReception);
            }
            else if (typeAppelant == TypeAppelantEchange.IntegrationFichierRPBDDI)
            {
                // Errors from the RPB/DDI processing are merged, but the value is not set, so it
                // also stays BaseBloquee.
                brRetour.Merge(DemanderIntegrationFichierRPBouDDI(fichier, idTraitement));
            }
            else
            {
                // The using block disposes the manager once the single file has been integrated,
                // even if the integration throws.
                using (EchangePrestManager manager = new EchangePrestManager(idTraitement, typeAppelant))
                {
                    BusinessResult<ModeIntegrationEchangePrest> res = manager.LancerIntegrationUnFichierEchangePrest(optionReception, fichier);

                    brRetour.Merge(res);
                    brRetour.Value = res.Value;
                }
            }

            return brRetour;
        }

        /// <summary>
        /// Contrôle les comptes bancaires
        /// </summary>
        /// <param name="listeFichier">List des fichiers</param>
        /// <returns>Le résultat de traitement de la méthode</returns>
        private static BusinessResult ControlerComptesBancaires(List<FichierEchangesPrest> listeFichier)
        {
            BusinessResult brRetour = new BusinessResult();
            if (!listeFichier.IsNullOrEmpty())
            {
                // The duplicate check is only needed when at least one selected file resolves to a
                // provider exchange import (WWZ or WWDZ). Batches containing only other types skip
                // the service call.
                if (listeFichier.Any(f =>
                        {
                            return f.Traiter
                                   && DeterminerTypeAppelantEchange(f) == TypeAppelantEchange.ImportationEchangesPrestataires;
                        }))
                {
                    // The duplicate lookup is done for the company of the current UI context, not
                    // per file.
                    BusinessResult<Boolean> brExisteDoublonCompteBancaire =
                        ServiceProviderHelper<IEchangePrestService>.Instance.
                            ExisteDoublonCompteBancaire(EntreeComptaUIContext.DefaultContext.IdEntreprise);
                    // Errors from the service call itself are merged, but a failed call does not
                    // add the duplicate error below.
                    brRetour.Merge(brExisteDoublonCompteBancaire);
                    //on génère une erreur bloquante s'il y a des doublons
                    if (brExisteDoublonCompteBancaire.IsSuccess && brExisteDoublonCompteBancaire.Value)
                    {
                        // The message passed here is a resource key chosen by operating mode, not
                        // display text. A trace of the duplicate is recorded alongside the
                        // blocking error.
                        brRetour.AddError(BusinessErrorKindsCompta.Comptes.CompteInvalide,
                            ObtenirMessageControleComptesBancaires());
                        EchangesCollaboratifRules.AjouterTraceDoublonCompteBancaire(
                            TypeAppelantEchange.ImportationEchangesPrestataires.ToString(),
                            ApplicationResources.Instance.GetString("Common.Performances.Performance.ModeFonctionnementApplication"),
                            ApplicationHelper.ModeFonctionnement.ToString());
                    }
                }
            }
            return brRetour;
        }

        /// <summary>
        /// Obtention du message d'erreur en cas de doublon de comptes bancaires selon le mode de fonctionnement
        /// </summary>
        /// <returns>message d'erreur</returns>
        private static string ObtenirMessageControleComptesBancaires()
        {
            // Prestataire mode gets the provider variant of the key; every other operating mode
            // gets the individual variant.
            if (ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Prestataire)
            {
                return "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ControleMajDoublonCompteBancaireIndiv";
            }
            return
                "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ControleMajDoublonCompteBancairePrest";
        }

        /// <summary>
        /// Demande l'intégration des fichiers CYNEBEX RPB et DDI
        /// </summary>
        /// <param name="fichier">Les fichiers</param>
        /// <param name="idTraitement">Le numéro du traitement</param>
        /// <returns>Le résultat de traitement de la méthode</returns>
        private static BusinessResult DemanderIntegrationFichierRPBouDDI(FichierEchangesPrest fichier, Guid idTraitement)
        {
            BusinessResult brRetour = new BusinessResult();

            // The report is initialised before the extension test and closed afterwards, so a
            // report is produced even when nothing is processed.
            using (EchangeCynebexManager manager = new EchangeCynebexManager(idTraitement, TypeAppelantEchange.ReceptionCynebex))
            {
                manager.InitialiserRapportTraitement();

                // The extension is checked again here, without regard to case, so only DDI and RPB
                // files reach the list processing.
                if (fichier.CheminFichier.EndsWith(CstEchangePrest.ExtensionDDI, true, CultureInfo.CurrentUICulture) ||
                fichier.CheminFichier.EndsWith(CstEchangePrest.ExtensionRPB, true, CultureInfo.CurrentUICulture))
                {
                    // The list-based processing method is fed a one-element list because
                    // integration proceeds file by file.
                    List<FichierEchangesPrest> lstFichier = new List<FichierEchangesPrest>() { fichier };
                    brRetour.Merge(manager.TraiterListeFichierRPBouDDI(lstFichier));
                }
                // A blank line, then an end-of-reception line stamped with the current date and
                // time in the general "G" format.
                manager.CompleterRapport(" ");
                manager.CompleterRapport(ApplicationResources.Instance.GetString(
                     "ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.FinReceptionCynebex",
                      DateTime.Now.ToString("G", CultureInfo.CurrentCulture)));
                // The closing result is merged so that a failure while closing the report still
                // surfaces to the caller.
                brRetour.Merge(manager.ClotureRapport());
            }

            return brRetour;
        }
        
        /// <summary>
        /// Demande l'intégration des fichier demattérialisation
        /// </summary>
        /// <param name="fichier">Le fichier à intégrer</param>
        /// <param name="idTraitement">Le numéro du traitement</param>
        /// <param name="optionReception">Les options de la réception</param>
        private static void DemanderIntegrationFichierDemat(FichierEchangesPrest fichier, Guid idTraitement, OptionReceptionEchange optionReception)
        {
            using (EchangeDematManager manager = new EchangeDematManager(idTraitement, TypeAppelantEchange.IntegrationFichierDemat))
            {
                // The report is initialised with the file's details before integration starts, and
                // the chosen display type is passed through to the integration.
                manager.InitialiserRapportTraitement(new FileInfo(fichier.CheminFichier));
                manager.IntegrationFichierDemat(fichier.CheminFichier, optionReception.TypeRapportAffiche);
            }

            // Runs after the manager has been disposed, once for every dematerialisation file
            // integrated.
            MigrationDocumentsGEFversPFD();
        }

        /// <summary>
        /// Méthode pour migrer GEF vers PFD
        /// </summary>
        private static void MigrationDocumentsGEFversPFD()
        {
            Guid idDossier = EntreeComptaUIContext.DefaultContext.DossierId;
            BusinessResult<CO_PrefGenerale> resPref = ServiceProviderHelper<IPrefGeneraleService>.Instance.ChargerSynthesePreferenceValeur(idDossier);
            // The migration is launched only when the dossier's preferences load successfully and
            // online document management is enabled for them. Otherwise nothing happens and no
            // error is reported.
            if (resPref.IsSuccessAndNotNull && DocumentRules.EstGestionDocumentEnLigne(resPref.Value))
            {
                ServiceProviderHelper<IMigrationGEFService>.Instance.LancerMigrationDossier(idDossier, TypeDocumentMigrationGEF.Documents);
            }
        }

        /// <summary>
        /// Détermine le type d'appellant de l'intégration
        /// </summary>
        /// <param name="fichier">Le fichier échange</param>
        /// <returns>Le type d'appelant selon l'extension du fichier</returns>
        private static TypeAppelantEchange DeterminerTypeAppelantEchange(FichierEchangesPrest fichier)
        {
            // The tests run in this order and the first match wins. Each compares the end of the
            // path without regard to case, so "X.DEX" and "x.dex" both resolve to
            // dematerialisation.
            if (fichier.CheminFichier.EndsWith(CstEchangePrest.ExtensionDEX, true, CultureInfo.CurrentUICulture))
            {
                return TypeAppelantEchange.IntegrationFichierDemat;
            }
            else if (fichier.CheminFichier.EndsWith(CstEchangePrest.extensionWWZ, true, CultureInfo.CurrentUICulture) ||
                fichier.CheminFichier.EndsWith(CstEchangePrest.extensionWWDZ, true, CultureInfo.CurrentUICulture))
            {
                return TypeAppelantEchange.ImportationEchangesPrestataires;
            }
            else if (fichier.CheminFichier.EndsWith(CstEchangePrest.ExtensionDDI, true, CultureInfo.CurrentUICulture) ||
                fichier.CheminFichier.EndsWith(CstEchangePrest.ExtensionRPB, true, CultureInfo.CurrentUICulture))
            {
                return TypeAppelantEchange.IntegrationFichierRPBDDI;
            }
            // Any extension not matched above falls back to order integration, which the caller
            // hands to the generic provider exchange manager.
            return TypeAppelantEchange.IntegrationCommande;
        }

        #endregion
    }
}
