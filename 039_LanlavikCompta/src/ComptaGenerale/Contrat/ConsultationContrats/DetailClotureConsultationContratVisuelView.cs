using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats
{
    /// <summary>
    /// View model for one line of a period's closing detail. Each EntityValueProperty below is
    /// bound to the entity member named by its string, so renaming a property or its string
    /// separately breaks the binding.
    /// </summary>
    public class DetailClotureConsultationContratVisuelView : EntityViewBase<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel>
    {
        /// <summary>
        /// Static descriptor for the view instance itself, declared alongside the value properties
        /// so the framework can resolve this view type for the entity.
        /// </summary>
        public static readonly EntityInstanceProperty<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView> DetailClotureConsultationContratVisuelViewInstance = new EntityInstanceProperty<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView>();
        /// <summary>Représente la date de début de la période de référence du document.</summary>
        public static readonly EntityValueProperty<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView, DateTime> DateDebutProperty = new EntityValueProperty<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView, DateTime>("DateDebut");
        /// <summary>Représente la date de fin de la période de référence du document.</summary>
        public static readonly EntityValueProperty<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView, DateTime> DateFinProperty = new EntityValueProperty<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView, DateTime>("DateFin");
        /// <summary>Représente la désignation de la ligne</summary>
        public static readonly EntityValueProperty<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView, string> IndicateurProperty = new EntityValueProperty<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView, string>("Indicateur");
        /// <summary>Représente le montant de la ligne</summary>
        public static readonly EntityValueProperty<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView, decimal?> MontantProperty = new EntityValueProperty<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView, decimal?>("Montant");
        /// <summary>Représente Le montant sur la période à porter au compte de charges à payer.</summary>
        public static readonly EntityValueProperty<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView, decimal?> MontantCAPProperty = new EntityValueProperty<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView, decimal?>("MontantCAP");
        /// <summary>Représente Le montant à déduire du compte de charges constatées d'avance.</summary>
        public static readonly EntityValueProperty<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView, decimal?> MontantCCAProperty = new EntityValueProperty<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView, decimal?>("MontantCCA");
        /// <summary>Représente Le montant TVA correspond à la TVA calculé sur le montant à porter en CAP.</summary>
        public static readonly EntityValueProperty<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView, decimal?> MontantTVAsurCAPProperty = new EntityValueProperty<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView, decimal?>("MontantTVAsurCAP");
        /// <summary>Représente Le nombre de jour de la période.</summary>
        public static readonly EntityValueProperty<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView, int> NbJoursPeriodeProperty = new EntityValueProperty<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView, int>("NbJoursPeriode");
        /// <summary>
        /// Total day count against which NbJoursPeriode is set. No positive-amount rule is attached
        /// to either day count, so only the amounts below are checked.
        /// </summary>
        public static readonly EntityValueProperty<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView, int> NbJoursTotalProperty = new EntityValueProperty<ConsultationContrat.EntitiesVisuel.DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView, int>("NbJoursTotal");

        /// <summary>
        /// The rules are attached once per type in the static constructor. They act on the shared
        /// static property descriptors, so every instance of this view carries them.
        /// </summary>
        static DetailClotureConsultationContratVisuelView()
        {
            // Must run after the static property fields above are initialised. C# runs static
            // field initialisers before the static constructor body, so the descriptors are never
            // null here.
            InitialiserRulesSaisie();
        }

        public DetailClotureConsultationContratVisuelView()
        {
        }

        #region ViewRules

        /// <summary>Permet de définir les règles de validation à appliquer.</summary>
        private static void InitialiserRulesSaisie()
        {
            // Montant, MontantCAP, MontantCCA and MontantTVAsurCAP are nullable. The
            // positive-amount rule is applied to each of them, while the dates, Indicateur and day
            // counts get no rule.
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantCAPProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantCCAProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantTVAsurCAPProperty); 
        }

        #endregion ViewRules

        #region Propriétés publiques

        /// <summary>Représente la date de début de la période de référence du document.</summary>
        public DateTime DateDebut { get { return GetValue(DateDebutProperty); } set { SetValue(DateDebutProperty, value); } }
        /// <summary>Représente la date de fin de la période de référence du document.</summary>
        public DateTime DateFin { get { return GetValue(DateFinProperty); } set { SetValue(DateFinProperty, value); } }

        /// <summary>
        /// Free text designation of the line, stored as given with no validation rule.
        /// </summary>
        public string Indicateur { get { return GetValue(IndicateurProperty); } set { SetValue(IndicateurProperty, value); } }

        /// <summary>Représente le montant de la ligne</summary>
        public decimal? Montant { get { return GetValue(MontantProperty); } set { SetValue(MontantProperty, value); } }
        /// <summary>Représente le montant de la ligne</summary>
        public decimal? MontantCAP { get { return GetValue(MontantCAPProperty); } set { SetValue(MontantCAPProperty, value); } }
        /// <summary>Représente le montant de la ligne</summary>
        public decimal? MontantCCA { get { return GetValue(MontantCCAProperty); } set { SetValue(MontantCCAProperty, value); } }
        /// <summary>Représente le montant de la ligne</summary>
        public decimal? MontantTVAsurCAP { get { return GetValue(MontantTVAsurCAPProperty); } set { SetValue(MontantTVAsurCAPProperty, value); } }

        /// <summary>
        /// Day count of the period, stored as given. Nothing here checks it against NbJoursTotal or
        /// against DateDebut and DateFin.
        /// </summary>
        public int NbJoursPeriode { get { return GetValue(NbJoursPeriodeProperty); } set { SetValue(NbJoursPeriodeProperty, value); } }
        public int NbJoursTotal { get { return GetValue(NbJoursTotalProperty); } set { SetValue(NbJoursTotalProperty, value); } }

        #endregion Propriétés publiques

    }
}
