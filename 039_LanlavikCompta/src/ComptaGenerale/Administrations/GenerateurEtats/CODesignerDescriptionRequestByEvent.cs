using Lanlavik.Reporting.Designing;
using Lanlavik.Reporting.Designing.Behaviors;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Permet de modifier les informations passées au concepteur d'état à l'ouverture du modèle d'état
    /// </summary>
    public class CODesignerDescriptionRequestByEvent : DesignerDescriptionRequestByEvent
    {
        /// <summary>
        /// Surcharge de GetDesignerInterface permettant de modifier l'interface de conception bridée à l'utilisateur
        /// </summary>
        /// <param name="sender">reporting ou file</param>
        /// <param name="e">Informations sur l'interface de conception fournies à l'appel de l'évènement</param>
        protected override void GetDesignerInterface(object sender, DefineDesignerInterfaceEventArgs e)
        {
            // The base settings are applied first so the line below overrides only the
            // field-prefill option and keeps the rest.
            base.GetDesignerInterface(sender, e);

            // When the user chooses a field, the designer prefills the current iteration instead
            // of leaving it empty.
            e.DesignerInterfaceSettings.PrefillCurrentIterationOnChooseField = true;
        }
    }
}
