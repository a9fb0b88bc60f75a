/*
 * Supports the editing view for one dated interest-rate row of a loan entry. Besides the entity's
 * Id, Date and Taux, it holds two values that live only in the view: an Initialisation flag and a
 * RightType stored under EstTauxLectureSeule. The rate's Changing check is skipped while
 * Initialisation is true or while the module state TauxInitialSansChangingChanged is active. This
 * lets values be assigned without going through VerifierTaux. On initialisation, the stored right
 * is reset to Update unless the trigger is SetValues.
 */
using System;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using Lanlavik.Rights;
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt
{
    /// <summary>
    /// Représente la vue associée à l'entité d'édition TauxSaisieVisuel.
    /// </summary>
    public class TauxSaisieVisuelView : Lanlavik.Windows.Data.EntityViewBase<TauxSaisieVisuel>
    {
        /// <summary>
        /// Représente l'EntityInstancePropertyDescriptor permettant de créer et de récupérer la vue en charge de visualiser des instances de TauxSaisieVisuel.
        /// </summary>
        #region TauxSaisieVisuelViewInstance : EntityInstancePropertyDescriptor
        public static readonly EntityInstanceProperty<TauxSaisieVisuel, TauxSaisieVisuelView> TauxSaisieVisuelViewInstance = new EntityInstanceProperty<TauxSaisieVisuel, TauxSaisieVisuelView>();
        #endregion

        public static readonly EntityValueProperty<TauxSaisieVisuel, TauxSaisieVisuelView, System.Guid> IdProperty = new EntityValueProperty<TauxSaisieVisuel, TauxSaisieVisuelView, System.Guid>("Id");
        public static readonly EntityValueProperty<TauxSaisieVisuel, TauxSaisieVisuelView, System.Nullable<DateTime>> DateProperty = new EntityValueProperty<TauxSaisieVisuel, TauxSaisieVisuelView, System.Nullable<DateTime>>("Date");
        public static readonly EntityValueProperty<TauxSaisieVisuel, TauxSaisieVisuelView, System.Nullable<Decimal>> TauxProperty = new EntityValueProperty<TauxSaisieVisuel, TauxSaisieVisuelView, System.Nullable<Decimal>>("Taux");

        /// <summary>
        /// These ViewValueProperty descriptors are not mapped to entity members. Their values exist
        /// only on the view.
        /// </summary>
        public static readonly ViewValueProperty<TauxSaisieVisuel, TauxSaisieVisuelView, Boolean> InitialisationProperty = new ViewValueProperty<TauxSaisieVisuel, TauxSaisieVisuelView, Boolean>("Initialisation");
        /// <summary>
        /// Despite its name, this property holds a RightType, not a Boolean.
        /// </summary>
        public static readonly ViewValueProperty<TauxSaisieVisuel, TauxSaisieVisuelView, RightType> EstTauxLectureSeuleProperty = new ViewValueProperty<TauxSaisieVisuel, TauxSaisieVisuelView, RightType>("EstTauxLectureSeule");

        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        public Nullable<DateTime> Date
        {
            get { return GetValue<Nullable<DateTime>>(DateProperty); }
            set { SetValue<Nullable<DateTime>>(DateProperty, value); }
        }

        public Nullable<Decimal> Taux
        {
            get { return GetValue<Nullable<Decimal>>(TauxProperty); }
            set { SetValue<Nullable<Decimal>>(TauxProperty, value); }
        }

        public Boolean Initialisation
        {
            get { return GetValue<Boolean>(InitialisationProperty); }
            set { SetValue<Boolean>(InitialisationProperty, value); }
        }

        public RightType EstTauxLectureSeule
        {
            get
            {
                // A stored value equal to default(RightType) is read as Update. So a row that was
                // never given a right behaves as editable, and setting the default value
                // explicitly also reads back as Update.
                if (GetValue<RightType>(EstTauxLectureSeuleProperty) == default(RightType))
                {
                    return RightType.Update;
                }
                return GetValue<RightType>(EstTauxLectureSeuleProperty);
            }
            set { SetValue<RightType>(EstTauxLectureSeuleProperty, value); }
        }

        #region static
        static TauxSaisieVisuelView()
        {
            // The rate must be positive, with the decimal count set by NbDecimalTauxInterets.
            Numerique.ParametrerPropertyTauxPositif(TauxProperty, EmpruntRulesVisuel.NbDecimalTauxInterets);
            TauxProperty.Changing += TauxProperty_Changing;
            TauxSaisieVisuelView.TauxSaisieVisuelViewInstance.SetDefaultValues += TauxSaisieVisuelViewInstance_SetDefaultValues;
            // Initialized is hooked so that the stored right can be reset when the row is
            // initialised by any trigger other than SetValues.
            TauxSaisieVisuelView.TauxSaisieVisuelViewInstance.Initialized += TauxSaisieVisuelViewInstance_Initialized;
        }
        #endregion

        /// <summary>
        /// SetValues initialisations leave the stored right untouched; any other trigger resets
        /// the row to Update.
        /// </summary>
        private static void TauxSaisieVisuelViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<TauxSaisieVisuel, TauxSaisieVisuelView> e)
        {
            // With the SetValues trigger, whatever right was assigned to the row beforehand is
            // kept.
            if (e.Trigger == Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            // Every other trigger puts the row back to Update, whatever right it held before.
            e.EntityView.EstTauxLectureSeule = RightType.Update;
        }

        private static void TauxSaisieVisuelViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<TauxSaisieVisuel, TauxSaisieVisuelView> e)
        {
            // Each new row gets a fresh Guid as its identifier.
            e.NewEntity.Id = System.Guid.NewGuid();
        }

        /// <summary>
        /// Gère l'évènement Changing de l'OutputValuePropertyDescriptor TauxProperty.
        /// </summary>
        /// <param name="sender">Représente l'objet source de l'évènement.</param>
        /// <param name="e">Permet de récupérer les informations relatives à l'évènement.</param>
        private static void TauxProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<TauxSaisieVisuel, TauxSaisieVisuelView, Nullable<Decimal>> e)
        {
            // Both conditions must hold for the check to run. If either Initialisation is true or
            // the module state is active, any proposed rate is accepted here unchecked.
            if (e.EntityView.Initialisation == false
                && (e.EntityView.Module.States.IsActive(SaisieEmpruntModule.TauxInitialSansChangingChanged) == false))
            {
                // A null rate passes without a check.
                if (e.ProposedValue != null)
                {
                    Lanlavik.Data.BusinessResult busRes;
                    TauxEmpruntRules.VerifierTaux(e.ProposedValue.Value, out busRes);
                    e.BusinessResult.Merge(busRes);
                }
            }
        }

    }
}
