/*
 * A WPF form that hosts a comment module and prepares it from a modal parameter. The constructor
 * builds the module, subscribes to parameter changes and gives the module an empty comment entity.
 * When a ParamCommentaireModale arrives, the module loads from it, and any saved format state is
 * applied to the comment control.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Parametrages;
    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;

    /// <summary>
    ///  CommentairePeriodePrecedenteForm
    /// </summary>
    public partial class CommentairePeriodePrecedenteForm : UIForm
    {
        /// <summary>
        /// Initialise le InternalModule
        /// </summary>
        private void InitializeModule()
        {
            // The module lives in the base InternalModule field; the Module property below only
            // casts it to and from that field.
            this.InternalModule = (IUIModule)UIModuleFactory.CreateModule<CommentairePeriodePrecedenteModule>();
        }

        /// <summary>
        /// Module associé
        /// </summary>
        public CommentairePeriodePrecedenteModule Module
        {
            get
            {
                // The explicit cast throws InvalidCastException if InternalModule holds a module
                // of another type; a null module passes through as null.
                return (CommentairePeriodePrecedenteModule)this.InternalModule;
            }

            set
            {
                this.InternalModule = (IUIModule)value;
            }
        }

        /// <summary>
        /// Construction du composant
        /// </summary>
        public CommentairePeriodePrecedenteForm()
        {
            this.InitializeComponent();
            // This must run before the CurrentEntity assignment below, because Module reads
            // InternalModule and would be null otherwise.
            this.InitializeModule();

            this.ParamChanged += this.CommentairePeriodePrecedenteForm_ParamChanged;

            // Each form starts with a fresh comment entity, which the module can replace when a
            // parameter is loaded.
            this.Module.CurrentEntity = new CommentairesCompteUI();
        }

        /// <summary>
        /// Déclenchement du Changement de paramètre
        /// </summary>
        /// <param name="sender">objet à l'origine de l'événement</param>
        /// <param name="e">données de l'événement</param>
        private void CommentairePeriodePrecedenteForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Any other parameter type is ignored, so the form changes nothing for it.
            if (e.Param is ParamCommentaireModale)
            {
                var param = (ParamCommentaireModale)e.Param;
                this.Module.ChargementModale(param);

                // The format is applied only when the caller supplied one; otherwise the comment
                // control keeps its current layout.
                if (param.CtrlComtFormatState != null)
                {
                    this.FormatStateManager.ApplyFormat(this.xCommentaireRevisionControl.Name, param.CtrlComtFormatState);
                }
            }
        }
    }
}
