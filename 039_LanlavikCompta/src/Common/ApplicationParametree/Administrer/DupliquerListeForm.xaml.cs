using System.Windows;

using Lanlavik.Progiciel.Windows;

using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Logique d'interaction pour DupliquerListeForm.xaml
    /// </summary>
    public partial class DupliquerListeForm : UIForm
    {
        /// <summary>
        /// The module must exist before PrepareParamChanged can fire, because the handler forwards
        /// the parameter to it.
        /// </summary>
        private void InitializeModule()
        {
            Module = new DupliquerListeModule();
        }

        /// <summary>
        /// Récupère le module associé à la vue
        /// </summary>
        public DupliquerListeModule Module
        {
            get { return (DupliquerListeModule)InternalModule; }
            set { InternalModule = value; }
        }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public DupliquerListeForm() : base()
        {
            InitializeComponent();
            InitializeModule();

            // Subscribed after InitializeModule so that Module is never null when the parameter
            // arrives.
            this.PrepareParamChanged += new System.EventHandler<Lanlavik.Windows.ParamChangeEventArgs>(DupliquerListeForm_PrepareParamChanged);
        }

        /// <summary>
        /// Lors du PrepareParam, on récupère les propriétés contenues dans le paramètre et on les passe au module de la vue.
        /// </summary>
        private void DupliquerListeForm_PrepareParamChanged(object sender, Lanlavik.Windows.ParamChangeEventArgs e)
        {
            // A parameter of another type becomes null here, and Initialiser throws unless the
            // test proxy flag is set.
            ParamDupliquerListeForm parametre = e.Param as ParamDupliquerListeForm;
            this.Module.Initialiser(parametre);
        }

        /// <summary>
        /// Permet, en cas de test du formulaire avec le UIFormProxyOpenerTest,
        /// de permettre l'utilisation du module sans avoir passé par le formulaire et donc par le PrepareParam.
        /// </summary>
        /// <returns>le résultat de l'appel au formType</returns>
        [Lanlavik.ComponentModel.UIFormProxyOpenerInitializeMethod]
        public Lanlavik.Data.BusinessResult UIFormProxyOpenerTest()
        {
            Lanlavik.Data.BusinessResult resultat = new Lanlavik.Data.BusinessResult();

            // Setting this flag lets Initialiser accept a null parameter and build empty period
            // lists instead of throwing.
            this.Module.TestUiFormProxy = true;

            return resultat;
        }
    }
}
