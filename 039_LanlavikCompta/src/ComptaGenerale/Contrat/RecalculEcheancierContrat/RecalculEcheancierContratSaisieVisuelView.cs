/*
 * Backs the entry of a recalculation date for contract schedules by checking that date against the
 * dates and exercise state held in the module's parameters. The same rule,
 * EcheancierMoteurComptableContratRules.VerifierDateRecalcul, runs twice: on the proposed value
 * when the date changes, and on the stored value when the whole view is validated. Its violations
 * are merged into the event's result and attached to the date property.
 */
using Lanlavik.Compta.ComptaGenerale.Contrat.Common.EntitiesVisuel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.RecalculEcheancierContrat
{
    /// <summary>
    /// Vue Recalcul échéancier contrats
    /// </summary>
    public class RecalculEcheancierContratSaisieVisuelView : EntityViewBase<RecalculEcheancierContratSaisieVisuel>
    {
        #region Propriétés associées aux colonnes

        /// <summary>
        /// Propriété instance de la vue
        /// </summary>
        public static readonly EntityInstanceProperty<RecalculEcheancierContratSaisieVisuel, RecalculEcheancierContratSaisieVisuelView> RecalculEcheancierContratSaisieVisuelViewInstance;

        /// <summary>
        /// Date du jour
        /// </summary>
        public static readonly EntityValueProperty<RecalculEcheancierContratSaisieVisuel, RecalculEcheancierContratSaisieVisuelView, DateTime> DateProperty;

        #endregion

        #region Constructors

        ///<summary>
        /// Constructeur statique
        ///</summary>
        static RecalculEcheancierContratSaisieVisuelView()
        {
            // Création des propriétés virtuelles
            RecalculEcheancierContratSaisieVisuelViewInstance =
                new EntityInstanceProperty<RecalculEcheancierContratSaisieVisuel, RecalculEcheancierContratSaisieVisuelView>();

            // Création des propriétés globales
            DateProperty = new EntityValueProperty<RecalculEcheancierContratSaisieVisuel, RecalculEcheancierContratSaisieVisuelView, DateTime>("Date");

            // The static constructor runs once per type, so these handlers are shared by every
            // view and find their own view through e.EntityView.
            RecalculEcheancierContratSaisieVisuelViewInstance.Validating += RecalculEcheancierContratSaisieVisuelViewInstance_Validating;
            DateProperty.Changing += DateProperty_Changing;
        }

        /// <summary>
        /// Validation de la propriété Instance
        /// </summary>
        private static void RecalculEcheancierContratSaisieVisuelViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<RecalculEcheancierContratSaisieVisuel, RecalculEcheancierContratSaisieVisuelView> e)
        {
            BusinessResult resultat = null;
            RecalculEcheancierContratSaisieVisuelView view = e.EntityView;
            // Checks the stored Date, so a date accepted when it was entered is checked again
            // against the module parameters as they stand at validation time.
            EcheancierMoteurComptableContratRules.VerifierDateRecalcul(view.Date, view.Module.Parametres.ExerciceCreationOuvert, view.Module.Parametres.DateDerniereEcheanceComptabilisee,
                view.Module.Parametres.DateFinExerciceVisaModule, view.Module.Parametres.DateFinExerciceVisaContrat, view.Module.Parametres.DateFinDernierExerciceClot, out resultat);
            // Attaching the violations to DateProperty places them on the date field rather than
            // on the view as a whole.
            ViewHelper.MergeViolations(e.BusinessResult, resultat, view, DateProperty);
        }

        private static void DateProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<RecalculEcheancierContratSaisieVisuel, RecalculEcheancierContratSaisieVisuelView, DateTime> e)
        {
            RecalculEcheancierContratSaisieVisuelView view = e.EntityView;
            BusinessResult resultat = null;
            // Checks the proposed value, before it is stored, with the same parameters as the
            // validation handler above.
            EcheancierMoteurComptableContratRules.VerifierDateRecalcul(e.ProposedValue, view.Module.Parametres.ExerciceCreationOuvert, view.Module.Parametres.DateDerniereEcheanceComptabilisee,
                view.Module.Parametres.DateFinExerciceVisaModule, view.Module.Parametres.DateFinExerciceVisaContrat, view.Module.Parametres.DateFinDernierExerciceClot, out resultat);
            ViewHelper.MergeViolations(e.BusinessResult, resultat, view, DateProperty);
        }

        /// <summary>
        /// Module associé à cette vue
        /// </summary>
        public new RecalculEcheancierContratModule Module
        {
            // Returns null when the base module is of another type; both handlers read
            // view.Module.Parametres, so they need this module type.
            get { return base.Module as RecalculEcheancierContratModule; }
        }
        #endregion

        /// <summary>
        /// Propriété indiquant la date du calcul
        /// </summary>
        public DateTime Date
        {
            // Reads and writes go through DateProperty, the property the Changing handler is
            // attached to.
            get { return GetValue(DateProperty); }
            set { SetValue(DateProperty, value); }
        }
    }
}
