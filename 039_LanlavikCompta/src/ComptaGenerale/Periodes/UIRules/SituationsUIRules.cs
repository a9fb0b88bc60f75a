/*
 * Turns a list of periods into UI rows for situations and maps a situation's visa state to an icon
 * resource name. One lazily created ObjectContext, kept in a static field, supplies both the
 * current-folder context and the exercise data provider. ConstruireSituationUI keeps only periods
 * flagged as situations, copies their fields, then loads each one's exercise to fill the start
 * date. ImageStatutBranche reads only EtatVisa, so it works on any row built here.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.UIRules
{
    public static class SituationsUIRules
    {
        /// <summary>
        /// Created on the first read of ContexteInstance and reused by every later call for the
        /// life of the process.
        /// </summary>
        private static ObjectContext _contexte;
        private static ObjectContext ContexteInstance
        {
            get
            {
                if (_contexte == null)
                    _contexte = new ObjectContext(null);
                return _contexte;
            }
        }

        private static ContextDossierCourant DossierCourant
        {
            get { return ContexteInstance.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description); }
        }
        /// <summary>
        /// Fournisseur exercice
        /// </summary>
        private static ExerciceDataProvider FournisseurExercice
        {
            get { return ContexteInstance.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
        }

        public static BusinessResult<List<SituationUI>> ConstruireSituationUI(List<Periode> listePeriode)
        {
            BusinessResult<List<SituationUI>> resultat = new BusinessResult<List<SituationUI>>();
            resultat.Value = new List<SituationUI>();
            BusinessResult<Exercices.Exercice> resultatExercice = null;
            SituationUI situationUI = null;

            // A null or empty list yields a successful result holding an empty list.
            if (!listePeriode.IsNullOrEmpty())
            {
                foreach (Periode p in listePeriode)
                {
                    // Once a merged exercise load has failed, the loop stops; rows added before
                    // the failure stay in the returned Value.
                    if (!resultat.IsSuccess)
                        break;
                    if (p.EstSituation)
                    {
                        situationUI = new SituationUI();
                        situationUI.DateFin = p.DtFin;
                        situationUI.EtatPeriode = p.EtatPeriodeId;
                        situationUI.Libelle = p.Libelle;
                        // Situation periods must carry a feeding mode, since reading Value on an
                        // empty nullable throws.
                        situationUI.ModeAlimentation = p.ModeAlimentationSituId.Value;
                        situationUI.PeriodeId = p.Id;
                        situationUI.Commentaire = p.Commentaire;
                        situationUI.IdFonctionnel = p.FonctionnelId;
                        situationUI.EstHarmonisation = p.EstHarmonisation;
                        // Without a visa, EtatVisa keeps its default, which ImageStatutBranche
                        // treats as no icon.
                        if (p.PerioVisa != null)
                        {
                            situationUI.EtatVisa = p.PerioVisa.EtatVisaId;
                        }
                        // The exercise is loaded again for each situation, even when several share
                        // the same exercise.
                        resultatExercice = FournisseurExercice.ChargerExercice(DossierCourant.DossierCourant.Id, p.ExerciceId);
                        resultat.Merge(resultatExercice);

                        // A situation whose exercise loads successfully but comes back null is
                        // left out of the list.
                        if (resultat.IsSuccess && resultatExercice.Value != null)
                        {
                            situationUI.DateDebut = resultatExercice.Value.DtDeb;
                            resultat.Value.Add(situationUI);
                        }
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Renvoie une image selon les statut de la situation
        /// </summary>
        /// <param name="situation">La situation</param>
        /// <returns>Le libellé de l'image stockée dans les ressouces</returns>
        public static string ImageStatutBranche(SituationUI situation)
        {
            // The three states are tested in turn, so a row with EtatVisa EnAnomalie gets
            // "IconeJalonRouge".
            if (situation.EtatVisa.HasValue && situation.EtatVisa.Value == EtatVisa.NePasUtiliser)
                return "IconeHorsIsarevise";
            if (situation.EtatVisa.HasValue && situation.EtatVisa.Value == EtatVisa.NonApplicable)
                return "IconeNonAutoriser";
            if (situation.EtatVisa.HasValue && situation.EtatVisa.Value == EtatVisa.EnAnomalie)
                return "IconeJalonRouge";

            // An empty name is returned both when there is no visa and for any other state.
            return "";
        }
    }
}
