/*
 * Supplies the command handlers, computed right properties and validation helpers for editing
 * business classes and their relations. The right properties are derived from the current item,
 * the class selected in ListeClasseMetier and the active perimeter of
 * ApplicationParametreeUIContext.DefaultContext, and some build on others. The OK command saves
 * through the module manager, passes the selected class Id to the caller's
 * ActionRetourPourSelection when one is given, and then closes the form with OK. Two validation
 * methods fill a BusinessResult: one checks a class label against other names, and one checks
 * whether relations touching a class are used by formulas.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using System.Globalization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module principal de l'administration des éléments
    /// </summary>
    public partial class ClasseMetierAdministrerModule : UIItemModule<UIClasseMetierAdministrer, UIClasseMetierAdministrerView>
    {
        #region Abonnements aux changements des proriétés

        private void LibelleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ClasseMetier, ClasseMetierView, string> e)
        {
            // The flag is raised only for classes that already existed, so renaming a class that
            // is being added or was just added leaves _rechargerFormule unchanged.
            if (!e.EntityView.IsAdding && !e.EntityView.IsAdded)
            {
                this._rechargerFormule = true;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Permet de récupérer les droits en modification sur les relations des classes de métier
        /// </summary>
        [DependOn("CurrentItem.ListeClasseMetier.Count")]
        [DependOn("CurrentItem.ListeClasseMetier.CurrentPosition")]
        public RightType DroitModificationRelationClasseMetier
        {
            // Update as soon as the current item has at least one business class; Hidden when
            // there is no current item, the list is null, or the list is empty.
            get
            {
                if (this.CurrentItem != null && this.CurrentItem.ListeClasseMetier != null && this.CurrentItem.ListeClasseMetier.Count > 0)
                {
                    return RightType.Update;
                }
                else
                {
                    return RightType.Hidden;
                }
            }
        }

        /// <summary>
        /// Permet de récupérer les droits en modification sur les relations nuples
        /// </summary>
        [DependOn("DroitModificationRelationClasseMetier")]
        [DependOn("CurrentItem.ListeClasseMetier.CurrentItem.TypeClasseMappage")]
        public RightType DroitModificationRelationNuple
        {
            get
            {
                // Hidden when there is no current item, the class-relation right is not Update, no
                // class is selected, the selected class has a TypeClasseMappage, or the class's
                // PerimetreId differs from the active perimeter. The class-relation right is
                // checked before CurrentItem.ListeClasseMetier.CurrentItem is read, because Update
                // there guarantees the list is non-null.
                if (this.CurrentItem == null || this.DroitModificationRelationClasseMetier != RightType.Update || this.CurrentItem.ListeClasseMetier.CurrentItem == null || (this.CurrentItem.ListeClasseMetier.CurrentItem.TypeClasseMappage.HasValue || !this.CurrentItem.ListeClasseMetier.CurrentItem.PerimetreId.Equals(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif)))
                {
                    return RightType.Hidden;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        /// <summary>
        /// Permet de récupérer les droits en modification sur les relations en détail
        /// </summary>
        [DependOn("CurrentItem.ListeRelationClasseMetier.CurrentPosition")]
        public bool DroitModificationDetailsRelationClasseMetier
        {
            get
            {
                // True only when a class relation is selected in ListeRelationClasseMetier; a
                // current item with no selected relation gives false.
                return this.CurrentItem != null && this.CurrentItem.ListeRelationClasseMetier.CurrentItem != null;
            }
        }

        public Guid? FiltreProcessusId
        {
            get
            {
                return this.GetValue(FiltreProcessusIdProperty);
            }
            set
            {
                this.SetValue(FiltreProcessusIdProperty, value);
            }
        }

        public bool DroitVisibiliteTypeClasseMappage
        {
            get
            {
                // Depends only on the active perimeter, not on the current item, so it carries no
                // DependOn attributes.
                return ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.Interface;
            }
        }

        [DependOn("CurrentItem.ListeClasseMetier.Count")]
        [DependOn("CurrentItem.ListeClasseMetier.CurrentPosition")]
        public bool DroitModificationRelationClasseMetierFiltree
        {
            get
            {
                // Short-circuit order matters: the first operand is Update only when CurrentItem
                // and its class list are non-null, so the second operand never dereferences a null
                // CurrentItem.
                return this.DroitModificationRelationClasseMetier == RightType.Update && this.CurrentItem.ListeClasseMetier.CurrentItem != null;
            }
        }

        #endregion

        #region Gestion des commandes

        public ViewCommand AideClasseMetierAdministrerCommand
        {
            get { return this.GetValue<ViewCommand>(AideClasseMetierAdministrerCommandProperty); }
        }

        private static void AideClasseMetierAdministrerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ClasseMetierAdministrerModule> e)
        {
            FenetreAideHelper.AfficherAide("//ApplicationParametree.Administrer.ClasseMetierAdministrerForm.AideContextuelle");
        }

        public ViewCommand ValiderCommand
        {
            get { return this.GetValue<ViewCommand>(ValiderCommandProperty); }
        }

        private static void ValiderCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ClasseMetierAdministrerModule> e)
        {
            // The return callback and the OK result run only when the default save reports
            // success; after a failed save the dialog stays open.
            if (((UIModuleManager)e.EntityView.Manager).SaveExecutedDefault(e.EntityView))
            {
                if (e.EntityView._parametre != null && e.EntityView._parametre.ActionRetourPourSelection != null)
                {
                    // The caller receives the Id of the class selected at save time, or null when
                    // no class is selected.
                    e.EntityView._parametre.ActionRetourPourSelection(e.EntityView.CurrentItem.ListeClasseMetier.CurrentItem == null ? null : (Guid?)e.EntityView.CurrentItem.ListeClasseMetier.CurrentItem.Id);
                }

                // DialogResult is set only after the return callback has run, so the callback runs
                // while the form is still open.
                UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.OK;
            }
        }

        public ViewCommand AnnulerCommand
        {
            get { return this.GetValue<ViewCommand>(AnnulerCommandProperty); }
        }

        private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ClasseMetierAdministrerModule> e)
        {
            // Closes with Cancel without saving, so pending edits in the current item are not
            // persisted by this command.
            UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.Cancel;
        }

        public ViewCommand SaisieTexteControleSaisieSaisieCommand
        {
            get { return this.GetValue<ViewCommand>(SaisieTexteControleSaisieSaisieCommandProperty); }
        }

        private static void SaisieTexteControleSaisieSaisieCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ClasseMetierAdministrerModule> e)
        {
            // The command parameter is expected to be the nuple relation whose input-control
            // message is edited.
            var relationNuple = e.Parameter as RelationNupleParametrageView;
            var donneeValeur = relationNuple.ControleSaisie;
            // The dialog opens on the current user message. The return lambda captures
            // donneeValeur so that MethodeRetourMessageUtilisateurControleSaisie receives both the
            // edited text and the object to update.
            var param = new ParamDonneeValeurForm()
            {
                Valeur = donneeValeur.MessageUtilisateur,
                ActionRetour = s => MethodeRetourMessageUtilisateurControleSaisie(s, donneeValeur),
                EstEnConsultation = e.EntityView.CurrentItem.ListeRelationNuple.CurrentItem.EstLectureSeule
            };
            // Read-only mode comes from the current row of ListeRelationNuple, not from the
            // relation passed as the parameter.
            UIFormProxy<SaisieTexteEnrichiFormProxy>.Instance.ShowDialog(param, DialogHostButton.OK);
        }

        #endregion

        public bool TestUiFormProxy
        {
            get { return _testUiFormProxy; }
            set { _testUiFormProxy = value; }
        }

        #region Methods

        /// <summary>
        /// Methode permettant de vérifier si une relation existe déjà pour une classe de métier
        /// </summary>
        /// <param name="classeMetierId">Identifiant de la classe de métier</param>
        /// <returns>Booléen indiquant l'existance d'une relation pour cette classe de métier</returns>
        private bool VerifierRelationExistePourClasseMetierId(Guid classeMetierId)
        {
            // True when the class is the parent or child of any class relation, or the parent of
            // any nuple relation. Nuple relations are matched on the parent side only.
            return this.CurrentItem.ListeRelationClasseMetier.Any(r => r.ClasseMetierParentId.IsEqual(classeMetierId)
         || r.ClasseMetierEnfantId.IsEqual(classeMetierId))
         || this.CurrentItem.ListeRelationNuple.Any(r => r.ClasseMetierParentId.IsEqual(classeMetierId));
        }

        /// <summary>
        /// Runs three checks in order: direct class relations, then filtered relations hanging off
        /// relations where the class is parent, then nuple relations where it is parent. Each check
        /// runs only if the previous ones left the result successful, and each stops at the first
        /// element used in a formula.
        /// </summary>
        private BusinessResult VerifierSupprimerRelationPourClasseMetier(Guid classeMetierId)
        {
            // On verifie si la classe par la quelle la relation se trouve est utilisée dans des formules

            BusinessResult result = new BusinessResult();

            foreach (var relationClasseMetierView in this.CurrentItem.ListeRelationClasseMetier.Where(r => r.ClasseMetierParentId.IsEqual(classeMetierId) || r.ClasseMetierEnfantId.IsEqual(classeMetierId)))
            {
                // The service is asked, for the active perimeter, which formula data reference
                // this relation Id. Its own errors are merged into the result, so a failing call
                // also stops the later checks.
                var brListeIdFormuleUsagerValeur = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeDonneeFormuleIdPourElementReferenceId(relationClasseMetierView.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                result.Merge(brListeIdFormuleUsagerValeur);

                if (this.CheckBusinessResult(brListeIdFormuleUsagerValeur) && brListeIdFormuleUsagerValeur.Value.Count > 0)
                {
                    // One error naming the relation label is enough to block the deletion, so the
                    // loop breaks instead of querying the remaining relations.
                    result.AddError(BusinessErrorKindsApplicationParametree.DonneeUtiliseeDansFormule, BusinessErrorResApplicationParametree.RelationClasseMetier.RelationUtiliseeDansFormule, relationClasseMetierView.Libelle);
                    break;
                }
            }

            if (result.IsSuccess)
            {
                // Only relations where the class is parent are kept, so filtered relations on
                // relations where it is child are not examined in this step.
                var listeRelationClasseMetierEnfantId = this.CurrentItem.ListeRelationClasseMetier.Where(r => r.ClasseMetierParentId.IsEqual(classeMetierId)).Select(r => r.Id);

                // listeRelationClasseMetierEnfantId is a deferred query, so each Contains call
                // re-enumerates ListeRelationClasseMetier.
                foreach (var relationClasseMetierFiltree in this.CurrentItem.ListeRelationClasseMetierFiltree.Where(r => listeRelationClasseMetierEnfantId.Contains(r.RelationClasseMetierId)))
                {
                    var brListeIdFormuleUsagerValeur = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeDonneeFormuleIdPourElementReferenceId(relationClasseMetierFiltree.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                    result.Merge(brListeIdFormuleUsagerValeur);

                    if (this.CheckBusinessResult(brListeIdFormuleUsagerValeur) && brListeIdFormuleUsagerValeur.Value.Count > 0)
                    {
                        result.AddError(BusinessErrorKindsApplicationParametree.DonneeUtiliseeDansFormule, BusinessErrorResApplicationParametree.RelationClasseMetier.RelationUtiliseeDansFormule, relationClasseMetierFiltree.Libelle);
                        break;
                    }
                }
            }

            if (result.IsSuccess)
            {
                foreach (var relationNupleView in this.CurrentItem.ListeRelationNuple.Where(r => r.ClasseMetierParentId.IsEqual(classeMetierId)))
                {
                    var brListeIdFormuleUsagerValeur = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeDonneeFormuleIdPourElementReferenceId(relationNupleView.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                    result.Merge(brListeIdFormuleUsagerValeur);

                    if (this.CheckBusinessResult(brListeIdFormuleUsagerValeur) && brListeIdFormuleUsagerValeur.Value.Count > 0)
                    {
                        result.AddError(BusinessErrorKindsApplicationParametree.DonneeUtiliseeDansFormule, BusinessErrorResApplicationParametree.RelationClasseMetier.RelationUtiliseeDansFormule, relationNupleView.Libelle);
                        break;
                    }
                }
            }

            // Success means no examined relation is referenced by a formula and every service call
            // succeeded.
            return result;
        }

        /// <summary>
        /// The label is checked in a fixed order, and each step runs only if the previous one found
        /// nothing: other classes in the active perimeter, the standard-description format, nuples,
        /// function codes, class relations, filtered relations, and nuple relations. The
        /// cardinality check is the exception: it adds its errors and still lets the name checks
        /// after it run.
        /// </summary>
        private BusinessResult VerifierSaisieListeClasseMetier(ClasseMetierView classeMetier)
        {
            BusinessResult result = new BusinessResult();

            // The normalised label is used for every comparison below. For example, " Client "
            // becomes "client", so another class labelled "CLIENT" in the same perimeter counts as
            // a duplicate.
            string nomEnSaisie = classeMetier.Libelle.WithoutAccent().ToLower(CultureInfo.CurrentUICulture).Trim();

            // A blank label skips every check and returns an empty, successful result.
            if (!string.IsNullOrWhiteSpace(nomEnSaisie))
            {
                var classeMetierPourBr = classeMetier.Entity;

                // Verification dans la liste des classes de métier
                if (this.CurrentItem.ListeClasseMetier.Any(c => !c.Id.IsEqual(classeMetier.Id) && c.PerimetreId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif) && c.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture).Equals(nomEnSaisie)))
                {
                    // The class compared against itself is excluded by Id, so saving an unchanged
                    // label does not report a duplicate.
                    result.AddError(() => classeMetierPourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.ClasseMetier.ClasseMetierExisteDeja);
                }
                else if (classeMetier.EstEtalon.GetValueOrDefault() && !ClasseEtalonRules.VerifierDescription(classeMetier.Description))
                {
                    // Reached only when the label is unique among classes. The description format
                    // is enforced only when EstEtalon is true; a null EstEtalon counts as false.
                    result.AddError(() => classeMetierPourBr.Description, BusinessErrorKindsApplicationParametree.FormatInvalide, BusinessErrorResApplicationParametree.ClasseMetier.FormatIncorrectDescriptionClasseMetierEtalon, classeMetierPourBr.Libelle);
                }
                else
                {
                    // Verification dans la liste des nuples
                    var brListeNuple = this.InstanceFor<NupleDataProvider>(NupleDataProvider.DataProviderDescription).ObtenirListeNuple();
                    // Errors from loading the nuples are merged, and the IsSuccess test below then
                    // skips all later checks.
                    result.Merge(brListeNuple);

                    if (result.IsSuccess)
                    {
                        if (brListeNuple.Value != null && brListeNuple.Value.Any(n => n.PerimetreId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif) && n.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture).Equals(nomEnSaisie)))
                        {
                            result.AddError(() => classeMetierPourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.ClasseMetier.ClasseMetierExisteDejaNuple);
                        }
                        else
                        {
                            // Verification dans la liste des fonctions
                            var brListeFonction = this.InstanceFor<FonctionDataProvider>(FonctionDataProvider.DataProviderDescription).ObtenirListeFonction();
                            result.Merge(brListeFonction);

                            if (result.IsSuccess)
                            {
                                // Function codes are only lowercased, not trimmed or stripped of
                                // accents, before being compared with the normalised label.
                                if (brListeFonction.Value.Any(f => f.Code.ToLower(CultureInfo.CurrentUICulture).Equals(nomEnSaisie)))
                                {
                                    result.AddError(() => classeMetierPourBr.Libelle, BusinessErrorKindsApplicationParametree.NomEgaleFonction, BusinessErrorResApplicationParametree.DonneeDefinition.NomEgaleFonction);
                                }
                                else
                                {
                                    // Materialised with ToList because it is enumerated several
                                    // times below: in the cardinality loop, in the FirstOrDefault,
                                    // and in each Contains test of the filtered-relation search.
                                    var listeRelationParentOuEnfant = this.CurrentItem.ListeRelationClasseMetier.Where(r => r.ClasseMetierParentId.IsEqual(classeMetier.Id) || r.ClasseMetierEnfantId.IsEqual(classeMetier.Id)).ToList();

                                    // Verification si une des cardinalités n'est pas satisfaite
                                    foreach (var relationClasseMetierView in listeRelationParentOuEnfant.Where(r => 
                                                ((!ObtenirEstAutoriseRelationUnX(r.ClasseMetierParentId, r.ClasseMetierEnfantId) 
                                                && (r.CardinaliteEnfant == EnumCardinalite.UnN 
                                                || r.CardinaliteEnfant == EnumCardinalite.TroisX)) 
                                                || (!ObtenirEstAutoriseRelationZeroX(r.ClasseMetierParentId) 
                                                && (r.CardinaliteEnfant == EnumCardinalite.UnUn 
                                                || r.CardinaliteEnfant == EnumCardinalite.ZeroN)))))
                                    {
                                        var nomsParentEnfant = ObtenirNomsParentEnfantRelationClasseMetier(relationClasseMetierView);
                                        result.AddError(() => classeMetierPourBr.TypeClasseMappage, BusinessErrorKindsApplicationParametree.CardinaliteNonRespectee, BusinessErrorResApplicationParametree.RelationClasseMetier.RelationClasseMetierCardinaliteIncorrecte, nomsParentEnfant.Item1, nomsParentEnfant.Item2);
                                    }

                                    // Verification dans la liste des classes de métiers en relations
                                    var relationClasseMetierExisteDejaView = listeRelationParentOuEnfant.FirstOrDefault(c => c.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture).Equals(nomEnSaisie));

                                    // A relation touching this class with the same normalised
                                    // label reports a clash that names the relation's parent and
                                    // child classes.
                                    if (relationClasseMetierExisteDejaView != null)
                                    {
                                        var nomsParentEnfant = ObtenirNomsParentEnfantRelationClasseMetier(relationClasseMetierExisteDejaView);
                                        result.AddError(() => classeMetierPourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.ClasseMetier.ClasseMetierExisteDejaRelation, nomsParentEnfant.Item1, nomsParentEnfant.Item2);
                                    }
                                    else
                                    {
                                        // Verification dans la liste des relations classe de métier filtrées
                                        var relationClasseMetierFiltreeExisteDejaView = this.CurrentItem.ListeRelationClasseMetierFiltree.FirstOrDefault(rf => listeRelationParentOuEnfant.Select(r => r.Id).Contains(rf.RelationClasseMetierId) && rf.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture).Equals(nomEnSaisie));

                                        if (relationClasseMetierFiltreeExisteDejaView != null)
                                        {
                                            // The filtered relation was matched by an Id taken
                                            // from listeRelationParentOuEnfant, a subset of
                                            // ListeRelationClasseMetier, so First always finds it
                                            // here.
                                            var relationClasseMetierView = this.CurrentItem.ListeRelationClasseMetier.First(r => r.Id.IsEqual(relationClasseMetierFiltreeExisteDejaView.RelationClasseMetierId));

                                            var nomsParentEnfant2 = ObtenirNomsParentEnfantRelationClasseMetier(relationClasseMetierView);
                                            result.AddError(() => classeMetierPourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.ClasseMetier.ClasseMetierExisteDejaRelationFiltree, nomsParentEnfant2.Item1, nomsParentEnfant2.Item2);
                                        }
                                        else
                                        {
                                            // Verification dans la liste des nuples parametrages
                                            var nupleParametrageExisteDejaView = this.CurrentItem.ListeRelationNuple.FirstOrDefault(c => c.ClasseMetierParentId.IsEqual(classeMetier.Id) && c.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture).Equals(nomEnSaisie));

                                            if (nupleParametrageExisteDejaView != null)
                                            {
                                                // First expects the parent class to be in
                                                // ListeClasseMetier and throws
                                                // InvalidOperationException otherwise. The parent Id
                                                // equals classeMetier.Id, so this is the edited
                                                // class's own label.
                                                var nomClasseMetierParent = this.CurrentItem.ListeClasseMetier.First(c => c.Id.IsEqual(nupleParametrageExisteDejaView.ClasseMetierParentId)).Libelle;
                                                // The related nuple's label is fetched through the
                                                // provider by NupleEnfantId and shown as the
                                                // relation name in the error.
                                                var nomRelation = this.InstanceFor<NupleDataProvider>(NupleDataProvider.DataProviderDescription).ObtenirNuple(nupleParametrageExisteDejaView.NupleEnfantId).Value.Libelle;

                                                result.AddError(() => classeMetierPourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.ClasseMetier.ClasseMetierExisteDejaRelation, nomClasseMetierParent, nomRelation);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Methode permettant d'obtenir les libellés du parent et de l'enfant d'une relation de classe de métier
        /// </summary>
        /// <param name="relationClasseMetierView">La relation de classe de métier</param>
        /// <returns>Les libellés du parent et de l'enfant d'une relation de classe de métier</returns>
        private Tuple<string, string> ObtenirNomsParentEnfantRelationClasseMetier(RelationClasseMetierView relationClasseMetierView)
        {
            // Both labels are looked up in ListeClasseMetier with First, so both the parent Id and
            // the child Id must belong to classes in that list, or InvalidOperationException is
            // thrown.
            return new Tuple<string, string>(this.CurrentItem.ListeClasseMetier.First(c => c.Id.IsEqual(relationClasseMetierView.ClasseMetierParentId)).Libelle, this.CurrentItem.ListeClasseMetier.First(c => c.Id.IsEqual(relationClasseMetierView.ClasseMetierEnfantId)).Libelle);
        }

        #endregion
    }
}
