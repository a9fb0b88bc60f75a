/*
 * Edits the list of currencies enabled for the current company file, apart from the default
 * currency. Loading reads the company's stored currencies, drops the default one, fills the list
 * and then fills in each currency's label. Deleting a row, or changing an existing code, first
 * asks the currency service whether the currency is already in use and blocks the action if it is.
 * Saving works out the net added and deleted currencies, sends them to the service in one call and
 * then resets the provider cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences
{
    public class SaisieDeviseDossierModule : UIListModule<Devise, SaisieDeviseDossier.DeviseView>
    {
        /// <summary>
        /// Resolved through InstanceFor on every access rather than stored in a field.
        /// </summary>
        private ContextDossierCourant _dossierCourant
        {
            get
            {
                return InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            }
        }

        private DevisesBusinessDataProvider _fournisseurDevise
        {
            get
            {
                return InstanceFor<DevisesBusinessDataProvider>(DevisesBusinessDataProvider.DefaultDescription);
            }
        }

        /// <summary>
        /// The handlers are wired before LoadExecutedDefault runs.
        /// </summary>
        public SaisieDeviseDossierModule()
        {
            CablerEvenements();
            Manager.LoadExecutedDefault(this);
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {

            // Working copies, so that pairs can be cancelled out without altering the module's own
            // tracked collections.
            List<Devise> listeDeviseSupprime = DeletedEntities.ToList();
            List<Devise> listeDeviseAjoute = AddedEntities.ToList();

            // A currency deleted and then re-added under the same Id is dropped from both lists,
            // so it is neither deleted nor inserted. For example, deleting USD and then adding USD
            // again sends nothing for USD.
            foreach (Devise deviseSuprimmee in DeletedEntities)
            {
                if (listeDeviseAjoute.Find(d => Equals(d.Id, deviseSuprimmee.Id)) != null)
                {
                    listeDeviseAjoute.Remove(listeDeviseAjoute.Find(d => Equals(d.Id, deviseSuprimmee.Id)));

                    listeDeviseSupprime.Remove(deviseSuprimmee);
                }
            }

            // This can add more entries to both lists, so it must run before they are converted
            // for the service call.
            TraiterDevisesModifiees(listeDeviseAjoute, listeDeviseSupprime);


            // Modified currencies travel in the added list, so the middle modified list is always
            // empty. Load reads by Entreprise.Id, while the save uses DossierCourant.Id.
            var resultat = ServiceProviderHelper<IDevisesService>.Instance.EnregistreDeviseEntreprise(
                DevisesRules.ListeDeviseVersListeDeviseEntreprise(listeDeviseAjoute, _dossierCourant.DossierCourant.Id),
                new List<DeviseEntreprise>(),
                DevisesRules.ListeDeviseVersListeDeviseEntreprise(listeDeviseSupprime, _dossierCourant.DossierCourant.Id));

            if (CheckBusinessResult(resultat))
            {
                FaireApresEnregistrement();
            }
        }

        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // The same read is done again at save time to find stored currencies that no longer
            // appear in the grid.
            BusinessResult<List<DeviseEntreprise>> resultat = _fournisseurDevise.LireToutesDeviseEntreprise(_dossierCourant.Entreprise.Id);

            if (CheckBusinessResult(resultat))
            {
                if (!EnumerableHelper.IsNullOrEmpty(resultat.Value))
                {
                    // The default currency is removed before loading, so it never appears in the
                    // grid and cannot be edited or deleted here.
                    string deviseParDefaut = EntreeComptaUIContext.GetContext(this).DeviseParDefautId;
                    DeviseEntreprise deviseEntrepriseParDefaut = resultat.Value.Find(devise => string.Equals(devise.Id, deviseParDefaut));
                    if (deviseEntrepriseParDefaut != null)
                    {
                        resultat.Value.Remove(deviseEntrepriseParDefaut);
                    }
                }

                CurrentEntities.LoadFrom(DevisesRules.ListeDeviseEntrepriseVersListeDevise(resultat.Value));

                FaireApresChargement();
            }
        }

        private void DeviseViewInstance_PreviewDelete(object sender, EntityInstancePropertyBaseEventArgs<Devise, SaisieDeviseDossier.DeviseView> e)
        {
            // Setting Handled cancels the deletion of the current row.
            if (!VerifierEstSuppressionDevisePossible())
            {
                e.Handled = true;
            }
        }

        private bool VerifierEstSuppressionDevisePossible()
        {
            bool deviseSupprimable = true;


            // Only rows that already existed are checked; a row added in this session has not been
            // stored yet, so it is deletable without asking the service.
            if (!EnumerableHelper.IsNullOrEmpty(CurrentItems) && CurrentItems.CurrentItem != null && !AddedEntities.Contains(CurrentItems.CurrentItem.UpdatingEntity))
            {
                bool compteUtiliseDansMvt = false;
                bool ecritureUtiliseDansMvt = false;
                bool deviseUtiliseDansMvt = false;
                // The three out flags are tested in order: account, then entry, then exchange
                // rate. Only the first flag found true raises its warning.
                if (CheckBusinessResult(ServiceProviderHelper<IDeviseService>.Instance.VerifierDeviseSupprimable(CurrentItems.CurrentItem.Id, _dossierCourant.DossierCourant.Id, out compteUtiliseDansMvt, out ecritureUtiliseDansMvt, out deviseUtiliseDansMvt)))
                {
                    if (compteUtiliseDansMvt)
                    {//Erreur : "Impossible de supprimer la devise car il existe au moins un compte en devise"
                        CheckBusinessWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.PreferencesGenerales.SaisieDeviseDossierForm.ErrSuppressionDeviseUtiliseCompte");
                        deviseSupprimable = false;
                    }
                    else if (ecritureUtiliseDansMvt)
                    {//Erreur : "Impossible de supprimer la devise car au moins une écriture mouvementée est en devise"
                        CheckBusinessWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.PreferencesGenerales.SaisieDeviseDossierForm.ErrSuppressionDeviseUtiliseEcriture");
                        deviseSupprimable = false;
                    }
                    else if (deviseUtiliseDansMvt)
                    {//Erreur : "Impossible de supprimer la devise car au moins un cours est mouvementé"
                        CheckBusinessWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.PreferencesGenerales.SaisieDeviseDossierForm.ErrSuppressionDeviseUtiliseMvt");
                        deviseSupprimable = false;
                    }
                }
            }

            return deviseSupprimable;
        }

        /// <summary>
        /// Both lists are changed in place. This only runs when at least one entity is modified;
        /// otherwise no stored currency is added to the deletions here.
        /// </summary>
        private void TraiterDevisesModifiees(List<Devise> listeDeviseAjoute, List<Devise> listeDeviseSupprime)
        {
            if (!EnumerableHelper.IsNullOrEmpty(ModifiedEntities))
            {
                foreach (Devise devise in ModifiedEntities)
                {
                    // A modified currency is sent as an addition. For example, changing a row's
                    // code from GBP to CHF puts CHF in the added list.
                    if (!listeDeviseAjoute.Contains(devise))
                    {
                        listeDeviseAjoute.Add(devise);
                    }
                }

                BusinessResult<List<DeviseEntreprise>> resultat = _fournisseurDevise.LireToutesDeviseEntreprise(_dossierCourant.Entreprise.Id);

                if (CheckBusinessResult(resultat) && !EnumerableHelper.IsNullOrEmpty(resultat.Value))
                {
                    foreach (DeviseEntreprise devise in resultat.Value)
                    {
                        // A stored currency is added to the deletions when no grid row still has
                        // its Id, it is not already being deleted, and it is not the default
                        // currency. In the GBP-to-CHF example, stored GBP has no matching row, so
                        // it is deleted.
                        if (!CurrentItems.Any(d => string.Equals(d.Id, devise.Id)) && !listeDeviseSupprime.Any(ds => string.Equals(ds.Id, devise.Id)) && !string.Equals(devise.Id, EntreeComptaUIContext.GetContext(this).DeviseParDefautId))
                        {
                            listeDeviseSupprime.Add(DevisesRules.DeviseEntrepriseVersDevise(devise));
                        }
                    }
                }
            }
        }

        private void IdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<Devise, SaisieDeviseDossier.DeviseView, string> e)
        {
            // Changing a non-empty code drops the old code in effect, so it must pass the same
            // usage check as a deletion. The check runs against CurrentItems.CurrentItem.
            if (!EnumerableHelper.IsNullOrEmpty(e.CurrentValue) && !VerifierEstSuppressionDevisePossible())
            {
                e.CancelValue = true;
            }

            // Interdire la création de devises avec un code identique à un code de devise déjà existant
            if (CurrentItems.Any(i => string.Equals(i.Id, e.ProposedValue)))
            {
                e.CancelValue = true;
            }
        }

        private void CablerEvenements()
        {
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.LoadExecuted += Manager_LoadExecuted;
            // Both handlers are static events on DeviseView, so they are subscribed at class level
            // rather than per row.
            SaisieDeviseDossier.DeviseView.IdProperty.Changing += IdProperty_Changing;
            SaisieDeviseDossier.DeviseView.DeviseViewInstance.PreviewDelete += DeviseViewInstance_PreviewDelete;
        }

        private void FaireApresEnregistrement()
        {
            // Runs only after a successful save, so later reads through the provider see the saved
            // currencies.
            _fournisseurDevise.ReinitialiseCacheDeviseEntreprise();
        }

        private void FaireApresChargement()
        {
            MettreAJourLibelleDevise();
        }

        /// <summary>
        /// Méthode qui permet de mettre à jour le libellé des devises.
        /// </summary>
        private void MettreAJourLibelleDevise()
        {
            if (!EnumerableHelper.IsNullOrEmpty(CurrentItems))
            {
                BusinessResult<Devise> resultatDevise = new BusinessResult<Devise>();

                // Each row costs one LireDevise call. A row whose read returns a null value keeps
                // its current label.
                foreach (SaisieDeviseDossier.DeviseView deviseVue in CurrentItems)
                {
                    resultatDevise = _fournisseurDevise.LireDevise(deviseVue.Id);
                    if (!CheckBusinessResult(resultatDevise))
                    {
                        // The first failed read stops the loop, so that row and every row after it
                        // keep their previous labels.
                        break;
                    }

                    if (resultatDevise.Value != null)
                    {
                        // Uses SetValueWithoutEdit rather than a normal edit of the Libelle
                        // property.
                        deviseVue.SetValueWithoutEdit(SaisieDeviseDossier.DeviseView.LibelleProperty, resultatDevise.Value.Libelle);
                    }
                }
            }
        }
    }
}
