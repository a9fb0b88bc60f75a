using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Vsa = Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations;
using IntervalleDate = Lanlavik.Compta.Common.IntervalleDate;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// The class has no fields and every helper is static, so each call works only on the data it
    /// is given in its parameters.
    /// </summary>
    public class DonneeGraphiqueRules : IDonneeGraphiqueRules
    {
        /// <summary>
        /// Returns one ListeDonneeGraphiqueCaisse for each kept preference, in the order of
        /// listePreference. dateLundi is the anchor date: in normal mode it is the start of the
        /// week, month or year, and in estEncart mode it is the last day of a one-month window.
        /// </summary>
        public List<ListeDonneeGraphiqueCaisse> ConstruireDonneeGraphique(IList<ReleveCaisse> listeReleveCaisse, List<GraphiquePreferenceCaisse> listePreferenceGraphique, DateTime dateLundi, bool avecStatistique, bool estEncart, CO_PrefComptaCollaboratif preferenceComptaCollaboratif)
        {
            List<ListeDonneeGraphiqueCaisse> donnees = new List<ListeDonneeGraphiqueCaisse>();
            foreach (GraphiquePreferenceCaisse preferenceGraphique in listePreferenceGraphique)
            {
                if (!avecStatistique)
                {
                    // With avecStatistique false, only turnover charts are built. Every other type
                    // is skipped and adds no entry to the result.
                    if (!preferenceGraphique.TypeDonneeGraphiqueCaisse.Equals(TypeDonneeGraphiqueCaisse.ChiffreAffaire))
                    {
                        continue;
                    }
                }

                IntervalleDate intervalle;
                if (estEncart)
                {
                    // In estEncart mode the interval ignores the preference's periodicity. It is
                    // always the month that ends on dateLundi.
                    intervalle = DeterminerIntervallePrincipaleEncart(dateLundi);
                }
                else
                {
                    intervalle = DeterminerIntervallePrincipale(dateLundi, preferenceGraphique.Periodicite);
                }


                // Only the interval comes from this method. ConstruireDonnee reads periodicity,
                // format and comparison type from the preference itself, both to lay out the
                // points and to fill them.
                ListeDonneeGraphiqueCaisse donnee = ConstruireDonnee(listeReleveCaisse, preferenceGraphique, intervalle, preferenceGraphique.TypeDonneeGraphiqueCaisse, estEncart, preferenceComptaCollaboratif);

                // Points to drop are collected first and removed in a second loop. Removing from
                // ListeDonneeGraphique while the foreach is still enumerating it would throw
                // InvalidOperationException.
                List<DonneeGraphiqueCaisse> donneeGraphiquesEffacer = new List<DonneeGraphiqueCaisse>();
                foreach (DonneeGraphiqueCaisse donneeGraphique in donnee.ListeDonneeGraphique)
                {
                    // A point is dropped only when both values are null, which means no statement
                    // matched its date or its comparison date. A value of 0, from matched
                    // statements whose fields were null, is kept.
                    if (donneeGraphique.Valeur == null)
                    {
                        if (donneeGraphique.ValeurComparaison == null)
                        {
                            donneeGraphiquesEffacer.Add(donneeGraphique);
                        }
                    }
                }

                foreach (DonneeGraphiqueCaisse donneeGraphiqueEffacer in donneeGraphiquesEffacer)
                {
                    donnee.ListeDonneeGraphique.Remove(donneeGraphiqueEffacer);
                }
                // The series is added even when every point has been removed. The result therefore
                // has one entry per kept preference, and that entry's point list may be empty.
                donnees.Add(donnee);
            }

            return donnees;
        }

        #region Construire donnees graphique

        /// <summary>
        /// The only caller passes preferenceGraphique.TypeDonneeGraphiqueCaisse as
        /// typeDonneeGraphique. For a type outside the three cases below, the points keep null
        /// values, and the caller then removes all of them.
        /// </summary>
        private static ListeDonneeGraphiqueCaisse ConstruireDonnee(IList<ReleveCaisse> listeReleveCaisse, GraphiquePreferenceCaisse preferenceGraphique, IntervalleDate intervelleDonnee, TypeDonneeGraphiqueCaisse typeDonneeGraphique, bool estEncart, CO_PrefComptaCollaboratif preferenceComptaCollaboratif)
        {
            /// construire une liste de données dans l'intervalle donné
            ListeDonneeGraphiqueCaisse donnee = CreeListeDonneeVide(intervelleDonnee, preferenceGraphique, estEncart);
            donnee.PreferenceGraphique = preferenceGraphique;
            Func<ReleveCaisse, decimal?> fonctionSelectionPourCalculerSomme;

            switch (typeDonneeGraphique)
            {
                case TypeDonneeGraphiqueCaisse.NombreClient:
                    // Selector for the client count. A null count stays null, and the later Sum
                    // skips nulls.
                    fonctionSelectionPourCalculerSomme = (x => x.NbClient == null ? (decimal?)null : x.NbClient);
                    foreach (DonneeGraphiqueCaisse donneeGraphique in donnee.ListeDonneeGraphique)
                    {
                        // The text format has a single point per period (see CreeListeDonneeVide),
                        // so its fill methods total the whole week, month or year. Other formats
                        // fill each point for its own day, or for its own month in a yearly chart.
                        if (Equals(preferenceGraphique.FormatGraphiqueCaisse, FormatGraphiqueCaisse.Texte))
                        {
                            RenseignerValeurGraphiqueTexte(donneeGraphique, listeReleveCaisse, preferenceGraphique, fonctionSelectionPourCalculerSomme);
                        }
                        else
                        {
                            RenseignerValeurs(donneeGraphique, listeReleveCaisse, preferenceGraphique, fonctionSelectionPourCalculerSomme);
                        }
                    }
                    break;

                case TypeDonneeGraphiqueCaisse.ChiffreAffaire:
                    // The amount field follows the collaborative preference: ChiffreAffaireTTC for
                    // MontantTTC, ChiffreAffaire for anything else. CalculerPanierMoyenListeReleve
                    // makes the same choice.
                    if (preferenceComptaCollaboratif.MontantCalculGraphique == Vsa.TypeMontantUtilise.MontantTTC)
                    {
                        fonctionSelectionPourCalculerSomme = (x => x.ChiffreAffaireTTC);
                    }
                    else
                    {
                        fonctionSelectionPourCalculerSomme = (x => x.ChiffreAffaire);
                    }
                    foreach (DonneeGraphiqueCaisse donneeGraphique in donnee.ListeDonneeGraphique)
                    {
                        if (Equals(preferenceGraphique.FormatGraphiqueCaisse, FormatGraphiqueCaisse.Texte))
                        {
                            RenseignerValeurGraphiqueTexte(donneeGraphique, listeReleveCaisse, preferenceGraphique, fonctionSelectionPourCalculerSomme);
                        }
                        else
                        {
                            RenseignerValeurs(donneeGraphique, listeReleveCaisse, preferenceGraphique, fonctionSelectionPourCalculerSomme);
                        }
                    }
                    break;

                // An average basket is a ratio of two totals, not the sum of one selector. It
                // therefore has its own fill methods, which pass the matched statements to
                // CalculerPanierMoyenListeReleve.
                case TypeDonneeGraphiqueCaisse.PanierMoyen:
                    foreach (DonneeGraphiqueCaisse donneeGraphique in donnee.ListeDonneeGraphique)
                    {
                        if (Equals(preferenceGraphique.FormatGraphiqueCaisse, FormatGraphiqueCaisse.Texte))
                        {
                            RenseignerValeurPanierMoyenGraphiqueTexte(donneeGraphique, listeReleveCaisse, preferenceGraphique, preferenceComptaCollaboratif);
                        }
                        else
                        {
                            RenseignerValeurPanierMoyen(donneeGraphique, listeReleveCaisse, preferenceGraphique, preferenceComptaCollaboratif);
                        }
                    }
                    break;
            }
            return donnee;
        }

        #region Renseigner les valeurs

        /// <summary>
        /// Fills one point when the format is not text. In a yearly chart each point is the 1st of
        /// a month and collects every statement of that month. For other periodicities a point
        /// collects only the statements of its own day. Each value is the selector's sum over the
        /// matched statements, or null when no statement matched.
        /// </summary>
        private static void RenseignerValeurs(DonneeGraphiqueCaisse donneeGraphique, IList<ReleveCaisse> listeReleveCaisse, GraphiquePreferenceCaisse preference, Func<ReleveCaisse, decimal?> func)
        {
            if (preference.Periodicite == Periodicite.Annee)
            {
                /// prendre les données pour le mois
                List<decimal?> donneesAffichee = listeReleveCaisse.Where(p => p.DateReleve.Value.Month == donneeGraphique.Date.Value.Month && p.DateReleve.Value.Year == donneeGraphique.Date.Value.Year).Select(func).ToList();
                // Enumerable.Sum over decimal? skips nulls and returns 0 for an empty list. Count
                // is checked so that "no statement" (null) can be told apart from "statements
                // totalling zero". Statements whose field is null still count, so the result is
                // then 0.
                decimal? donneeAffichee = donneesAffichee.Sum();
                donneeGraphique.Valeur = donneesAffichee.Count == 0 ? (decimal?)null : donneeAffichee;

                // In a yearly chart the comparison is always the same month one year earlier,
                // whatever comparison type is set, and DateComparaison is not read. Here
                // DateReleve.Value is read directly, so every statement in the list needs a date.
                if (preference.ComparaisonGraphiqueCaisse != null)
                {
                    List<decimal?> donneesAfficheePrincipale = listeReleveCaisse.Where(p => p.DateReleve.Value.Month == donneeGraphique.Date.Value.Month && p.DateReleve.Value.Year == donneeGraphique.Date.Value.Year - 1).Select(func).ToList();
                    decimal? donneeAfficheePrincipale = donneesAfficheePrincipale.Sum();
                    donneeGraphique.ValeurComparaison = donneesAfficheePrincipale.Count == 0 ? (decimal?)null : donneeAfficheePrincipale;
                }
            }
            else
            {
                // Statements match the point when DateReleve equals Date under
                // DateComparisonType.DateOnly. All matching statements of that day are summed
                // together.
                List<decimal?> donneesPrincipale = listeReleveCaisse.Where(p => p.DateReleve.IsEqualTo(donneeGraphique.Date, Lanlavik.DateComparisonType.DateOnly)).Select(func).ToList();
                decimal? donneePrincipale = donneesPrincipale.Sum();
                donneeGraphique.Valeur = donneesPrincipale.Count == 0 ? (decimal?)null : donneePrincipale;

                if (preference.ComparaisonGraphiqueCaisse != null)
                {
                    // DateComparaison is null when the shifted day does not exist (see
                    // DeterminerDateCorrespondante). ValeurComparaison is then left unset.
                    if (donneeGraphique.DateComparaison != null)
                    {
                        List<decimal?> donneesSecondaire = listeReleveCaisse.Where(p => p.DateReleve.IsEqualTo(donneeGraphique.DateComparaison, Lanlavik.DateComparisonType.DateOnly)).Select(func).ToList();
                        decimal? donneeSecondaire = donneesSecondaire.Sum();
                        donneeGraphique.ValeurComparaison = donneesSecondaire.Count == 0 ? (decimal?)null : donneeSecondaire;
                    }
                }
            }
        }

        /// <summary>
        /// Routes the single text-format point by periodicity. Any other periodicity leaves the
        /// point without values, so the caller drops it.
        /// </summary>
        private static void RenseignerValeurGraphiqueTexte(DonneeGraphiqueCaisse donneeGraphique, IList<ReleveCaisse> listeReleveCaisse, GraphiquePreferenceCaisse preference, Func<ReleveCaisse, decimal?> func)
        {
            if (preference.Periodicite == Periodicite.Annee)
            {
                CalculValeurDonneeGraphiqueTextePourPeriodiciteAnnee(donneeGraphique, listeReleveCaisse, preference, func);
            }
            else if (preference.Periodicite == Periodicite.Mois)
            {
                CalculValeurDonneeGraphiqueTextePourPeriodiciteMois(donneeGraphique, listeReleveCaisse, preference, func);
            }
            else if (preference.Periodicite == Periodicite.Semaine)
            {
                CalculValeurDonneeGraphiqueTextePourPeriodiciteSemaine(donneeGraphique, listeReleveCaisse, preference, func);
            }
        }

        /// <summary>
        /// Sums the seven days from Date to Date+6, both ends included. The comparison week's start
        /// is computed again from Date with DeterminerDateCorrespondante. The DateComparaison test
        /// only skips the comparison when that shift has no matching day. For example, with
        /// MoisPrecedent and a week starting on the 31st after a 30-day month, the shift is null
        /// and no comparison is made.
        /// </summary>
        private static void CalculValeurDonneeGraphiqueTextePourPeriodiciteSemaine(DonneeGraphiqueCaisse donneeGraphique, IList<ReleveCaisse> listeReleveCaisse, GraphiquePreferenceCaisse preference, Func<ReleveCaisse, decimal?> fonctionSelectionPourCalculerSomme)
        {
            List<decimal?> donneesPrincipale = listeReleveCaisse.Where(p => p.DateReleve.IsGreaterThanOrEqualTo(donneeGraphique.Date, Lanlavik.DateComparisonType.DateOnly) && p.DateReleve.IsLessThanOrEqualTo(donneeGraphique.Date.Value.AddDays(6), Lanlavik.DateComparisonType.DateOnly)).Select(fonctionSelectionPourCalculerSomme).ToList();
            decimal? donneePrincipale = donneesPrincipale.Sum();
            donneeGraphique.Valeur = donneesPrincipale.Count == 0 ? (decimal?)null : donneePrincipale;
            if (preference.ComparaisonGraphiqueCaisse != null)
            {
                if (donneeGraphique.DateComparaison != null)
                {
                    DateTime? dateDebut = DeterminerDateCorrespondante(donneeGraphique.Date.Value, preference.ComparaisonGraphiqueCaisse, true);
                    // The comparison window is also seven days, starting from the shifted date and
                    // not from DateComparaison. In the text layout the two always hold the same
                    // date, because the same call with the same arguments computed
                    // DateComparaison.
                    List<decimal?> donneesSecondaire = listeReleveCaisse.Where(p => p.DateReleve.IsGreaterThanOrEqualTo(dateDebut, Lanlavik.DateComparisonType.DateOnly) && p.DateReleve.IsLessThanOrEqualTo(dateDebut.Value.AddDays(6), Lanlavik.DateComparisonType.DateOnly)).Select(fonctionSelectionPourCalculerSomme).ToList();
                    decimal? donneeSecondaire = donneesSecondaire.Sum();
                    donneeGraphique.ValeurComparaison = donneesSecondaire.Count == 0 ? (decimal?)null : donneeSecondaire;
                }
            }
        }

        /// <summary>
        /// Sums every statement in Date's calendar month. The null-conditional on DateReleve means
        /// a statement with no date compares against null and is simply not matched.
        /// </summary>
        private static void CalculValeurDonneeGraphiqueTextePourPeriodiciteMois(DonneeGraphiqueCaisse donneeGraphique, IList<ReleveCaisse> listeReleveCaisse, GraphiquePreferenceCaisse preference, Func<ReleveCaisse, decimal?> fonctionSelectionPourCalculerSomme)
        {
            List<decimal?> donneesPrincipale = listeReleveCaisse.Where(p => p.DateReleve?.Month == donneeGraphique.Date.Value.Month && p.DateReleve?.Year == donneeGraphique.Date.Value.Year).Select(fonctionSelectionPourCalculerSomme).ToList();
            decimal? donneePrincipale = donneesPrincipale.Sum();
            donneeGraphique.Valeur = donneesPrincipale.Count == 0 ? (decimal?)null : donneePrincipale;

            if (preference.ComparaisonGraphiqueCaisse != null)
            {
                if (donneeGraphique.DateComparaison != null)
                {
                    DateTime? dateCorrespondant = DeterminerDateCorrespondante(donneeGraphique.Date.Value, preference.ComparaisonGraphiqueCaisse, true);
                    // The comparison month is the month of the shifted Date. When Date is the 1st
                    // of a month, as in the non-estEncart text layout, the results are as follows.
                    // SemainePrecedente goes back 7 days and so selects the previous month.
                    // MoisPrecedent also selects the previous month. AnneePrecedente and
                    // MoisAnneePrecedente select the same month one year earlier.
                    List<decimal?> donneesSecondaire = listeReleveCaisse.Where(p => p.DateReleve?.Month == dateCorrespondant.Value.Month && p.DateReleve?.Year == dateCorrespondant.Value.Year).Select(fonctionSelectionPourCalculerSomme).ToList();
                    decimal? donneeSecondaire = donneesSecondaire.Sum();
                    donneeGraphique.ValeurComparaison = donneesSecondaire.Count == 0 ? (decimal?)null : donneeSecondaire;
                }
            }
        }

        /// <summary>
        /// Sums the statements of Date's whole year. Whenever any comparison type is set, the
        /// comparison is the previous calendar year, and DateComparaison plays no part.
        /// </summary>
        private static void CalculValeurDonneeGraphiqueTextePourPeriodiciteAnnee(DonneeGraphiqueCaisse donneeGraphique, IList<ReleveCaisse> listeReleveCaisse, GraphiquePreferenceCaisse preference, Func<ReleveCaisse, decimal?> fonctionSelectionPourCalculerSomme)
        {
            List<decimal?> donneesPrincipale = listeReleveCaisse.Where(p => p.DateReleve.Value.Year == donneeGraphique.Date.Value.Year).Select(fonctionSelectionPourCalculerSomme).ToList();
            decimal? donneePrincipale = donneesPrincipale.Sum();
            donneeGraphique.Valeur = donneesPrincipale.Count == 0 ? (decimal?)null : donneePrincipale;

            if (preference.ComparaisonGraphiqueCaisse != null)
            {
                List<decimal?> donneesSecondaire = listeReleveCaisse.Where(p => p.DateReleve.Value.Year == donneeGraphique.Date.Value.Year - 1).Select(fonctionSelectionPourCalculerSomme).ToList();
                decimal? donneeSecondaire = donneesSecondaire.Sum();
                donneeGraphique.ValeurComparaison = donneesSecondaire.Count == 0 ? (decimal?)null : donneeSecondaire;
            }
        }

        /// <summary>
        /// Average basket for one point when the format is not text. In a yearly chart a point uses
        /// the statements of its month and is compared with the same month one year earlier. For
        /// other periodicities a point uses the statements of its day and of its DateComparaison.
        /// </summary>
        private static void RenseignerValeurPanierMoyen(DonneeGraphiqueCaisse donneeGraphique, IList<ReleveCaisse> listeReleveCaisse, GraphiquePreferenceCaisse preference, CO_PrefComptaCollaboratif preferenceComptaCollaboratif)
        {
            if (Equals(preference.Periodicite, Periodicite.Annee))
            {
                List<ReleveCaisse> listeReleve = listeReleveCaisse.Where(p => p.DateReleve.Value.Month == donneeGraphique.Date.Value.Month && p.DateReleve.Value.Year == donneeGraphique.Date.Value.Year).ToList();
                donneeGraphique.Valeur = CalculerPanierMoyenListeReleve(listeReleve, preferenceComptaCollaboratif);

                if (preference.ComparaisonGraphiqueCaisse != null)
                {
                    List<ReleveCaisse> listeReleveComparaison = listeReleveCaisse.Where(p => p.DateReleve.Value.Month == donneeGraphique.Date.Value.Month && p.DateReleve.Value.Year == donneeGraphique.Date.Value.Year - 1).ToList();
                    donneeGraphique.ValeurComparaison = CalculerPanierMoyenListeReleve(listeReleveComparaison, preferenceComptaCollaboratif);
                }
            }
            else
            {
                // Date can be null here. In ObtenirListeDonneeGraphiqueMois, rows built from a
                // longer comparison month get a Date only when the forward shift keeps the day, so
                // such rows end up with only a comparison value.
                if (donneeGraphique.Date != null)
                {
                    List<ReleveCaisse> listeReleve = listeReleveCaisse.Where(p => p.DateReleve.IsEqualTo(donneeGraphique.Date, Lanlavik.DateComparisonType.DateOnly)).ToList();
                    donneeGraphique.Valeur = CalculerPanierMoyenListeReleve(listeReleve, preferenceComptaCollaboratif);

                }

                if (preference.ComparaisonGraphiqueCaisse != null)
                {
                    if (donneeGraphique.DateComparaison != null)
                    {
                        List<ReleveCaisse> listeReleveComparaison = listeReleveCaisse.Where(p => p.DateReleve.IsEqualTo(donneeGraphique.DateComparaison, Lanlavik.DateComparisonType.DateOnly)).ToList();
                        donneeGraphique.ValeurComparaison = CalculerPanierMoyenListeReleve(listeReleveComparaison, preferenceComptaCollaboratif);
                    }
                }
            }
        }

        /// <summary>
        /// Routes the single text-format point for the average basket by periodicity. Any other
        /// periodicity leaves the point empty.
        /// </summary>
        private static void RenseignerValeurPanierMoyenGraphiqueTexte(DonneeGraphiqueCaisse donneeGraphique, IList<ReleveCaisse> listeReleveCaisse, GraphiquePreferenceCaisse preference, CO_PrefComptaCollaboratif preferenceComptaCollaboratif)
        {
            if (Equals(preference.Periodicite, Periodicite.Annee))
            {
                CalculerPanierMoyenGraphiqueTextePeriodiciteAnnee(donneeGraphique, listeReleveCaisse, preference, preferenceComptaCollaboratif);
            }
            else if (Equals(preference.Periodicite, Periodicite.Mois))
            {
                CalculerPanierMoyenGraphiqueTextePeriodiciteMois(donneeGraphique, listeReleveCaisse, preference, preferenceComptaCollaboratif);

            }
            else if (Equals(preference.Periodicite, Periodicite.Semaine))
            {
                CalculerPanierMoyenGraphiqueTextePeriodiciteSemaine(donneeGraphique, listeReleveCaisse, preference, preferenceComptaCollaboratif);
            }
        }

        /// <summary>
        /// Uses the same seven-day windows as
        /// CalculValeurDonneeGraphiqueTextePourPeriodiciteSemaine. The basket is computed over all
        /// statements of those days together, not day by day.
        /// </summary>
        private static void CalculerPanierMoyenGraphiqueTextePeriodiciteSemaine(DonneeGraphiqueCaisse donneeGraphique, IList<ReleveCaisse> listeReleveCaisse, GraphiquePreferenceCaisse preference, CO_PrefComptaCollaboratif preferenceComptaCollaboratif)
        {
            List<ReleveCaisse> listeReleve = listeReleveCaisse.Where(p => p.DateReleve.IsGreaterThanOrEqualTo(donneeGraphique.Date, Lanlavik.DateComparisonType.DateOnly) && p.DateReleve.IsLessThanOrEqualTo(donneeGraphique.Date.Value.AddDays(6), Lanlavik.DateComparisonType.DateOnly)).ToList();
            donneeGraphique.Valeur = CalculerPanierMoyenListeReleve(listeReleve, preferenceComptaCollaboratif);

            if (preference.ComparaisonGraphiqueCaisse != null)
            {
                if (donneeGraphique.DateComparaison != null)
                {
                    DateTime? dateCorrespondante = DeterminerDateCorrespondante(donneeGraphique.Date.Value, preference.ComparaisonGraphiqueCaisse, true);
                    List<ReleveCaisse> listeReleveComparaison = listeReleveCaisse.Where(p => p.DateReleve.IsGreaterThanOrEqualTo(dateCorrespondante, Lanlavik.DateComparisonType.DateOnly) && p.DateReleve.IsLessThanOrEqualTo(dateCorrespondante.Value.AddDays(6), Lanlavik.DateComparisonType.DateOnly)).ToList();
                    donneeGraphique.ValeurComparaison = CalculerPanierMoyenListeReleve(listeReleveComparaison, preferenceComptaCollaboratif);
                }
            }
        }

        /// <summary>
        /// Average basket over Date's calendar month. The comparison month comes from the shifted
        /// Date, exactly as in CalculValeurDonneeGraphiqueTextePourPeriodiciteMois.
        /// </summary>
        private static void CalculerPanierMoyenGraphiqueTextePeriodiciteMois(DonneeGraphiqueCaisse donneeGraphique, IList<ReleveCaisse> listeReleveCaisse, GraphiquePreferenceCaisse preference, CO_PrefComptaCollaboratif preferenceComptaCollaboratif)
        {
            List<ReleveCaisse> listeReleve = listeReleveCaisse.Where(p => p.DateReleve?.Month == donneeGraphique.Date.Value.Month && p.DateReleve?.Year == donneeGraphique.Date.Value.Year).ToList();
            donneeGraphique.Valeur = CalculerPanierMoyenListeReleve(listeReleve, preferenceComptaCollaboratif);

            if (preference.ComparaisonGraphiqueCaisse != null)
            {
                if (donneeGraphique.DateComparaison != null)
                {
                    DateTime? dateCorrespondante = DeterminerDateCorrespondante(donneeGraphique.Date.Value, preference.ComparaisonGraphiqueCaisse, true);
                    List<ReleveCaisse> listeReleveComparaison = listeReleveCaisse.Where(p => p.DateReleve?.Month == dateCorrespondante.Value.Month && p.DateReleve?.Year == dateCorrespondante.Value.Year).ToList();
                    donneeGraphique.ValeurComparaison = CalculerPanierMoyenListeReleve(listeReleveComparaison, preferenceComptaCollaboratif);
                }
            }
        }

        /// <summary>
        /// Average basket over Date's whole year, compared with the previous calendar year whenever
        /// a comparison type is set.
        /// </summary>
        private static void CalculerPanierMoyenGraphiqueTextePeriodiciteAnnee(DonneeGraphiqueCaisse donneeGraphique, IList<ReleveCaisse> listeReleveCaisse, GraphiquePreferenceCaisse preference, CO_PrefComptaCollaboratif preferenceComptaCollaboratif)
        {
            List<ReleveCaisse> listeReleve = listeReleveCaisse.Where(p => p.DateReleve.Value.Year == donneeGraphique.Date.Value.Year).ToList();
            donneeGraphique.Valeur = CalculerPanierMoyenListeReleve(listeReleve, preferenceComptaCollaboratif);

            if (preference.ComparaisonGraphiqueCaisse != null)
            {
                List<ReleveCaisse> listeReleveComparaison = listeReleveCaisse.Where(p => p.DateReleve.Value.Year == donneeGraphique.Date.Value.Year - 1).ToList();
                donneeGraphique.ValeurComparaison = CalculerPanierMoyenListeReleve(listeReleveComparaison, preferenceComptaCollaboratif);
            }
        }

        /// <summary>
        /// Chiffre affaires /nombre client de la liste(valeur pour le groupe de donnée)
        /// </summary>
        /// <param name="listeReleve"></param>
        /// <returns></returns>
        private static decimal? CalculerPanierMoyenListeReleve(IEnumerable<ReleveCaisse> listeReleve, CO_PrefComptaCollaboratif preferenceComptaCollaboratif)
        {
            // Both totals start at 0 and use lifted nullable arithmetic. A single statement with a
            // null client count or a null amount makes that total null for good, and the result is
            // then null. Example: amounts of 300 and 200 over 10 and 15 clients give 500 / 25 =
            // 20. This is a ratio of totals, not an average of per-statement ratios.
            decimal? totalnbClient = 0;
            decimal? totalChiffreAffaire = 0;
            foreach (ReleveCaisse releve in listeReleve)
            {
                totalnbClient = totalnbClient + releve.NbClient;

                // The amount field is chosen for each statement from the same preference value, so
                // all statements in one call use the same field.
                if (preferenceComptaCollaboratif.MontantCalculGraphique == Vsa.TypeMontantUtilise.MontantTTC)
                {
                    totalChiffreAffaire = totalChiffreAffaire + releve.ChiffreAffaireTTC;
                }
                else
                {
                    totalChiffreAffaire = totalChiffreAffaire + releve.ChiffreAffaire;
                }
            }

            // An empty list, or client counts that sum to 0, returns null instead of dividing by
            // zero. A null client total also passes this test, and the lifted division then yields
            // null.
            if (totalnbClient != 0)
            {
                return totalChiffreAffaire / totalnbClient;
            }
            return null;
        }

        #endregion Renseigner les valeurs

        #region Déterminer l'intervalle

        /// <summary>
        /// Shifts a date by the comparison step: backwards when modeCalculPrecedent is true,
        /// forwards when it is false. Returns null when the comparison is null, or, for the
        /// MoisPrecedent and AnneePrecedente steps, when the target has no same day of the month.
        /// </summary>
        private static DateTime? DeterminerDateCorrespondante(DateTime date, ComparaisonGraphiqueCaisse? comparaison, bool modeCalculPrecedent)
        {
            DateTime? dateCorrespondante = null;
            if (comparaison != null)
            {
                switch (comparaison)
                {
                    case ComparaisonGraphiqueCaisse.SemainePrecedente:
                        // Week steps always exist, so this case never yields null.
                        dateCorrespondante = date.AddDays(modeCalculPrecedent ? -7 : 7);
                        break;

                    case ComparaisonGraphiqueCaisse.MoisPrecedent:
                        // AddMonths clamps to the last day of the target month. For example, day
                        // 31 shifted into a 30-day month becomes day 30. The day check below turns
                        // that into null, so a point is never paired with a different day.
                        dateCorrespondante = date.AddMonths(modeCalculPrecedent ? -1 : 1);
                        // Vérifier que la date est toujours la même. Si la date a changé, alors on met null
                        if (date.Day != dateCorrespondante.Value.Day)
                        {
                            dateCorrespondante = null;
                        }
                        break;

                    case ComparaisonGraphiqueCaisse.AnneePrecedente:
                        // AddYears changes the day only for 29 February, which becomes 28 February
                        // in a non-leap year. That one case returns null.
                        dateCorrespondante = date.AddYears(modeCalculPrecedent ? -1 : 1);

                        // Vérifier que la date est toujours la même. Si la date a changé, alors on met null
                        if (date.Day != dateCorrespondante.Value.Day)
                        {
                            dateCorrespondante = null;
                        }
                        break;

                    case ComparaisonGraphiqueCaisse.MoisAnneePrecedente:
                        // Same one-year shift but without the day check, so 29 February is paired
                        // with 28 February instead of returning null.
                        dateCorrespondante = date.AddYears(modeCalculPrecedent ? -1 : 1);
                        break;
                }
            }
            return dateCorrespondante;
        }

        /// <summary>
        /// Creates the points with only Date and DateComparaison set. ConstruireDonnee fills their
        /// values afterwards.
        /// </summary>
        private static ListeDonneeGraphiqueCaisse CreeListeDonneeVide(IntervalleDate intervalle, GraphiquePreferenceCaisse preferenceGraphique, bool estEncart)
        {
            ListeDonneeGraphiqueCaisse donnees = new ListeDonneeGraphiqueCaisse();
            donnees.ListeDonneeGraphique = new List<DonneeGraphiqueCaisse>();

            if (estEncart)
            {
                // The <= loop includes both ends of the interval. Example: an interval from the
                // 16th to the 15th of the next month, where the first month has 30 days, spans 29
                // days and gives 30 daily points. estEncart takes this path whatever the format.
                double nbJour = (intervalle.DateFin - intervalle.DateDebut).TotalDays;
                for (int i = 0; i <= nbJour; i++)
                {
                    DonneeGraphiqueCaisse ligneDeDonnee = new DonneeGraphiqueCaisse();
                    ligneDeDonnee.Date = intervalle.DateDebut.AddDays(i);
                    if (preferenceGraphique.ComparaisonGraphiqueCaisse != null)
                    {
                        ligneDeDonnee.DateComparaison = DeterminerDateCorrespondante(ligneDeDonnee.Date.Value, preferenceGraphique.ComparaisonGraphiqueCaisse, true);
                    }
                    donnees.ListeDonneeGraphique.Add(ligneDeDonnee);
                }
            }
            else
            {
                // The text format gets a single point at the interval start. The text fill methods
                // then total the whole period starting from that date.
                if (Equals(preferenceGraphique.FormatGraphiqueCaisse, FormatGraphiqueCaisse.Texte))
                {
                    DonneeGraphiqueCaisse ligneDeDonnee = new DonneeGraphiqueCaisse();
                    ligneDeDonnee.Date = intervalle.DateDebut;
                    if (preferenceGraphique.ComparaisonGraphiqueCaisse != null)
                    {
                        ligneDeDonnee.DateComparaison = DeterminerDateCorrespondante(ligneDeDonnee.Date.Value, preferenceGraphique.ComparaisonGraphiqueCaisse, true);
                    }
                    donnees.ListeDonneeGraphique.Add(ligneDeDonnee);
                }
                else
                {
                    // A periodicity outside these three cases leaves the list empty.
                    switch (preferenceGraphique.Periodicite)
                    {
                        case Periodicite.Semaine:
                            donnees.ListeDonneeGraphique.AddRange(ObtenirListeDonneeGraphiqueSemaine(intervalle, preferenceGraphique));
                            break;

                        case Periodicite.Mois:
                            donnees.ListeDonneeGraphique.AddRange(ObtenirListeDonneeGraphiqueMois(intervalle, preferenceGraphique));
                            break;

                        case Periodicite.Annee:
                            donnees.ListeDonneeGraphique.AddRange(ObtenirListeDonneeGraphiqueAnnee(intervalle, preferenceGraphique));
                            break;
                    }
                }
            }
            return donnees;
        }

        /// <summary>
        /// Always produces seven consecutive days starting at DateDebut. DateFin is not read.
        /// </summary>
        private static List<DonneeGraphiqueCaisse> ObtenirListeDonneeGraphiqueSemaine(IntervalleDate intervalle, GraphiquePreferenceCaisse preferenceGraphique)
        {
            List<DonneeGraphiqueCaisse> donnees = new List<DonneeGraphiqueCaisse>();
            for (int i = 0; i <= 6; i++)
            {
                DonneeGraphiqueCaisse ligneDeDonnee = new DonneeGraphiqueCaisse();
                ligneDeDonnee.Date = intervalle.DateDebut.AddDays(i);

                if (preferenceGraphique.ComparaisonGraphiqueCaisse != null)
                {
                    ligneDeDonnee.DateComparaison = DeterminerDateCorrespondante(ligneDeDonnee.Date.Value, preferenceGraphique.ComparaisonGraphiqueCaisse, true);
                }
                donnees.Add(ligneDeDonnee);
            }
            return donnees;
        }

        /// <summary>
        /// The row count is the larger of the principal month's day count and the comparison
        /// month's day count; moisEnCour and moisComparaison hold those counts. A comparison month
        /// that is longer therefore still shows all of its days.
        /// </summary>
        private static List<DonneeGraphiqueCaisse> ObtenirListeDonneeGraphiqueMois(IntervalleDate intervalle, GraphiquePreferenceCaisse preferenceGraphique)
        {
            List<DonneeGraphiqueCaisse> donnees = new List<DonneeGraphiqueCaisse>();
            //Vérifier si c'est la comparaison est supérieur à la principale
            int moisEnCour = DateTime.DaysInMonth(intervalle.DateDebut.Year, intervalle.DateDebut.Month);
            int moisComparaison = 0;
            if (preferenceGraphique.ComparaisonGraphiqueCaisse != null)
            {
                // The comparison month is the previous month for MoisPrecedent and the same month
                // one year earlier for AnneePrecedente. For the other types it is the principal
                // month itself, so they never make the comparison longer. For MoisPrecedent in
                // January the month becomes 12 in the current year, which still has 31 days.
                moisComparaison = DateTime.DaysInMonth(preferenceGraphique.ComparaisonGraphiqueCaisse == ComparaisonGraphiqueCaisse.AnneePrecedente ? intervalle.DateDebut.Year - 1 : intervalle.DateDebut.Year, preferenceGraphique.ComparaisonGraphiqueCaisse == ComparaisonGraphiqueCaisse.MoisPrecedent ? intervalle.DateDebut.AddMonths(-1).Month : intervalle.DateDebut.Month);
            }
            int max = 0;
            bool isComparaison = false;
            // Example: a 28-day February with MoisPrecedent compares with a 31-day January. max is
            // then 31, and the rows are built from the comparison side.
            if (moisComparaison > moisEnCour)
            {
                max = moisComparaison;
                isComparaison = true;
            }
            else
            {
                max = moisEnCour;
            }

            for (int i = 0; i < max; i++)
            {
                DonneeGraphiqueCaisse ligneDeDonnee = new DonneeGraphiqueCaisse();
                if (isComparaison)
                {
                    // These rows are keyed on the comparison day and shifted forward with
                    // modeCalculPrecedent false. In the example, January 29 to 31 shift forward to
                    // February 28, whose day differs, so those three rows get a null Date and
                    // carry only a comparison value.
                    ligneDeDonnee.DateComparaison = preferenceGraphique.ComparaisonGraphiqueCaisse == ComparaisonGraphiqueCaisse.AnneePrecedente ? intervalle.DateDebut.AddYears(-1).AddDays(i) : intervalle.DateDebut.AddMonths(-1).AddDays(i);
                    // Si c'est le mois precedent, on calcule par rapport au bon jour du mois à partir de l'intervalle principal
                    ligneDeDonnee.Date = DeterminerDateCorrespondante(ligneDeDonnee.DateComparaison.Value, preferenceGraphique.ComparaisonGraphiqueCaisse, false);
                }
                else
                {
                    // Otherwise the rows follow the principal month, and comparison dates are
                    // shifted backwards. A comparison date may be null when the comparison month
                    // lacks that day.
                    ligneDeDonnee.Date = intervalle.DateDebut.AddDays(i);
                    if (preferenceGraphique.ComparaisonGraphiqueCaisse != null)
                    {
                        ligneDeDonnee.DateComparaison = DeterminerDateCorrespondante(ligneDeDonnee.Date.Value, preferenceGraphique.ComparaisonGraphiqueCaisse, true);
                    }
                }
                donnees.Add(ligneDeDonnee);
            }
            return donnees;
        }

        /// <summary>
        /// Creates twelve rows on the 1st of each month of DateDebut's year. Every month has a 1st,
        /// so month and year shifts never yield null here.
        /// </summary>
        private static List<DonneeGraphiqueCaisse> ObtenirListeDonneeGraphiqueAnnee(IntervalleDate intervalle, GraphiquePreferenceCaisse preferenceGraphique)
        {
            List<DonneeGraphiqueCaisse> donnees = new List<DonneeGraphiqueCaisse>();
            // Boucle sur les mois
            for (int i = 1; i <= 12; i++)
            {
                DonneeGraphiqueCaisse ligneDeDonnee = new DonneeGraphiqueCaisse();
                ligneDeDonnee.Date = new DateTime(intervalle.DateDebut.Year, i, 1);
                if (preferenceGraphique.ComparaisonGraphiqueCaisse != null)
                {
                    ligneDeDonnee.DateComparaison = DeterminerDateCorrespondante(ligneDeDonnee.Date.Value, preferenceGraphique.ComparaisonGraphiqueCaisse, true);
                }
                donnees.Add(ligneDeDonnee);
            }
            return donnees;
        }

        /// <summary>
        /// Returns the window of data a comparison needs, relative to dateLundi. For
        /// SemainePrecedente it is the 7 days before dateLundi. For MoisPrecedent it is the whole
        /// previous calendar month. For AnneePrecedente it is the same calendar month one year
        /// earlier. For MoisAnneePrecedente it is the whole previous calendar year. With a null
        /// comparison the IntervalleDate is returned as constructed.
        /// </summary>
        private static IntervalleDate DeterminerIntervalleComparaison(DateTime dateLundi, ComparaisonGraphiqueCaisse? comparaison)
        {
            IntervalleDate intervalle = new IntervalleDate();
            if (comparaison != null)
            {
                switch (comparaison)
                {
                    case ComparaisonGraphiqueCaisse.SemainePrecedente:
                        intervalle.DateDebut = dateLundi.AddDays(-7);
                        intervalle.DateFin = dateLundi.AddDays(-1);
                        break;

                    case ComparaisonGraphiqueCaisse.MoisPrecedent:
                        intervalle.DateDebut = new DateTime(dateLundi.Year, dateLundi.Month, 1).AddMonths(-1);
                        intervalle.DateFin = new DateTime(intervalle.DateDebut.Year, intervalle.DateDebut.Month, DateTime.DaysInMonth(intervalle.DateDebut.Year, intervalle.DateDebut.Month));
                        break;

                    case ComparaisonGraphiqueCaisse.AnneePrecedente:
                        intervalle.DateDebut = new DateTime(dateLundi.Year, dateLundi.Month, 1).AddYears(-1);
                        intervalle.DateFin = new DateTime(dateLundi.Year, dateLundi.Month, DateTime.DaysInMonth(dateLundi.Year, dateLundi.Month)).AddYears(-1);
                        break;

                    case ComparaisonGraphiqueCaisse.MoisAnneePrecedente:
                        intervalle.DateDebut = new DateTime(dateLundi.Year, 1, 1).AddYears(-1);
                        intervalle.DateFin = new DateTime(dateLundi.Year, 12, 31).AddYears(-1);
                        break;
                }
            }
            return intervalle;
        }

        /// <summary>
        /// Returns the principal window from dateLundi: the week from dateLundi to dateLundi+6, the
        /// calendar month containing dateLundi, or its calendar year. Any other periodicity returns
        /// the IntervalleDate as constructed.
        /// </summary>
        private static IntervalleDate DeterminerIntervallePrincipale(DateTime dateLundi, Periodicite periodicite)
        {
            IntervalleDate intervalle = new IntervalleDate();
            switch (periodicite)
            {
                case Periodicite.Semaine:
                    intervalle.DateDebut = dateLundi;
                    intervalle.DateFin = dateLundi.AddDays(6);
                    break;

                case Periodicite.Mois:
                    intervalle.DateDebut = new DateTime(dateLundi.Year, dateLundi.Month, 1);
                    intervalle.DateFin = new DateTime(dateLundi.Year, dateLundi.Month, DateTime.DaysInMonth(dateLundi.Year, dateLundi.Month));
                    break;

                case Periodicite.Annee:
                    intervalle.DateDebut = new DateTime(dateLundi.Year, 1, 1);
                    intervalle.DateFin = new DateTime(dateLundi.Year, 12, 31);
                    break;
            }
            return intervalle;
        }

        /// <summary>
        /// L'intervalle est composé d'un mois entier
        /// </summary>
        /// <param name="dateDernierReleve"></param>
        /// <returns></returns>
        private static IntervalleDate DeterminerIntervallePrincipaleEncart(DateTime dateDernierReleve)
        {
            IntervalleDate intervalle = new IntervalleDate();
            // Adding a day before going back a month makes the window end on dateDernierReleve and
            // start on the day after the same day of the previous month. Example: a last statement
            // on the final day of a 30-day month gives that whole month, from its 1st to its 30th.
            intervalle.DateDebut = dateDernierReleve.AddDays(1).AddMonths(-1);
            intervalle.DateFin = dateDernierReleve;
            return intervalle;
        }

        #endregion Déterminer l'intervalle

        #endregion Construire donnees graphique

        /// <summary>
        /// Returns one window, from the earliest start to the latest end over all preferences,
        /// using each principal interval and, when a comparison is set, the comparison start.
        /// estEncart windows are not part of this span. An empty listePreference makes Min throw
        /// InvalidOperationException.
        /// </summary>
        public IntervalleDate DeterminerIntervalleFiltreReleve(DateTime dateDebut, List<GraphiquePreferenceCaisse> listePreference)
        {
            List<DateTime> listeDebut = new List<DateTime>();
            List<DateTime> listeFin = new List<DateTime>();
            foreach (GraphiquePreferenceCaisse preference in listePreference)
            {
                IntervalleDate intervalle = DeterminerIntervallePrincipale(dateDebut, preference.Periodicite);
                // The end always comes from the principal interval. For every comparison type, the
                // comparison window ends before the principal start.
                listeFin.Add(intervalle.DateFin);
                if (preference.ComparaisonGraphiqueCaisse != null)
                {
                    // With a comparison set, only the comparison start counts here. It is taken
                    // from the principal start, so it lies before it for all four comparison
                    // types. A yearly chart is always compared with the whole previous year.
                    intervalle = DeterminerIntervalleComparaison(intervalle.DateDebut, preference.Periodicite == Periodicite.Annee ? ComparaisonGraphiqueCaisse.MoisAnneePrecedente : preference.ComparaisonGraphiqueCaisse);
                }
                // The recorded start is the comparison start when a comparison is set, and the
                // principal start otherwise.
                listeDebut.Add(intervalle.DateDebut);
            }

            return new IntervalleDate()
            {
                DateDebut = listeDebut.Min(),
                DateFin = listeFin.Max()
            };
        }

        /// <summary>
        /// Default preference: a monthly chart of turnover in the Courbe format, compared with the
        /// previous year. deviseParDefaut is inserted into the label using the invariant culture.
        /// </summary>
        public GraphiquePreferenceCaisse ConstruirePreferenceGraphique(string deviseParDefaut)
        {
            GraphiquePreferenceCaisse preference = new GraphiquePreferenceCaisse();
            /// comparaison => N-1
            preference.ComparaisonGraphiqueCaisse = ComparaisonGraphiqueCaisse.AnneePrecedente;
            preference.FormatGraphiqueCaisse = FormatGraphiqueCaisse.Courbe;
            preference.Periodicite = Periodicite.Mois;
            preference.TypeDonneeGraphiqueCaisse = TypeDonneeGraphiqueCaisse.ChiffreAffaire;
            preference.LibelleGraphique = string.Format(CultureInfo.InvariantCulture, "Chiffre d'affaires {0} (Saisie Caisse)", deviseParDefaut);
            return preference;
        }

        /// <summary>
        /// Adds an error with code 1 only when the user preference is null. For any non-null
        /// preference it returns a BusinessResult with no error added.
        /// </summary>
        public BusinessResult VerifierPreferenceUtilisateur(PrefUtilisateurCollaboratif preferenceUtilisateur)
        {
            BusinessResult br = new BusinessResult();
            if (preferenceUtilisateur == null)
            {
                br.AddError(1, "Aucun encart n'est paramétré pour cet utilisateur.");
            }
            return br;
        }
    }
}
