using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Views;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions
{
    /// <summary>
    /// Module pour l'arbre de navigation de l'écran Mes éditions
    /// </summary>
    public class MesEditionsArbreModule : ArbreModuleBase<MesEditionsArbreModule, MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView>
    {
        /// <summary>
        /// Récupère la liste des chapitres (a partir des noeuds de l'arbre).
        /// </summary>
        /// <returns>Liste des chapitres</returns>
        public List<MesEditionsChapitre> ObtenirListeChapitres()
        {
            // Nodes marked EstRepriseParamEtalon are left out of the returned chapters.
            List<MesEditionsNoeudArbreUI> listeNotFavoriNoeudArbreUI = CurrentEntities.Where(noeud => !noeud.EstRepriseParamEtalon).ToList();
            return MesEditionsUITransformation.ListeNoeudArbreUIVersListeChapitre(listeNotFavoriNoeudArbreUI);
        }
        /// <summary>
        /// Ajouter un chapitre à la liste CurrentItems
        /// </summary>
        /// <param name="nouveauChapitre">Chapitre à ajouter</param>
        public void AjouterChapitre(MesEditionsChapitre nouveauChapitre)
        {
            var noeud = MesEditionsUITransformation.ChapitreVersNoeudArbreUI(nouveauChapitre);
            // Appends after every existing chapter: with 3 chapters the new one gets NoOrdre 4.
            noeud.NoOrdre = CurrentEntities.Count + 1;
            CurrentItems.AddEntity(noeud);
        }
        /// <summary>
        /// Ajouter un chapitre en avant-dernière position (avant le chapitre Favori) à la liste CurrentItems
        /// </summary>
        /// <param name="nouveauChapitre">Chapitre à ajouter</param>
        public void AjouterChapitreAvantFavori(MesEditionsChapitre nouveauChapitre)
        {
            var noeud = MesEditionsUITransformation.ChapitreVersNoeudArbreUI(nouveauChapitre);
            // With 4 chapters, the last being the favourite, the new chapter gets NoOrdre 4 and is
            // inserted at index 3, just before the favourite.
            noeud.NoOrdre = CurrentEntities.Count;

            //Le chapitre Favori devant forcément être en dernière position, on décale son numéro d'ordre.
            CurrentItems.InsertEntity(CurrentEntities.Count - 1, noeud);
        }
        /// <summary>
        /// Ajouter un chapitre et décale les numéros d'ordre
        /// </summary>
        /// <param name="indice">indice (à partir de 0)</param>
        /// <param name="nouveauChapitre">Chapitre à ajouter</param>
        /// <returns>Vrai si le chapitre a été ajouté, faux sinon</returns>
        public bool InsererChapitre(int indice, MesEditionsChapitre nouveauChapitre)
        {
            bool resultatInserer = false;
            // indice may equal Count, which appends at the end; any other out-of-range value
            // leaves the list unchanged and returns false.
            if (0 <= indice && indice <= CurrentItems.Count)
            {
                var noeud = MesEditionsUITransformation.ChapitreVersNoeudArbreUI(nouveauChapitre);
                CurrentItems.InsertEntity(indice, noeud);
                //remplir les num ordre
                RenumeroterChapitres();
                resultatInserer = true;
            }
            return resultatInserer;
        }
        /// <summary>
        /// Modifier un chapitre déjà existant dans la liste CurrentItems
        /// </summary>
        /// <param name="chapitreAModifier">Chapitre à modifier</param>
        /// <param name="chapitreCourant">Chapitre avec les nouvelles valeurs</param>
        public void ModifierChapitre(MesEditionsNoeudArbreUIView chapitreAModifier, MesEditionsChapitre chapitreCourant)
        {
            try
            {
                chapitreAModifier.BeginEdit();
                chapitreAModifier.Libelle = chapitreCourant.Libelle;
                chapitreAModifier.EndEdit();
            }
            catch (ValidationViewException vExKO)
            {
                // A validation failure while renaming is reported as an unexpected business error
                // rather than passed on to the caller.
                CheckBusinessError(COBusinessErrorKinds.ErreurInattendue, vExKO.Message);
            }
        }
        /// <summary>
        /// Supprimer un chapitre de la liste CurrentItems
        /// </summary>
        /// <param name="chapitreASupprimer"></param>
        public void SupprimerChapitre(MesEditionsNoeudArbreUIView chapitreASupprimer)
        {
            // The remaining chapters are renumbered so positions stay 1-based and without gaps.
            CurrentItems.Remove(chapitreASupprimer);
            RenumeroterChapitres();
        }
        /// <summary>
        /// Sélectionne un chapitre
        /// </summary>
        /// <param name="chapitreId">ID du chapitre à sélectionner</param>
        public void SelectionnerChapitre(Guid chapitreId)
        {
            foreach (var chapitreItem in CurrentItems)
            {
                if (GuidHelper.IsEqual(chapitreItem.Id, chapitreId))
                {
                    NoeudSelectionne = chapitreItem;
                    break;
                }
            }
        }
        /// <summary>
        /// Ajouter une édition à un chapitre.
        /// </summary>
        /// <param name="chapitreId">Guid du chapitre</param>
        /// <param name="nouvelleEdition">Edition à ajouter</param>
        public bool AjouterEdition(Guid chapitreId, MesEditionsEtat nouvelleEdition)
        {
            bool resultatAjouter = false;
            foreach (var chapitreItem in CurrentItems)
            {
                if (GuidHelper.IsEqual(chapitreItem.Id, chapitreId))
                {
                    // The new report gets the next number in the chapter: with 2 reports it gets
                    // NoOrdre 3. This is set before converting so the node carries the number.
                    nouvelleEdition.NoOrdre = chapitreItem.ListeNoeudEnfant.Count + 1;
                    var noeud = MesEditionsUITransformation.EtatVersNoeudArbreUI(nouvelleEdition);
                    chapitreItem.ListeNoeudEnfant.AddEntity(noeud);
                    resultatAjouter = true;
                    break;
                }
            }
            // False when no chapter has that id; the report is then not added anywhere.
            return resultatAjouter;
        }
        /// <summary>
        /// Modifier une édition.
        /// </summary>
        /// <param name="ancienChapitre">Ancien chapitre</param>
        /// <param name="nouveauChapitreId">Id du nouveau chapitre</param>
        /// <param name="editionModifiee">Edition modifiée</param>
        /// <param name="listeEtatsGenerables">Liste des IG</param>
        public bool ModifierEdition(MesEditionsNoeudArbreUIView ancienChapitre, Guid nouveauChapitreId, MesEditionsEtat editionModifiee, List<Etat> listeEtatsGenerables)
        {
            bool resultatModifier = false;
            if (GuidHelper.IsEqual(ancienChapitre.Id, nouveauChapitreId))
            {
                // NoOrdre is 1-based, so NoOrdre - 1 is the child's index; this holds only while
                // RenumeroterEditions keeps the child order and numbers in step after each
                // removal.
                MesEditionsNoeudArbreUIView viewAModifier = ancienChapitre.ListeNoeudEnfant[editionModifiee.NoOrdre - 1];
                try
                {
                    viewAModifier.Etat.BeginEdit();

                    viewAModifier.Libelle = editionModifiee.Libelle;
                    viewAModifier.EstGenerable = editionModifiee.EstGenerable;

                    viewAModifier.Etat.Libelle = editionModifiee.Libelle;
                    viewAModifier.Etat.TypeEtat = editionModifiee.TypeEtat;
                    viewAModifier.Etat.EtatCode = editionModifiee.EtatCode;
                    viewAModifier.Etat.PerimetreId = editionModifiee.PerimetreId;
                    viewAModifier.Etat.Criteres = editionModifiee.Criteres;

                    viewAModifier.Etat.EstGenerable = editionModifiee.EstGenerable;

                    //Recuperation de la cle de l'etat
                    if (viewAModifier.Etat.PossedeCleEtatComplete())
                    {
                        // The definition is reused from the list only when type, code and
                        // perimeter all match; otherwise it is loaded from the report-generation
                        // service.
                        Etat etat = listeEtatsGenerables.Find(etatGen => etatGen.TypeEtat == viewAModifier.Etat.TypeEtat && string.Equals(etatGen.Code, viewAModifier.Etat.EtatCode) && GuidHelper.IsEqual(etatGen.PerimetreId, viewAModifier.Etat.PerimetreId));
                        if (etat == null)
                        {
                            // Test-folder status is read only for company folders with a value
                            // set; in every other case the request is sent as a non-test folder.
                            Dossier dossier = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant;
                            var parametresEtatIndisponible = new ParametresChargementEtat
                            {
                                DossierId = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                                EstDossierTest = dossier.EstEntreprise && dossier.DossierEntreprise.EstDossierDeTest.HasValue ? dossier.DossierEntreprise.EstDossierDeTest.Value : false,
                                TypeEtat = viewAModifier.Etat.TypeEtat.Value,
                                EtatCode = viewAModifier.Etat.EtatCode,
                                PerimetreId = viewAModifier.Etat.PerimetreId.Value
                            };

                            IGEEtatStreamingService serviceEtat = Lanlavik.ServiceModel.ServiceProviderHelper<IGEEtatStreamingService>.Instance;
                            try
                            {
                                // A failed business result clears GEEtat rather than keeping the
                                // earlier definition, so the node never shows a definition for an
                                // older key.
                                using (EtatStreaming etatStrm = serviceEtat.ChargerEtat(parametresEtatIndisponible))
                                {
                                    if (CheckBusinessResult(etatStrm.Br))
                                    {
                                        viewAModifier.Etat.GEEtat = etatStrm.Etat;
                                    }
                                    else
                                    {
                                        viewAModifier.Etat.GEEtat = null;
                                    }
                                }
                            }
                            finally
                            {
                                // The streaming service is released in finally, so it is freed
                                // even when loading the report or checking the result throws.
                                ServiceStreamingHelper.LibererServiceStreaming(serviceEtat);
                            }
                        }
                        else
                        {
                            viewAModifier.Etat.GEEtat = etat;
                        }
                    }
                    else
                    {
                        viewAModifier.Etat.GEEtat = null;
                    }

                    // EndEdit is called on the node, not on Etat, which was the object opened with
                    // BeginEdit above.
                    viewAModifier.EndEdit();
                    resultatModifier = true;
                }
                catch (ValidationViewException vExKO)
                {
                    CheckBusinessError(COBusinessErrorKinds.ErreurInattendue, vExKO.Message);
                }
            }
            else
            {
                //On a changé l'édition de chapitre
                SupprimerEdition(ancienChapitre, editionModifiee.NoOrdre);
                resultatModifier = AjouterEdition(nouveauChapitreId, editionModifiee);
            }

            return resultatModifier;
        }
        /// <summary>
        /// Supprimer une édition
        /// </summary>
        /// <param name="chapitre">Chapitre parent</param>
        /// <param name="noOrdre">Numéro d'ordre de l'édition à supprimer</param>
        public static void SupprimerEdition(MesEditionsNoeudArbreUIView chapitre, int noOrdre)
        {
            // Numbers of 0 or below are ignored; a number above the child count makes RemoveAt
            // throw.
            if (noOrdre > 0)
            {
                chapitre.ListeNoeudEnfant.RemoveAt(noOrdre - 1);
                RenumeroterEditions(chapitre);
            }
        }
        /// <summary>
        /// Sélectionne une édition
        /// </summary>
        /// <param name="chapitreId">ID du chapitre parent</param>
        /// <param name="editionId">ID de l'édition à sélectionner</param>
        public void SelectionnerEdition(Guid chapitreId, Guid editionId)
        {
            bool trouve = false;
            foreach (var chapitreItem in CurrentItems)
            {
                if (GuidHelper.IsEqual(chapitreItem.Id, chapitreId))
                {
                    foreach (var editionItem in chapitreItem.ListeNoeudEnfant)
                    {
                        if (GuidHelper.IsEqual(editionItem.Id, editionId))
                        {
                            // A deleted node is cleared first, before the new node is set as the
                            // selection.
                            if (NoeudSelectionne != null && NoeudSelectionne.IsDeleted)
                            {
                                NoeudSelectionne = null;
                            }
                            NoeudSelectionne = editionItem;
                            trouve = true;
                            break;
                        }
                    }
                }
                // The outer loop stops once the report is found; chapter ids are expected to be
                // unique.
                if (trouve)
                {
                    break;
                }
            }
        }
        /// <summary>
        /// Récupère le chapitre courant depuis l'arbre
        /// </summary>
        /// <returns>Chapitre</returns>
        public MesEditionsChapitre ObtenirChapitreCourant()
        {
            MesEditionsChapitre chapitreCourant = null;
            if (NoeudSelectionne != null)
            {
                // Returns null when nothing is selected or when EstEtat has no value.
                if (NoeudSelectionne.EstEtat.HasValue)
                {
                    if (!NoeudSelectionne.EstEtat.Value)
                    {
                        chapitreCourant = MesEditionsUITransformation.NoeudArbreUIVersChapitre(NoeudSelectionne.Entity);
                    }
                    else
                    {
                        // For a selected report, its parent chapter is returned; the parent is
                        // taken to be a MesEditionsNoeudArbreUIView.
                        chapitreCourant = MesEditionsUITransformation.NoeudArbreUIVersChapitre(((MesEditionsNoeudArbreUIView)NoeudSelectionne.ParentView).Entity);
                    }
                }
            }
            return chapitreCourant;
        }
        /// <summary>
        /// Permet d'échanger l'ordre des chapitres source et cible
        /// </summary>
        /// <param name="chapitreSource">Chapitre source</param>
        /// <param name="chapitreCible">Chapitre cible</param>
        /// <returns>True si s'est pass?, false sinon</returns>
        public bool EchangerOrdreChapitres(MesEditionsNoeudArbreUIView chapitreSource, MesEditionsNoeudArbreUIView chapitreCible)
        {
            bool resultat = false;

            try
            {
                chapitreCible.BeginEdit();
                chapitreSource.BeginEdit();

                // The cast fails when the target's NoOrdre has no value.
                int noOrdre = (int)chapitreCible.NoOrdre;
                chapitreCible.NoOrdre = chapitreSource.NoOrdre;
                chapitreSource.NoOrdre = noOrdre;

                chapitreCible.EndEdit();
                chapitreSource.EndEdit();

                // Swapping numbers alone does not move items; sorting puts the displayed list into
                // the new order.
                TrierChapitres();
                resultat = true;
            }
            catch (ValidationViewException vExKO)
            {
                CheckBusinessError(COBusinessErrorKinds.ErreurInattendue, vExKO.Message);
            }

            return resultat;
        }
        /// <summary>
        /// Permet d'échanger l'ordre des éditions source et cible
        /// </summary>
        /// <param name="editionSource">Edition source</param>
        /// <param name="editionCible">Edition cible</param>
        /// <returns>True si s'est pass?, false sinon</returns>
        public bool EchangerOrdreEditions(MesEditionsNoeudArbreUIView editionSource, MesEditionsNoeudArbreUIView editionCible)
        {
            bool resultat = false;

            try
            {
                // The target's number is read before any change, because it is overwritten a few
                // lines below.
                var noOrdre = editionCible.NoOrdre.Value;

                editionSource.Etat.BeginEdit();
                editionCible.Etat.BeginEdit();

                editionCible.NoOrdre = editionSource.NoOrdre;
                editionCible.Etat.NoOrdre = editionSource.NoOrdre;

                editionSource.NoOrdre = noOrdre;
                editionSource.Etat.NoOrdre = noOrdre;

                editionSource.EndEdit();
                editionCible.EndEdit();

                var parentView = editionCible.ParentView as MesEditionsNoeudArbreUIView;
                // Edition cible.ParentView toujours du même type => cast sans problème.
                parentView.Entity.ListeNoeudEnfant.Sort((x, y) => x.NoOrdre.CompareTo(y.NoOrdre));

                parentView.EndEdit();
                parentView.Refresh();

                resultat = true;
            }
            catch (ValidationViewException vExKO)
            {
                CheckBusinessError(COBusinessErrorKinds.ErreurInattendue, vExKO.Message);
            }

            return resultat;
        }
        /// <summary>
        /// Trie des chapitres, action : les chapitres sont maintenant trié par num d'ordre et la liste CurrentItems
        /// est rafraichie.
        /// </summary>
        private void TrierChapitres()
        {
            // The sort is done on the entities, so CurrentItems must be refreshed afterwards for
            // the view to show the new order.
            CurrentEntities.Sort((x, y) => x.NoOrdre.CompareTo(y.NoOrdre));
            CurrentItems.Refresh();
        }
        /// <summary>
        /// Renumérote les chapitres en fonction de leurs positions dans la liste CurrentItems
        /// </summary>
        private void RenumeroterChapitres()
        {
            for (int i = 0; i < CurrentItems.Count; i++)
            {
                // Only nodes whose EstFavoriDossier is known and false are renumbered; favourite
                // nodes, and nodes with no value, keep their own NoOrdre, so that position i + 1
                // may be skipped in the numbering.
                if (CurrentItems[i].EstFavoriDossier.HasValue && !CurrentItems[i].EstFavoriDossier.Value)
                {
                    // SetValueWithoutEdit writes the position without opening an edit, so
                    // renumbering goes around the BeginEdit/EndEdit cycle.
                    CurrentItems[i].SetValueWithoutEdit(MesEditionsNoeudArbreUIView.NoOrdreProperty, i + 1);
                }
            }
        }
        /// <summary>
        /// Renumérote les éditions en fonction de leurs positions dans la liste CurrentItems
        /// </summary>
        /// <param name="chapitre">Chapitre</param>
        private static void RenumeroterEditions(MesEditionsNoeudArbreUIView chapitre)
        {
            for (int i = 0; i < chapitre.ListeNoeudEnfant.Count; i++)
            {
                // The node and its Etat both carry NoOrdre; both get the same 1-based position so
                // index lookups and saved order agree.
                chapitre.ListeNoeudEnfant[i].SetValueWithoutEdit(MesEditionsNoeudArbreUIView.NoOrdreProperty, i + 1);
                chapitre.ListeNoeudEnfant[i].Etat.SetValueWithoutEdit(MesEditionsEtatView.NoOrdreProperty, i + 1);
            }
        }
    }
}
