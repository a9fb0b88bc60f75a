using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MODEL=Lanlavik.Compta.ComptaGenerale.Editions.MesEditions;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Modales;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Views;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System.Windows.Media;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using IDF = Lanlavik.Compta.Common.IdentifiantsFonctionnalites;
using Lanlavik.Windows.Commands;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using COERR=Lanlavik.Compta.Common.COBusinessErrorKinds;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.UIRules {
    /// <summary>
    /// Classe contenant les méthodes pour l'UI des règles de gestion.
    /// </summary>
    public static class MesEditionsUIRules {

        #region ObtientCouleurLibelleNoeud

        /// <summary>
        /// Permet de définir la couleur d'un noeud de l'arbre
        /// </summary>
        /// <returns></returns>
        public static Brush ObtientCouleurLibelleNoeud(MesEditionsNoeudArbreUIView noeud) {
            // Black is the default for report nodes that are generable and for menu pointers that
            // have at least one generable child.
            Brush result = Brushes.Black;

            // A null EstEtat counts as a report node, so it falls through to the generability
            // check below.
            if (noeud.EstEtat.HasValue && (noeud.EstEtat == false)) {
                // Pointeur Menu
                if (noeud.EstFavoriDossier.HasValue && noeud.EstFavoriDossier.Value) {
                    // A folder favourite stays black only inside a customised folder; otherwise it
                    // is shown in CornflowerBlue whatever its children are.
                    result = noeud.EstDansDossierPersonnalise ? Brushes.Black : Brushes.CornflowerBlue;
                }
                else if (noeud.ListeNoeudEnfant.IsEmpty()
                    || noeud.ListeNoeudEnfant.Where(etat => etat.EstGenerable.HasValue && etat.EstGenerable.Value).IsEmpty()) {
                    // Pointeur Menu - Favori Dossier : Noeud non générable par le dossier actif
                    result = Brushes.Gray;
                }
            } else if (noeud.EstGenerable.HasValue && !noeud.EstGenerable.Value) {
                // Favori UT : Noeud non généralble
                result = Brushes.Gray;
            }

            // A report node whose EstGenerable is null keeps the default black, as only an
            // explicit false greys it.
            return result;

        }

        #endregion ObtientCouleurLibelleNoeud

        #region Verifier de la saisie

        /// <summary>
        /// Vérifie la validité du libellé du chapitre de mes éditions
        /// </summary>
        /// <param name="chapitreEdite">Le chapitre sur lequel s'effectue les tests</param>
        /// <param name="listeChapitresExistants">La liste des Chapitres du dossier</param>
        /// <param name="libelle">Le libellé à vérifier</param>
        /// <returns></returns>
        public static BusinessResult VerifierLibelleMesEditionsChapitre(MesEditionsChapitreView chapitreEdite, List<MesEditionsChapitre> listeChapitresExistants, string libelle) {

            var resultat = new BusinessResult();

            // A blank or whitespace-only title is rejected before the uniqueness loop, so an empty
            // title never reports a duplicate.
            if (string.IsNullOrWhiteSpace(libelle)) {
                resultat.AddError(() => chapitreEdite.Libelle, COERR.DonneeIncorrecte, "ComptaGenerale.Editions.MesEditions.Modales.SaisieMesEditionsChapitreForm.ErreurLibelleObligatoire");
            } else {
                // Test de l'unicité du libellé
                foreach (MesEditionsChapitre chapitreAComparer in listeChapitresExistants) {
                    // On s'assure par l'identifiant que le chapitre n'est pas le même
                    if (!(Equals(chapitreEdite.Id, chapitreAComparer.Id))) {
                        // The comparison is ordinal and case-sensitive, so "Bilan" and "bilan" are
                        // treated as different titles.
                        if (String.Equals(libelle, chapitreAComparer.Libelle)) {
                            // The loop does not stop here, so several chapters with the same title
                            // add one error each.
                            resultat.AddError(() => chapitreEdite.Libelle, COERR.DonneeIncorrecte, "ComptaGenerale.Editions.MesEditions.Modales.SaisieMesEditionsChapitreForm.ErreurUniciteLibelleChapitre");
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Report titles must be unique across every chapter of the folder, not only within the
        /// target chapter.
        /// </summary>
        public static BusinessResult VerifierLibelleMesEditionsEtat(List<MesEditionsChapitre> listeChapitres, MesEditionsEtatView etatATester, string libellePropose) {
            var resultat = new BusinessResult();

            // Validation du libellé
            if (string.IsNullOrWhiteSpace(libellePropose)) {
                resultat.AddError(() => etatATester.Libelle, COERR.DonneeObligatoire, "ComptaGenerale.Editions.MesEditions.Modales.SaisieMesEditionsEtatForm.ErreurLibelleObligatoire");
            } else {
                // Test de l'unicité du libellé
                foreach (MesEditionsChapitre chapitre in listeChapitres) {
                    // The report being edited is skipped by Id, so saving it unchanged does not
                    // conflict with itself.
                    foreach (MesEditionsEtat edition in chapitre.ListeEtat) {
                        if (!(Equals(edition.Id, etatATester.Id)) && String.Equals(edition.Libelle, libellePropose)) {
                            resultat.AddError(() => etatATester.Libelle, COERR.DonneeIncorrecte, "ComptaGenerale.Editions.MesEditions.Modales.SaisieMesEditionsEtatForm.ErreurUniciteLibelleEdition");
                            // This break only leaves the inner loop; the check after it stops the
                            // outer loop, so at most one duplicate error is added.
                            break;
                        }
                    }

                    // IsSuccess can only turn false through the error above, since the title was
                    // already checked for blank.
                    if (!(resultat.IsSuccess)) {
                        break;
                    }
                }
            }

            return resultat;
        }

        #endregion Verifier de la saisie

        #region Droits

        /// <summary>
        /// Obtient la liste des types d'état auquels l'utilisateur a droit.
        /// </summary>
        /// <returns>La liste.</returns>
        public static List<TypeEtat> ObtenirListeTypeEtatAyantDroit() {

            // The order of additions sets the order of the list the caller receives.
            List<TypeEtat> result = new List<TypeEtat>();

            // Droits pour afficher les états de balance
            if (ManagerDroitsCompta.Droit(IDF.Consultations.ConsultationBalance)) {
                result.Add(TypeEtat.Balance);
            }

            // Droits pour afficher les états de grand livre
            if (ManagerDroitsCompta.Droit(IDF.Consultations.ConsultationGrandLivre)) {
                result.Add(TypeEtat.GrandLivre);
            }

            // Droits pour afficher les états de journaux
            if (ManagerDroitsCompta.Droit(IDF.Consultations.ConsultationJournaux)) {
                result.Add(TypeEtat.Journaux);
            }

            // Droits pour afficher les états des tableaux de bords des tiers
            if (ManagerDroitsCompta.Droit(IDF.Resultats.ResultatsTableauxBordTiers) || ManagerDroitsCompta.Droit(IDF.Resultats.ResultatsTableauxBordTiersModePartenaire)) {
                // Either the standard or the partner-mode third-party dashboard right grants both
                // NSSCBP and NSSCCP.
                result.Add(TypeEtat.NSSCBP);
                result.Add(TypeEtat.NSSCCP);
            }
            
            // Les etats utilisateurs sont toujours affichées
            result.Add(TypeEtat.GE);

            // Droit pour les états analytiques
            if (ManagerDroitsCompta.Droit(IDF.Modules.Analytique.EditionsAnalytiques)) {
                // The analytic right grants all three analytic types together.
                result.Add(TypeEtat.BalanceAnalytique);
                result.Add(TypeEtat.GrandLivreAnalytique);
                result.Add(TypeEtat.AJOURNAUX);
            }
            // The list is never empty because GE is always added.
            return result;
        }

        #endregion Droits

        #region VerifierVisaGEEtat

        /// <summary>
        /// Vérifie si l'exercice de la date de fin de filtre est visé lorsque cela est nécessaire.
        /// </summary>
        /// <param name="idDossierCourant">Identifiant du dossier courant.</param>
        /// <param name="geEtat">Objet Etat lié à l'entité du générateur d'état courante.</param>
        /// <param name="dateFinFiltre">Date de fin des écritures filtrées.</param>
        /// <param name="periodeDataProvider">DataProvider des périodes.</param>
        /// <returns>Résultat de la vérification.</returns>
        public static BusinessResult VerifierVisaGEEtat(Guid idDossierCourant, Etat geEtat, DateTime? dateFinFiltre, PeriodeDataProvider periodeDataProvider) {

            // An empty folder Id is rejected along with null arguments, because the period lookup
            // needs a real folder.
            if (geEtat == null || periodeDataProvider == null || idDossierCourant.IsNullOrEmpty()) {
                throw new ArgumentException("MesEditionsUIRules.VerifierVisaGEEtat: Paramètre incorrect");
            }

            var resultat = new BusinessResult();

            // A null version, or a version that does not need approval, passes with no check at
            // all.
            if (geEtat.Version?.EstNecessiteVisa ?? false) {
                // When approval is required, a missing end date fails with the same error as an
                // unapproved period.
                if (dateFinFiltre != null) {
                    var resultatPeriode = periodeDataProvider.ChargerPeriodeParDtFin(idDossierCourant, (DateTime)dateFinFiltre);
                    // Errors from loading the period are merged first, so a failed lookup is
                    // returned as is, without the approval error being added.
                    resultat.Merge(resultatPeriode);
                    if (resultat.IsSuccess) {
                        // A null result is treated as no period covering that end date, and
                        // generation is refused.
                        if (resultatPeriode != null) {
                            if (!PeriodeRules.EstPeriodeVise(resultatPeriode.Value)) {
                                resultat.AddError(COERR.DonneeIncorrecte, "ComptaGenerale.Editions.MesEditions.MesEditionsForm.GenerationImpossibleExerciceNonVise");
                            }
                        } else {
                            resultat.AddError(COERR.DonneeIncorrecte, "ComptaGenerale.Editions.MesEditions.MesEditionsForm.GenerationImpossibleExerciceNonVise");
                        }
                    }
                } else {
                    resultat.AddError(COERR.DonneeIncorrecte, "ComptaGenerale.Editions.MesEditions.MesEditionsForm.GenerationImpossibleExerciceNonVise");
                }
            }

            return resultat;
        }

        #endregion VerifierVisaGEEtat
    
        #region VerifierClasseEditionGEEtat

        /// <summary>
        /// Vérifie si la classe d'édition lié au filtre est autorisée par la version de l'état.
        /// </summary>
        /// <param name="geEtat">Objet Etat lié à l'entité du générateur d'état courante.</param>
        /// <param name="typeEcritureFiltre">Type d'écriture du filtre.</param>
        /// <returns>Résultat de la vérification.</returns>
        public static BusinessResult VerifierClasseEditionGEEtat(Etat geEtat, ClasseEcriture typeEcritureFiltre) {

            if (geEtat == null) {
                throw new ArgumentException("MesEditionsUIRules.VerifierClasseEditionGEEtat: Paramètre incorrect");
            }

            var resultat = new BusinessResult();

            // A null version means no entry-class constraint, so any filter is accepted.
            if (geEtat.Version != null) {
                switch (geEtat.Version.ClasseEdition) {
                    case ClasseEcritureEtat.Indifferent:
                        break;
                    case ClasseEcritureEtat.Definitif:
                        // A report restricted to final entries rejects every other entry class of
                        // the filter, and the error names the class it expects.
                        if (typeEcritureFiltre != ClasseEcriture.Normale) {
                            resultat.AddError(COERR.DonneeIncorrecte, "ComptaGenerale.Editions.MesEditions.MesEditionsForm.GenerationImpossibleTypeEcritureInvalide", ClasseEcriture.Normale.GetResourceString());
                        }
                        break;
                    case ClasseEcritureEtat.Previsionnel:
                        if (typeEcritureFiltre != ClasseEcriture.Previsionnelle) {
                            resultat.AddError(COERR.DonneeIncorrecte, "ComptaGenerale.Editions.MesEditions.MesEditionsForm.GenerationImpossibleTypeEcritureInvalide", ClasseEcriture.Previsionnelle.GetResourceString());
                        }
                        break;
                    // Any other class value sets no constraint and passes.
                    default:
                        break;
                }
            }

            return resultat;
        }

        #endregion VerifierClasseEditionGEEtat
    }


}
