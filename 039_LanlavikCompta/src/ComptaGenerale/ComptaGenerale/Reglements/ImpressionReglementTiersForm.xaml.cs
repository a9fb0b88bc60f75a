/*
 * Hosts the payment printing module and, once the form is loaded, puts a QualiteUIControl into a
 * toolbar slot of its host. The lookup walks parent links up to the enclosing UIForm, scans its
 * contextual tabs for the group with id "COED002", and takes the fourth control of that group. The
 * Loaded handler detaches itself after its first run.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Editions.UIControls;
using Lanlavik.Windows.Input.Primitives;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Interaction logic for ImpressionReglementTiersForm.xaml
    /// </summary>
    public partial class ImpressionReglementTiersForm : Lanlavik.Compta.Common.Contextes.ContexteFormBase
    {
        private void InitializeModule()
        {
            // The module is stored in InternalModule, and the Module property casts it back.
            InternalModule = UIModuleFactory.CreateModule<ImpressionReglementTiersModule>();
        }

        public new ImpressionReglementTiersModule Module
        {
            get { return (ImpressionReglementTiersModule)InternalModule; }
        }

        public ImpressionReglementTiersForm()
        {
            InitializeComponent();
            InitializeModule();

            // The toolbar lookup is deferred to Loaded, when the form has been attached under its
            // host UIForm.
            this.Loaded += new RoutedEventHandler(ImpressionReglementTiersForm_Loaded);
        }

        void ImpressionReglementTiersForm_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing after the first run keeps later Loaded events from installing a new
            // control again.
            ObtenirQualiteEditionsToolBarUIControlAction().Control = new QualiteUIControl();

            (sender as ImpressionReglementTiersForm).Loaded -= new RoutedEventHandler(ImpressionReglementTiersForm_Loaded);
        }

        private ToolBarUIControlAction ObtenirQualiteEditionsToolBarUIControlAction()
        {
            ToolBarUIControlAction result = null;

            // Récupération de l'UIForm dans l'objet visuel associé à la vue
            FrameworkElement element = this;
            // Climbs Parent links until it reaches a UIForm; reaching the root without finding one
            // leaves element null, and the method then returns null.
            while (!(element is UIForm) && element != null)
                element = element.Parent as FrameworkElement;
            UIForm uiLowEditions = element as UIForm;

            if (uiLowEditions != null)
                foreach (ToolBarTabAction tabAction in uiLowEditions.ContextualTabGroupSource.Tabs)
                {
                    foreach (ToolBarGroupAction groupAction in tabAction.Groups)
                        if (string.Equals(groupAction.ToolBarActionId, "COED002", StringComparison.Ordinal))
                        {
                            // Takes the control at index 3 of the group's child; if either cast
                            // fails, result stays null and the search continues.
                            result = (groupAction as ToolBarGroupActionSource).Child.Controls[3] as ToolBarUIControlAction;//indice 3 => control qualité
                            break;
                        }
                    if (result != null)
                        break;
                }

            return result;
        }

        /// <summary>
        /// Ouvertue test proxy
        /// </summary>
        /// <returns></returns>
        [Lanlavik.ComponentModel.UIFormProxyOpenerInitializeMethodAttribute()]
        public BusinessResult UIFormProxyOpenerTest()
        {
            var ret = new BusinessResult();
            // Sets the module's test flag and returns a new BusinessResult with nothing merged
            // into it.
            this.Module.TestUiFormProxy = true;
            return ret;
        }
    }
}
