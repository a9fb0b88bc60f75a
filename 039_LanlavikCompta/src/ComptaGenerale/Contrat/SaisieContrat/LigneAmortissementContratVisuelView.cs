/*
 * Exposes a contract amortisation line as a bindable view over a LigneAmortissementContratVisuel
 * entity, holding an identifier, the period start and end dates, the amortisation amount and
 * VNCFin. Each value is declared once as a static descriptor, and the instance properties read and
 * write through GetValue and SetValue on those descriptors. The static constructor runs once for
 * the type. It hooks the default-values handler so each new entity gets a fresh Guid, then applies
 * the entry rules.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat
{
    /// <summary>
    /// Ligne d'amortissement contrat
    /// </summary>
    public class LigneAmortissementContratVisuelView : EntityViewBase<LigneAmortissementContratVisuel>
    {
        /// <summary>
        /// Instance descriptor whose SetDefaultValues event is used by the static constructor to
        /// initialise newly created entities.
        /// </summary>
        public static readonly EntityInstanceProperty<LigneAmortissementContratVisuel, LigneAmortissementContratVisuelView> LigneAmortissementContratVisuelViewInstance =
                new EntityInstanceProperty<LigneAmortissementContratVisuel, LigneAmortissementContratVisuelView>();

        /// <summary>
        /// Id is nullable, and the default-values handler fills it with a new Guid when an entity
        /// is created.
        /// </summary>
        public static readonly EntityValueProperty<LigneAmortissementContratVisuel, LigneAmortissementContratVisuelView, Guid?> IdProperty =
           new EntityValueProperty<LigneAmortissementContratVisuel, LigneAmortissementContratVisuelView, Guid?>("Id");
        public static readonly EntityValueProperty<LigneAmortissementContratVisuel, LigneAmortissementContratVisuelView, DateTime> DateDebutPeriodeProperty =
            new EntityValueProperty<LigneAmortissementContratVisuel, LigneAmortissementContratVisuelView, DateTime>("DateDebutPeriode");
        public static readonly EntityValueProperty<LigneAmortissementContratVisuel, LigneAmortissementContratVisuelView, DateTime> DateFinPeriodeProperty =
            new EntityValueProperty<LigneAmortissementContratVisuel, LigneAmortissementContratVisuelView, DateTime>("DateFinPeriode");
        public static readonly EntityValueProperty<LigneAmortissementContratVisuel, LigneAmortissementContratVisuelView, decimal> MontantAmortissementProperty =
            new EntityValueProperty<LigneAmortissementContratVisuel, LigneAmortissementContratVisuelView, decimal>("MontantAmortissement");
        public static readonly EntityValueProperty<LigneAmortissementContratVisuel, LigneAmortissementContratVisuelView, decimal> VNCFinProperty =
           new EntityValueProperty<LigneAmortissementContratVisuel, LigneAmortissementContratVisuelView, decimal>("VNCFin");

        /// <summary>
        /// The handler subscription and the rule setup happen once per type, so every view shares
        /// them and neither is repeated per instance.
        /// </summary>
        static LigneAmortissementContratVisuelView()
        {
            LigneAmortissementContratVisuelViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<LigneAmortissementContratVisuel, LigneAmortissementContratVisuelView>>(LigneAmortissementContratVisuelViewInstance_SetDefaultValues);

            InitialiserRulesSaisie();
        }

        private static void LigneAmortissementContratVisuelViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<LigneAmortissementContratVisuel, LigneAmortissementContratVisuelView> e)
        {
            // Each new entity gets its own Guid, so two lines created together never share an Id.
            e.NewEntity.Id = Guid.NewGuid();
        }

        /// <summary>
        /// Mise en place des rules dans le contexte de la saisie
        /// </summary>
        private static void InitialiserRulesSaisie()
        {
            // Only MontantAmortissement is configured by this helper; the dates, Id and VNCFin get
            // no entry rule here.
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantAmortissementProperty);           
        }
        /// <summary>
        /// None of these accessors has a backing field; values are stored through the base class
        /// using the matching static descriptor.
        /// </summary>
        public Guid? Id
        {
            get
            {
                return GetValue(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }

        public DateTime DateDebutPeriode
        {
            get
            {
                return GetValue(DateDebutPeriodeProperty);
            }
            set
            {
                SetValue(DateDebutPeriodeProperty, value);
            }
        }
        public DateTime DateFinPeriode
        {
            get
            {
                return GetValue(DateFinPeriodeProperty);
            }
            set
            {
                SetValue(DateFinPeriodeProperty, value);
            }
        }
        public decimal MontantAmortissement
        {
            get
            {
                return GetValue(MontantAmortissementProperty);
            }
            set
            {
                SetValue(MontantAmortissementProperty, value);
            }
        }
        /// <summary>
        /// VNCFin is stored as it is set; this class does not derive it from MontantAmortissement
        /// or the dates.
        /// </summary>
        public decimal VNCFin
        {
            get
            {
                return GetValue(VNCFinProperty);
            }
            set
            {
                SetValue(VNCFinProperty, value);
            }
        }
    }
}
