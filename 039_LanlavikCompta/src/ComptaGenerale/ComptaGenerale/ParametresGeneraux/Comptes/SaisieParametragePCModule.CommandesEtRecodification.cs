using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC;
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.IO;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.CFGIP.Common;
using IdentifiantsFonctionnalites = Lanlavik.Compta.Common.IdentifiantsFonctionnalites;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Module de la gestion de la saisie d'un compte.
    /// </summary>
    public partial class SaisieParametragePCModule : UIItemModule<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, UIItemModuleManagerPC>, INotificationModule
    {
        #region ViewCommand
        /// <summary>
        /// Commande SupprimerTiersCommand.
        /// </summary>
        private static void SupprimerTiersCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametragePCModule> e)
        {
            SaisieCompteInfosTiersView tierInfo = e.EntityView.CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentItem;

            if (tierInfo != null)
            {
                // A third party whose perimeter differs from the current file's perimeter cannot
                // be changed from here; a warning is shown and the command is marked handled.
                if (tierInfo.PerimetreId.IsEqual(e.EntityView._perimetreDossierCourant.Id))
                {
                    BusinessResult<List<string>> resultat = ServiceProviderHelper<ITiersService>.Instance.LireListeNumeroCompteTiers(tierInfo.Id, tierInfo.RoleTiersId);

                    if (e.EntityView.CheckBusinessResult(resultat) && resultat.Value != null)
                    {
                        // Dissocier is the default. The choice dialog appears only when this
                        // account is the third party's sole linked account. A null result means
                        // the dialog was cancelled, and then nothing is done.
                        ModeSupprimerOuDissocier? mode = ModeSupprimerOuDissocier.Dissocier;

                        // Si on a que le tiers + il appartient a dossier courant et on modifie le compte
                        if (resultat.Value.Count == 1 && string.Equals(resultat.Value[0], e.EntityView.CurrentItem.SaisieCompte.Compte.CompteInfosBase.Compte) && tierInfo.PerimetreId.IsEqual(e.EntityView._perimetreDossierCourant.Id))
                        {
                            mode = UIFormProxy<SupprimerTiersFormProxy>.Instance.OuvrirModale();
                        }

                       if(mode.HasValue)
                        {
                            // Si il a cochée le cas association
                            if (mode == ModeSupprimerOuDissocier.Supprimer)
                            {
                                e.EntityView.SupprimerAssociationTiersCompte();
                            }
                            // Sinon on dissocie le tiers
                            else
                            {
                                e.EntityView.DissocierTiers();
                            }
                        }
                    }
                }
                else
                {
                    e.EntityView.CheckBusinessWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.ImpossibleDissocierTiersDepuisCompta");
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Commande EnvoyerMailCommand.
        /// </summary>
        [DependOn("CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentPosition")]
        [DependOn("CurrentItem.SaisieCompte.Compte.IsInitialized")]
        [DependOn("CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentItem.Coordonnees.Email")]
        public ViewCommand EnvoyerMailCommand
        {
            get
            {
                return GetValue(EnvoyerMailCommandProperty);
            }
        }

        /// <summary>
        /// Méthode CanExecute commande EnvoyerMailCommand.
        /// </summary>
        private static void EnvoyerMailCommand_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieParametragePCModule> e)
        {
            if (e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.SaisieCompte != null && !EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItem.SaisieCompte.ListeTiersPartenaire)
                && e.EntityView.CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentItem != null && e.EntityView.CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentItem.Coordonnees != null
                && !string.IsNullOrWhiteSpace(e.EntityView.CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentItem.Coordonnees.Email))
            {
                try
                {
                    // The MailAddress constructor throws FormatException for a malformed address.
                    // That turns the command off rather than starting a mailto with bad text.
                    new System.Net.Mail.MailAddress(e.EntityView.CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentItem.Coordonnees.Email);

                    e.CanExecute = true;
                }
                catch(FormatException)
                {
                    e.CanExecute = false;
                }
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Méthode Execute commande EnvoyerMailCommand.
        /// </summary>
        private static void EnvoyerMailCommand_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametragePCModule> e)
        {
             // Relies on CanExecute having checked the whole chain for null and validated the
             // address.
             System.Diagnostics.Process.Start("mailto:" + e.EntityView.CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentItem.Coordonnees.Email);
        }

        /// <summary>
        /// Commande OuvrirSiteWebCommand.
        /// </summary>
        [DependOn("CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentPosition")]
        [DependOn("CurrentItem.SaisieCompte.IsInitialized")]
        [DependOn("CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentItem.Coordonnees.SiteWeb")]
        public ViewCommand OuvrirSiteWebCommand
        {
            get
            {
                return GetValue(OuvrirSiteWebCommandProperty);
            }
        }

        /// <summary>
        /// Méthode CanExecute commande OuvrirSiteWebCommand.
        /// </summary>
        private static void OuvrirSiteWebCommand_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieParametragePCModule> e)
        {
            if (e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.SaisieCompte != null && !EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItem.SaisieCompte.ListeTiersPartenaire)
                && e.EntityView.CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentItem != null && e.EntityView.CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentItem.Coordonnees != null
                && e.EntityView.CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentItem.Coordonnees.SiteWeb != null)
            {
                // The check uses the address completed by PathUtils.CompletePath, but Execute
                // passes the raw SiteWeb value to the browser.
                e.CanExecute = UriHelper.EstUri(PathUtils.CompletePath(e.EntityView.CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentItem.Coordonnees.SiteWeb));
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Méthode Execute commande OuvrirSiteWebCommand.
        /// </summary>
        private static void OuvrirSiteWebCommand_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametragePCModule> e)
        {
            UriHelper.OuvrirNavigateur(e.EntityView.CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentItem.Coordonnees.SiteWeb);
        }

        /// <summary>
        /// Commande SaisieLibelleMultilingueCommand.
        /// </summary>
        [DependOn("CompteId")]
        public ViewCommand SaisieLibelleMultilingueCommand
        {
            get
            {
                return GetValue(SaisieLibelleMultilingueCommandProperty);
            }
        }

        /// <summary>
        /// Méthode CanExecute commande SaisieLibelleMultilingueCommand
        /// </summary>
        private static void SaisieLibelleMultilingueCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieParametragePCModule> e)
        {
            //Droit fonctionnalité Accès à la saisie du libellé multilingue
            if (!GuidHelper.IsNullOrEmpty(e.EntityView.CompteId) && ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Parametres.ParametresPlanComptableMultilingue))
            {
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// Méthode Execute commande SaisieLibelleMultilingueCommand.
        /// </summary>
        private static void SaisieLibelleMultilingueCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametragePCModule> e)
        {
            ParamSaisieLibelleMultilinguePCUI paramSaisieLibelleMultilinguePCUI = new ParamSaisieLibelleMultilinguePCUI();
            paramSaisieLibelleMultilinguePCUI.DossierId = e.EntityView.DossierId;
            paramSaisieLibelleMultilinguePCUI.ExerciceId = e.EntityView.Exercice.Id;
            paramSaisieLibelleMultilinguePCUI.CompteId = e.EntityView.CompteId;
            // The dialog receives the account's current list of translations. The list is assigned
            // back only when the dialog ends with Ok, so a cancel leaves the account as it was.
            paramSaisieLibelleMultilinguePCUI.ListeLibelleTraduit = e.EntityView.CurrentEntity.SaisieCompte.Compte.ListeLibelleTraduit;

            if (SaisieLibelleMultilinguePCFormProxy.Instance.ShowDialog(paramSaisieLibelleMultilinguePCUI) == DialogResult.OK)
            {
                e.EntityView.CurrentEntity.SaisieCompte.Compte.ListeLibelleTraduit = paramSaisieLibelleMultilinguePCUI.ListeLibelleTraduit;
            }
        }

        /// <summary>
        /// Commande AlimenterLibellesCommand.
        /// </summary>
        public ViewCommand AlimenterLibellesCommand
        {
            get
            {
                return GetValue(AlimenterLibellesCommandProperty);
            }
        }

        /// <summary>
        /// Méthode Execute de Viewcommand alimentant les libellés possibles en fonction du nombre de libellés maximum acceptés.
        /// </summary>
        private static void AlimenterLibellesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametragePCModule> e)
        {
            int recupererNombreLibelle = e.EntityView.CurrentItem.SaisieCompte.Compte.CompteParamSaisie.ListeCompteLibelleMouvement.Count;
            // When the account already holds NBLIBMAX labels or more, an error is reported and
            // nothing is loaded. The remaining room passed below is therefore always at least 1.
            if ((recupererNombreLibelle) >= CompteRules.NBLIBMAX)
            {
                e.EntityView.CheckBusinessError(COBusinessErrorKinds.ValeurHorsIntervalle, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.LibelleCompteLimiteMax", CompteRules.NBLIBMAX);
                return;
            }
            // Labels are taken first from the current exercice, then from the previous one only
            // for the places still free. The count grows by what each call actually added, so the
            // second call never receives more than NBLIBMAX minus the labels already on the
            // account.
            recupererNombreLibelle += e.EntityView.AjouterListeLibelle(e.EntityView.Exercice.Id, CompteRules.NBLIBMAX - recupererNombreLibelle);
            if (CompteRules.NBLIBMAX > recupererNombreLibelle)
            {
                BusinessResult<Periodes.Exercices.Exercice> resultat = ServiceProviderHelper<IExerciceService>.Instance.DonnerExercicePrecedent(e.EntityView.DossierId, e.EntityView.Exercice.Id);
                if (e.EntityView.CheckBusinessResult(resultat) && resultat.Value != null)
                {
                    e.EntityView.AjouterListeLibelle(resultat.Value.Id, CompteRules.NBLIBMAX - recupererNombreLibelle);
                }
            }

        }

        /// <summary>
        /// Permet d'insérer une liste de libelle dans le comtpe passé en paramétre.
        /// </summary>
        /// <param name="exerciceId">Identifiant unique d'un exercice.</param>
        /// <param name="nbLibelleMax">nombre maximal de libelle pour un compte.</param>
        /// <returns></returns>
        private int AjouterListeLibelle(Guid exerciceId, int nbLibelleMax)
        {
            int nbLibelleRecupere = 0;
            //La méthode intervient jusqu'à 2 libellés de plus pour le test si il y a eu d'autre libellé possible ou si le meilleur a été atteint.
            BusinessResult<List<string>> result = ServiceProviderHelper<IEcritureService>.Instance.ChargerListeLibelleMvtPourCptId(DossierId, exerciceId, CurrentItem.SaisieCompte.Compte.Id, CompteRules.NBLIBMAX + 2);

            if (CheckBusinessResult(result) && !EnumerableHelper.IsNullOrEmpty(result.Value))
            {
                //Vérifie si il y a eu un dépassement du nombre maximal de libellés.
                bool bDepassementLibelle = false;

                CompteLibelleMouvement libelleMouvementSuppl = null;
                foreach (string libelle in result.Value)
                {

                    // Blank or whitespace-only labels are ignored and never count toward the
                    // limit.
                    if (!string.IsNullOrWhiteSpace(libelle))
                    {
                        bool isLibellePresent = false;
                        //Il vérifie si le libellé en cours n'a pas déjà ajouter.
                        foreach (CompteLibelleMouvementView compteLibelle in CurrentItem.SaisieCompte.Compte.CompteParamSaisie.ListeCompteLibelleMouvement)
                        {
                            // Duplicates are matched without regard to case, using the current
                            // culture. Labels added earlier in this same loop are already in the
                            // list, so a later equal label from the service is skipped as well.
                            if (string.Compare(compteLibelle.Libelle, libelle, true, System.Globalization.CultureInfo.CurrentCulture) == 0)
                            {
                                isLibellePresent = true;
                                break;
                            }
                        }
                        //Si le libellé n'a pas déjà été ajouté.
                        if (!isLibellePresent)
                        {
                            if (!bDepassementLibelle)
                            {
                                libelleMouvementSuppl = new CompteLibelleMouvement() { Id = Guid.NewGuid(), Libelle = libelle };
                                CurrentItem.SaisieCompte.Compte.CompteParamSaisie.ListeCompteLibelleMouvement.AddEntity(libelleMouvementSuppl);
                                nbLibelleRecupere++;
                            }
                            //Message si le nombre maximal de libellés est bien récupéré mais il y a eu 1 ou 2 libellés en plus.
                            else
                            {
                                CheckBusinessError(COBusinessErrorKinds.ValeurHorsIntervalle, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.LibelleCompteAjoutLimiteMax", CompteRules.NBLIBMAX);
                                break;
                            }
                        }
                    }
                    // This check runs after every entry, including blank ones and duplicates. Once
                    // nbLibelleMax labels have been added, the flag is set, so the next distinct
                    // label raises the limit message instead of being added. For example, if
                    // NBLIBMAX were 5 and the account held 3 labels, nbLibelleMax is 2: two new
                    // labels are added, and a third new one stops the loop with the message.
                    if (nbLibelleRecupere >= nbLibelleMax)
                    {
                        bDepassementLibelle = true;
                    }
                }
            }
            // Returns only the number of labels actually added. This is 0 when the service fails
            // or returns no label.
            return nbLibelleRecupere;
        }

        /// <summary>
        /// Commande LibelleReprisSaisieCommand.
        /// </summary>
        public ViewCommand LibelleReprisSaisieCommand
        {
            get
            {
                return GetValue(LibelleReprisSaisieCommandProperty);
            }
        }

        /// <summary>
        /// Méthode Execute de Viewcommand remplacant le libellé de saisie par le libellé principal du compte.
        /// </summary>
        private static void LibelleReprisSaisieCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametragePCModule> e)
        {
            // Does nothing while the account number is empty.
            if (!string.IsNullOrEmpty(e.EntityView.CurrentItem.SaisieCompte.Compte.CompteInfosBase.Compte))
            {
                //Met à jour la source de l'élément ayant le focus avant de modifier le libellé
                if (BindingHelper.UpdateSourceFromFocusedElement())
                {
                    e.EntityView.CurrentItem.SaisieCompte.Compte.CompteParamSaisie.BeginEdit();
                    e.EntityView.CurrentItem.SaisieCompte.Compte.CompteParamSaisie.Libelle = e.EntityView.CurrentItem.SaisieCompte.Compte.CompteInfosExercice.Libelle;
                }
            }
        }

        /// <summary>
        /// Commande BoutonRecodifierCptCommand.
        /// </summary>
        public ViewCommand BoutonRecodifierCptCommand
        {
            get
            {
                return GetValue(BoutonRecodifierCptCommandProperty);
            }
        }

        /// <summary>
        /// Méthode Execute de Viewcommand recodifiant le compte.
        /// </summary>
        private static void BoutonRecodifierCptCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametragePCModule> e)
        {
            e.EntityView.RecodifierCompte();
        }

        /// <summary>
        /// Recodifier un compte.
        /// </summary>
        private void RecodifierCompte()
        {
            // The account is saved first; if the save does not go through, nothing is renumbered.
            // The copies of the account in every active exercice are then read by the current
            // CompteId before the modal opens, so the entries under the old number can be dropped
            // from the cache afterwards.
            if (Manager.SaveExecutedDefault(this))
            {
                Guid idExerciceEnCours = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
                Guid dossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
                List<Guid> listeIdExerciceActif = DonnerListeIdExerciceActif();
                var resultat = ServiceProviderHelper<ICompteService>.Instance.ChargerCompteParNumero(dossierId, idExerciceEnCours, CurrentItem.SaisieCompte.Compte.CompteInfosBase.Compte, NiveauContenuCompte.All);

                if (CheckBusinessResult(resultat))
                {
                    List<Compte> listeCompteASupprimer = DonnerListeCompteASupprimerDuCache(listeIdExerciceActif);
                    if (resultat.Value != null)
                    {
                        // The account loaded by its current number is added to the list, so that
                        // entry is also removed from the cache.
                        listeCompteASupprimer.Add(resultat.Value);
                    }

                    // Ouverture de la modale de recodification
                    string numeroCompteRecodification = SaisieRecodificationCompteFormProxy.Instance.ShowModal(CurrentItem.SaisieCompte.Compte.CompteInfosBase.Compte);

                    // affichage du compte recodifié
                    if (!string.IsNullOrWhiteSpace(numeroCompteRecodification))
                    {
                        var resultatRecodification = ServiceProviderHelper<ICompteService>.Instance.ChargerCompteParNumero(dossierId, idExerciceEnCours, numeroCompteRecodification, CompteRules.DonnerNiveauContenuCache());
                        if (CheckBusinessResult(resultatRecodification) && resultatRecodification.Value != null)
                        {
                            MajCacheCompte(listeCompteASupprimer, resultatRecodification.Value, listeIdExerciceActif);

                            // CompteId is reset to its default before the new id is assigned. This
                            // way the assignment counts as a change even when the renumbered
                            // account keeps the same id, and whatever depends on CompteId is
                            // refreshed.
                            CompteId = default(Guid);

                            CompteId = resultatRecodification.Value.Id;
                            CurrentEntity.SaisieCompte.Compte = resultatRecodification.Value;
                            ValoriserSaisieParametragePCCompteUI(CurrentEntity.SaisieCompte);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Donne la liste des comptes à supprimer du cache lors de la recodification d'un comte.
        /// </summary>
        /// <param name="listeIdExerciceActif">Liste des identifiants des exercices actif.</param>
        /// <returns>La liste des comptes à supprimer du cache.</returns>
        private List<Compte> DonnerListeCompteASupprimerDuCache(List<Guid> listeIdExerciceActif)
        {
            List<Compte> listeCompteASupprimer = new List<Compte>();
            // Récupère les comptes des exercices actif
            foreach (var idExercice in listeIdExerciceActif)
            {
                BusinessResult<Compte> resultatChargerCompte = CompteDataProvider.ChargerCompteParId(DossierId, idExercice, CompteId);
                if (CheckBusinessResult(resultatChargerCompte) && resultatChargerCompte.Value != null)
                {
                    listeCompteASupprimer.Add(resultatChargerCompte.Value);
                }
            }

            return listeCompteASupprimer;
        }

        /// <summary>
        /// Mise à jour du cache lorsqu'on recodifie un compte.
        /// </summary>
        /// <param name="listeCompteASupprimer">liste des comptes à supprimer du cache.</param>
        /// <param name="compteRecodifier">compte recodifié.</param>
        /// <param name="listeIdExerciceActif">liste des identifiants de l'exercice actif.</param>
        private void MajCacheCompte(List<Compte> listeCompteASupprimer, Compte compteRecodifier, List<Guid> listeIdExerciceActif)
        {
            // Les comptes d'origine doivent être supprimés du cache 
            SupprimerCompteOriginePourCache(listeCompteASupprimer);
            // le compte recodifié du N-1 doit être mis à jour dans le cache et le compte recodifié du N doit être enregistré dans le cache
            MettreAJourCompteRecodifiePourCache(compteRecodifier, listeIdExerciceActif);

            CompteEmpruntDataProvider.InvaliderCache();
            CompteContratDataProvider.InvaliderCache();
        }

        /// <summary>
        /// Supprime les comptes origine dans le cache lors de la recodification.
        /// </summary>
        /// <param name="listeCompteASupprimer">Liste des comptes origine.</param>
        private void SupprimerCompteOriginePourCache(List<Compte> listeCompteASupprimer)
        {
            if (!EnumerableHelper.IsNullOrEmpty(listeCompteASupprimer))
            {
                EntityKey entityKey;

                foreach (Compte c in listeCompteASupprimer)
                {
                    entityKey = CompteRules.CreerEntityKey(c.ExerciceId, c.Id);

                    CompteDataProvider.SupprimerCompteDansCache(entityKey);
                }
            }
        }

        /// <summary>
        /// Deux comptes doivent être enregistré le compte recodifié du N et le compte recodifié du N-1.
        /// </summary>
        /// <param name="compteRecodifier">Compte recodifier.</param>
        /// <param name="listeIdExerciceActif">Liste des identifiants des exercices actif.</param>
        private void MettreAJourCompteRecodifiePourCache(Compte compteRecodifier, List<Guid> listeIdExerciceActif)
        {
            if (compteRecodifier != null && !EnumerableHelper.IsNullOrEmpty(listeIdExerciceActif))
            {
                // Find returns Guid.Empty when every active exercice matches the account's own
                // exercice. In that case only the renumbered account itself is written to the
                // cache. When there are more than two active exercices, the first other one in
                // list order is used.
                Guid idExerciceN1 = listeIdExerciceActif.Find(p => !p.IsEqual(compteRecodifier.ExerciceId));
                if (!idExerciceN1.IsNullOrEmpty())
                {
                    // Verifie si le numero de compte existe dans l'exercice N-1. 
                    BusinessResult<Compte> resultChargeCpt = ServiceProviderHelper<ICompteService>.Instance.ChargerCompteParNumero(compteRecodifier.DossierId, idExerciceN1, compteRecodifier.CompteInfosBase.Compte, CompteRules.DonnerNiveauContenuCache());
                    // The other exercice's account is cached only if an account with the new
                    // number exists there.
                    if (CheckBusinessResult(resultChargeCpt) && resultChargeCpt.Value != null)
                    {//Si compte existe alors ajoute pour le cache
                        CompteDataProvider.MettreAJourCompteDansCache(resultChargeCpt.Value);
                    }
                }

                CompteDataProvider.MettreAJourCompteDansCache(compteRecodifier);
            }
        }

        /// <summary>
        /// Donne la liste des exercices actif.
        /// </summary>
        /// <returns>La liste des id des exercices actif</returns>
        private List<Guid> DonnerListeIdExerciceActif()
        {
            List<Guid> listeIdExerciceActif = new List<Guid>();
            BusinessResult<List<Exercice>> resultListeExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(DossierId);
            if (CheckBusinessResult(resultListeExercice) && !EnumerableHelper.IsNullOrEmpty(resultListeExercice.Value))
            {
                // Only exercices in the Actif state are kept. A failed load or an empty result
                // gives an empty list, so no cache entry is removed or loaded per exercice.
                resultListeExercice.Value = resultListeExercice.Value.FindAll(p => p.EtatExerciceId == EtatExercice.Ouvert);
                foreach (Exercice exercice in resultListeExercice.Value)
                {
                    listeIdExerciceActif.Add(exercice.Id);
                }
            }
            return listeIdExerciceActif;
        }

        /// <summary>
        /// Command permettant à l'utilisateur de gérer sa banque speciale.
        /// </summary>
        public System.Windows.Input.ICommand MesBanquesCommand { get; set; }

        public bool EstDossierEtalon
        {
            get
            {
                // The current file is read again on every get, and VisibiliteFavori reads this
                // property too. It is true only when the load succeeds and the file is flagged
                // EstEtalon.
                BusinessResult<Dossier> result = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                if (CheckBusinessResult(result) &&
                    result != null &&
                    result.Value != null &&
                    result.Value.EstEtalon)
                {
                    return true;
                }

                return false;
            }
        }

        public Visibility VisibiliteFavori
        {
            get
            {
                // Favourites are shown only for a file flagged EstEtalon and are collapsed for any
                // other file.
                if (this.EstDossierEtalon)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        [DependOn(nameof(FavoriAccessible))]
        public RightType OrdreAccessible
        {
            get
            {
                if (CurrentItem != null &&
                    CurrentItem.SaisieCompte != null &&
                    CurrentItem.SaisieCompte.Favori != null)
                {
                    // ReadOnly is returned only when EstActif holds true. A null or false value,
                    // or a missing item, gives Hidden.
                    if (CurrentItem.SaisieCompte.Favori.EstActif.HasValue)
                    {
                        if (CurrentItem.SaisieCompte.Favori.EstActif.Value)
                        {
                            return RightType.ReadOnly;
                        }
                    }
                }

                return RightType.Hidden;
            }
        }

        #endregion
    }
}
