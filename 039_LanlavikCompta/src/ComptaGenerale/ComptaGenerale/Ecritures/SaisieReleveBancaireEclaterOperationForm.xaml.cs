/*
 * A modal form for splitting one bank statement operation. The constructor builds the XAML
 * components and then creates the form's module through UIModuleFactory. AfficherModale passes the
 * parameters to the module and shows the form. It returns null on Cancel; otherwise it returns the
 * entities behind the module's current items.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireEclaterOperation;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;

    /// <summary>
    /// Saisie de l'éclatement d'une opération de relevé bancaire
    /// </summary>
    public partial class SaisieReleveBancaireEclaterOperationForm : Lanlavik.Progiciel.Windows.UIForm
    {
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieReleveBancaireEclaterOperationModule>();
        }

        /// <summary>
        /// Module associé à la vue.
        /// </summary>
        public SaisieReleveBancaireEclaterOperationModule Module
        {
            get
            {
                // The cast relies on InternalModule holding this module type, which
                // InitializeModule and the setter put there.
                return (SaisieReleveBancaireEclaterOperationModule)this.InternalModule;
            }
            set
            {
                this.InternalModule = value;
            }
        }

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        public SaisieReleveBancaireEclaterOperationForm()
        {
            this.InitializeComponent();
            this.InitializeModule();
        }

        /// <summary>
        /// Permet d'afficher la saisie en modal
        /// </summary>
        public List<EcriUiEclatementOpReleveBancaire> AfficherModale(ParamEcriUiEclatementOpReleveBancaire ecriUIEclatement)
        {
            Module.Initialiser(ecriUIEclatement);

            if (this.ShowDialog().Equals(DialogResult.Cancel))
            {
                return null;
            }

            // Takes the Entity of each item in CurrentItems order. With no items this gives an
            // empty list, which differs from the null returned on Cancel.
            return Module.CurrentItems.Select(o => o.Entity).ToList();
        }
    }
}
