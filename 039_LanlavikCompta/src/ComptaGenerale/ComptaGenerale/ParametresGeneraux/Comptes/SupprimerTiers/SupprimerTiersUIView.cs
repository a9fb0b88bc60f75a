using System.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Controls;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SupprimerTiers
{
    /// <summary>
    /// Entity Class: SupprimerTiersUI
    /// </summary>
    public class SupprimerTiersUIView
        : Lanlavik.Windows.Data.EntityViewBase<SupprimerTiersUI>
    {

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<SupprimerTiersUI, SupprimerTiersUIView> SupprimerTiersUIViewInstance = new EntityInstanceProperty<SupprimerTiersUI, SupprimerTiersUIView>();

        /// <summary>
        /// Property Descriptor for the ModeSuppression property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SupprimerTiersUI, SupprimerTiersUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.ModeSupprimerOuDissocier> ModeSuppressionProperty = new EntityValueProperty<SupprimerTiersUI, SupprimerTiersUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.ModeSupprimerOuDissocier>("ModeSuppression");

        static SupprimerTiersUIView()
        {

            SupprimerTiersUIViewInstance.SetDefaultValues += SupprimerTiersUIViewInstance_SetDefaultValues;

        }

        static void SupprimerTiersUIViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<SupprimerTiersUI, SupprimerTiersUIView> e)
        {
            e.NewEntity.ModeSuppression = default(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.ModeSupprimerOuDissocier);
            e.IsRecordable = true;
        }


        /// <summary>
        /// eModeSuppression
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.ModeSupprimerOuDissocier ModeSuppression
        {
            get
            {
                return this.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.ModeSupprimerOuDissocier>(ModeSuppressionProperty);
            }
            set
            {
                this.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.ModeSupprimerOuDissocier>(ModeSuppressionProperty, value);
            }
        }

    }
}
