using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common.Fenetres;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Rights;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System.Windows;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Module de création d'un arbre du programme des travaux
    /// Le paramétrage de l'intervalle des comptes est géré comme suit :
    ///  - le compte de début est renseigné par l'intermédiaire d'un grille clavier
    ///  - le compte de fin est automatiquement saisie pour chaque intervalle, mais peut être éditable par un double clic
    ///  - le début de l'intervalle qui suit est saisie automatiquement à partir du compte de fin de l'intervalle en cours
    /// </summary>
    public partial class ParamBrancheProgTravailModule : UIListModule<ProgTrvBranche, ProgTrvBrancheView>, IContexteInitialiseur<ContexteParamBrancheProgTrv>, IFournisseurFiltreEvolueCompta, IFournisseurDictionnaire, IArbreDeBranche
    {
        #region Commandes

        #region Afficher les orphelins command

        /// <summary>
        /// Processus de sauvegarde puis d'affichage des comptes qui ne sont plus inclus dans l'un des intervalles
        /// </summary>
        private static void AfficherOrphelinsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamBrancheProgTravailModule> e)
        {
            // Every step below works on saved data: if the save is refused or fails, nothing is
            // checked and no window opens.
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                BusinessResult resultat = new BusinessResult();
                // A chapter is checked against both cycle overlaps and chapter overlaps because
                // its ranges sit inside those of its cycle; any other branch type reaches the
                // orphan computation with no overlap check.
                if (e.EntityView.BrancheSelectionnee.TypeBranche == ProgTrvBrancheType.Cycle)
                {
                    resultat.Merge(ProgTravailRules.ControlerChevauchementComptesCyclesActifs(e.EntityView.CurrentEntities));
                }
                else if (e.EntityView.BrancheSelectionnee.TypeBranche == ProgTrvBrancheType.Chapitre)
                {
                    resultat.Merge(ProgTravailRules.ControlerChevauchementComptesCyclesActifs(e.EntityView.CurrentEntities));
                    resultat.Merge(ProgTravailRules.ControlerChevauchementComptesChapitresActifs(e.EntityView.CurrentEntities));
                }
                // Orphan accounts are only meaningful when no two active ranges overlap, so any
                // overlap violation is shown instead of the orphan list.
                if (resultat.IsSuccess)
                {
                    List<ProgTrvBrancheIntervCpt> liste = ProgTravailRules.CalculerListeCompteOrphelin(e.EntityView.CurrentEntities, e.EntityView.BrancheSelectionnee.Entity);
                    // For a version awaiting validation, the orphan accounts already flagged on
                    // the branch replace the freshly computed list, so the computation just above
                    // is discarded in that case; otherwise the same computation is run again.
                    if (e.EntityView.ProgrammeCourant.ListeVersion[0].Statut == StatutVersionProgTravail.AValider || e.EntityView.ProgrammeCourant.ListeVersion[0].Statut == StatutVersionProgTravail.AValiderEnGestion)
                    {
                        liste = e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.Entity.IntervalleCompte.Where(x => x.EstCptOrphelin).ToList();
                    }
                    else
                    {
                        liste = ProgTravailRules.CalculerListeCompteOrphelin(e.EntityView.CurrentEntities, e.EntityView.BrancheSelectionnee.Entity);
                    }

                    if (liste != null)
                    {
                        // The ranges are shown sorted on their start account so the gaps between
                        // them read in account order.
                        UIFormProxy<AffichageCompteOrphelinFormProxy>.Instance.OuvrirAffichageOrphelins(liste.OrderBy(b => b.CptDebut).ToList());
                    }
                }
                else
                {
                    var commentaire = new CommentaireVisuel() { Commentaire = resultat.GetAllViolationMessages() };
                    UIFormProxy<CommentaireFormProxy>.Instance.ShowModalWithButtonOKActivated(commentaire, RightType.ReadOnly);
                }
            }
        }
        #endregion

        #region ReprendreIntervallesCompteParentCommand

        /// <summary>
        /// fournit à l'utilisateur les intervalles de la branche parent pour pouvoir les reprendre là où il le souhaite
        /// </summary>
        public ViewCommand ReprendreIntervallesCompteParentCommand
        {
            get { return GetValue(ReprendreIntervallesCompteParentCommandProperty); }
        }

        /// <summary>
        /// Remplace les exitants par les intervalles de comptes du parent
        /// </summary>
        private static void ReprendreIntervallesCompteParentCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamBrancheProgTravailModule> e)
        {
            // on récupère parmis tous nos items, le parents de la branche actuelle 
            // si c'est un cycle, alors c'est l'item plan de travail
            // si c'est un chapitre, alors c'est un cycle
            // si c'est le plan de travail, il n'y a pas de parent
            ProgTrvBranche parent = e.EntityView.CurrentEntities.FirstOrDefault(x => x.IdFonctionnel.IsEqual(e.EntityView.BrancheSelectionnee.IdFonctionnelParent));

            // s'il y a bien un parent
            if (parent != null)
            {
                // New range objects are built with only the start and end accounts, so the child
                // never shares range instances with its parent and carries none of the parent's
                // other range fields.
                List<ProgTrvBrancheIntervCpt> nouveauxIntervCpt = new List<ProgTrvBrancheIntervCpt>();

                foreach (ProgTrvBrancheIntervCpt intervParent in parent.CaracteristiquesBranche.IntervalleCompte)
                {
                    // construit un nouvel intervalle de comptes
                    var nouvelInterv = new ProgTrvBrancheIntervCpt()
                    {
                        CptDebut = intervParent.CptDebut,
                        CptFin = intervParent.CptFin
                    };

                    // ajout dans la liste des comptes
                    nouveauxIntervCpt.Add(nouvelInterv);
                }

                // supprime ceux des enfants
                e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.IntervalleCompte.Clear();

                //ajoute les nouveaux intervalles
                e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.IntervalleCompte.AddRangeEntity(nouveauxIntervCpt);
            }
        }
        #endregion

        #region ControlerCommand

        /// <summary>
        /// Commande de contrôle de la version
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand ControlerCommand
        {
            get { return GetValue(ControlerCommandProperty); }
        }

        /// <summary>
        /// Définition si la commande peut s'exécuter en fonction de la présence de données dans l'arbre des programmes de travails
        /// </summary>
        private static void ControlerCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ParamBrancheProgTravailModule> e)
        {
            // Control is offered only when the tree holds at least one branch.
            e.CanExecute = e.EntityView.CurrentEntities != null && e.EntityView.CurrentEntities.Count > 0;
        }

        /// <summary>
        /// Exécution de la commande de contrôle
        /// </summary>
        private static void ControlerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamBrancheProgTravailModule> e)
        {
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                // The whole version is checked on the entities as they stand after the save.
                BusinessResult resultat = ProgTravailRules.ControlerVersion(e.EntityView.CurrentEntities);

                if (resultat.IsSuccess)
                {
                    DialogBox.ShowMessage("ComptaGenerale.Administrations.Revisions.Erreurs.IntervallesCoherents", MessageBoxButton.OK);
                }
                else
                {
                    var commentaire = new CommentaireVisuel() { Commentaire = resultat.GetAllViolationMessages() };
                    UIFormProxy<CommentaireFormProxy>.Instance.ShowModalWithButtonOKActivated(commentaire, RightType.ReadOnly);
                }
            }
        }
        #endregion

        #region ModifierConditionsCommand

        /// <summary>
        /// Commande de modification des conditions de visibilité, de visa automatique et visa manuel
        /// </summary>
        public ViewCommand ModifierConditionsCommand
        {
            get { return GetValue(ModifierConditionsCommandProperty); }
        }

        /// <summary>
        /// Exécution de la commande de modification des conditions
        /// </summary>
        private static void ModifierConditionsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamBrancheProgTravailModule> e)
        {
            // The first entry of the version list is taken as the current version; the list must
            // hold at least one version.
            VersionProgTravail versionCourante = e.EntityView.ProgrammeCourant.ListeVersion[0];
            FiltreEvolueCompta filtreEvolue;

            // en fonction de la condition passée en paramètre, on ouvre la fenêtre de modification adéquate
            if (e.Parameter.Equals(CONDI_VISIBILITE))
            {
                filtreEvolue = e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionAffichage.UpdatingEntity;
            }
            else if (e.Parameter.Equals(CONDI_VISA_AUTO))
            {
                filtreEvolue = e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.UpdatingEntity;
            }
            else
            {
                filtreEvolue = e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.Condition.UpdatingEntity;
            }

            ContexteInformationFiltreEvolueCompta context;
            FiltreEvolueCompta resultat;

            context = new ContexteInformationFiltreEvolueCompta(InitialiserContexteSaisieFiltreEvolue(filtreEvolue));

            // le mode est en consultation si la version est clôturée ou appliquée, 
            // ou si, le domaine de l'utilisateur n'a pas accès en modification, 
            // ou enfin, si l'utilisateur n'a pas le bon droit
            bool droitSurBranche = ProgTravailRules.DroitModificationBranche(versionCourante, e.EntityView.ProgrammeCourant.ProgTravailDomaineId, ParamProgTravailModule.UtilisateurDomaineId);

            // The filter window is read-only when the user has no modification right on the branch
            // for this version and domain.
            context.Parametre.EstModeConsultation = !droitSurBranche;

            // si la formule et l'assistant ne possède aucun élément, 
            // alors on met par défaut le filtre en mode assistant,
            // même si le cas reste improbable
            if ((filtreEvolue.AssistantCondition == null || !filtreEvolue.AssistantCondition.HasElement()) && (filtreEvolue.FormuleCondition == null || !filtreEvolue.FormuleCondition.HasElement()))
            {
                context.Parametre.ValeursParDefautSaisie.PossedeAssistant = true;
            }//sinon on ne touche pas aux valeurs à l'ouverture pour conserver la même présantation en mode assistant ou formule qu'à la fermeture précédante.

            // on ouvre la fenêtre de modification de filtre
            if (UIFormProxy<SaisieFiltreEvolueComptaFormProxy>.Instance.ShowDialogAvecContexte(context, out resultat) == DialogResult.OK)
            {
                FiltreEvolueCompta nouvelEnregistrement = resultat;

                // The assistant list is made non-null so that it can always be serialised to build
                // the readable label.
                if (nouvelEnregistrement.AssistantCondition == null)
                {
                    nouvelEnregistrement.AssistantCondition = new List<FilterElement>();
                }

                BusinessResult<string> libelleResult = FiltreEvolueComptaUIRules.ObtientLibelleClairCondition(e.EntityView, FiltreEvolueComptaRules.SerialiserFiltreEvolue(nouvelEnregistrement.AssistantCondition), e.EntityView);

                // When the label cannot be built, the error is reported and the branch condition
                // is left untouched.
                if (e.EntityView.CheckBusinessResult(libelleResult))
                {
                    // s'il y a une formule pour le filtre, alors on affiche le libellé 
                    // si le filtre contient l'assistant, on retourne une chaîne vide pour ne pas l'afficher
                    string libelle = nouvelEnregistrement.PossedeAssistant ? libelleResult.Value : string.Empty;

                    e.EntityView.BeginEdit();

                    // on met à jour les infos sur les filtres 
                    if (e.Parameter.Equals(CONDI_VISIBILITE))
                    {
                        e.EntityView.ContenuConditionVisibilite = libelle;

                        e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionAffichage.BeginEdit();
                        // S'il y a une liste de type critère variable, on la vide
                        if (e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionAffichage.AssistantCondition != null
                            && e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionAffichage.AssistantCondition.HasElement())
                        {
                            e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionAffichage.AssistantCondition.Clear();
                        }

                        // A fresh assistant list is assigned on the underlying entity before
                        // SetValues, so the stored list is not the one returned by the dialog.
                        e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionAffichage.Entity.AssistantCondition = new List<FilterElement>();
                        e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionAffichage.SetValues(resultat);
                    }
                    else if (e.Parameter.Equals(CONDI_VISA_AUTO))
                    {
                        e.EntityView.ContenuConditionVisaAutomatique = libelle;

                        e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.BeginEdit();
                        e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.Entity.AssistantCondition = new List<FilterElement>();
                        e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.SetValues(resultat);
                    }
                    else if (e.Parameter.Equals(CONDI_VISA_MANUEL))
                    {
                        e.EntityView.ContenuConditionVisaManuel = libelle;
                        e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.Condition.BeginEdit();
                        e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.Condition.Entity.AssistantCondition = new List<FilterElement>();
                        e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.Condition.SetValues(resultat);
                    }
                }
            }
        }

        private static ContexteSaisieFiltreEvolueCompta InitialiserContexteSaisieFiltreEvolue(FiltreEvolueCompta filtreEvolue)
        {
            // The default input values are copied field by field into a new filter, so the window
            // starts from the current condition without editing it directly; the assistant and
            // formula lists themselves are passed as they are.
            ContexteSaisieFiltreEvolueCompta contexte = new ContexteSaisieFiltreEvolueCompta();

            contexte.EstAffichageFormule = filtreEvolue.PossedeFormule;
            contexte.EstAutresChampsVisible = true;
            contexte.ValeursParDefautSaisie = new FiltreEvolueCompta();
            contexte.ValeursParDefautSaisie.AssistantCondition = filtreEvolue.AssistantCondition;
            contexte.ValeursParDefautSaisie.FormuleCondition = filtreEvolue.FormuleCondition;
            contexte.ValeursParDefautSaisie.OperateurAssistantFormule = filtreEvolue.OperateurAssistantFormule;
            contexte.ValeursParDefautSaisie.PossedeAssistant = filtreEvolue.PossedeAssistant;
            contexte.ValeursParDefautSaisie.PossedeCritereNonIndiv = filtreEvolue.PossedeCritereNonIndiv;
            contexte.ValeursParDefautSaisie.PossedeFormule = filtreEvolue.PossedeFormule;
            contexte.ValeursParDefautSaisie.PossedeVariableDico = filtreEvolue.PossedeVariableDico;

            return contexte;
        }
        #endregion

        #region ModifierDictionnairesCommand

        /// <summary>
        /// Commande de modification des dictionnaires à calculer
        /// </summary>
        public ViewCommand ModifierDictionnairesCommand
        {
            get { return GetValue(ModifierDictionnairesCommandProperty); }
        }

        /// <summary>
        /// Exécution de la commande de modification des dictionnaires à calculer
        /// </summary>
        private static void ModifierDictionnairesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamBrancheProgTravailModule> e)
        {
            // The selection is read from the current item's entity, and the same list is later
            // compared with the dialog result.
            List<string> selection = e.EntityView.CurrentItems.CurrentItem.Entity.CaracteristiquesBranche.DictionnairesACalculer;

            List<string> resultat;

            if (UIFormProxy<DictionnairesACalculerFormProxy>.Instance.OuvrirDictionnairesACalculer(selection, out resultat, e.EntityView.DroitModificationCaracteristiques, false) == DialogResult.OK)
            {
                resultat.Sort();
                // The dialog result is sorted before the comparison, so a change in order alone is
                // not treated as a modification; the comparison assumes the stored selection is
                // kept in the same sorted order, otherwise an identical set still triggers a
                // rewrite.
                if (!selection.SequenceEqual(resultat))
                {
                    // The list is cleared before BeginEdit and refilled after it, so the removal
                    // happens outside the edit session opened on the characteristics while the
                    // additions happen inside it.
                    e.EntityView.CurrentItems.CurrentItem.CaracteristiquesBranche.DictionnairesACalculer.Clear();
                    e.EntityView.CurrentItems.CurrentItem.CaracteristiquesBranche.BeginEdit();
                    e.EntityView.CurrentItems.CurrentItem.CaracteristiquesBranche.DictionnairesACalculer.AddRange(resultat);
                }
            }
        }
        #endregion

        #endregion
    }
}
