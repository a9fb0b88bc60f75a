/*
 * Code-side half of the partial view over the lettering filter screen, adding a panel-folded flag,
 * a header text and a validation entry point. ResumeFiltre reads EstFiltreDeplie: unfolded, it
 * returns a fixed resource title; folded, CalculerResumeFiltre builds a one-line summary of dates,
 * account range and account situation from the nested FiltreLettrage view. The generated half sets
 * EstFiltreDeplie to true whenever the instance is initialized by anything other than a Load
 * trigger. VerifierFiltreLettrage first fetches the open fiscal year bounds, then checks the
 * filter against them.
 */
using System;

using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using System.Text;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using System.Globalization;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage
{
    public partial class FiltreLettrageUIView : EntityViewBase<FiltreLettrageUI>
    {
        /// <summary>
        /// Default is true, so a new view starts with the filter panel unfolded.
        /// </summary>
        public static readonly ViewValueProperty<FiltreLettrageUIView, bool> EstFiltreDeplieProperty = new ViewValueProperty<FiltreLettrageUIView, bool>("EstFiltreDeplie", true);

        #region Public Properties
        public bool EstFiltreDeplie
        {
            get { return this.GetValue(EstFiltreDeplieProperty); }
            set { this.SetValue(EstFiltreDeplieProperty, value); }
        }

        /// <summary>
        /// Ties ResumeFiltre by name to EstFiltreDeplie, whose value picks between the title and
        /// the computed summary.
        /// </summary>
        [Lanlavik.Data.DependOnAttribute("EstFiltreDeplie")]
        public string ResumeFiltre
        {
            get
            {
                if (this.EstFiltreDeplie)
                {
                    return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrageForm.Filtres");
                }
                else { return this.CalculerResumeFiltre(); }
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Vérifie les filtres du lettrage
        /// </summary>
        /// <returns>Vrai si le filtre est correct</returns>
        public bool VerifierFiltreLettrage()
        {
            BusinessResult resultat = new BusinessResult();

            // Bounds are read for the current dossier of the default context; the code below uses
            // Value[0] as the earliest allowed date and Value[1] as the latest.
            BusinessResult<DateTime[]> datesBornesExercicesOuverts = this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ObtenirDatesDebutFinExosOuverts(EntreeComptaUIContext.DefaultContext.DossierId);
            resultat.Merge(datesBornesExercicesOuverts);

            // Value is only indexed when the fetch succeeded; on failure the merged error goes
            // straight to CheckBusinessResult.
            if (resultat.IsSuccess)
            {
                DateTime dateMinimaleAutorisee = datesBornesExercicesOuverts.Value[0];
                DateTime dateMaximaleAutorisee = datesBornesExercicesOuverts.Value[1];

                // Rules run on the underlying entity's filter (UpdatingEntity), not on this view's
                // properties.
                resultat.Merge(FiltreLettrageRules.VerfierFiltreLettrage(this.UpdatingEntity.FiltreLettrage, dateMinimaleAutorisee, dateMaximaleAutorisee));
            }

            // Both fetch errors and rule errors arrive here in the one merged result.
            return CheckBusinessResult(resultat);
        }        
        #endregion
        
        #region Private Methods
        /// <summary>
        /// Crée le résumé du filtre
        /// </summary>
        /// <returns></returns>
        private string CalculerResumeFiltre()
        {
            string resume = string.Empty;
            string message = string.Empty;
            // Three spaces separate the summary parts, e.g. "dates   accounts   (situation)".
            string Separateur = "   ";

            message = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrageForm.LettrageDuAu");
            // The resource string gets the start date as argument 0 and the end date as argument
            // 1.
            resume = String.Format(CultureInfo.CurrentCulture, message, this.FiltreLettrage.DateDebut.ToShortDateString(), this.FiltreLettrage.DateFin.ToShortDateString());

            message = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrageForm.ComptesFiltres");
            resume = resume + Separateur + String.Format(CultureInfo.CurrentCulture, message, this.FiltreLettrage.CompteDebut, this.FiltreLettrage.CompteFin);

            // A situation outside these three cases leaves message holding the account-range text
            // loaded above.
            switch (this.FiltreLettrage.SituationCompte)
            {
                case TypeSituationCompte.Tous:
                    message = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Common.Lookups.TypeSituationCompte_Tous");
                    break;
                case TypeSituationCompte.Soldes:
                    message = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Common.Lookups.TypeSituationCompte_Soldes");
                    break;
                case TypeSituationCompte.NonSoldes:
                    message = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Common.Lookups.TypeSituationCompte_NonSoldes");
                    break;
            }
            resume = resume + Separateur + "(" + String.Format(CultureInfo.CurrentCulture, message) + ")";

            return resume;
        }
        #endregion
    }
}
