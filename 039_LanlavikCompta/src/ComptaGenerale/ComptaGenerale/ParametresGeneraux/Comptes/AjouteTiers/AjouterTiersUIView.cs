using System.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Controls;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.AjouteTiers
{
    /// <summary>
    /// Entity Class: AjouterTiersUI
    /// </summary>
    public class AjouterTiersUIView
        : Lanlavik.Windows.Data.EntityViewBase<AjouterTiersUI>
    {

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<AjouterTiersUI, AjouterTiersUIView> AjouterTiersUIViewInstance = new EntityInstanceProperty<AjouterTiersUI, AjouterTiersUIView>();

        /// <summary>
        /// Property Descriptor for the ModeAjoutTiers property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AjouterTiersUI, AjouterTiersUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.ModeCreationOuAssociation> ModeAjoutTiersProperty = new EntityValueProperty<AjouterTiersUI, AjouterTiersUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.ModeCreationOuAssociation>("ModeAjoutTiers");

        static AjouterTiersUIView()
        {

            AjouterTiersUIViewInstance.SetDefaultValues += AjouterTiersUIViewInstance_SetDefaultValues;

        }

        static void AjouterTiersUIViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<AjouterTiersUI, AjouterTiersUIView> e)
        {
            e.NewEntity.ModeAjoutTiers = default(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.ModeCreationOuAssociation);
            e.IsRecordable = true;
        }


        /// <summary>
        /// eModeAjout
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.ModeCreationOuAssociation ModeAjoutTiers
        {
            get
            {
                return this.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.ModeCreationOuAssociation>(ModeAjoutTiersProperty);
            }
            set
            {
                this.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.ModeCreationOuAssociation>(ModeAjoutTiersProperty, value);
            }
        }

    }
}
