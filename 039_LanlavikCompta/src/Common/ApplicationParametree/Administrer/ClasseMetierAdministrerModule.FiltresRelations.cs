namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Data;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;

    /// <summary>
    /// Classe ClasseMetierAdministrerModule qui est la classe encapsulant la logique "métier" 
    /// pour la vue  UIClasseMetierAdministrerView
    /// </summary>
    public partial class ClasseMetierAdministrerModule : UIItemModule<UIClasseMetierAdministrer, UIClasseMetierAdministrerView>
    {
        /// <summary>
        /// Méthode permettant d'appliquer le filtre 
        /// sur la classe métier principale.
        /// </summary>
        /// <param name="processusId">identifiant du processus</param>
        private void AppliquerFiltreClasseMetier(Guid? processusId)
        {
            var collectionView = CollectionViewSource.GetDefaultView(this.CurrentItem.ListeClasseMetier);
            // A null or empty process id removes the restriction and shows every class.
            collectionView.Filter = m => GuidHelper.IsNullOrEmpty(processusId) || GuidHelper.IsEqual(((ClasseMetierView)m).ProcessusId, processusId);
            // After a filter change the current item is reset to the first visible row, so the
            // detail panes follow the new selection.
            collectionView.MoveCurrentToFirst();
        }

        /// <summary>
        /// Méthode permettant d'appliquer le filtre pour les relations de classes métier dans l'application périmètre.
        /// </summary>
        /// <param name="classeMetierId">identifiant de la classe métier</param>
        private void AppliquerFiltreRelationClasseMetier(Guid classeMetierId)
        {
            var collectionView = CollectionViewSource.GetDefaultView(this.CurrentItem.ListeRelationClasseMetier);
            // A relation is shown when the current class is either its parent or its child.
            collectionView.Filter = cm => GuidHelper.IsEqual(((RelationClasseMetierView)cm).ClasseMetierParentId, classeMetierId) || GuidHelper.IsEqual(((RelationClasseMetierView)cm).ClasseMetierEnfantId, classeMetierId);
            // Besides filtering the view, each relation that touches the class is told which of
            // its two ends is the current class, so the associated class shown in the grid is the
            // other end.
            this.CurrentItem.ListeRelationClasseMetier.Where(cm => GuidHelper.IsEqual(cm.ClasseMetierParentId, classeMetierId) || GuidHelper.IsEqual(cm.ClasseMetierEnfantId, classeMetierId))
                .ForEach(rcm => rcm.SelectionnerClasseMetierAssocie(classeMetierId));
            collectionView.MoveCurrentToFirst();
        }

        /// <summary>
        /// Méthode permettant de valider les relations de classe métier.
        /// </summary>
        /// <param name="relationClasseMetier">relation de classe métier</param>
        /// <returns>résultat métier</returns>
        private BusinessResult VerifierSaisieListeRelationClasseMetier(RelationClasseMetierView relationClasseMetier)
        {
            RelationClasseMetier relationClasseMetierPourBr = relationClasseMetier.Entity;
            var resultat = new BusinessResult();
            // The label is compared after removing accents, lowering with the current UI culture
            // and trimming, so "Él " and "el" count as the same name; every list comparison below
            // normalises the other side the same way, and changing one side alone would stop
            // duplicates from being found.
            string nouveauCode = relationClasseMetier.Libelle.WithoutAccent().ToLower(CultureInfo.CurrentUICulture).Trim();
            // An empty or whitespace-only label skips every check, including the singleton rules,
            // and returns an empty result that counts as success.
            if (!string.IsNullOrWhiteSpace(nouveauCode))
            {
                // vérifier que la valeur n'est pas déjà présente pour une classe mère/fille dans la liste des Relations classe métier ou dans les fonctions
                if (this.CurrentItem.ListeRelationClasseMetier.Any(c => !GuidHelper.IsEqual(c.Id, relationClasseMetier.Id) && GuidHelper.IsEqual(c.PerimetreId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif)
                                                                  && (GuidHelper.IsEqual(c.ClasseMetierParentId, relationClasseMetier.ClasseMetierParentId) || GuidHelper.IsEqual(c.ClasseMetierParentId, relationClasseMetier.ClasseMetierEnfantId)
                                                                  || GuidHelper.IsEqual(c.ClasseMetierEnfantId, relationClasseMetier.ClasseMetierParentId) || GuidHelper.IsEqual(c.ClasseMetierEnfantId, relationClasseMetier.ClasseMetierEnfantId))
                                                                  && string.Equals((c.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture)), nouveauCode)))
                {
                    resultat.AddError(() => relationClasseMetierPourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationClasseMetier.RelationClasseMetierExisteDeja);
                }
                else
                {
                    // vérifier qu'il n'y a pas déjà une fonction ayant le même libellé (nom)
                    var listeFonctionBr = this.InstanceFor<FonctionDataProvider>(FonctionDataProvider.DataProviderDescription).ObtenirListeFonction();
                    resultat.Merge(listeFonctionBr);

                    // Function codes are only lowered, not trimmed or stripped of accents, so an
                    // accented code never equals the normalised label. The IsSuccess test also
                    // stops the lookup on Value when loading the functions failed.
                    if (resultat.IsSuccess && listeFonctionBr.Value.Any(f => string.Equals(f.Code.ToLower(CultureInfo.CurrentUICulture), nouveauCode)))
                    {
                        resultat.AddError(() => relationClasseMetierPourBr.Libelle, BusinessErrorKindsApplicationParametree.NomEgaleFonction, BusinessErrorResApplicationParametree.DonneeDefinition.NomEgaleFonction);
                    }

                    // vérifier que l'utilisateur ne rentre pas la même valeur que le nom (libellé) de la classe métier liée à cette relation
                    if (resultat.IsSuccess && this.CurrentItem.ListeClasseMetier.Any(c => (GuidHelper.IsEqual(c.Id, relationClasseMetier.ClasseMetierParentId) || GuidHelper.IsEqual(c.Id, relationClasseMetier.ClasseMetierEnfantId))
                                                                                    && string.Equals((c.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture)), nouveauCode)))
                    {
                        resultat.AddError(() => relationClasseMetierPourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationClasseMetier.RelationClasseMetierExisteDejaClasseMetier);
                    }

                    // vérifier que la valeur n'est pas déjà présente pour une classe mère/fille dans la liste des Relations classe métier filtrée
                    if (resultat.IsSuccess)
                    {
                        var listeRelationMemeParentOuEnfant = this.ObtenirListeRelationClasseMetierMemeParentOuEnfant(relationClasseMetier);
                        // The Select inside Any rebuilds the id list for every filtered relation,
                        // and listeRelationMemeParentOuEnfant is itself a deferred query here, so
                        // the full relation list is scanned again on each item; materialising it
                        // with ToList, as the filtered-relation check does, keeps the same result.
                        if (this.CurrentItem.ListeRelationClasseMetierFiltree.Any(rcmf => listeRelationMemeParentOuEnfant.Select(rcm => rcm.Id).Contains(rcmf.RelationClasseMetierId)
                                                                                       && string.Equals((rcmf.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture)), nouveauCode)))
                        {
                            resultat.AddError(() => relationClasseMetierPourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationClasseMetier.RelationClasseMetierExisteDejaRelationFiltree);
                        }
                    }

                    // vérifier que la valeur n'est pas déjà présente pour une classe mère/fille dans la liste des relations nuple
                    if (resultat.IsSuccess && this.CurrentItem.ListeRelationNuple.Any(c => (GuidHelper.IsEqual(c.ClasseMetierParentId, relationClasseMetier.ClasseMetierParentId) || GuidHelper.IsEqual(c.ClasseMetierParentId, relationClasseMetier.ClasseMetierEnfantId))
                                                                                        && string.Equals((c.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture)), nouveauCode)))
                    {
                        resultat.AddError(() => relationClasseMetierPourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationClasseMetier.RelationClasseMetierExisteDejaRelation);
                    }

                    // vérifier qu'il n'y a pas déjà une donnée définition dans l'application
                    if (resultat.IsSuccess)
                    {
                        // This service call is the last naming check, so the server is only asked
                        // when every local list has passed; a count above zero means a data
                        // definition already uses the code for one of the two classes in the
                        // active scope.
                        var resultatNombreDonneeDefinition = ServiceProviderHelper<IParametrerDonneesService>.Instance
                            .ObtenirNombreDonneeDefinition(new FiltreDonneeDefinition()
                            {
                                CodeMetier = nouveauCode,
                                ListeClasseMetierId = new System.Collections.Generic.List<System.Guid>() { relationClasseMetier.ClasseMetierEnfantId, relationClasseMetier.ClasseMetierParentId },
                                ListePerimetreId = new System.Collections.Generic.List<System.Guid>() { UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif }
                            }, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
                        resultat.Merge(resultatNombreDonneeDefinition);
                        if (resultat.IsSuccess && resultatNombreDonneeDefinition.Value > 0)
                        {
                            resultat.AddError(() => relationClasseMetierPourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationClasseMetier.RelationClasseMetierExisteDejaDonneeDefinition);
                        }
                    }

                    // vérifier que la classe fille dans les relations classes métier ne peut pas être singleton
                    ClasseMetierView classeMetierFille = this.CurrentItem.ListeClasseMetier.FirstOrDefault(c => object.Equals(c.Id, relationClasseMetier.ClasseMetierEnfantId));
                    if (classeMetierFille != null && classeMetierFille.EstSingleton.HasValue && classeMetierFille.EstSingleton.Value)
                    {
                        resultat.AddError(() => relationClasseMetier.ClasseMetierMerePourSelectionId, BusinessErrorKindsApplicationParametree.ModificationNonAutorisee, BusinessErrorResApplicationParametree.RelationClasseMetier.RelationClasseSingletonFilleImpossible);
                    }
                    else if (relationClasseMetier.CardinaliteParent.HasValue)
                    {
                        // vérifier que la cardinalité parent est correcte si la classe mère est singleton
                        if (!this.ControlerCardinaliteMerePourSingleton(relationClasseMetier.ClasseMetierMerePourSelectionId, relationClasseMetier.CardinaliteParent.Value))
                        {
                            resultat.AddError(() => relationClasseMetier.CardinaliteParent, BusinessErrorKindsApplicationParametree.ModificationNonAutorisee, BusinessErrorResApplicationParametree.RelationClasseMetier.RelationClasseSingletonCardinaliteImpossible);
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Méthode permettant de controler la cardinalité de la classe en cours par rapport à la classe mère si la classe mère est singleton.
        /// </summary>
        /// <param name="classeMetierMereId">identifiant de la classe métier mère</param>
        /// <param name="cardinaliteChoisie">la cardinalité renseignée par rapport à la classe mère</param>
        /// <returns>indique si la cardinalité est autorisée</returns>
        private bool ControlerCardinaliteMerePourSingleton(Guid classeMetierMereId, EnumCardinalite cardinaliteChoisie)
        {
            // An unknown parent id, or an EstSingleton that is null or false, lets any cardinality
            // through; only a singleton parent limits the choice to a unit cardinality.
            ClasseMetierView classeMetierMere = this.CurrentItem.ListeClasseMetier.FirstOrDefault(c => object.Equals(c.Id, classeMetierMereId));
            if (classeMetierMere != null && classeMetierMere.EstSingleton.HasValue && classeMetierMere.EstSingleton.Value)
            {
                return EnumCardinaliteHelper.EstUnitaire(cardinaliteChoisie);
            }

            return true;
        }

        /// <summary>
        /// Méthode permettant de filtrer les relations de classes métier filtrées en fonction de la classe métier en cours
        /// </summary>
        /// <param name="classeMetierId">id de la classe métier en cours</param>
        private void AppliquerFiltreRelationClasseMetierFiltree(Guid classeMetierId)
        {
            // The query is deferred: it is re-evaluated against ListeRelationClasseMetier each
            // time the filter runs, so a relation added later under this parent class appears
            // without resetting the filter, but each evaluation scans the whole list once per
            // filtered item.
            var listeRelationClasseMetierId = this.CurrentItem.ListeRelationClasseMetier.Where(cm => GuidHelper.IsEqual(cm.ClasseMetierParentId, classeMetierId))
                .Select(rcmv => rcmv.Id);
            var collectionView = CollectionViewSource.GetDefaultView(this.CurrentItem.ListeRelationClasseMetierFiltree);
            collectionView.Filter = rcmf => listeRelationClasseMetierId.Contains(((RelationClasseMetierFiltreeView)rcmf).RelationClasseMetierId);
            collectionView.MoveCurrentToFirst();
        }

        /// <summary>
        /// Méthode permettant de vérifier le libelle de relation de classe métier filtrées
        /// </summary>
        /// <param name="relationClasseMetierFiltree">relation de classe métier filtrée</param>
        /// <returns>résultat de la méthode</returns>
        private BusinessResult VerifierSaisieListeRelationClasseMetierFiltree(RelationClasseMetierFiltreeView relationClasseMetierFiltree)
        {
            RelationClasseMetierFiltree relationClasseMetierFiltreePourBr = relationClasseMetierFiltree.Entity;
            var resultat = new BusinessResult();
            string nouveauCode = relationClasseMetierFiltree.Libelle.WithoutAccent().ToLower(CultureInfo.CurrentUICulture).Trim();
            if (!string.IsNullOrWhiteSpace(nouveauCode))
            {
                // A filtered relation whose base relation is not in the list skips every check and
                // is accepted.
                var relationClasseMetierView = this.CurrentItem.ListeRelationClasseMetier.FirstOrDefault(r => GuidHelper.IsEqual(r.Id, relationClasseMetierFiltree.RelationClasseMetierId));
                if (relationClasseMetierView != null)
                {
                    // ToList evaluates the related relations once, since the list is read both for
                    // the duplicate test and for the relation-name check below.
                    var listeRelationMemeParentOuEnfant = this.ObtenirListeRelationClasseMetierMemeParentOuEnfant(relationClasseMetierView).ToList();
                    // vérifier que la valeur n`est pas déjà présente pour une classe mère / fille dans la liste des Relations classe métier filtrée
                    if (this.CurrentItem.ListeRelationClasseMetierFiltree.Any(rcmf => !GuidHelper.IsEqual(rcmf.Id, relationClasseMetierFiltree.Id)
                                                                                   && listeRelationMemeParentOuEnfant.Select(rcm => rcm.Id).Contains(rcmf.RelationClasseMetierId)
                                                                                   && string.Equals((rcmf.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture)), nouveauCode)))
                    {
                        resultat.AddError(() => relationClasseMetierFiltreePourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationClasseMetierFiltree.RelationClasseMetierFiltreeExisteDeja);
                    }
                    else
                    {
                        // vérifier qu'il n'y a pas déjà une fonction ayant le même libellé (nom)
                        var listeFonctionBr = this.InstanceFor<FonctionDataProvider>(FonctionDataProvider.DataProviderDescription).ObtenirListeFonction();
                        resultat.Merge(listeFonctionBr);

                        if (resultat.IsSuccess && listeFonctionBr.Value.Any(f => string.Equals(f.Code.ToLower(CultureInfo.CurrentUICulture), nouveauCode)))
                        {
                            resultat.AddError(() => relationClasseMetierFiltreePourBr.Libelle, BusinessErrorKindsApplicationParametree.NomEgaleFonction, BusinessErrorResApplicationParametree.DonneeDefinition.NomEgaleFonction);
                        }

                        // vérifier que l'utilisateur ne rentre pas la même valeur que le nom (libellé) de la classe métier liée à cette relation
                        if (resultat.IsSuccess && this.CurrentItem.ListeClasseMetier.Any(c => (GuidHelper.IsEqual(c.Id, relationClasseMetierView.ClasseMetierParentId) || GuidHelper.IsEqual(c.Id, relationClasseMetierView.ClasseMetierEnfantId))
                                                                                        && string.Equals((c.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture)), nouveauCode)))
                        {
                            resultat.AddError(() => relationClasseMetierFiltreePourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationClasseMetierFiltree.RelationClasseMetierFiltreeExisteDejaClasseMetier);
                        }

                        // vérifier que la valeur n'est pas déjà présente pour une classe mère/fille dans la liste des Relations classe métier
                        if (resultat.IsSuccess && listeRelationMemeParentOuEnfant.Any(rcm => string.Equals(rcm.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture), nouveauCode)))
                        {
                            resultat.AddError(() => relationClasseMetierFiltreePourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationClasseMetierFiltree.RelationClasseMetierFiltreeExisteDejaRelation);
                        }

                        // vérifier que la valeur n'est pas déjà présente pour une classe mère/fille dans la liste des relations nuple
                        if (resultat.IsSuccess && this.CurrentItem.ListeRelationNuple.Any(rn => (GuidHelper.IsEqual(rn.ClasseMetierParentId, relationClasseMetierView.ClasseMetierParentId) || GuidHelper.IsEqual(rn.ClasseMetierParentId, relationClasseMetierView.ClasseMetierEnfantId))
                                                                                            && string.Equals((rn.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture)), nouveauCode)))
                        {
                            resultat.AddError(() => relationClasseMetierFiltreePourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationClasseMetierFiltree.RelationClasseMetierFiltreeExisteDejaRelationNuple);
                        }

                        // vérifier qu'il n'y a pas déjà une donnée définition dans l'application
                        if (resultat.IsSuccess)
                        {
                            var resultatNombreDonneeDefinition = ServiceProviderHelper<IParametrerDonneesService>.Instance
                            .ObtenirNombreDonneeDefinition(new FiltreDonneeDefinition()
                            {
                                CodeMetier = nouveauCode,
                                ListeClasseMetierId = new System.Collections.Generic.List<System.Guid>() { relationClasseMetierView.ClasseMetierEnfantId, relationClasseMetierView.ClasseMetierParentId },
                                ListePerimetreId = new System.Collections.Generic.List<System.Guid>() { UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif }
                            }, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
                            resultat.Merge(resultatNombreDonneeDefinition);
                            if (resultat.IsSuccess && resultatNombreDonneeDefinition.Value > 0)
                            {
                                resultat.AddError(() => relationClasseMetierFiltreePourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationClasseMetierFiltree.RelationClasseMetierFiltreeExisteDejaDonneeDefinition);
                            }
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Méthode permettant d'obtenir la liste des relations de classes métier qui ont une mère/fille égale à la relation de classe métier.
        /// </summary>
        /// <param name="relationClasseMetier">relation de classe métier en cours</param>
        /// <returns>la liste des relations de classes métier en lien avec la relation de classe métier donnée</returns>
        private IEnumerable<RelationClasseMetierView> ObtenirListeRelationClasseMetierMemeParentOuEnfant(RelationClasseMetierView relationClasseMetier)
        {
            // Only relations of the active scope are kept; the edited relation itself is included,
            // since its ends match its own ends.
            return this.CurrentItem.ListeRelationClasseMetier
                            .Where(rcm => GuidHelper.IsEqual(rcm.PerimetreId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif)
                                       && (GuidHelper.IsEqual(rcm.ClasseMetierParentId, relationClasseMetier.ClasseMetierParentId) || GuidHelper.IsEqual(rcm.ClasseMetierParentId, relationClasseMetier.ClasseMetierEnfantId)
                                       || GuidHelper.IsEqual(rcm.ClasseMetierEnfantId, relationClasseMetier.ClasseMetierParentId) || GuidHelper.IsEqual(rcm.ClasseMetierEnfantId, relationClasseMetier.ClasseMetierEnfantId)));
        }

        /// <summary>
        /// Méthode permettant d'appliquer le filtre pour les relations nuple en fonction de la classe métier parent donnée.
        /// </summary>
        /// <param name="classeMetierId">identifiant de la classe métier parent</param>
        private void AppliquerFiltreRelationNuple(Guid classeMetierId)
        {
            var collectionView = CollectionViewSource.GetDefaultView(this.CurrentItem.ListeRelationNuple);
            // Only n-ary relations whose parent is the chosen class are shown.
            collectionView.Filter = cm => GuidHelper.IsEqual(((RelationNupleView)cm).ClasseMetierParentId, classeMetierId);
            collectionView.MoveCurrentToFirst();
        }
    }
}
