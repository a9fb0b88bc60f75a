/*
 * Wraps a loan-consultation filter entity so the screen can bind to each filter and learn when the
 * filters change. Each bound value goes through a static property descriptor, read and written
 * with GetValue and SetValue. The constructor routes changes to the six scalar filters and to the
 * categories list into one check, DoFiltresChanged. That check either marks the view as in error
 * and stops, or clears the mark and raises OnFiltresChanged. DateFinExerciceReference and
 * EstEnErreur are not subscribed, so changing them raises nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt
{
    /// <summary>
    /// Vue des filtres globaux de la consultation des emprunts (<see cref="FiltresConsultationEmprunt"/>).
    /// </summary>
    public class FiltresGlobauxConsultationVisuelView : EntityViewBase<FiltresConsultationEmprunt>
    {
        #region Propriétés statiques

        public static readonly EntityInstanceProperty<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView> FiltresGlobauxConsultationVisuelViewInstance = new EntityInstanceProperty<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView>();
        /// <summary>
        /// The string given to each descriptor is its name, and FiltreProperty_Changed passes that
        /// name on, so "CompteDebut" is what OnFiltresChanged subscribers receive for this filter.
        /// </summary>
        public static readonly EntityValueProperty<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView, string> CompteDebutProperty = new EntityValueProperty<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView, string>("CompteDebut");
        public static readonly EntityValueProperty<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView, string> CompteFinProperty = new EntityValueProperty<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView, string>("CompteFin");
        public static readonly EntityValueProperty<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView, DateTime> DateDebutProperty = new EntityValueProperty<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView, DateTime>("DateDebut");
        public static readonly EntityValueProperty<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView, DateTime> DateFinProperty = new EntityValueProperty<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView, DateTime>("DateFin");
        /// <summary>
        /// This descriptor is not hooked in the constructor, so setting the reference year end does
        /// not run DoFiltresChanged or raise OnFiltresChanged.
        /// </summary>
        public static readonly EntityValueProperty<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView, DateTime> DateFinExerciceReferenceProperty = new EntityValueProperty<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView, DateTime>("DateFinExerciceReference");
        /// <summary>
        /// The categories are a list descriptor, so changes to their items arrive through
        /// ItemsChanged rather than through Changed like the other filters.
        /// </summary>
        public static readonly EntityListPrimitiveProperty<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView, EnumCategorieEmprunt> CategoriesProperty = new EntityListPrimitiveProperty<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView, EnumCategorieEmprunt>("Categories");
        public static readonly EntityValueProperty<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView, EnumStadeRemboursementEmprunt> StadeRemboursementProperty = new EntityValueProperty<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView, EnumStadeRemboursementEmprunt>("StadeRemboursement");
        public static readonly EntityValueProperty<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView, bool> SimulationProperty = new EntityValueProperty<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView, bool>("Simulation");
        /// <summary>
        /// Unlike the filters, this is a view value property, and in this class it is written only
        /// by DoFiltresChanged. It has no change handler, so setting it does not start the check
        /// again.
        /// </summary>
        public static readonly ViewValueProperty<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView, bool> EstEnErreurProperty = new ViewValueProperty<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView, bool>("EstEnErreur");

        #endregion

        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la vue : tout changement d'un filtre passe par <see cref="DoFiltresChanged"/>.
        /// </summary>
        public FiltresGlobauxConsultationVisuelView()
        {
            // All six scalar filters share one generic handler; the compiler infers T from each
            // descriptor's value type (DateTime here, string for the accounts, bool for the
            // simulation).
            DateDebutProperty.Changed += FiltreProperty_Changed;
            DateFinProperty.Changed += FiltreProperty_Changed;
            CompteDebutProperty.Changed += FiltreProperty_Changed;
            CompteFinProperty.Changed += FiltreProperty_Changed;
            StadeRemboursementProperty.Changed += FiltreProperty_Changed;
            SimulationProperty.Changed += FiltreProperty_Changed;
            // The categories need their own handler because their event arguments describe list
            // items rather than a single value.
            CategoriesProperty.ItemsChanged += CategoriesProperty_ItemsChanged;
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Compte de début
        /// </summary>
        public string CompteDebut
        {
            get { return GetValue(CompteDebutProperty); }
            set { SetValue(CompteDebutProperty, value); }
        }

        /// <summary>
        /// Compte de fin
        /// </summary>
        public string CompteFin
        {
            get { return GetValue(CompteFinProperty); }
            set { SetValue(CompteFinProperty, value); }
        }

        /// <summary>
        /// Date de début de la période
        /// </summary>
        public DateTime DateDebut
        {
            get { return GetValue(DateDebutProperty); }
            set { SetValue(DateDebutProperty, value); }
        }

        /// <summary>
        /// Date de fin de la période
        /// </summary>
        public DateTime DateFin
        {
            get { return GetValue(DateFinProperty); }
            set { SetValue(DateFinProperty, value); }
        }

        /// <summary>
        /// Date de fin de l'exercice de référence
        /// </summary>
        public DateTime DateFinExerciceReference
        {
            get { return GetValue(DateFinExerciceReferenceProperty); }
            set { SetValue(DateFinExerciceReferenceProperty, value); }
        }

        /// <summary>
        /// Catégories d'emprunts sélectionnées
        /// </summary>
        public IList<EnumCategorieEmprunt> Categories
        {
            get { return GetValue<IList<EnumCategorieEmprunt>>(CategoriesProperty); }
            set { SetValue<IList<EnumCategorieEmprunt>>(CategoriesProperty, value); }
        }

        /// <summary>
        /// Stade de remboursement des emprunts
        /// </summary>
        public EnumStadeRemboursementEmprunt StadeRemboursement
        {
            get { return GetValue(StadeRemboursementProperty); }
            set { SetValue(StadeRemboursementProperty, value); }
        }

        /// <summary>
        /// Filtre simulation
        /// </summary>
        public bool Simulation
        {
            get { return GetValue(SimulationProperty); }
            set { SetValue(SimulationProperty, value); }
        }

        /// <summary>
        /// Indique la présence d'un filtre en erreur.
        /// </summary>
        public bool EstEnErreur
        {
            get { return GetValue(EstEnErreurProperty); }
            set { SetValue(EstEnErreurProperty, value); }
        }

        #endregion

        #region Evénements

        /// <summary>
        /// Événement levé lors du changement des filtres, quand les filtres sont valides.
        /// </summary>
        public event EventHandler<EventArgs> OnFiltresChanged;

        /// <summary>
        /// Only the property name is kept from the typed event arguments, so strings, dates, enums
        /// and booleans all reach DoFiltresChanged in the same shape.
        /// </summary>
        private void FiltreProperty_Changed<T>(object sender, UpdatablePropertyChangedEventArgs<FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView, T> e)
        {
            DoFiltresChanged(sender, new PropertyChangedEventArgs(e.Property.Name));
        }

        private void CategoriesProperty_ItemsChanged(object sender, PrimitiveItemsChangedEventArgs<EnumCategorieEmprunt> e)
        {
            // The descriptor's own name is used, so subscribers see "Categories" whatever item was
            // added or removed.
            DoFiltresChanged(sender, new PropertyChangedEventArgs(CategoriesProperty.Name));
        }

        /// <summary>
        /// Un filtre en erreur ou en avertissement positionne <see cref="EstEnErreur"/> sans prévenir les abonnés ;
        /// un changement valide remet l'indicateur à faux et lève <see cref="OnFiltresChanged"/>.
        /// </summary>
        private void DoFiltresChanged(object sender, PropertyChangedEventArgs e)
        {
            // Warnings block as well as errors. For example, a filter with only a warning still
            // sets EstEnErreur to true, and subscribers are not told of the change.
            if (this.HasViolation(BusinessViolationLevel.Error) || this.HasViolation(BusinessViolationLevel.Warning))
            {
                // Returning here means a filter that is in error never reaches OnFiltresChanged,
                // so listeners keep working with the last valid filters.
                EstEnErreur = true;
                return;
            }

            // The flag is cleared before subscribers are called, so a handler that reads
            // EstEnErreur sees false.
            EstEnErreur = false;
            // With no subscribers, the call only clears the error flag. The sender passed on is
            // the one from the property event, not necessarily this view.
            if (OnFiltresChanged != null)
            {
                OnFiltresChanged(sender, e);
            }
        }

        #endregion
    }
}
