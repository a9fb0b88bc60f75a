/*
 * Validates and prepares the tuple relations attached to the business class being edited. A label
 * check compares the normalized label against other relations, functions, the parent class, the
 * child tuple, neighbouring class relations and stored data definitions. Each group of checks runs
 * only while the result still has no error, so the first failing group stops the later ones.
 * Period end dates are recomputed from the next period's start date. Before saving, added,
 * modified and removed parametrage items are collected, and modified items that the current
 * version does not list get fresh formula ids.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class ClasseMetierAdministrerModule : UIItemModule<UIClasseMetierAdministrer, UIClasseMetierAdministrerView>
    {
        #region Méthodes privées
        /// <summary>
        /// Returns an empty result when the label is blank. Otherwise, errors are attached to the
        /// entity's properties through lambda expressions. A failed provider or service call is
        /// merged into the same result, and it also stops the later checks.
        /// </summary>
        private BusinessResult VerifierSaisieListeRelationNuple(RelationNupleView relationNuple)
        {
            BusinessResult br = new BusinessResult();
            // The entity is captured once so that every AddError lambda points at properties of
            // the same object.
            RelationNuple relationNuplePourBr = relationNuple.Entity;

            // The label is normalized with WithoutAccent, lowercasing in the current UI culture,
            // and trimming. Every later comparison applies the same steps to the other side,
            // sometimes trimming before lowercasing, which gives the same text.
            string libelleACI = relationNuple.Libelle.WithoutAccent().ToLower(CultureInfo.CurrentUICulture).Trim();

            // A blank or whitespace label skips every check below, so the returned result has no
            // errors.
            if (!string.IsNullOrWhiteSpace(libelleACI))
            {
                // Only other relations count, because the Id match excludes this one. They must
                // also belong to the active perimeter and share the same parent business class.
                if (this.CurrentItem.ListeRelationNuple.Any(c => !(relationNuple.Id.IsEqual(c.Id)) && c.PerimetreId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif) && relationNuple.ClasseMetierParentId.IsEqual(c.ClasseMetierParentId) && string.Equals(c.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture), libelleACI)))
                {
                    br.AddError(() => relationNuplePourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationNuple.RelationNupleExisteDeja);
                }
                else
                {
                    // A failed fetch is merged into the result, so the guard below skips all
                    // remaining checks.
                    BusinessResult<List<Fonction>> listeFonctionBr = InstanceFor<FonctionDataProvider>(FonctionDataProvider.DataProviderDescription).ObtenirListeFonction();
                    br.Merge(listeFonctionBr);
                    if (br.IsSuccess)
                    {
                        // Function codes are only lowercased here, not trimmed or passed through
                        // WithoutAccent, unlike the other comparisons.
                        if (listeFonctionBr.Value.Any(f => f.Code.ToLower(CultureInfo.CurrentUICulture).Equals(libelleACI)))
                        {
                            br.AddError(() => relationNuplePourBr.Libelle, BusinessErrorKindsApplicationParametree.NomEgaleFonction, BusinessErrorResApplicationParametree.DonneeDefinition.NomEgaleFonction);
                        }

                        // Both checks in this block run, so one call can report the parent-class
                        // clash and the unique-key error together.
                        if (br.IsSuccess)
                        {
                            if (this.CurrentItem.ListeClasseMetier.Any(c => c.Id.IsEqual(relationNuple.ClasseMetierParentId) && string.Equals(c.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture), libelleACI)))
                            {
                                br.AddError(() => relationNuplePourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationNuple.RelationNupleExisteDejaClasseMetier);
                            }

                            // A unique (key) relation is refused only while it is new, meaning
                            // IsAdded or IsAdding, and only when its parent class has EstLivree
                            // set to true. Existing relations are not rechecked.
                            if (this.CurrentItem.ListeClasseMetier.Any(c => c.Id.IsEqual(relationNuple.ClasseMetierParentId) && c.EstLivree == true && relationNuple.EstUnique == true && (((UpdatableObjectBase)relationNuple).IsAdded || ((UpdatableObjectBase)relationNuple).IsAdding)))
                            {
                                br.AddError(() => relationNuplePourBr.EstUnique, BusinessErrorKindsApplicationParametree.DonneeUtiliseeCleSurParentLivre, BusinessErrorResApplicationParametree.DonneeDefinition.DonneeUtiliseeCleSurParentLivre);
                            }
                        }

                        if (br.IsSuccess)
                        {
                            // A null child tuple passes the label check below instead of failing
                            // it.
                            BusinessResult<Nuple> listeNupleBr = InstanceFor<NupleDataProvider>(NupleDataProvider.DataProviderDescription).ObtenirNuple(relationNuple.NupleEnfantId);
                            br.Merge(listeNupleBr);
                            if (br.IsSuccess && listeNupleBr.Value != null && string.Equals(listeNupleBr.Value.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture), libelleACI))
                            {
                                br.AddError(() => relationNuplePourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationNuple.RelationNupleExisteDejaNuple);
                            }
                        }

                        if (br.IsSuccess)
                        {
                            // Collects class relations in which the parent class appears on either
                            // side, as parent or as child.
                            List<RelationClasseMetierView> listeRelationMemeParentOuEnfant = this.CurrentItem.ListeRelationClasseMetier.Where(rcm => rcm.ClasseMetierParentId.IsEqual(relationNuple.ClasseMetierParentId) || rcm.ClasseMetierEnfantId.IsEqual(relationNuple.ClasseMetierParentId)).ToList();
                            if (listeRelationMemeParentOuEnfant.Any(rcm => string.Equals(rcm.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture), libelleACI)))
                            {
                                br.AddError(() => relationNuplePourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationNuple.RelationNupleExisteDejaRelation);
                            }

                            // Filtered relations count only when they belong to one of the
                            // relations collected just above.
                            if (this.CurrentItem.ListeRelationClasseMetierFiltree.Any(rcmf => listeRelationMemeParentOuEnfant.Select(rcm => rcm.Id).Contains(rcmf.RelationClasseMetierId) && string.Equals(rcmf.Libelle.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture), libelleACI)))
                            {
                                br.AddError(() => relationNuplePourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationNuple.RelationNupleExisteDejaRelationFiltree);
                            }
                        }

                        if (br.IsSuccess)
                        {
                            // Counts data definitions whose business code equals the normalized
                            // label, for the parent class and the relation's perimeter. The second
                            // query below runs only when this count is zero, and it repeats the
                            // search for the child tuple. Both report the same error kind.
                            BusinessResult<int> donneeCoupleParam = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirNombreDonneeDefinition(new FiltreDonneeDefinition
                            {
                                CodeMetier = libelleACI,
                                ListeClasseMetierId = new List<Guid> { relationNuple.ClasseMetierParentId },
                                ListePerimetreId = new List<Guid> { relationNuple.PerimetreId }
                            }, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
                            br.Merge(donneeCoupleParam);
                            if (br.IsSuccess)
                            {
                                if (donneeCoupleParam.Value > 0)
                                {
                                    br.AddError(() => relationNuplePourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationNuple.RelationNupleExisteDejaDonneeDefinition);
                                }
                                else
                                {
                                    donneeCoupleParam = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirNombreDonneeDefinition(new FiltreDonneeDefinition
                                    {
                                        CodeMetier = libelleACI,
                                        ListeNupleId = new List<Guid> { relationNuple.NupleEnfantId },
                                        ListePerimetreId = new List<Guid> { relationNuple.PerimetreId }
                                    }, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
                                    br.Merge(donneeCoupleParam);
                                    if (br.IsSuccess)
                                    {
                                        if (donneeCoupleParam.Value > 0)
                                        {
                                            br.AddError(() => relationNuplePourBr.Libelle, BusinessErrorKindsApplicationParametree.DonneeExisteDeja, BusinessErrorResApplicationParametree.RelationNuple.RelationNupleExisteDejaDonneeDefinition);
                                        }
                                    }
                                }
                            }
                        }


                        if (br.IsSuccess)
                        {
                            // A unique relation cannot keep any parametrage whose reprise formula
                            // has a compiled expression.
                            if (relationNuple.EstUnique == true && relationNuplePourBr.ListeParametrageNuple.Any(rnp => rnp.ValeurNupleFormuleReprise.ExpressionCompilee != null))
                            {
                                br.AddError(() => relationNuplePourBr.EstUnique, BusinessErrorKindsApplicationParametree.RelationNupleCleAvecFormuleRepriseImpossible, BusinessErrorResApplicationParametree.RelationNuple.RelationNupleCleAvecFormuleRepriseImpossible);
                            }
                        }
                    }
                }
            }


            // Errors from every group that ran are returned together. A blank label returns the
            // result as it was created.
            return br;
        }

        /// <summary>
        /// Each period of the current relation ends the day before the next period starts, and the
        /// last period gets a null end. For example, if the next period starts on day D, the
        /// current one ends on D − 1. The list is not sorted here, so its order must already be
        /// chronological.
        /// </summary>
        private void DefinirDateFinPeriode()
        {
            // A null or empty parametrage list leaves every date untouched.
            if (this.CurrentItem.ListeRelationNuple.CurrentItem.ListeParametrageNuple != null && this.CurrentItem.ListeRelationNuple.CurrentItem.ListeParametrageNuple.Count > 0)
            {
                for (int i = 0; i < this.CurrentItem.ListeRelationNuple.CurrentItem.ListeParametrageNuple.Count; i++)
                {
                    var currentPeriode = this.CurrentItem.ListeRelationNuple.CurrentItem.ListeParametrageNuple[i];
                    // ElementAtOrDefault returns null after the last item, which selects the null
                    // end date. Any other following period must have a start date, or .Value
                    // throws InvalidOperationException.
                    var nextPeriode = this.CurrentItem.ListeRelationNuple.CurrentItem.ListeParametrageNuple.ElementAtOrDefault(i + 1);
                    currentPeriode.DateFinApplication = nextPeriode != null ? nextPeriode.DateDebutApplication.Value.AddDays(-1) : default(DateTime?);

                }
            }
        }

        /// <summary>
        /// The message is written only when AreEgals reports a difference, so setting the same
        /// value does not put the control into edit state.
        /// </summary>
        private static void MethodeRetourMessageUtilisateurControleSaisie(string valeur, ControleSaisieView controleSaisie)
        {
            if (!controleSaisie.MessageUtilisateur.AreEgals(valeur))
            {
                // The edit state is checked before the assignment so that the change is tracked as
                // an edit.
                controleSaisie.CheckEditState();
                controleSaisie.MessageUtilisateur = valeur;
            }
        }

        /// <summary>
        /// Goes through every relation of the current item and fills three outputs: ids of added
        /// items, ids of modified items, and the removed items themselves. It uses the
        /// change-tracking helpers of the parametrage list property.
        /// </summary>
        private void ObtenirRelationNupleParametrageAEnregitrer(out List<Guid> listeRelationNupleParametrageAjoutId, out List<Guid> listeRelationNupleParametrageModifId, out List<RelationNupleParametrage> listeRelationNupleParametrageSuppression)
        {
            listeRelationNupleParametrageAjoutId = new List<Guid>();
            listeRelationNupleParametrageModifId = new List<Guid>();
            listeRelationNupleParametrageSuppression = new List<RelationNupleParametrage>();
            // Holds the parametrage views that may need new formula ids after the version check.
            List<RelationNupleParametrageView> listeRelationNupleParametrageLocale = new List<RelationNupleParametrageView>();

            foreach (var relationNuple in this.CurrentItem.ListeRelationNuple)
            {
                listeRelationNupleParametrageAjoutId.AddRange(RelationNupleView.ListeParametrageNupleProperty.GetAddedItems(relationNuple.ListeParametrageNuple).Select(r => r.Id));
                listeRelationNupleParametrageModifId.AddRange(RelationNupleView.ListeParametrageNupleProperty.GetModifiedItems(relationNuple.ListeParametrageNuple).Select(r => r.Id));
                listeRelationNupleParametrageSuppression.AddRange(RelationNupleView.ListeParametrageNupleProperty.GetRemovedItems(relationNuple.ListeParametrageNuple));

                // Only items that existed before and were modified are kept. New items are
                // excluded because they have no earlier version.
                listeRelationNupleParametrageLocale.AddRange(relationNuple.ListeParametrageNuple.Where(p => !p.IsAdded && p.IsModified));
            }

            //Si l'id de la relation n'appartient pas a la liste renvoye dans la version en cours, c'est que cet element est dans la version precedente
            //et donc que l'element doit avoir un nouvel id.
            if (listeRelationNupleParametrageModifId.Count > 0)
            {
                // The service returns which of the modified ids belong to the version in progress.
                // Any id it does not return belongs to an earlier version.
                BusinessResult<List<Guid>> listeRelationNupleParametrageEnCoursBr = ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirListeElementIdDansVersionEnCours(listeRelationNupleParametrageModifId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
                // If the service call fails, the method returns early. The three outputs stay
                // filled, and no formula id is regenerated.
                if (!CheckBusinessResult(listeRelationNupleParametrageEnCoursBr))
                {
                    return;
                }

                //Apres avoir verifie qu'il n'y a pas d'erreur, on attribue de nouveaux id aux donnees formule
                foreach (var relationNuple in listeRelationNupleParametrageLocale.Where(p => !listeRelationNupleParametrageEnCoursBr.Value.Any(id => p.Id.Equals(id))))
                {
                    // The three formula objects each get a new Guid through SetValueWithoutEdit,
                    // so the id change does not mark them as edited.
                    relationNuple.ControleSaisie.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                    relationNuple.ValeurNupleFormuleInitialisation.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                    relationNuple.ValeurNupleFormuleReprise.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                }
            }
        }
        #endregion
    }
}
