using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail;
using ProgTrvBrancheView = Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProgTrvBrancheView;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    public partial class ParamBrancheProgTravailModule
    {
        /// <summary>
        /// Action lors de l'exécution de la commande <see cref="DeplacerBrancheVersLaGaucheCommand"/>
        /// </summary>
        /// <param name="sender">Emetteur de la commande</param>
        /// <param name="e">Evenement de la commande</param>
        /// <remarks>
        /// <para>
        /// 29/05/2015 : DSFC : Déplacement de branche vers la gauche (remonter dans l'arbre)
        /// </para>
        /// </remarks>
        private static void DeplacerBrancheVersLaGaucheCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamBrancheProgTravailModule> e)
        {
            // Two different checks apply: the branch type must allow moving by depth, and the user
            // must have modification rights on the current version and domain. Each failure shows
            // its own message.
            if (e.EntityView.BrancheSelectionnee != null &&
                ProgTravailRules.DroitDeplacementBrancheEnProfondeur(e.EntityView.BrancheSelectionnee.TypeBranche))
            {
                // ListeVersion[0] is taken as the current version, so a programme with no version
                // throws here.
                if (ProgTravailRules.DroitModificationBranche(
                    e.EntityView.ProgrammeCourant.ListeVersion[0],
                    e.EntityView.ProgrammeCourant.ProgTravailDomaineId,
                    ParamProgTravailModule.UtilisateurDomaineId))
                {
                    // Enregistrement du programme courant avant modification des branches
                    if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
                    {
                        // Récupération de la liste des branches à mettre à jour en modification
                        List<ProgTrvBranche> listeBrancheAModifier =
                            ProgTravailUIRules.DeplacerBrancheVersLaGauche(
                                            e.EntityView.BrancheSelectionnee,
                                            e.EntityView.CurrentItems,
                                            e.EntityView.BranchesPourAffichage,
                                            e.EntityView.ArbreDeBranche);
                        // A null or empty list means the move is not allowed from this position.
                        // Nothing has been saved to the branches at this point, only the
                        // programme.
                        if (listeBrancheAModifier != null && listeBrancheAModifier.Count > 0)
                        {
                            // The selection is kept before saving because Refresh and the tree
                            // update can change BrancheSelectionnee. It is put back at the end.
                            ProgTrvBrancheView trvBrancheSauvegarde = e.EntityView.BrancheSelectionnee;

                            // Démarrage du edit pour enregistrer dans les même conditions que les caractéristiques de branche
                            e.EntityView.BeginEdit();

                            // Enregistrement de la branche modifiée et ses branches enfants descendantes
                            var result = e.EntityView.EnregistrerListeBranche(listeBrancheAModifier);

                            // Si tout passe bien, on sécurise les branches jusq'à cette branche ainsi que les branches enfants descendantes
                            e.EntityView.EndEdit();


                            // The result is checked only after EndEdit, so the edit scope is
                            // always closed even when the save fails.
                            e.EntityView.CheckBusinessResult(result);
                            if (result.IsSuccess)
                            {
                                e.EntityView.Refresh();
                                
                                // Si on a un event pour répercuter les mises à jours sur le treeview
                                if (e.EntityView.MiseAJourBranches != null)
                                {
                                    // MajBrancheSelectionnee is set to true so the tree pushes the
                                    // update down to the moved branch. The paste sends default
                                    // arguments instead.
                                    var miseAJourBrancheProgTrvEventArgs = new MajBrancheProgTrvEventArgs();

                                    // Suivant les traitements effectués, indiquer qu'on met à jour la branche sélectionnée pour descendre
                                    // l'information d'éclaircissement jusqu'à cette branche
                                    miseAJourBrancheProgTrvEventArgs.MajBrancheSelectionnee = true;

                                    // Lancement de la mise à jour des branches lors du déplacement
                                    e.EntityView.MiseAJourBranches(e.EntityView, miseAJourBrancheProgTrvEventArgs);
                                }

                                // Conservation de la sélection actuelle pour se repositionner sur l'élément sélectionné
                                e.EntityView.BrancheSelectionnee = trvBrancheSauvegarde;
                            }
                            else
                            {
                                // On failure the display is reloaded, so local moves that were not
                                // saved are not kept on screen.
                                RafraichirAffichage(e);
                            }
                        }
                        else
                        {
                            // The same message as the type check is used, so the user sees no
                            // difference between a refused type and an impossible position.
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
        /// Commande de déplacement de branche vers la droite
        /// </summary>
        public Lanlavik.Windows.Input.ViewCommand DeplacerBrancheVersLaDroiteCommand
        {
            get { return base.GetValue<Lanlavik.Windows.Input.ViewCommand>(DeplacerBrancheVersLaDroiteCommandProperty); }
        }

        /// <summary>
        /// Action lors de l'exécution de la commande <see cref="DeplacerBrancheVersLaDroiteCommand"/>
        /// </summary>
        /// <param name="sender">Emetteur de la commande</param>
        /// <param name="e">Evenement de la commande</param>
        /// <remarks>
        /// <para>
        /// 29/05/2015 : DSFC : Déplacement de branche vers la droite
        /// </para>
        /// </remarks>
        private static void DeplacerBrancheVersLaDroiteCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamBrancheProgTravailModule> e)
        {
            // Same flow as the left move. Only the rule that computes the branches to change
            // differs, so any change here must be made in both handlers.
            if (e.EntityView.BrancheSelectionnee != null &&
                ProgTravailRules.DroitDeplacementBrancheEnProfondeur(e.EntityView.BrancheSelectionnee.TypeBranche))
            {
                if (ProgTravailRules.DroitModificationBranche(
                        e.EntityView.ProgrammeCourant.ListeVersion[0],
                        e.EntityView.ProgrammeCourant.ProgTravailDomaineId,
                        ParamProgTravailModule.UtilisateurDomaineId))
                {
                    // Enregistrement du programme courant avant modification des branches
                    if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
                    {
                        // Récupération de la liste des branches à mettre à jour en modification
                        List<ProgTrvBranche> listeBrancheAModifier =
                            ProgTravailUIRules.DeplacerBrancheVersLaDroite(
                                            e.EntityView.BrancheSelectionnee,
                                            e.EntityView.CurrentItems,
                                            e.EntityView.BranchesPourAffichage,
                                            e.EntityView.ArbreDeBranche);
                        // A null or empty list means the branch cannot go deeper from its current
                        // position.
                        if (listeBrancheAModifier != null && listeBrancheAModifier.Count > 0)
                        {
                            ProgTrvBrancheView trvBrancheSauvegarde = e.EntityView.BrancheSelectionnee;

                            // Démarrage du edit pour enregistrer dans les même conditions que les caractéristiques de branche
                            e.EntityView.BeginEdit();

                            // Enregistrement de la branche modifiée et ses branches enfants descendantes
                            var result = e.EntityView.EnregistrerListeBranche(listeBrancheAModifier);

                            // Si tout passe bien, on sécurise les branches jusq'à cette branche ainsi que les branches enfants descendantes
                            e.EntityView.EndEdit();

                            // The result is checked after EndEdit, for the same reason as in the
                            // left move.
                            e.EntityView.CheckBusinessResult(result);
                            if (result.IsSuccess)
                            {
                                e.EntityView.Refresh();
                                
                                // Si on a un event pour répercuter les mises à jours sur le treeview
                                if (e.EntityView.MiseAJourBranches != null)
                                {
                                    var miseAJourBrancheProgTrvEventArgs = new MajBrancheProgTrvEventArgs();

                                    // Suivant les traitements effectués, indiquer qu'on met à jour la branche sélectionnée pour descendre
                                    // l'information d'éclaircissement jusqu'à cette branche
                                    miseAJourBrancheProgTrvEventArgs.MajBrancheSelectionnee = true;

                                    // Lancement de la mise à jour des branches lors du déplacement
                                    e.EntityView.MiseAJourBranches(e.EntityView, miseAJourBrancheProgTrvEventArgs);
                                }

                                // Conservation de la sélection actuelle pour se repositionner sur l'élément sélectionné
                                e.EntityView.BrancheSelectionnee = trvBrancheSauvegarde;
                            }
                            else
                            {
                                // The display is reloaded to drop the move that the service
                                // refused.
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
        /// Branche sélectionnée dans l'arbre
        /// </summary>
        /// <remarks>
        /// <para>
        ///     07/05/2015 : DSFC : Ajout de la propriété <see cref="BrancheSelectionnee"/>
        /// </para>
        /// </remarks>
        /// <value>La branche sélectionnée</value>
        public ProgTrvBrancheView BrancheSelectionnee
        {
            get { return GetValue(BrancheSelectionneeProperty); }
            set { SetValue(BrancheSelectionneeProperty, value); }
        }

        /// <summary>
        /// Propriété retournant le droit de modification sur la branche sélectionnée
        /// </summary>
        /// <remarks>
        /// <para> 
        /// 29/05/2015 : DSFC : Gestion des droits du module
        /// </para>
        /// </remarks>
        public RightType DroitModificationCaracteristiques
        {
            get
            {
                // The checks go in this order so that the index read on ListeVersion cannot hit a
                // null list. An empty list would still throw.
                if (BrancheSelectionnee != null &&
                    ProgrammeCourant != null && ProgrammeCourant.ListeVersion != null && ProgrammeCourant.ListeVersion[0] != null)
                {
                    VersionProgTravail versionCourante = ProgrammeCourant.ListeVersion[0];
                    if (versionCourante != null)
                    {
                        if (ProgTravailRules.DroitModificationBranche(
                            versionCourante,
                            this.ProgrammeCourant.ProgTravailDomaineId,
                            ParamProgTravailModule.UtilisateurDomaineId))
                        {
                            // Writing is given only when a branch is selected and the modification
                            // right on the current version passes. Every other case gives None.
                            return RightType.Update;
                        }
                        else
                        {
                            return RightType.None;
                        }
                    }
                }

                return RightType.None;
            }
        }

        /// <summary>
        /// Action lors de l'exécution de la commande <see cref="CopierBrancheCommand"/>
        /// </summary>
        /// <param name="sender">Emetteur de la commande</param>
        /// <param name="e">Evenement de la commande</param>
        /// <remarks>
        /// <para>
        /// 09/06/2015 : DSFC : Copie d'une branche, création du code.
        /// </para>
        /// </remarks>
        private static void CopierBrancheCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamBrancheProgTravailModule> e)
        {
            // BrancheSelectionnee is read without a null check, so this command relies on a branch
            // being selected.
            if (ProgTravailRules.DroitCopieBranche(e.EntityView.BrancheSelectionnee.TypeBranche))
            {
                if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
                {
                    // The program is saved before the code is built, so the code points to a
                    // branch state that is already stored and that the paste can load from the
                    // service.
                    System.Windows.Clipboard.SetText(ProgTravailRules.ConstruireCodeCopieBranche(e.EntityView.BrancheSelectionnee.Entity));
                }
            }
            else
            {
                DialogBox.Warning("ComptaGenerale.Administrations.Revisions.Erreurs.CopieNonAutorisee");
            }
        }

        /// <summary>
        /// Commande de copie de branche
        /// </summary>
        public Lanlavik.Windows.Input.ViewCommand CopierBrancheCommand
        {
            get { return base.GetValue<Lanlavik.Windows.Input.ViewCommand>(CopierBrancheCommandProperty); }
        }

        /// <summary>
        /// Action lors de l'exécution de la commande <see cref="CollerBrancheCommand"/>
        /// </summary>
        /// <param name="sender">Emetteur de la commande</param>
        /// <param name="e">Evenement de la commande</param>
        /// <remarks>
        /// <para>
        /// 09/06/2015 : DSFC : Collage d'une branche.
        /// </para>
        /// </remarks>
        private static void CollerBrancheCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamBrancheProgTravailModule> e)
        {
            string strCopie = System.Windows.Clipboard.GetText();
            bool erreurCopie = true;

            // The prefix is compared case-insensitively, so a code whose case was changed after
            // copying is still accepted.
            if (!string.IsNullOrEmpty(strCopie) && strCopie.StartsWith(ProgTravailRules.PrefixeCopie, StringComparison.OrdinalIgnoreCase))
            {
                // The clipboard text must split into exactly four parts: prefix, then an integer
                // at index 1, then two GUIDs at indexes 2 and 3. Any other count falls through to
                // the copy warning, because erreurCopie is still true.
                string[] elmtsCollage = strCopie.Split(ProgTravailRules.SeparateurCodeCopie);
                if (elmtsCollage.Length == 4)
                {
                    // Unsaved edits are saved before pasting. When nothing is being edited, the
                    // save is skipped. If the save fails, the paste stops and the copy warning is
                    // shown.
                    if ((!e.EntityView.IsModifying && !e.EntityView.CurrentItems.IsEditing) || e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
                    {
                        // Guid.Parse and int.Parse throw on malformed parts. The prefix check and
                        // the count of four do not guard against this, so a hand-edited clipboard
                        // text can raise an exception here instead of showing the warning.
                        var branche = ServiceProviderHelper<IParamProgTravailService>.Instance.ChargerProgTrvBranche(
                                Guid.Parse(elmtsCollage[2]),
                                Guid.Parse(elmtsCollage[3]),
                                int.Parse(elmtsCollage[1], System.Globalization.CultureInfo.InvariantCulture));

                        e.EntityView.CheckBusinessResult(branche);
                        if (branche.IsSuccess && branche.Value != null)
                        {
                            // erreurCopie is cleared as soon as the source branch loads. Any later
                            // refusal (rights, dialog cancelled, failed save) reports through
                            // CheckBusinessResult or silently, never through the copy warning.
                            erreurCopie = false;
                            
                            // Si on a une selection, on utilise son type pour valider l'ajout, sinon pas de type pour controle
                            ProgTrvBrancheType? brancheSelectionnee = null;
                            if (e.EntityView.BrancheSelectionnee != null)
                            {
                                brancheSelectionnee = e.EntityView.BrancheSelectionnee.TypeBranche;
                            }

                            // With no selection, as in an empty tree, a null type is passed, so
                            // the add-right check runs without a position constraint.
                            BusinessResult br = ProgTravailRules.VerifierDroitAjoutBranche(branche.Value.TypeBranche, false, brancheSelectionnee, e.EntityView.ProgrammeCourant.ListeVersion[0].Statut,
                                                                                           e.EntityView.UtilisateurPerimetreId, e.EntityView.ProgrammeCourantPerimetreId,
                                                                                           e.EntityView.VersionCourantePerimetreId);
                            
                            if (e.EntityView.CheckBusinessResult(br))
                            {
                                CreationBrancheProgTravailUI cpInfos = new CreationBrancheProgTravailUI
                                                {
                                                    Key = Guid.NewGuid(),
                                                    Code = branche.Value.CaracteristiquesBranche.Code,
                                                    Libelle = branche.Value.CaracteristiquesBranche.Libelle,
                                                };

                                // #ComportementParticulierTypeBranche
                                if (branche.Value.TypeBranche == ProgTrvBrancheType.FeuilleTreso &&
                                    branche.Value.CaracteristiquesBranche.FeuilleTrvAssociee != null)
                                {
                                    cpInfos.FeuilleTrvSelectionneeId = branche.Value.CaracteristiquesBranche.FeuilleTrvAssociee.FeuilTrvId;
                                }

                                // Only OK goes on. Cancelling the dialog ends the paste with no
                                // warning and nothing saved.
                                if (UIFormProxy<CreationBrancheProgTravailFormProxy>.Instance.OuvrirCreationBranche(branche.Value.TypeBranche, cpInfos) == DialogResult.OK)
                                {
                                    // A null working sheet sends a null code and Guid.Empty to
                                    // CopierBranche, so the copy is created without a sheet link.
                                    var feuilTrv = e.EntityView.InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description).GuidToFeuilleTravail(cpInfos.FeuilleTrvSelectionneeId);
                                    ProgTrvBranche nouvelleBranche = null;
                                    if (feuilTrv != null)
                                    {
                                        nouvelleBranche = ProgTravailRules.CopierBranche(branche.Value, cpInfos.Code, cpInfos.Libelle,
                                                                                       cpInfos.FeuilleTrvSelectionneeId, feuilTrv.Code, feuilTrv.IdFonctionnel,
                                                                                       UtilisateurDomaineId, e.EntityView.UtilisateurPerimetreId,
                                                                                       e.EntityView.ProgrammeCourant.ListeVersion[0].Id );
                                    }
                                    else
                                    {
                                        nouvelleBranche = ProgTravailRules.CopierBranche(branche.Value, cpInfos.Code, cpInfos.Libelle,
                                                                                        cpInfos.FeuilleTrvSelectionneeId, null, Guid.Empty,
                                                                                        UtilisateurDomaineId, e.EntityView.UtilisateurPerimetreId,
                                                                                        e.EntityView.ProgrammeCourant.ListeVersion[0].Id);
                                    }

                                    // #GestionBrancheGenere
                                    // Si on a une branche sélectionnée, on est pas sur le cas d'un treeview vide, on effectue les actions nécessaires
                                    if (e.EntityView.BrancheSelectionnee != null)
                                    {
                                        // On répercute les modifications effectuées localement sur l'item  généré dans l'affichage de l'arbre
                                        ProgTravailUIRules.CompleterBranchesPrecedenteParente(e.EntityView.BranchesPourAffichage.ToList(), e.EntityView.BrancheSelectionnee, nouvelleBranche);
                                    }
                                    
                                    // Sauvegarde de la nouvelle branche
                                    var listeBranches = new List<ProgTrvBranche>();
                                    // The whole current list is sent together with the new branch,
                                    // so the service saves siblings whose links were changed by
                                    // CompleterBranchesPrecedenteParente in the same call.
                                    listeBranches.AddRange(e.EntityView.CurrentEntities);
                                    listeBranches.Add(nouvelleBranche);
                                    var resultCollage = ServiceProviderHelper<IParamProgTravailService>.Instance.EnregistrerListeBranche(listeBranches,
                                                                                                                                         e.EntityView.ProgrammeCourant.ListeVersion[0].DateModification,
                                                                                                                                         e.EntityView.ProgrammeCourant.ListeVersion[0].Id,
                                                                                                                                         e.EntityView.ProgrammeCourant.ListeVersion[0].DomaineId);
                                    if (e.EntityView.CheckBusinessResult(resultCollage))
                                    {
                                        // Ajout de la branche dans la liste source pour qu'elle soit prise en compte sans refresh
                                        e.EntityView.CurrentEntities.Add(nouvelleBranche);

                                        // Recherche de l'élément partiellement généré dans l'affichage pour le supprimer
                                        var itemEnTrop = e.EntityView.CurrentItems.FirstOrDefault(x => GuidHelper.IsEqual(x.IdFonctionnel, nouvelleBranche.IdFonctionnelParent));
                                        if (itemEnTrop != null)
                                        {
                                            e.EntityView.ArbreDeBranche.Remove(itemEnTrop);
                                        }

                                        e.EntityView.Refresh();

                                        //MAJ des branches parente et suivante
                                        if (e.EntityView.MiseAJourBranches != null)
                                        {
                                            e.EntityView.MiseAJourBranches(e.EntityView, new MajBrancheProgTrvEventArgs());
                                        }

                                        // On se positionne sur la branche ajoutée
                                        e.EntityView.BrancheSelectionnee = e.EntityView.CurrentItems.Where(item => item.Id.Equals(nouvelleBranche.Id)).First();

                                        // The new modification date returned by the save is stored
                                        // on the version, so the next save sends a date that
                                        // matches the service's one.
                                        e.EntityView.ProgrammeCourant.ListeVersion[0].DateModification = resultCollage.Value;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The warning only covers failures up to loading the source branch.
            if(erreurCopie)
            {
                DialogBox.Warning("ComptaGenerale.Administrations.Revisions.Erreurs.CopieNonAutorisee");
            }
        }

        /// <summary>
        /// Commande de collage de branche
        /// </summary>
        public Lanlavik.Windows.Input.ViewCommand CollerBrancheCommand
        {
            get { return base.GetValue<Lanlavik.Windows.Input.ViewCommand>(CollerBrancheCommandProperty); }
        }

        /// <summary>
        /// Action lors de l'exécution de la commande <see cref="ActualiserCommand"/>
        /// </summary>
        /// <param name="sender">Emetteur de la commande</param>
        /// <param name="e">Evenement de la commande</param>
        /// <remarks>
        /// <para>
        /// 01/07/2015 : DSFC : Actualisation des informations.
        /// </para>
        /// </remarks>
        private static void ActualiserCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamBrancheProgTravailModule> e)
        {
            RafraichirAffichage(e);
        }

        /// <summary>
        /// Commande d'actualisation
        /// </summary>
        public Lanlavik.Windows.Input.ViewCommand ActualiserCommand
        {
            get { return base.GetValue<Lanlavik.Windows.Input.ViewCommand>(ActualiserCommandProperty); }
        }
    }
}
