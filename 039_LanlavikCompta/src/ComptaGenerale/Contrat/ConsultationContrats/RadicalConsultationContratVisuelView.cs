/*
 * Exposes the fields of a RadicalConsultationContratVisuel entity as bindable view properties for
 * the contract consultation screen. Each value is read and written through GetValue and SetValue
 * with a static property descriptor, so the view keeps no backing fields of its own. One read-only
 * property, RadicalRegroupement, builds a grouping label from Code and Libelle using a format
 * string from the module's resources.
 */
using System.Globalization;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats
{
    public class RadicalConsultationContratVisuelView : EntityViewBase<RadicalConsultationContratVisuel>
    {
        #region Properties

        /// <summary>
        /// Static descriptor tying this view type to its entity type; it carries no value name,
        /// unlike the value descriptors below.
        /// </summary>
        public static readonly EntityInstanceProperty<RadicalConsultationContratVisuel, RadicalConsultationContratVisuelView> RadicalConsultationContratVisuelViewInstance =
            new EntityInstanceProperty<RadicalConsultationContratVisuel, RadicalConsultationContratVisuelView>();

        /// <summary>
        /// Each value descriptor is built with a string that matches its C# property name; keep the
        /// two in step when renaming.
        /// </summary>
        public static readonly EntityValueProperty<RadicalConsultationContratVisuel, RadicalConsultationContratVisuelView, string> CodeProperty =
            new EntityValueProperty<RadicalConsultationContratVisuel, RadicalConsultationContratVisuelView, string>("Code");
        public string Code
        {
            get
            {
                return GetValue(CodeProperty);
            }
            set
            {
                SetValue(CodeProperty, value);
            }
        }


        /// <summary>
        /// The two flags are plain booleans that the view only stores and returns; nothing here
        /// ties AfficherLigneNonJustifie to EstEcartNonJustifie.
        /// </summary>
        public static readonly EntityValueProperty<RadicalConsultationContratVisuel, RadicalConsultationContratVisuelView, bool> EstEcartNonJustifieProperty =
            new EntityValueProperty<RadicalConsultationContratVisuel, RadicalConsultationContratVisuelView, bool>("EstEcartNonJustifie");
        public bool EstEcartNonJustifie
        {
            get
            {
                return GetValue(EstEcartNonJustifieProperty);
            }
            set
            {
                SetValue(EstEcartNonJustifieProperty, value);
            }
        }

        public static readonly EntityValueProperty<RadicalConsultationContratVisuel, RadicalConsultationContratVisuelView, bool> AfficherLigneNonJustifieProperty =
            new EntityValueProperty<RadicalConsultationContratVisuel, RadicalConsultationContratVisuelView, bool>("AfficherLigneNonJustifie");
        public bool AfficherLigneNonJustifie
        {
            get
            {
                return GetValue(AfficherLigneNonJustifieProperty);
            }
            set
            {
                SetValue(AfficherLigneNonJustifieProperty, value);
            }
        }

        public static readonly EntityValueProperty<RadicalConsultationContratVisuel, RadicalConsultationContratVisuelView, string> LibelleProperty =
            new EntityValueProperty<RadicalConsultationContratVisuel, RadicalConsultationContratVisuelView, string>("Libelle");
        public string Libelle
        {
            get
            {
                return GetValue(LibelleProperty);
            }
            set
            {
                SetValue(LibelleProperty, value);
            }
        }

        /// <summary>
        /// The three cumulative amounts use decimal, so sums keep exact base-ten cents; the view
        /// neither computes nor checks MontantCumulEcart against the other two.
        /// </summary>
        public static readonly EntityValueProperty<RadicalConsultationContratVisuel, RadicalConsultationContratVisuelView, decimal> MontantCumulComptabiliteProperty =
            new EntityValueProperty<RadicalConsultationContratVisuel, RadicalConsultationContratVisuelView, decimal>("MontantCumulComptabilite");
        public decimal MontantCumulComptabilite
        {
            get
            {
                return GetValue(MontantCumulComptabiliteProperty);
            }
            set
            {
                SetValue(MontantCumulComptabiliteProperty, value);
            }
        }

        public static readonly EntityValueProperty<RadicalConsultationContratVisuel, RadicalConsultationContratVisuelView, decimal> MontantCumulContratProperty =
            new EntityValueProperty<RadicalConsultationContratVisuel, RadicalConsultationContratVisuelView, decimal>("MontantCumulContrat");
        public decimal MontantCumulContrat
        {
            get
            {
                return GetValue(MontantCumulContratProperty);
            }
            set
            {
                SetValue(MontantCumulContratProperty, value);
            }
        }

        public static readonly EntityValueProperty<RadicalConsultationContratVisuel, RadicalConsultationContratVisuelView, decimal> MontantCumulEcartProperty =
            new EntityValueProperty<RadicalConsultationContratVisuel, RadicalConsultationContratVisuelView, decimal>("MontantCumulEcart");
        public decimal MontantCumulEcart
        {
            get
            {
                return GetValue(MontantCumulEcartProperty);
            }
            set
            {
                SetValue(MontantCumulEcartProperty, value);
            }
        }

        #endregion

        /// <summary>
        /// Hides the base Module with a typed one; the as cast yields null when the base module is
        /// some other type. Callers holding the base type still reach the untyped member.
        /// </summary>
        public new ConsultationContratsModule Module
        {
            get
            {
                return base.Module as ConsultationContratsModule;
            }
        }

        /// <summary>
        /// Declares that the label below is derived from Code and Libelle; any new input to it
        /// needs its own DependOn line.
        /// </summary>
        [DependOn(nameof(Code))]
        [DependOn(nameof(Libelle))]
        public string RegroupementRadical
        {
            get
            {
                // The resource text acts as a composite format string, with Code as {0} and
                // Libelle as {1}.
                string LibelleRegroupementLignesLoyer = ConsultationContratsModule.GetResource("LibelleRegroupementLignesLoyer");
                // For example, a format of "{0} - {1}" with Code "613" and Libelle "Loyers" gives
                // "613 - Loyers". A null format string, or a placeholder above {1}, makes
                // string.Format throw.
                return string.Format(CultureInfo.CurrentCulture, LibelleRegroupementLignesLoyer, Code, Libelle);
            }
        }
    }
}
