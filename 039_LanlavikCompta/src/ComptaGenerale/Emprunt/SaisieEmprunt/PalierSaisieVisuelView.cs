/*
 * Represents one palier row of a loan entry, holding its date, amount and period count. The static
 * constructor sets up the property descriptors once for the whole type. It limits the amount to
 * positive values and the period count to positive integers of bounded length, and it subscribes
 * the instance validation handler. EstPalierModifiable derives an edit right for the row from an
 * Emprunt rule instead of storing one.
 */
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.Interfaces;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups.Internal;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt
{
    public class PalierSaisieVisuelView : EntityViewBase<PalierSaisieVisuel>, IDate
    {
        /// <summary>
        /// Declared as a ViewValueProperty rather than an EntityValueProperty like Id, Date and
        /// Montant, so the period count belongs to the view.
        /// </summary>
        public static readonly ViewValueProperty<PalierSaisieVisuel, PalierSaisieVisuelView, int> NombrePeriodesPalierProperty =
            new ViewValueProperty<PalierSaisieVisuel, PalierSaisieVisuelView, int>("NombrePeriodesPalier");

        public int NombrePeriodesPalier
        {
            get { return GetValue(NombrePeriodesPalierProperty); }
            set { SetValue(NombrePeriodesPalierProperty, value); }
        }

        /// <summary>
        /// Recomputed on every read: Update when EmpruntRulesVisuel.EstDateSaisiePalierModifiable
        /// accepts this row, ReadOnly in every other case.
        /// </summary>
        public Lanlavik.Rights.RightType EstPalierModifiable
        {
            get
            {
                if (EmpruntRulesVisuel.EstDateSaisiePalierModifiable(this))
                    return Lanlavik.Rights.RightType.Update;

                return Lanlavik.Rights.RightType.ReadOnly;
            }
        }

        public static readonly EntityInstanceProperty<PalierSaisieVisuel, PalierSaisieVisuelView> PalierSaisieVisuelViewInstance =
            new EntityInstanceProperty<PalierSaisieVisuel, PalierSaisieVisuelView>();

        public static readonly EntityValueProperty<PalierSaisieVisuel, PalierSaisieVisuelView, Guid> IdProperty =
            new EntityValueProperty<PalierSaisieVisuel, PalierSaisieVisuelView, Guid>("Id");

        public static readonly EntityValueProperty<PalierSaisieVisuel, PalierSaisieVisuelView, DateTime?> DateProperty =
            new EntityValueProperty<PalierSaisieVisuel, PalierSaisieVisuelView, DateTime?>("Date");

        public static readonly EntityValueProperty<PalierSaisieVisuel, PalierSaisieVisuelView, decimal?> MontantProperty =
            new EntityValueProperty<PalierSaisieVisuel, PalierSaisieVisuelView, decimal?>("Montant");

        /// <summary>
        /// Runs once per type. The configuration and the event subscription made here therefore
        /// apply to every PalierSaisieVisuelView, and the handler finds its row through
        /// e.EntityView.
        /// </summary>
        static PalierSaisieVisuelView()
        {
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantProperty);
            ComptaViewHelper.Numerique.ParametrerPropertyEntierPositif(NombrePeriodesPalierProperty);
            // The rule constant is cast to int because MaxLength takes an int.
            NombrePeriodesPalierProperty.MaxLength = (int)EmpruntRules.NombrePeriodesLongueurMaximale;
            PalierSaisieVisuelViewInstance.Validating += PalierSaisieVisuelViewInstance_Validating;
        }
        
        /// <summary>
        /// The date check uses the error key passed here as the message it reports when the
        /// palier's date falls before the closing date of the closed exercise.
        /// </summary>
        private static void PalierSaisieVisuelViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<PalierSaisieVisuel, PalierSaisieVisuelView> e)
        {
            // Verifier si le palier a une date inférieure à la date de clôture de l'exercice
            var businessResult = EmpruntRulesVisuel.VerifierDatePalierEstCorrect(e.EntityView, "ComptaGenerale.Emprunt.EmpruntsErrors.DatePalierInferieureDateExerciceClos");
            // The check's result is merged into e.BusinessResult instead of replacing it.
            e.BusinessResult.Merge(businessResult);
        }

        public Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        public DateTime? Date
        {
            get { return GetValue(DateProperty); }
            set { SetValue(DateProperty, value); }
        }

        public decimal? Montant
        {
            get { return GetValue(MontantProperty); }
            set { SetValue(MontantProperty, value); }
        }
    }
}
