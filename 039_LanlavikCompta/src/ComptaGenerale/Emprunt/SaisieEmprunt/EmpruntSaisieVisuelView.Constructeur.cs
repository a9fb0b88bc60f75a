/*
 * Connects EmpruntSaisieVisuelView to its three sub-entry views (TauxEtenduSaisieVisuelView,
 * TauxSaisieVisuelView and PalierSaisieVisuelView) when it is constructed. The constructor
 * attaches this view's handlers to their default-value, validation and property-change events.
 * Several handlers are shared: the date handlers serve all three sub-views, and the amount handler
 * serves both the extended-rate and step views.
 */
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.Interfaces;
using Lanlavik.Windows.Data;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt
{
    public partial class EmpruntSaisieVisuelView : EntityViewBase<EmpruntSaisieVisuel>, IGedInterop, IEmpruntVisaExercice
    {
        // ReSharper disable once FieldCanBeMadeReadOnly.Local
        private bool _premiereSaisieCompteEmprunt = true;
        private string _numeroCompteAttenteParDefaut = "";

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EmpruntSaisieVisuelView"/> class.
        /// </summary>
        public EmpruntSaisieVisuelView()
        {
            // Dates are hooked on both Changing and Changed, so the same pair of handlers runs
            // before and after a date is set, whichever sub-view raises it.
            TauxEtenduSaisieVisuelView.TauxEtenduSaisieVisuelViewInstance.SetDefaultValues += TauxEtenduSaisieVisuelViewInstance_SetDefaultValues;
            TauxEtenduSaisieVisuelView.TauxProperty.Changed += TauxProperty_Changed;
            TauxEtenduSaisieVisuelView.MontantProperty.Changed += MontantProperty_Changed;
            TauxEtenduSaisieVisuelView.DateProperty.Changed += DateProperty_Changed;
            TauxEtenduSaisieVisuelView.DateProperty.Changing += DateProperty_Changing;
            // TauxSaisieVisuelView reuses the extended view's rate and date handlers. Only its
            // Validating hook is specific to it.
            TauxSaisieVisuelView.TauxProperty.Changed += TauxProperty_Changed;
            TauxSaisieVisuelView.DateProperty.Changed += DateProperty_Changed;
            TauxSaisieVisuelView.TauxSaisieVisuelViewInstance.Validating += TauxSaisieVisuelViewInstance_Validating;
            TauxSaisieVisuelView.DateProperty.Changing += DateProperty_Changing;
            // Unlike the extended view, where only Changed is hooked, PalierSaisieVisuelView's
            // amount is hooked on Changing as well.
            PalierSaisieVisuelView.MontantProperty.Changed += MontantProperty_Changed;
            PalierSaisieVisuelView.MontantProperty.Changing += MontantProperty_Changing;
            PalierSaisieVisuelView.PalierSaisieVisuelViewInstance.SetDefaultValues += PalierSaisieVisuelViewInstance_SetDefaultValues;
            PalierSaisieVisuelView.DateProperty.Changing += DateProperty_Changing;
            PalierSaisieVisuelView.DateProperty.Changed += DateProperty_Changed;
            // The period count is hooked on both Changing and Changed, so its handlers run both
            // before and after each change.
            PalierSaisieVisuelView.NombrePeriodesPalierProperty.Changing += NombrePeriodesPalierProperty_Changing;
            PalierSaisieVisuelView.NombrePeriodesPalierProperty.Changed += NombrePeriodesPalierProperty_Changed;
        }

        #endregion Constructors
    }
}
