/*
 * Converts activity distribution records to their UI form and back. In the UI form, the axis,
 * dossier, exercise and affectation lines move into a nested SaisieRepartitionAnalytiqueUI. The
 * forward pass sets the total to distribute to 100 percent. The reverse pass does not read that
 * total back, so only the lines return to the record.
 */
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules
{
    public static class RepartitionActiviteUITransformation
    {
        public static List<RepartitionActiviteUI> ListeRepartitionVersListeRepartitionUI(List<RepartitionActivite> listeRepartition)
        {
            // Every UI item starts with a total to distribute of 100 percent, whatever its lines
            // hold.
            const int CENT = 100;
            List<RepartitionActiviteUI> listeRet = new List<RepartitionActiviteUI>();
            foreach (var ra in listeRepartition)
            {
                RepartitionActiviteUI rau = new RepartitionActiviteUI
                    {
                        ActiviteARepartirId = ra.ActiviteARepartirId,
                        CodeActivite = ra.CodeActivite,
                        EstReporteeExerciceSuivant = ra.EstReporteeExerciceSuivant,
                        Id = ra.Id,
                        Libelle = ra.Libelle,
                        Ordre = ra.Ordre,
                        SaisieRepartitionAnalytique = new SaisieRepartitionAnalytiqueUI()
                            {
                                AnaAxeId = ra.AxeRepartitionId,
                                DossierId = ra.DossierId,
                                ExerciceId = ra.ExerciceId,
                                TotalARepartir =new TotalAffectationAnalytique()
                                    {
                                        Pourcentage = CENT,
                                    }
                            },
                    };
                // A null line list adds nothing, so the UI item keeps whatever Lignes the new
                // SaisieRepartitionAnalytiqueUI starts with. Otherwise the lines are appended to
                // it in their original order.
                if (ra.ListeLigneAffectationAnalytique != null)
                {
                    rau.SaisieRepartitionAnalytique.Lignes.AddRange(ra.ListeLigneAffectationAnalytique);
                }
                listeRet.Add(rau);
            }

            return listeRet;
        }
        #region Conversion RepartitionActiviteUI en RepartitionActivite

        /// <summary>
        /// The top-level fields map back one to one, and the axis, dossier, exercise and lines come
        /// out of the nested object. A null SaisieRepartitionAnalytique throws a
        /// NullReferenceException.
        /// </summary>
        public static List<RepartitionActivite> ListeRepartitionUIVersListeRepartition(List<RepartitionActiviteUI> listeRepartitionUI)
        {
            List<RepartitionActivite> listeRet = new List<RepartitionActivite>();
            foreach (var rau in listeRepartitionUI)
            {
                // Lignes is assigned as a whole, not copied line by line, into the record's
                // ListeLigneAffectationAnalytique.
                RepartitionActivite ra = new RepartitionActivite
                    {
                        ActiviteARepartirId = rau.ActiviteARepartirId,
                        CodeActivite = rau.CodeActivite,
                        EstReporteeExerciceSuivant = rau.EstReporteeExerciceSuivant,
                        Id = rau.Id,
                        Libelle = rau.Libelle,
                        Ordre = rau.Ordre,
                        AxeRepartitionId = rau.SaisieRepartitionAnalytique.AnaAxeId,
                        DossierId = rau.SaisieRepartitionAnalytique.DossierId,
                        ExerciceId = rau.SaisieRepartitionAnalytique.ExerciceId,
                        ListeLigneAffectationAnalytique = rau.SaisieRepartitionAnalytique.Lignes,
                    };
                listeRet.Add(ra);
            }
            return listeRet;
        }

        #endregion
    }
}
