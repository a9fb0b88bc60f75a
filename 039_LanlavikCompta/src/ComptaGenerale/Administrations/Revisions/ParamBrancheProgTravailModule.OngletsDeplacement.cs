/*
 * Creates and reorders branches (cycle, chapter, question, worksheet) of a work programme in a
 * list module, and exposes the view properties and commands its screen binds to. CreerBranche
 * checks rights, saves pending edits, opens a creation dialog, builds the new branch and sends the
 * whole branch list to the service; only after success does it update CurrentEntities and
 * ArbreDeBranche, refresh, raise MiseAJourBranches and reselect. The move commands follow a
 * similar path: rights checks, a pending save, then rules that compute which branches to persist.
 * The first entry of ProgrammeCourant.ListeVersion is treated as the working version everywhere,
 * so ProgrammeCourant must be set before these members run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.UIRules;
using System.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.CFGIP.Common;
using GeneraleContracts = Lanlavik.CFGIP.General.Contracts;
using ServiceContext = Lanlavik.Progiciel.ServiceModel.ClientContext;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    public partial class ParamBrancheProgTravailModule : Lanlavik.Windows.Data.UIListModule<ProgTrvBranche, ParamBrancheProgTravail.ProgTrvBrancheView>,
                                                 Lanlavik.Compta.Common.Contextes.IContexteInitialiseur<ContexteParamBrancheProgTrv>,
                                                 Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.IFournisseurFiltreEvolueCompta,
                                                 Lanlavik.Compta.ComptaGenerale.AccesValeursDico.IFournisseurDictionnaire,
                                                 Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.IArbreDeBranche
    {


        #region Gestion des onglets

        /// <summary>
        /// Each gate ends the method early without changing the UI: a refused right, a failed save
        /// of pending edits, a dialog not closed with OK, or a failed service call.
        /// </summary>
        public void CreerBranche(ProgTrvBrancheType typeCree)
        {
            // The parent type stays null when the list is empty or nothing is selected, so the
            // rights check then receives no parent type.
            ProgTrvBrancheType? typeParent = null;
            if (CurrentItems.IsEmpty == false && BrancheSelectionnee != null)
            {
                typeParent = BrancheSelectionnee.TypeBranche;
            }

            // Verifications.
            BusinessResult result;
            // The rights check uses the status of the first version and three perimeters; reading
            // UtilisateurPerimetreId here queries the provider and can throw
            // InvalidOperationException.
            result = ProgTravailRules.VerifierDroitAjoutBranche(typeCree, true, typeParent,
                                                                ProgrammeCourant.ListeVersion[0].Statut, UtilisateurPerimetreId,
                                                                ProgrammeCourantPerimetreId, VersionCourantePerimetreId);

            if (this.CheckBusinessResult(result) == false) return;
            // Pending edits are saved before the dialog opens; if that save fails, creation stops
            // with nothing opened.
            if (CurrentItems.IsModifying == true || CurrentItems.IsEditing == true)
            {
                if (this.Manager.SaveExecutedDefault(this) == false)
                {
                    return;
                }
            }

            // Ouvrir la fenêtre de saisie
            CreationBrancheProgTravailUI branche = new CreationBrancheProgTravailUI()
            {
                Key = System.Guid.NewGuid()
            };
            // The dialog works on a fresh model with a new Key and fills its Code, Libelle and,
            // for worksheets, FeuilleTrvSelectionneeId.
            DialogResult userResponse = CreationBrancheProgTravailFormProxy.Instance.OuvrirCreationBranche(typeCree, branche);

            if (userResponse != DialogResult.OK) return;

            // The finally block turns the wait status off again, including on the early return
            // after a failed save and on exceptions.
            Lanlavik.Wait.EnableWaitStatus();
            try
            {
                // Si on creer une feuille, charger les valeurs de la liste
                FeuilleTravail feuilleTravail = new FeuilleTravail();
                // Other types, or a worksheet with no sheet chosen, keep the empty FeuilleTravail
                // built above; otherwise the sheet list is loaded for the user perimeter and the
                // chosen id resolved. Load errors are merged into result and only surface at the
                // check after the service call.
                if (typeCree.Equals(ProgTrvBrancheType.FeuilleTravail) == true && (GuidHelper.IsNullOrEmpty(branche.FeuilleTrvSelectionneeId) == false))
                {
                    result.Merge(InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description).ChargerListeFeuilleTravail(UtilisateurPerimetreId));

                    feuilleTravail = InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description).GuidToFeuilleTravail(branche.FeuilleTrvSelectionneeId);

                }

                // The new branch is tied to the id of the first version and to the user's domain
                // and perimeter.
                ProgTrvBranche nouvelleBranche = ProgTravailUIRules.InitialiserBranche(branche.Code, branche.Libelle,
                                                                                       UtilisateurDomaineId, UtilisateurPerimetreId,
                                                                                       ProgrammeCourant.ListeVersion[0].Id, typeCree,
                                                                                       feuilleTravail);
                // With a selection, the new branch is linked relative to the selected one using
                // the ordered display list, which is rebuilt by this read of
                // BranchesPourAffichage.
                if (BrancheSelectionnee != null)
                {
                    ProgTravailUIRules.CompleterBranchesPrecedenteParente(BranchesPourAffichage.ToList(), BrancheSelectionnee, nouvelleBranche);
                }


                // The service receives every current entity plus the new one, not the new branch
                // alone.
                List<ProgTrvBranche> listeAEnregistrer = new List<ProgTrvBranche>();
                listeAEnregistrer.AddRange(CurrentEntities);
                listeAEnregistrer.Add(nouvelleBranche);

                // Enregistrement de la branche en base.
                BusinessResult<System.DateTime> resEnreg = ServiceProviderHelper<IParamProgTravailService>.Instance.EnregistrerListeBranche(
                                                                                                           listeAEnregistrer,
                                                                                            ProgrammeCourant.ListeVersion[0].DateModification,
                                                                                            ProgrammeCourant.ListeVersion[0].Id,
                                                                                            ProgrammeCourant.ListeVersion[0].DomaineId);
                // Earlier warnings or errors from the rights check and the sheet load are checked
                // together with the save result here.
                result.Merge(resEnreg);
                // Returning here leaves CurrentEntities and ArbreDeBranche untouched, so a failed
                // save does not show the branch.
                if (CheckBusinessResult(result) == false) return;

                // Si le service ne renvoi pas d'erreir, ont met à jour l'ui.
                CurrentEntities.Add(nouvelleBranche);

                // on enleve la branche en cours d'arbre car elle va apparaitre une seconde fois
                ProgTrvBrancheView BrancheARetirer = CurrentItems.FirstOrDefault(x => GuidHelper.IsEqual(x.IdFonctionnel, nouvelleBranche.IdFonctionnelParent));
                // The lookup finds the view whose functional id is the new branch's parent and
                // removes it as a key of ArbreDeBranche; if it is not a key, Dictionary.Remove
                // does nothing.
                if (BrancheARetirer != null)
                {
                    ArbreDeBranche.Remove(BrancheARetirer);
                }


                // Order matters: Refresh must run first so the new branch is in CurrentItems
                // before the event and the reselection.
                Refresh();

                if (this.MiseAJourBranches != null)
                {
                    // Unlike the move commands, MajBrancheSelectionnee is left at its default
                    // here.
                    MiseAJourBranches(this, new MajBrancheProgTrvEventArgs());
                }
                // First throws if the refreshed CurrentItems lacks an item with the new branch's
                // Id.
                BrancheSelectionnee = CurrentItems.Where(x => x.Id.Equals(nouvelleBranche.Id)).First();
                // The date returned by the service replaces the version's DateModification, so the
                // next save sends the updated value.
                ProgrammeCourant.ListeVersion[0].DateModification = resEnreg.Value;
              
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }
        #endregion

        #region Gestion des ViewCommands Simplifié

        /// <summary>
        /// Only LibelleStatut tests this for null; every other member here dereferences it and its
        /// first version directly.
        /// </summary>
        public ProgTravailDomaine ProgrammeCourant { get; set; }

        /// <summary>
        /// Declared as depending on ProgrammeCourant.ProgTravailId; returns the resource text of
        /// the first version's status, or an empty string when the programme, its version list or
        /// that first entry is null.
        /// </summary>
        [DependOn("ProgrammeCourant.ProgTravailId")]
        public string LibelleStatut
        {
            get
            {
                if (ProgrammeCourant != null && ProgrammeCourant.ListeVersion != null && ProgrammeCourant.ListeVersion[0] != null)
                {
                    return ProgrammeCourant.ListeVersion[0].Statut.GetResourceString();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Visible as soon as there is at least one item; collapsed when CurrentItems is null or
        /// empty.
        /// </summary>
        public Visibility VisibiliteBranches
        {
            get
            {
                if ((CurrentItems != null) && (CurrentItems.Count > 0))
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

      
        /// <summary>
        /// Visible only when the current item is a Cycle.
        /// </summary>
        public Visibility VisibiliteGestionDicos
        {
            get
            {

                if ((CurrentItems != null) && (CurrentItems.CurrentItem != null)
                    && CurrentItems.CurrentItem.TypeBranche == ProgTrvBrancheType.Cycle)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Visible only when the list is non-empty and the current item is a worksheet.
        /// </summary>
        public Visibility VisibiliteLookupFeuilles
        {
            get
            {
                if ((CurrentItems != null) && CurrentItems.Count > 0)
                {
                    if(CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.TypeBranche.Equals(ProgTrvBrancheType.FeuilleTravail))
                    {
                        return Visibility.Visible;
                    }
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Each read queries the perimeter provider by the context's domain id; failures are
        /// reported through CheckBusinessResult, and a missing perimeter then throws
        /// InvalidOperationException, so CreerBranche performs a separate query each time it reads
        /// this.
        /// </summary>
        public System.Guid UtilisateurPerimetreId
        {
            get
            {
                var resultatObtentionPerimetre = InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(ServiceContext.Current.DomainId);
                CheckBusinessResult(resultatObtentionPerimetre);
                if (resultatObtentionPerimetre.IsSuccess && resultatObtentionPerimetre.Value != null)
                {
                    return resultatObtentionPerimetre.Value.Id;
                }
                throw new InvalidOperationException();
            }
        }

       /// <summary>
       /// Static and read straight from the current service context on each access.
       /// </summary>
       public static int UtilisateurDomaineId
       {
           get
           {
               return ServiceContext.Current.DomainId;
           }
       }


       /// <summary>
       /// Perimeter of the programme itself, as opposed to the perimeter of its first version
       /// below.
       /// </summary>
       public System.Guid ProgrammeCourantPerimetreId
       {
           get
           {
               return ProgrammeCourant.Infos.PerimetreId;
           }
       }


       public System.Guid VersionCourantePerimetreId
       {
           get
           {
               return ProgrammeCourant.ListeVersion[0].PerimetreId;
           }
       }


        /// <summary>
        /// Each read clears and refills the same _branchesPourAffichage instance and returns it, so
        /// a result from an earlier read changes on the next one. The root is the item with neither
        /// a parent nor a predecessor; without one the result is empty, otherwise the rules append
        /// the rest starting from the root's functional id.
        /// </summary>
        public IEnumerable<ProgTrvBrancheView> BranchesPourAffichage
        {
            get
            {
                _branchesPourAffichage.Clear();

                var racine = CurrentItems.FirstOrDefault(x => GuidHelper.IsNullOrEmpty(x.IdFonctionnelParent) && GuidHelper.IsNullOrEmpty(x.IdFonctionnelPrecedent));
                if (racine != null)
                {
                    _branchesPourAffichage.Add(racine);
                    ProgTravailUIRules.ConstruireListeBrancheTriee(CurrentItems, _branchesPourAffichage, racine.IdFonctionnel);
                }
                return _branchesPourAffichage;
            }
        }
        public FiltreEvolueCompta ConditionCopiee { get; set; }

        /// <summary>
        /// These four indexes remember the last tab chosen for each branch type.
        /// </summary>
        public int OngletCycleSelectionne { get; set; }
        
        public int OngletChapitreSelectionne { get; set; }
        
        public int OngletQuestionSelectionne { get; set; }

        public int OngletFeuilTrvSelectionne { get; set; }

        /// <summary>
        /// Maps a branch view to a list of branch views; CreerBranche removes keys from it and the
        /// move rules receive it.
        /// </summary>
        public Dictionary<ProgTrvBrancheView, List<ProgTrvBrancheView>> ArbreDeBranche { get; set; }

        /// <summary>
        /// Requires BrancheSelectionnee to be set. Example: with a Cycle selected, setting 2 stores
        /// it in OngletCycleSelectionne; after selecting a Chapitre and setting 1, selecting the
        /// Cycle again reads 2. Types outside the four cases fall back to the stored property
        /// value, which the setter also updates on every assignment.
        /// </summary>
        public int OngletSelectionneIndex
        {
            get 
            {
                switch(this.BrancheSelectionnee.TypeBranche)
                {
                    case ProgTrvBrancheType.Cycle:
                        return OngletCycleSelectionne;
                    case ProgTrvBrancheType.Chapitre:
                        return OngletChapitreSelectionne;
                    case ProgTrvBrancheType.Question:
                        return OngletQuestionSelectionne;
                    case ProgTrvBrancheType.FeuilleTravail:
                        return OngletFeuilTrvSelectionne;
                    default:
                       return GetValue(OngletSelectionneIndexProperty);
                }
            }
            set 
            {
                switch(this.BrancheSelectionnee.TypeBranche)
                {
                    case ProgTrvBrancheType.Cycle:
                        OngletCycleSelectionne = value;
                        break;
                    case ProgTrvBrancheType.Chapitre:
                        OngletChapitreSelectionne = value;
                        break;
                    case ProgTrvBrancheType.Question:
                        OngletQuestionSelectionne = value;
                        break;
                    case ProgTrvBrancheType.FeuilleTravail:
                        OngletFeuilTrvSelectionne = value;
                        break;
                }
                SetValue(OngletSelectionneIndexProperty, value);
            }
        }


        public ViewCommand DeplacerBrancheVersLeHautCommand
        {
            get
            {
                return GetValue(DeplacerBrancheVersLeHautCommandProperty);
            }
        }
        /// <summary>
        /// Three gates run in order: the move right, computed from the version domain, programme
        /// domain and user domain; the modification right on the first version; then a save of
        /// pending edits. A failed move right gives the move warning, a failed modification right
        /// the generic one, and a failed save ends silently.
        /// </summary>
        private static void DeplacerBrancheVersLeHautCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamBrancheProgTravailModule> e)
        {
            // The version is read from index 0 before the null test below, so only a null entry,
            // not an empty list, reaches that test.
            VersionProgTravail version = e.EntityView.ProgrammeCourant.ListeVersion[0];

            if (version != null &&
               ProgTravailRules.DroitDeplacementBranche(version.DomaineId, e.EntityView.ProgrammeCourant.ProgTravailDomaineId, ParamProgTravailModule.UtilisateurDomaineId))
            {
                if (ProgTravailRules.DroitModificationBranche(
                     e.EntityView.ProgrammeCourant.ListeVersion[0], e.EntityView.ProgrammeCourant.ProgTravailDomaineId, ParamProgTravailModule.UtilisateurDomaineId))
                {
                    if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
                    {
                        // A null or empty list from the rules means the branch cannot move up,
                        // which gives the move warning.
                        List<ProgTrvBranche> listeBrancheARegister = ProgTravailUIRules.DeplacerBrancheVersLeHaut(e.EntityView.BrancheSelectionnee,
                                                                                             e.EntityView.CurrentItems,
                                                                                             e.EntityView.BranchesPourAffichage,
                                                                                             e.EntityView.ArbreDeBranche);
                        if (listeBrancheARegister != null && listeBrancheARegister.Count > 0)
                        {
                            // The selection is captured before saving so it can be restored after
                            // Refresh and the event.
                            ProgTrvBrancheView brancheSelectionne = e.EntityView.BrancheSelectionnee;

                            // The save of the computed branches runs between BeginEdit and
                            // EndEdit.
                            e.EntityView.BeginEdit();
                            BusinessResult res = e.EntityView.EnregistrerListeBranche(listeBrancheARegister);
                            e.EntityView.EndEdit();
                            e.EntityView.CheckBusinessResult(res);
                            if (res.IsSuccess)
                            {
                                e.EntityView.Refresh();
                                // Envoi un evenement pour informer le controle qu'il doit se remettre dans l'état qu'il était au depart.
                                if (e.EntityView.MiseAJourBranches != null)
                                {
                                    MajBrancheProgTrvEventArgs args = new MajBrancheProgTrvEventArgs();
                                    // MajBrancheSelectionnee set to true tells the listener to
                                    // restore its earlier state, including the selection.
                                    args.MajBrancheSelectionnee = true;
                                    e.EntityView.MiseAJourBranches(e.EntityView, args);
                                }
                                e.EntityView.BrancheSelectionnee = brancheSelectionne;
                            }
                            else
                            {
                                // On a failed save the display is rebuilt through
                                // RafraichirAffichage rather than keeping the locally moved order.
                                RafraichirAffichage(e);
                            }
                        }
                        else
                        {
                            DialogBox.Warning("ComptaGenerale.Administrations.Revisions.Erreurs.DeplacementBrancheNonAutorise");
                        }
                    }
                }
                else
                {
                    DialogBox.Warning("ComptaGenerale.Administrations.Revisions.Erreurs.OperationNonAutorisee");
                }
            }
            else
            {
                DialogBox.Warning("ComptaGenerale.Administrations.Revisions.Erreurs.DeplacementBrancheNonAutorise");
            }
        }
        

        public ViewCommand DeplacerBrancheVersLeBasCommand
        {
            get
            {
                return GetValue(DeplacerBrancheVersLeBasCommandProperty);
            }
        }
        /// <summary>
        /// Same flow as the move-up handler, with the same gates, warnings, save and selection
        /// restore; only the rule that computes the branches to persist differs.
        /// </summary>
        private static void DeplacerBrancheVersLeBasCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamBrancheProgTravailModule> e)
        {
            VersionProgTravail version = e.EntityView.ProgrammeCourant.ListeVersion[0];

            if (version != null &&
                ProgTravailRules.DroitDeplacementBranche(version.DomaineId, e.EntityView.ProgrammeCourant.ProgTravailDomaineId, ParamProgTravailModule.UtilisateurDomaineId))
            {
                if (ProgTravailRules.DroitModificationBranche(
                     e.EntityView.ProgrammeCourant.ListeVersion[0], e.EntityView.ProgrammeCourant.ProgTravailDomaineId, ParamProgTravailModule.UtilisateurDomaineId))
                {
                    if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
                    {
                        List<ProgTrvBranche> listeBrancheARegister = ProgTravailUIRules.DeplacerBrancheVersLeBas(e.EntityView.BrancheSelectionnee,
                                                                                              e.EntityView.CurrentItems,
                                                                                              e.EntityView.BranchesPourAffichage,
                                                                                              e.EntityView.ArbreDeBranche);

                        // A null or empty list means the branch cannot move down, which gives the
                        // move warning.
                        if (listeBrancheARegister != null && listeBrancheARegister.Count > 0)
                        {
                            ProgTrvBrancheView brancheSelectionne = e.EntityView.BrancheSelectionnee;

                            e.EntityView.BeginEdit();
                            BusinessResult res = e.EntityView.EnregistrerListeBranche(listeBrancheARegister);
                            e.EntityView.EndEdit();
                            e.EntityView.CheckBusinessResult(res);
                            if (res.IsSuccess)
                            {
                                e.EntityView.Refresh();
                                // Envoi un evenement pour informer le controle qu'il doit se remettre dans l'état qu'il était au depart.
                                if (e.EntityView.MiseAJourBranches != null)
                                {
                                    MajBrancheProgTrvEventArgs args = new MajBrancheProgTrvEventArgs();
                                    args.MajBrancheSelectionnee = true;
                                    e.EntityView.MiseAJourBranches(e.EntityView, args);
                                }
                                e.EntityView.BrancheSelectionnee = brancheSelectionne;
                            }
                            else
                            {
                                // On a failed save the display is rebuilt through
                                // RafraichirAffichage, as in the move-up handler.
                                RafraichirAffichage(e);
                            }
                        }
                        else
                        {
                            DialogBox.Warning("ComptaGenerale.Administrations.Revisions.Erreurs.DeplacementBrancheNonAutorise");
                        }
                    }
                }
                else
                {
                    DialogBox.Warning("ComptaGenerale.Administrations.Revisions.Erreurs.OperationNonAutorisee");
                }
            }
            else
            {
                DialogBox.Warning("ComptaGenerale.Administrations.Revisions.Erreurs.DeplacementBrancheNonAutorise");
            }
        }

        /// <summary>
        /// Exposes the stored command object for moving the selected branch to the left.
        /// </summary>
        public ViewCommand DeplacerBrancheVersLaGaucheCommand
        {
            get
            {
                return GetValue(DeplacerBrancheVersLaGaucheCommandProperty);
            }
        }
        #endregion
    }
}
