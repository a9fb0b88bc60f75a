/*
 * Saves a company record from the entry screen. It converts the edited UI entity into a business
 * entity, applies pending invoicing-context and portal-link changes, then sends the record to the
 * company service with the added, modified and removed associates, participations and
 * establishments. After a successful save, it refreshes the stored portal-link state, saves
 * associate and participation comments, may send a billing mail, and clears the associate cache.
 * Module fields carry state between steps: _liaisonElreNexEtatOriginal is compared before the save
 * and reset after it, and the CO/GC billing flags are set by property-change handlers and read
 * when billing is decided. Order matters: a context deletion runs before the portal update and a
 * context creation after it, so the portal update can cancel a pending creation.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage;
using ElreNexEtatDossiersRetour = Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage.ElreNexEtatDossiersRetour;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Client;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.Distributeur;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.Client;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.Transverses;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.EInvoicing.Entities.Cecurity.Subscription;
using Lanlavik.EInvoicing.Entities.Plateforme;
using Lanlavik.EInvoicing.UI;
using Lanlavik.EInvoicing.UIEntities;
using Lanlavik.GC.External.Common;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    public partial class SaisieFicheEntrepriseModule : UIItemModule<EntrepriseUI, EntrepriseUIView>
    {
        /// <summary>
        /// Save command handler. Errors from the portal update, the service save, comment saving
        /// and billing are merged into resultat, and e.Success is set only when the merged result
        /// succeeds. Otherwise it is left untouched.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            var resultat = new BusinessResult();

            // The context and portal steps below change this object's purchase settings
            // (connector, automatic sync, link flag) before it reaches the service. Those changes
            // are therefore saved with the record.
            Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise entreprise = EntrepriseTransformationHelper.ConvertitEntrepriseUIVersEntreprise(CurrentEntity, _etablissement, _mentionsLegales);

            if (CurrentItem.PlateformeInfosEntreprise.EtatContexteInvoicing == EtatContexteInvoicing.ASupprimer)
            {
                SupprimerContextInvoiceSync(entreprise);
            }

            // The portal runs only when the link checkbox differs from the value loaded or last
            // saved. For example, original false and now true triggers the update. A failure here
            // is merged into the result, but the record is still sent to the service afterwards.
            if (CurrentEntity.Comptabilite.EstDossierLieElreNex != _liaisonElreNexEtatOriginal)
            {
                resultat.Merge(MettreAJourEtatDossierElreNex(entreprise));
            }

            // This reads the state again after the portal update, which may have set it to
            // NonModifie. In that case no context is created for a file that has just been
            // linked to the portal.
            if (CurrentItem.PlateformeInfosEntreprise.EtatContexteInvoicing == EtatContexteInvoicing.ACreer)
            {
                CreerContextInvoiceSync(entreprise);
            }

            // Associates and participations are sent as three change sets taken from the list
            // descriptors' change tracking. Establishments are sent as the full current list plus
            // the removed ones. The current dossier id and default exercise id complete the call.
            resultat.Merge(
                ServiceProviderHelper<IFicheEntrepriseService>.Instance.EnregistrerEntreprise(entreprise,
                    EntrepriseTransformationHelper.ConvertitListeAssocieUIVersListeAssocie(
                        CurrentItem.Id,
                        ((ListPropertyDescriptor<EntrepriseUI, EntrepriseUIView, AssocieUI, AssocieUIView, ListView<
                                AssocieUIView>>)EntrepriseUIView.ListeAssocieProperty).
                            GetAddedItems(CurrentItem.ListeAssocie)),
                    EntrepriseTransformationHelper.ConvertitListeAssocieUIVersListeAssocie(
                        CurrentItem.Id,
                        ((ListPropertyDescriptor<EntrepriseUI, EntrepriseUIView, AssocieUI, AssocieUIView, ListView<
                                AssocieUIView>>)EntrepriseUIView.ListeAssocieProperty).
                            GetModifiedItems(CurrentItem.ListeAssocie)),
                    EntrepriseTransformationHelper.ConvertitListeAssocieUIVersListeAssocie(
                        CurrentItem.Id,
                        ((ListPropertyDescriptor<EntrepriseUI, EntrepriseUIView, AssocieUI, AssocieUIView, ListView<
                                AssocieUIView>>)EntrepriseUIView.ListeAssocieProperty).
                            GetRemovedItems(CurrentItem.ListeAssocie)),

                    EntrepriseTransformationHelper.ConvertirListeParticipationUIVersListeParticipation(
                        CurrentItem.Id,
                        ((ListPropertyDescriptor<EntrepriseUI, EntrepriseUIView, FilialeEtParticipationEntrepriseUI,
                                FilialeEtParticipationEntrepriseUIView, ListView<
                                FilialeEtParticipationEntrepriseUIView>>)EntrepriseUIView.ListeFilialeEtParticipationProperty).
                            GetAddedItems(CurrentItem.ListeFilialeEtParticipation)),
                    EntrepriseTransformationHelper.ConvertirListeParticipationUIVersListeParticipation(
                        CurrentItem.Id,
                        ((ListPropertyDescriptor<EntrepriseUI, EntrepriseUIView, FilialeEtParticipationEntrepriseUI,
                                FilialeEtParticipationEntrepriseUIView, ListView<
                                FilialeEtParticipationEntrepriseUIView>>)EntrepriseUIView.ListeFilialeEtParticipationProperty).
                            GetModifiedItems(CurrentItem.ListeFilialeEtParticipation)),
                    EntrepriseTransformationHelper.ConvertirListeParticipationUIVersListeParticipation(
                        CurrentItem.Id,
                        ((ListPropertyDescriptor<EntrepriseUI, EntrepriseUIView, FilialeEtParticipationEntrepriseUI,
                                FilialeEtParticipationEntrepriseUIView, ListView<
                                FilialeEtParticipationEntrepriseUIView>>)EntrepriseUIView.ListeFilialeEtParticipationProperty).
                            GetRemovedItems(CurrentItem.ListeFilialeEtParticipation)),
                    EntrepriseTransformationHelper.ConvertitListeEtablissementUIVersListeEtablissement(
                        CurrentItem.Id, CurrentEntity.ListeEtablissement),
                    EntrepriseTransformationHelper.ConvertitListeEtablissementUIVersListeEtablissement(
                        CurrentItem.Id,
                        ((ListPropertyDescriptor<EntrepriseUI, EntrepriseUIView, EtablissementEntrepriseUI,
                                EtablissementEntrepriseUIView, ListView<
                                EtablissementEntrepriseUIView>>)EntrepriseUIView.ListeEtablissementProperty).
                            GetRemovedItems(CurrentItem.ListeEtablissement)),
                    EntreeComptaUIContext.DefaultContext.DossierId,
                    InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut));


            // The follow-up steps run only when the portal update and the service save both
            // succeeded.
            if (CheckBusinessResult(resultat))
            {
                // Done only after a successful save, so the next save compares the link checkbox
                // against the value now stored.
                MettreAJourEtatLiaisonElreNex(entreprise);

                resultat.Merge(EnregistrerCommentaireAssocies());
                CheckBusinessResult(resultat);

                resultat.Merge(EnregistrerCommentaireParticipations());
                CheckBusinessResult(resultat);

                //Facturation
                resultat.Merge(EnregistrerFacturation(entreprise));

                //Gestion de la suppression/modification associés (Recherche)
                CheckBusinessResult(resultat);
                // Associate searches read from this cache, so it is invalidated after associates
                // may have been added, changed or removed.
                InstanceFor<AssocieDataProvider>(AssocieDataProvider.Description).InvaliderCache();

            }

            if (resultat.IsSuccess)
            {
                // The first two identification rights are always Update. The third is Update only
                // when LibelleDossierTortalia is non-empty, otherwise Hidden.
                RightType droit = string.IsNullOrEmpty(CurrentItem.Comptabilite.LibelleDossierTortalia) ?
                    RightType.Hidden : RightType.Update;
                MettreAJourAccessibiliteIdentification(
                    CurrentItem,
                    RightType.Update, RightType.Update, droit);
                // The trace is emitted only if the billing type differs from the original value.
                TracerPlateformeFactureElectronique(entreprise.EntrepriseCFGIP.Description.InformationsComptables.TypeFacturationElectroniqueClientId);
                e.Success = true;
            }

        }

        /// <summary>
        /// Création du contexte fournisseur IS
        /// </summary>
        private void CreerContextInvoiceSync(Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise entreprise)
        {
            // Registers the context with the dossier id, the Siret, the purchase connection id and
            // the platform id as a string.
            BusinessResult<TreatmentReport> resultatIS = ServiceProviderHelper<IActivateurService>.Instance.Initialiser(EntreeComptaUIContext.DefaultContext.DossierId, CurrentItem.Immatriculation.Siret, CurrentItem.PlateformeInfosEntreprise.PlateformeInfosEntreprise.Achat.IdentifiantConnexion, CurrentItem.PlateformeInfosEntreprise.PlateformeInfosEntreprise.PlateformeId.ToString());

            if (CheckBusinessResult(resultatIS))
            {
                // On success, the purchase connector becomes InvoiceSync and the treatment report
                // is shown in a dialog.
                entreprise.PlateformeInfosEntreprise.Achat.ConnecteurEFacture = AccountingProvider.InvoiceSync;
                TreatmentDetailForm.ShowDialog(new TreatmentDetailParameters { TreatmentReport = resultatIS.Value });
            }
            else
            {
                // On failure, automatic sync is turned off both in the UI item, without edit
                // tracking, and in the entity about to be saved, so the stored record matches the
                // failed activation.
                CurrentItem.PlateformeInfosEntreprise.PlateformeInfosEntreprise.Achat.SetValueWithoutEdit(PlateformeInfosView.AvecSynchronisationAutomatiqueProperty, false);
                entreprise.PlateformeInfosEntreprise.Achat.AvecSynchronisationAutomatique = false;
            }
            // The state is reset whatever the outcome, so the creation is not attempted again on
            // the next save.
            CurrentItem.PlateformeInfosEntreprise.EtatContexteInvoicing = EtatContexteInvoicing.NonModifie;
        }

        /// <summary>
        /// Supprimer le contexte fournisseur IS
        /// </summary>
        private void SupprimerContextInvoiceSync(Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise entreprise)
        {
            // Deactivation is keyed by the dossier id and the purchase connection id.
            BusinessResult resultatDesactiver = ServiceProviderHelper<IActivateurService>.Instance.Desactiver(EntreeComptaUIContext.DefaultContext.DossierId,
         CurrentItem.PlateformeInfosEntreprise.PlateformeInfosEntreprise.Achat.IdentifiantConnexion);

            // The SupprimerDossier error kind is cleared from the result before it is checked, so
            // that kind alone does not make the deletion count as failed.
            resultatDesactiver.Clear(COBusinessErrorKinds.Echanges.InvoiceSync.SupprimerDossier);

            if (!CheckBusinessResult(resultatDesactiver))
            {
                // On failure, automatic sync is set back to true in the UI item and the entity, so
                // the record still shows the active context.
                CurrentItem.PlateformeInfosEntreprise.PlateformeInfosEntreprise.Achat.SetValueWithoutEdit(PlateformeInfosView.AvecSynchronisationAutomatiqueProperty, true);
                entreprise.PlateformeInfosEntreprise.Achat.AvecSynchronisationAutomatique = true;
            }
            else
            {
                // On success, the purchase connector is reset to Aucun.
                entreprise.PlateformeInfosEntreprise.Achat.ConnecteurEFacture = AccountingProvider.Aucun;
            }
            // The state is reset in both branches, so the deletion is not repeated on the next
            // save.
            CurrentItem.PlateformeInfosEntreprise.EtatContexteInvoicing = EtatContexteInvoicing.NonModifie;
        }

        /// <summary>
        /// Mettre à jour le type de facturation électronique dans le cas de modification.
        /// </summary>
        /// <param name="typeFacturationElectroniqueClientId">Type de facturation du client.</param>
        private void TracerPlateformeFactureElectronique(TypeFacturationElectroniqueClient? typeFacturationElectroniqueClientId)
        {
            // The UI value is compared with the value kept at load. If
            // typeFacturationElectroniqueClientId is null, Nullable.ToString() sends an empty
            // string as the property value.
            if (CurrentEntity.Comptabilite.TypeFacturationElectroniqueClient != _facturationElectroniqueClientOriginal)
            {
                Diagnostics.Tracing.TraceEventParameters parametres = new Diagnostics.Tracing.TraceEventParameters();
                parametres.SetProperty("Plateforme_Selectionnée", typeFacturationElectroniqueClientId.ToString());
                Diagnostics.Trace.TrackEvent("PlateformeFE", parametres);
            }
        }

        /// <summary>
        /// Mettre à jour l'état du dossier sur ElreNex.
        /// </summary>
        /// <param name="entreprise">L'entreprise.</param>
        private BusinessResult<ElreNexEtatDossiersRetour> MettreAJourEtatDossierElreNex(Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise entreprise)
        {
            // Si le dossier est lié avec ElreNex et que la synchro automatique est activée, il faut la désactiver.
            if (CurrentItem.PlateformeInfosEntreprise.PlateformeInfosEntreprise.Achat?.AvecSynchronisationAutomatique == true &&
                  entreprise.EntrepriseCFGIP.Description.InformationsComptables.EstLieElrenex)
            {
                // Deactivation uses the same dossier id and connection id as a regular context
                // deletion.
                ServiceProviderHelper<IActivateurService>.Instance.Desactiver(EntreeComptaUIContext.DefaultContext.DossierId,
                   CurrentItem.PlateformeInfosEntreprise.PlateformeInfosEntreprise.Achat.IdentifiantConnexion);

                // This change is wrapped in BeginEdit/EndEdit, so it goes through normal edit
                // tracking, unlike the SetValueWithoutEdit calls used elsewhere.
                CurrentItem.PlateformeInfosEntreprise.PlateformeInfosEntreprise.Achat.BeginEdit();
                CurrentItem.PlateformeInfosEntreprise.PlateformeInfosEntreprise.Achat.AvecSynchronisationAutomatique = false;
                CurrentItem.PlateformeInfosEntreprise.PlateformeInfosEntreprise.Achat.EndEdit();
                entreprise.PlateformeInfosEntreprise.Achat.AvecSynchronisationAutomatique = false;

                // This overrides a pending ACreer state. That is why the save handler checks for
                // creation only after this method has run.
                CurrentItem.PlateformeInfosEntreprise.EtatContexteInvoicing = EtatContexteInvoicing.NonModifie;
            }

            // Mettre à jour l'état du dossier sur ElreNex
            BusinessResult<ElreNexEtatDossiersRetour> resultat = ElreNexDossierHelper.MettreAJourEtatDossier(entreprise);

            // Rolls back if the portal call fails or any returned entry has code 400. For example,
            // if the user ticks the link and the portal answers 400, both EstLieElrenex and the
            // checkbox go back to false, and the record is saved unlinked. The result is still
            // returned, so its errors reach the save handler.
            if (!resultat.IsSuccess ||
                    resultat.Value.RetourAppelActivationDossierElreNex.Any(d => d.Code == 400))
            {
                // On remet à l'état original
                entreprise.EntrepriseCFGIP.Description.InformationsComptables.EstLieElrenex = _liaisonElreNexEtatOriginal;

                CurrentItem.Comptabilite.SetValueWithoutEdit(ComptabiliteEntrepriseUIView.EstDossierLieElreNexProperty,
                    _liaisonElreNexEtatOriginal);
            }
            else if (entreprise.PlateformeInfosEntreprise.Achat != null)
            {
                // After a successful portal update, the purchase connector is reset to Aucun when
                // purchase settings exist. This applies to both linking and unlinking.
                entreprise.PlateformeInfosEntreprise.Achat.ConnecteurEFacture = AccountingProvider.Aucun;
            }

            return resultat;
        }

        /// <summary>
        /// Mettre à jour l'état du dossier qui a été modifié en BD.
        /// </summary>
        /// <param name="entreprise">L'entreprise.</param>
        private void MettreAJourEtatLiaisonElreNex(Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise entreprise)
        {
            // Becomes the baseline that the next save compares with the checkbox to decide whether
            // the portal needs updating.
            _liaisonElreNexEtatOriginal = entreprise.EntrepriseCFGIP.Description.InformationsComptables.EstLieElrenex;
            CurrentItem.PlateformeInfosEntreprise.BeginEdit();
            // The InvoiceSync option is shown only while the dossier is not linked to the portal.
            CurrentItem.PlateformeInfosEntreprise.DoitAfficherInvoiceSync = !entreprise.EntrepriseCFGIP.Description.InformationsComptables.EstLieElrenex;
            CurrentItem.PlateformeInfosEntreprise.EndEdit();
        }

        private void EstDossierUtiliseFacturationProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, bool?> e)
        {
            // A null value counts as false. The flag is later passed to the billing mail and gates
            // the GC volume check.
            _estControleFacturationAFaireGC = e.CurrentValue.GetValueOrDefault();
        }

        private void EstDossierUtiliseComptabiliteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView, bool?> e)
        {
            // A null value counts as false. This flag gates the CO volume check and is also passed
            // to the billing mail.
            _estControleFacturationAFaireCO = e.CurrentValue.GetValueOrDefault();
        }

        /// <summary>
        /// Vérifie si l'entreprise est facturable
        /// </summary>
        /// <returns>True si l'entreprise est facturable en CO ou GC</returns>
        private bool EstContexteFacturation()
        {
            // Billing is checked only in the Tortalia Live context, with a non-auxiliary licence
            // and the entry module active. If the licence query fails, the result is "not
            // billable".
            if (ApplicationHelper.EstTortaliaLive())
            {
                BusinessResult<bool> estLicenceAuxiliaire = ApplicationGCHelper.EstLicenceGCAuxiliaire();

                if (CheckBusinessResult(estLicenceAuxiliaire)
                    && estLicenceAuxiliaire.Value == false
                    && DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.SaisiePiece))
                {
                    // With short-circuit evaluation, the GC check and its two external service
                    // calls are skipped when CO already needs billing.
                    return EstEntrepriseAFacturerCO() || EstEntrepriseAFacturerGC();
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the CO flag is set, the dossier uses accounting, and the volume
        /// check succeeds and returns true. Any other case, including a failed check, returns
        /// false.
        /// </summary>
        private bool EstEntrepriseAFacturerCO()
        {
            if (_estControleFacturationAFaireCO)
            {
                if (CurrentItem.Comptabilite.EstDossierUtiliseComptabilite.GetValueOrDefault())
                {
                    // The first argument is always false here, because the caller has already
                    // confirmed Tortalia Live.
                    BusinessResult<bool> resultat = InitialisationDossierRules.EstVolumetrieDepassee(!ApplicationHelper.EstTortaliaLive(), new FournisseurLicenceInitialisationDossierClient(ClientContext.Current.InstalledLicence));
                    if (CheckBusinessResult(resultat))
                    {
                        return resultat.Value;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true only when the GC flag is set, the dossier uses invoicing, and both external
        /// lookups succeed and show that one more company would exceed the licence volume.
        /// </summary>
        private bool EstEntrepriseAFacturerGC()
        {
            if (_estControleFacturationAFaireGC)
            {
                if (CurrentItem.Comptabilite.EstDossierUtiliseFacturation.GetValueOrDefault())
                {
                    var entrepriseFacturanteServiceV1 = ServiceProvider.Instance.GetService<IEntrepriseFacturanteServiceV1>();

                    // A failed external call is wrapped as a DonneeIntrouvable business error.
                    var nombreEntreprisesFacturesResultat = BusinessResultHelper.CreateFrom(
                        entrepriseFacturanteServiceV1.ObtenirNbEntreprises(ExternalServicesHelper.ExternalContextV1),
                        BusinessErrorKindsCompta.Common.DonneeIntrouvable);

                    if (CheckBusinessResult(nombreEntreprisesFacturesResultat))
                    {
                        var licencesServiceV1 = ServiceProvider.Instance.GetService<ILicenceServiceV1>();
                        var informationsLicenceAttribueeResultat = BusinessResultHelper.CreateFrom(
                            licencesServiceV1.ObtenirInfosLicence(ExternalServicesHelper.ExternalContextV1),
                            BusinessErrorKindsCompta.Common.DonneeIntrouvable
                            );
                        // The licence errors are merged into the count result as well. Only the
                        // licence result's own check decides whether the comparison runs.
                        nombreEntreprisesFacturesResultat.Merge(informationsLicenceAttribueeResultat);

                        if (CheckBusinessResult(informationsLicenceAttribueeResultat))
                        {
                            var informationLicence = informationsLicenceAttribueeResultat.Value;
                            // The current company counts as one more. For example, with 5 billed
                            // companies and VolumetrieEntreprise 5, 6 > 5 gives true. With a limit
                            // of 6, the result is false.
                            return nombreEntreprisesFacturesResultat.Value + 1 > informationLicence.VolumetrieEntreprise;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Déclenche la création des bons de commandes pour chaque entreprise facturée.
        /// </summary>
        /// <param name="entreprise">L'entreprise.</param>
        private BusinessResult EnregistrerFacturation(Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise entreprise)
        {
            BusinessResult resultat = new BusinessResult();

            // Its errors are merged into the returned result even though a fallback replaces the
            // value.
            var distributeurResult = DistributeurFactory.DonnerFournisseurDistributeur().DonnerDistributeur();
            resultat.Merge(distributeurResult);
            if (!CheckBusinessResult(distributeurResult) || distributeurResult.Value == null)
            {
                // When the lookup fails or returns null, a default distributor with
                // EstDistributeurLANLAVIK set to true is used, so the mail step always receives
                // one.
                distributeurResult.Value = new Lanlavik.CFGIP.General.Tiers.Distributeur() { EstDistributeurLANLAVIK = true };
            }

            // The mail is sent only in a billing context, with both CO and GC flags, so it can
            // reflect which side triggered billing.
            if (EstContexteFacturation())
            {
                resultat.Merge(GestionnaireEnvoiMailFacturationEntreprise.EnvoyerMailFacturation(
                    entreprise, _estControleFacturationAFaireCO, _estControleFacturationAFaireGC,
                    distributeurResult.Value));
            }

            return resultat;
        }

        /// <summary>
        /// Gérer l'enregistrement du commentaire associé dans 
        /// la gestion de l'entreprise en agence de comptes.
        /// </summary>
        private BusinessResult EnregistrerCommentaireAssocies()
        {
            // Starts successful, so an empty associate list returns success.
            var businessResult = new BusinessResult();

            // Walks the whole current list, not just the changed associates.
            foreach (var associeUIView in CurrentItem.ListeAssocie)
            {
                // Only associates with a comment object are saved. Once a save fails, the
                // remaining associates are skipped, so the result holds the first failure only.
                if (associeUIView.Commentaire != null && businessResult.IsSuccess)
                {
                    businessResult.Merge(
                        CommentairesHelper.EnregistrerCommentaireInterlocuteur(
                            associeUIView.Id,
                            TypeInterlocuteurUI.Associé,
                            associeUIView.Commentaire.Commentaire
                            )
                        );
                }
            }

            // The caller merges this result into the main save result.
            return businessResult;
        }
    }
}
