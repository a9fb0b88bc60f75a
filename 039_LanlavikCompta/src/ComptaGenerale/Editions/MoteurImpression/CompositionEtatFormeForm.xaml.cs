/*
 * Code-behind for a form that hosts a CompositionEtatFormeModule. The constructor builds the XAML
 * components, then creates the module, then subscribes to parameter changes; any
 * ParamCompositionEtatForme received is passed to the module's Initialiser.
 */
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data;


namespace Lanlavik.Compta.ComptaGenerale.Editions.MoteurImpression
{
    /// <summary>
    /// Logique d'interaction pour CompositionEtatFormeForm.xaml
    /// </summary>
    public partial class CompositionEtatFormeForm : UIForm
    {
        #region UIForm implementation

        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<CompositionEtatFormeModule>();
        }

        public CompositionEtatFormeModule Module
        {
            // The cast relies on InitializeModule having set InternalModule; before the
            // constructor reaches that call, this returns null.
            get { return (CompositionEtatFormeModule)InternalModule; }
        }


        #endregion

        #region Constructeurs

        public CompositionEtatFormeForm()
        {
            InitializeComponent();

            // Doit être chargé en dernier.
            InitializeModule();

            ParamChanged += CompositionEtatFormeForm_ParamChanged;
        }

        #endregion

        #region Handlers des événements

        void CompositionEtatFormeForm_ParamChanged( object sender, ParamChangeEventArgs e )
        {
            // Parameters of any other type are ignored.
            if ( e.Param is ParamCompositionEtatForme )
            {
                Module.Initialiser( e.Param as ParamCompositionEtatForme );
            }
        }
        #endregion



    }
}
