/*
 * Code-behind for the scheduled-task entry screen. It creates its list module and formats the two
 * date columns. It also swaps the parameters group box content for a control that matches the
 * selected task type. That control is chosen when the view loads, from the current item's type,
 * and again each time the module raises TypeTache_Changed. The module raises that event both when
 * the type is edited and when another task becomes current. A null or unlisted type leaves the
 * group box empty.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee;
using Lanlavik.Compta.ComptaGenerale.Administrations.Taches.UIControls;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Globalization;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches
{
    /// <summary>
    /// Logique d'interaction pour la vue SaisieTachePlanifieeForm
    /// </summary>
    public partial class SaisieTachePlanifieeForm
    {
        #region PROPRIETES

        public SaisieTachePlanifieeModule Module
        {
            get { return (SaisieTachePlanifieeModule)InternalModule; }
        }
        #endregion

        #region CONSTRUCTEURS
        public SaisieTachePlanifieeForm()
        {
            InitializeComponent();
            // The module must exist before the TypeTache_Changed subscription below, since Module
            // only casts InternalModule.
            InitializeModule();

            // Date columns show date and time in the current culture's short patterns, for example
            // "dd/MM/yyyy HH:mm" under fr-FR, and the next-execution column reuses the same
            // format.
            xDateDebutColonne.FormatText = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            xDateProchaineExecutionColonne.FormatText = xDateDebutColonne.FormatText;
            Module.TypeTache_Changed += Module_TypeTache_Changed;
            Loaded += SaisieTachePlanifieeForm_Loaded;
        }

        #endregion

        #region METHODES PRIVEES

        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieTachePlanifieeModule>();
        }

        void SaisieTachePlanifieeForm_Loaded(object sender, RoutedEventArgs e)
        {
            // Null-conditional access: with no current item the type is null and the group box is
            // left empty.
            AfficherParametres(Module.CurrentItems?.CurrentItem?.TypeTache);
        }

        private void Module_TypeTache_Changed(object sender, UpdatablePropertyChangedEventArgs<TachePlanifiee, TachePlanifieeView, TaskType?> e)
        {
            AfficherParametres(e.CurrentValue);
        }

        private void AfficherParametres(TaskType? typeTache)
        {
            object content = null;

            // The previous parameter control is detached before a new one is built, so a null or
            // unlisted type ends with no content.
            if(xTachePlanifieeControl.xGbParametres.Content != null)
            {
                xTachePlanifieeControl.xGbParametres.Content = null;
            }

            if(typeTache != null)
            {
                switch((TaskType)typeTache)
                {
                    // Both deletion task types share the same generic parameter control.
                    case TaskType.SuppressionGEF:
                    case TaskType.SuppressionDossiersAnciennes:
                        content = new ParamGeneriqueControl();
                        break;
                    case TaskType.SynchroCollaborateur:
                        content = new ParamSynchroCollabControl();
                        break;
                    case TaskType.PublicationFichiers:
                        content = new ParamPublicationFichiersControl();
                        break;
                    case TaskType.PublicationParametrageElreNex:
                        content = new ParamPublicationParametrageElreNexControl();
                        break;
                    case TaskType.MigrationEntreGEF:
                        content = new ParamMigrationGEFControl();
                        break;
                    case TaskType.ImportPointageRepertoire:
                        content = new ParamRepertoireControl();
                        break;
                    case TaskType.SuppressionDossiersGEF_EX_Clos:
                        content = new ParamSuppressionExercicesClosControl();
                        break;
                    default:
                        content = null;
                        break;
                }
            }
            
            xTachePlanifieeControl.xGbParametres.Content = content;
        }
        #endregion
    }

}
