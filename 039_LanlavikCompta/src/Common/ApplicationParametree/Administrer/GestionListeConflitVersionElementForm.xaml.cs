/*
 * Lists every element-version conflict of a ParamGestionConflit in a read-only dialog. When the
 * form's parameter is prepared, it passes a ParamGestionConflit to its module, which keeps it and
 * loads all of its conflicts into the displayed list. The list is shown exactly as received, so
 * any source/target swap must be done by the caller before the dialog opens.
 */
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class GestionListeConflitVersionElementForm : Lanlavik.Progiciel.Windows.UIForm
    {
        /// <summary>
        /// Creates the list module the form binds to; the constructor calls this after
        /// InitializeComponent.
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<GestionListeConflitVersionElementModule>();
        }

        public GestionListeConflitVersionElementModule Module
        {
            get
            {
                return this.InternalModule as GestionListeConflitVersionElementModule;
            }
        }

        public GestionListeConflitVersionElementForm()
        {
            InitializeComponent();
            InitializeModule();

            this.PrepareParamChanged += new System.EventHandler<ParamChangeEventArgs>(GestionListeConflitVersionElementForm_PrepareParamChanged);
        }

        private void GestionListeConflitVersionElementForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Any other parameter type is ignored, so the module is never initialised.
            if (e.Param is ParamGestionConflit)
            {
                // Etape : Initialiser le module avec le paramétrage 
                this.Module.Initialiser((ParamGestionConflit)e.Param);
            }
        }
    }

    public class GestionListeConflitVersionElementModule : UIListModule<UIConflitVersionElement, UIConflitVersionElementView>
    {
        private ParamGestionConflit _paramConflit;

        public static readonly ViewValueProperty<GestionListeConflitVersionElementModule, string> LibelleVersionEnCoursProperty = new ViewValueProperty<GestionListeConflitVersionElementModule, string>("LibelleVersionEnCours");
        public string LibelleVersionEnCours
        {
            get { return GetValue(LibelleVersionEnCoursProperty); }
            set { SetValue(LibelleVersionEnCoursProperty, value); }
        }

        public static readonly ViewValueProperty<GestionListeConflitVersionElementModule, string> LibelleVersionEnCompositionProperty = new ViewValueProperty<GestionListeConflitVersionElementModule, string>("LibelleVersionEnComposition");
        public string LibelleVersionEnComposition
        {
            get { return GetValue(LibelleVersionEnCompositionProperty); }
            set { SetValue(LibelleVersionEnCompositionProperty, value); }
        }

        /// <summary>
        /// The ReadOnly option lets the dialog show the conflicts without editing them.
        /// </summary>
        public GestionListeConflitVersionElementModule()
            : base(UIModuleBaseOptions.ReadOnly)
        {
        }

        public void Initialiser(ParamGestionConflit paramConflit)
        {
            this._paramConflit = paramConflit;
            // ToList enumerates ListeConflit once, so the displayed list holds the conflicts as
            // they are at this moment even if the enumerable is lazy.
            this.CurrentEntities.LoadFrom(paramConflit.ListeConflit.ToList());
        }
    }
}
