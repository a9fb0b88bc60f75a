/*
 * Supplies display values for a treatment report: a localized state label, a brush that turns red
 * for the error state, and a localized treatment-type label. Each getter recomputes its value from
 * the report's treatment state or type on every read. Each setter pushes a value through SetValue
 * into the matching registered view property.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitement
{
    using System.Windows.Media;
    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.Data.Treatment;
    using Lanlavik.Windows.Data;

    public partial class TreatmentReportView : EntityViewBase<TreatmentReport>
    {
        /// <summary>
        /// Each registered name matches the C# property it backs, and the setters below pass these
        /// descriptors to SetValue.
        /// </summary>
        public static readonly ViewValueProperty<TreatmentReportView, string> EtatTraitementLabelProperty = new ViewValueProperty<TreatmentReportView, string>("EtatTraitementLabel");

        public static readonly ViewValueProperty<TreatmentReportView, Brush> CouleurLabelEtatTraitementProperty = new ViewValueProperty<TreatmentReportView, Brush>("CouleurLabelEtatTraitement");

        public static readonly ViewValueProperty<TreatmentReportView, string> TypeTraitementLabelProperty = new ViewValueProperty<TreatmentReportView, string>("TypeTraitementLabel");

        public string EtatTraitementLabel
        {
            get => EnumHelper.GetResourceString(TreatmentState);
            set
            {
                SetValue(EtatTraitementLabelProperty, value);
            }
        }

        public Brush CouleurLabelEtatTraitement
        {
            get
            {
                // Only the Error state is shown in red; every other state uses black.
                if (TreatmentState == Lanlavik.Progiciel.Data.Treatment.TreatmentState.Error)
                {
                    return Brushes.Red;
                }

                return Brushes.Black;
            }
            set
            {
                SetValue(CouleurLabelEtatTraitementProperty, value);
            }
        }

        public string TypeTraitementLabel
        {
            get
            {
                // Stays empty when the treatment type has no Id, so a report without a type shows
                // a blank label.
                string libelleTypeTraitement = string.Empty;

                if (TreatmentType.Id.HasValue)
                {
                    // Converts the stored numeric Id into its EnumTreatmentType member so the
                    // resource lookup can use the enum value.
                    EnumTreatmentType treatmentId = EnumHelper.GetValueOfEnum<EnumTreatmentType>(TreatmentType.Id.Value);

                    // Tous does not use its own enum resource; it gets the form's fixed "other"
                    // label instead.
                    if (treatmentId != EnumTreatmentType.Tous)
                    {
                        libelleTypeTraitement = EnumHelper.GetResourceString(treatmentId);
                    }
                    else
                    {
                        libelleTypeTraitement = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitementForm.LibelleTypeAutre");
                    }
                }

                return libelleTypeTraitement;
            }
            set
            {
                SetValue(TypeTraitementLabelProperty, value);
            }
        }
    }
}
