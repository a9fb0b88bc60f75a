/*
 * Builds the screen model for the journal entry-progress view over one exercise.
 * ConsultationAvancementSaisieJnlRules splits the exercise's start and end dates into intervals,
 * and each interval labels one month column. The counts of entries and movements for each month
 * are copied in, with zeros shown as blank, and summed into a year total. The journal code and
 * label and the last entry date complete the model.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
    ///<summary>
    /// Classe de Règles des UI de la Consultation : Avancement de saisie
    ///</summary>
    public static class ConsultationAvancementSaisieJnlUIRules
    {
        public static ConsultationAvancementSaisieJnlUI ConsultationAvancementSaisieJnlVersConsultationAvancementSaisieJnlUI(ConsultationAvancementSaisieJnl consultationAvancementSaisieJnl, Exercice exerciceCourant, Journal journal)
        {
            // The intervals are indexed by the same position as ListeMois below, so ListeMois must
            // not hold more items than there are intervals, or listeDates[i] throws.
            List<Common.IntervalDate> listeDates = Journaux.ConsultationAvancementSaisieJnlRules.ObtenirListeDateDebutEtDateDeFin(exerciceCourant.DtDeb, exerciceCourant.DtFin);
            int? nbEcriMois = null;
            int? nbMvtMois = null;

            List<ConsultationAvancementSaisieJnlNbMvtUi> listeMois = new List<ConsultationAvancementSaisieJnlNbMvtUi>();
            // The totals start at 0 rather than null so that the += below yields numbers. Adding a
            // non-null month value keeps them non-null.
            ConsultationAvancementSaisieJnlNbMvtUi totalExo = new ConsultationAvancementSaisieJnlNbMvtUi { NbEcri = 0, NbMvt = 0 };

            if ((consultationAvancementSaisieJnl.ListeMois != null) && (consultationAvancementSaisieJnl.ListeMois.Count > 0))
            {
                for (int i = 0; i < consultationAvancementSaisieJnl.ListeMois.Count; i++)
                {
                    #region nb écritures
                    // A zero count is stored as null, which leaves the cell empty, and it adds
                    // nothing to the total. For example, counts 4, 0 and 2 give the cells 4, empty
                    // and 2, and a total of 6.
                    if (consultationAvancementSaisieJnl.ListeMois[i].NbEcri != 0)
                    {
                        nbEcriMois = consultationAvancementSaisieJnl.ListeMois[i].NbEcri; 
                        totalExo.NbEcri += nbEcriMois; 
                    }
                    else
                        nbEcriMois = null;
                    #endregion nb écritures

                    #region nb mouvements
                    if (consultationAvancementSaisieJnl.ListeMois[i].NbMvt != 0)
                    {
                        nbMvtMois = consultationAvancementSaisieJnl.ListeMois[i].NbMvt; 
                        totalExo.NbMvt += nbMvtMois; 
                    }
                    else
                        nbMvtMois = null;
                    #endregion nb mouvements

                    listeMois.Add(new ConsultationAvancementSaisieJnlNbMvtUi
                                               {
                                                   NbEcri = nbEcriMois,
                                                   NbMvt = nbMvtMois,
                                                   LibelleEnTete = DateVersLibelle(listeDates[i].DateDebut)
                                               });
                }
            }
            else
            {
                // Without month data, one empty column is still built for each interval so that
                // the header row is complete, and the year totals are set to null.
                for (int i = 0; i < listeDates.Count; i++)
                {
                    listeMois.Add(new ConsultationAvancementSaisieJnlNbMvtUi
                                        {
                                            NbEcri = null,
                                            NbMvt = null,
                                            LibelleEnTete = DateVersLibelle(listeDates[i].DateDebut)
                                        });

                    totalExo.NbEcri = null;
                    totalExo.NbMvt = null;
                }
            }

            // DateDerniereEcri keeps only the date part of the last entry's timestamp.
            ConsultationAvancementSaisieJnlUI consultationAvancementSaisieJnlUI = new ConsultationAvancementSaisieJnlUI()
            {
                CodeJnl = journal.Code,
                LibJnl = journal.Libelle,
                DateDerniereEcri = consultationAvancementSaisieJnl.DateDerniereEcri.Date,
                TotalExo = totalExo,
                Mois = listeMois,
            };

            return consultationAvancementSaisieJnlUI;
        }

        private static string DateVersLibelle(DateTime date)
        {
            // The label is the two-digit month, a slash and the year number, so a date in March
            // gives "03/" followed by the year.
            return date.ToString("MM", System.Globalization.CultureInfo.CurrentCulture) + '/' + date.Year.ToString(System.Globalization.CultureInfo.CurrentCulture);
        }
    }
}
