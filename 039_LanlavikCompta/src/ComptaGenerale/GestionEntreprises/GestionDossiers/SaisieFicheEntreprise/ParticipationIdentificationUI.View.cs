/*
 * Adds the hand-written validation rule for the participation identification view. The designer
 * part's static constructor subscribes the static handler below to the view instance's Validating
 * event, and the handler reports a mandatory-data error when the legal form or denomination is
 * null or empty.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// Summary for the ParticipationIdentificationUIView view
    /// </summary>
    public partial class ParticipationIdentificationUIView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationIdentificationUI>
    {
        private static void ParticipationIdentificationUIViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.ParticipationIdentificationUI, ParticipationIdentificationUIView> e)
        {
            if (string.IsNullOrEmpty(e.EntityView.FormeJuridique))
            {
                // The lambda ties the error to the FormeJuridique property.
                e.BusinessResult.AddError(() => e.EntityView.FormeJuridique, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.ParticipationControl.ParticipationFormeJuridiqueErreur");
            }

            // This is a separate check rather than an else-if, so when both fields are empty, two
            // errors are reported together.
            if (string.IsNullOrEmpty(e.EntityView.Denomination))
            {
                e.BusinessResult.AddError(() => e.EntityView.Denomination, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.ParticipationControl.ParticipationDenominationErreur");
            }
        }
    }
}
