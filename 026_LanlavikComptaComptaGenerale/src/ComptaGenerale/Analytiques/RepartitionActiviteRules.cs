using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    public static class RepartitionActiviteRules
    {
        #region Public methods

        /// <summary>
        /// Définit l'ordre de la liste triée sur les critères de tri dans la grille pour les répartitions
        /// </summary>
        /// <param name="listeRepartition">La liste triée par critère de tri sur la grille</param>
        /// <returns>True si au moins un ordre a été modifié, false si aucun ordre n'a été modifié</returns>
        public static bool DefinirOrdreListeRepartitionActivite(IEnumerable<IRepartitionActivite> listeRepartition)
        {
            bool aModifie = false;

            // Rows without an activity code are left out and keep their current Ordre. OrderBy is
            // stable, so rows with equal codes stay in their input order.
            listeRepartition = listeRepartition.Where(x => x.CodeActivite != null).OrderBy(x => x, new IComparerRepartitionActivite());

            // Ordre is 1-based and has no gaps among coded rows. For example, three coded rows get
            // 1, 2 and 3.
            int i = 1;
            foreach (IRepartitionActivite repartition in listeRepartition)
            {
                if (repartition.Ordre != i)
                {
                    aModifie = true;
                }

                // The order is always rewritten. The return value only reports whether any row
                // changed.
                repartition.Ordre = i;
                i++;
            }

            return aModifie;
        }


        /// <summary>
        /// Obtenir RepartitionActivite d'un Code Activite donnée
        /// </summary>
        /// <param name="codeActivite">CodeActivite à rechercher parmi la liste</param>
        /// <param name="listeDeRecherche">Liste de RepartitionActivite ou la recherche doit avoir lieu</param>
        /// <returns></returns>
        public static RepartitionActivite ObtenirRepartitionActivite(ICodeActivite codeActivite, IEnumerable<RepartitionActivite> listeDeRecherche)
        {
            // Returns null when no row matches, and the first match when several do.
            return listeDeRecherche.FirstOrDefault(x => CodeActiviteRules.AreEquals(x.CodeActivite, codeActivite));
        }


        /// <summary>
        /// Obtenir RepartitionActivite de Id donnée
        /// </summary>
        /// <param name="repartitionId">Id sur lequel doit se porter la recherche dans la liste</param>
        /// <param name="listeDeRecherche">Liste de RepartitionActivite ou la recherche doit avoir lieu</param>
        /// <returns></returns>
        public static RepartitionActivite ObtenirRepartitionActivite(Guid repartitionId, IEnumerable<RepartitionActivite> listeDeRecherche)
        {
            return listeDeRecherche.FirstOrDefault(x => GuidHelper.IsEqual(x.Id, repartitionId));
        }

        /// <summary>
        /// Construit un dictionnaire code activité/axe pour les ides des axeRespartition à rechercher parmi la liste des répartition en paramètre
        /// </summary>
        /// <param name="listeIdARechercher">Liste des Id des axes à rechercher dans la liste des répartitions</param>
        /// <param name="listeRepartition">Liste des répartition au sein desquelles la recherche doit s'opérée</param>
        /// <returns>Le dictionnaire des codeActivité/axe des ides axe trouvés</returns>
        public static Dictionary<ICodeActivite, Guid> ConstruireDictionnaireCodeActiviteAxe(List<Guid> listeIdARechercher, IEnumerable<RepartitionActivite> listeRepartition)
        {
            Dictionary<ICodeActivite, Guid> listeRelation = new Dictionary<ICodeActivite, Guid>();

            foreach (Guid id in listeIdARechercher)
            {
                // Ids not found are skipped without an error. A duplicate id, or two rows whose
                // CodeActivite are equal as dictionary keys, makes Add throw.
                RepartitionActivite repartition = listeRepartition.Where(x => GuidHelper.IsEqual(x.Id, id)).FirstOrDefault();

                if (repartition != null)
                {
                    listeRelation.Add(repartition.CodeActivite, repartition.AxeRepartitionId);
                }
            }

            return listeRelation;
        }


        /// <summary>
        /// Construit une liste globale des répartitions à partir des ajouts sur la grille
        /// - La liste des répartitions devant être supprimé
        /// - La liste actuelle des répartitions non ajoutée
        /// </summary>
        /// <param name="listeAAjouter">Les répartitions ajoutées sur la grille</param>
        /// <param name="listeASupprimer">Les répartitions supprimées sur la grille</param>
        /// <param name="listeGlobaleExistante">Les répartitions non encore supprimée ou ajoutée depuis le dernier enregistrement</param>
        /// <returns></returns>
        public static List<RepartitionActivite> ConstruireListeGlobaleOrdonnee(List<RepartitionActivite> listeAAjouter, List<Guid> listeASupprimer, List<RepartitionActivite> listeGlobaleExistante)
        {
            List<RepartitionActivite> liste = new List<RepartitionActivite>();

            liste.AddRange(listeAAjouter);

            foreach (RepartitionActivite repart in listeGlobaleExistante)
            {
                // Removed rows are matched by Id. Added rows are matched with Contains on the
                // objects themselves, so an existing row is dropped only when it is found in
                // listeAAjouter.
                if (!listeASupprimer.Contains(repart.Id) && !listeAAjouter.Contains(repart))
                {
                    liste.Add(repart);
                }
            }

            // The list is renumbered in place and the change flag is ignored. Rows without a code
            // stay in the list with their old Ordre.
            DefinirOrdreListeRepartitionActivite(liste);

            return liste;
        }


        /// <summary>
        /// Duplique une RepartitionActivité
        /// </summary>
        public static RepartitionActivite Dupliquer(RepartitionActivite repartitionActiviteSource, Guid cibleId, Guid dossierCibleId, Guid exerciceCibleId, Guid axeCibleId, Guid activiteCibleId)
        {
            // The caller supplies the new Id and the target keys. Affectation lines start empty
            // and are filled by the caller.
            RepartitionActivite repartitionActiviteCible = new RepartitionActivite
            {
                //Id
                Id = cibleId,

                //Clé
                DossierId = dossierCibleId,
                ExerciceId = exerciceCibleId,
                AxeRepartitionId = axeCibleId,
                ActiviteARepartirId = activiteCibleId,
                CodeActivite = CodeActiviteRules.Dupliquer(repartitionActiviteSource.CodeActivite),

                //règles de définition de l'exercice suivant
                EstReporteeExerciceSuivant = repartitionActiviteSource.EstReporteeExerciceSuivant,

                //Données
                Libelle = repartitionActiviteSource.Libelle,
                Ordre = repartitionActiviteSource.Ordre,

                //Lists
                ListeLigneAffectationAnalytique = new List<LigneAffectationAnalytique>()
            };

            return repartitionActiviteCible;
        }

        /// <summary>
        /// Controle la validité de la bean repartitionActivite
        /// </summary>
        /// <param name="repartitionActivite">BE RepartitionActivite</param>
        /// <returns>La BusinessResult avec les erreurs</returns>
        public static BusinessResult ControlerValiditeRepartitionActivite(IRepartitionActivite repartitionActivite)
        {
            BusinessResult res = new BusinessResult();
            #region Activité
            // The activity is the only rule checked. A null or empty id is rejected.
            if (GuidHelper.IsNullOrEmpty(repartitionActivite.ActiviteARepartirId))
            {
                res.AddError(() => repartitionActivite.ActiviteARepartirId, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Analytique.RepartitionActivite.ActiviteObligatoire, Common.BusinessErrorResCompta.Analytique.RepartitionActivite.ActiviteObligatoire);
            }
            #endregion

            return res;
        }

        /// <summary>
        /// Détermine si l'activité puisse être utilisée dans la grille des réparitions
        /// </summary>
        /// <param name="ActiviteAVerifierId">L'id de l'activité à vérifier</param>
        /// <param name="listeRepartitionUI">Les répartitions présentes dans la grille</param>
        /// <returns>Message d'erreur</returns>
        public static BusinessResult EstActiviteValide(Guid ActiviteAVerifierId, IEnumerable<IRepartitionActivite> listeRepartitionUI)
        {
            BusinessResult res = new BusinessResult();

            //Règle unicité de l'activité
            if (listeRepartitionUI.FirstOrDefault(x => GuidHelper.IsEqual(x.ActiviteARepartirId,ActiviteAVerifierId)) != null)
            {
                res.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Analytique.RepartitionActivite.UniciteActivitePourRepartition, Common.BusinessErrorResCompta.Analytique.RepartitionActivite.UniciteActivitePourRepartition);
            }

            return res;
        }


        /// <summary>
        /// Duplique
        /// </summary>
        public static List<RepartitionActivite> Dupliquer(List<RepartitionActivite> listeRepartitionSource, Guid dossierId, Guid exerciceIdCible, Dictionary<Guid, Guid> dicoCorrespIdAxe, Dictionary<Guid, Guid> dicoCorrespIdActivite, Dictionary<Guid, Guid> dicoCorrespIdQuantite)
        {
            // Only distributions marked for carry-over are copied. A source with none gives an
            // empty list.
            List<RepartitionActivite> listeRepartitionCible = new List<RepartitionActivite>();

            foreach (var repartitionActiviteSource in listeRepartitionSource)
            {
                if (repartitionActiviteSource.EstReporteeExerciceSuivant == true)
                {
                    Guid axeCibleId;
                    Guid activiteCibleId;
                    // When there is no match, TryGetValue leaves Guid.Empty. A missing axis or
                    // activity match therefore yields an empty id rather than an error.
                    dicoCorrespIdAxe.TryGetValue(repartitionActiviteSource.AxeRepartitionId, out axeCibleId);
                    dicoCorrespIdActivite.TryGetValue(repartitionActiviteSource.ActiviteARepartirId, out activiteCibleId);

                    // Each copy gets a fresh Id, so it never shares an identity with the source
                    // year.
                    RepartitionActivite repartitionCible = Dupliquer(repartitionActiviteSource, Guid.NewGuid(), dossierId, exerciceIdCible, axeCibleId, activiteCibleId);

                    if (repartitionActiviteSource.ListeLigneAffectationAnalytique != null)
                    {
                        foreach (LigneAffectationAnalytique ligne in repartitionActiviteSource.ListeLigneAffectationAnalytique)
                        {
                            Guid? activiteLigneCibleId = null;
                           
                            if (!GuidHelper.IsNullOrEmpty(ligne.ActiviteId))
                            {
                                // activiteCibleId is reused here. The distribution was already
                                // built above, so its activity is not affected. A missing match
                                // gives the line Guid.Empty rather than null.
                                dicoCorrespIdActivite.TryGetValue(ligne.ActiviteId.Value, out activiteCibleId);
                                activiteLigneCibleId = activiteCibleId;
                            }

                            Guid? qteCibleId = null;
                          
                            // A null or empty quantity stays null. A quantity with no match
                            // becomes Guid.Empty.
                            if (!GuidHelper.IsNullOrEmpty(ligne.QteAnalytiqueId))
                            {
                                Guid quantiteCibleId;
                                dicoCorrespIdQuantite.TryGetValue(ligne.QteAnalytiqueId.Value, out quantiteCibleId);
                                qteCibleId = quantiteCibleId;
                            }

                            // Every copied line takes the target axis of its parent distribution.
                            LigneAffectationAnalytique ligneAffectationAnalytiqueClone = RepartitionAnalytiqueRules.Dupliquer(ligne, axeCibleId, activiteLigneCibleId, qteCibleId);
                            repartitionCible.ListeLigneAffectationAnalytique.Add(ligneAffectationAnalytiqueClone);
                        }
                    }

                    listeRepartitionCible.Add(repartitionCible);
                }
            }

            return listeRepartitionCible;
        }
        #endregion
    }
}
