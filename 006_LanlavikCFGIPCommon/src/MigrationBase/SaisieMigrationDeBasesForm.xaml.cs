/*
 * A dialog collects what to do with each database during a migration. The constructor creates its
 * module and subscribes to ParamChanged, so a ParamBaseMigration handed to the form initialises
 * that module with the parameter and the form itself. OuvrirModale shows the dialog and turns the
 * module's current items into a ReponseBaseMigration. FermerFenetre ends the entry by running the
 * OK command on the form.
 */
using System.Linq;
using System.Windows;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Logique d'interaction pour SaisieMigrationDeBasesForm.xaml
    /// </summary>
    public partial class SaisieMigrationDeBasesForm : UIForm, IFenetreSaisieCodeLicence
    {
        #region Constructeurs

        /// <summary>
        /// Initialise un nouvel objet de la classe <see cref="SaisieMigrationDeBasesForm"/>
        /// </summary>
        public SaisieMigrationDeBasesForm()
        {
            this.InitializeComponent();
            this.InitializeModule();
            // The module must already exist here, because the handler calls Module.Initialise on
            // it.
            this.ParamChanged += new System.EventHandler<ParamChangeEventArgs>(this.SaisieMigrationDeBasesForm_ParamChanged);
        }

        #endregion

        #region Initialisation

        private void InitializeModule()
        {
            this.Module = new SaisieMigrationDeBasesModule();
        }

        #endregion

        #region Proprietes

        /// <summary>
        /// Recupere ou definit le module associé.
        /// </summary>
        public SaisieMigrationDeBasesModule Module
        {
            // If InternalModule holds another module type, this cast throws InvalidCastException.
            get { return (SaisieMigrationDeBasesModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }

        #endregion

        #region Methods

        #region modal

        private void SaisieMigrationDeBasesForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Parameters of any other type are ignored, and the module stays uninitialised.
            if (e.Param is ParamBaseMigration saisiemigrationbases)
            {
                this.Module.Initialise(saisiemigrationbases, this);
            }
        }

        /// <summary>
        /// Ouvre la fenetre de saisie et retourne un objet reponse.
        /// </summary>
        /// <param name="param">paramêtre de déclenchement</param>
        /// <returns>Retourne la reponse</returns>
        public ReponseBaseMigration OuvrirModale(ParamBaseMigration param)
        {
            // These defaults (no action kept, entry cancelled) are returned unchanged unless the
            // dialog closes with OK.
            var reponse = new ReponseBaseMigration();
            reponse.Action = ActionBaseMigration.NonRetenu;
            reponse.SaisieAnnulee = true;
            if (this.ShowDialog(param) == DialogResult.OK)
            {
                reponse.SaisieAnnulee = false;
                // Only the first item marked Creer counts. With none, the response has
                // SaisieAnnulee false but Action still NonRetenu.
                var item = this.Module.CurrentItems.Where(i => i.ActionSurLaBase == ActionBaseMigration.Creer).FirstOrDefault();
                if (item != null)
                {
                    reponse.Action = item.ActionSurLaBase;
                    reponse.DomaineInitialisationInfo = item.DomaineInitialisationInfo;
                    if (reponse.DomaineInitialisationInfo != null)
                    {
                        // The logical database name comes from the item's name through
                        // RoutineBDDRules, and the item's label becomes the data set label.
                        reponse.DomaineInitialisationInfo.DataBaseInitializationInfo =
                          new Progiciel.Data.Domain.DatabaseInitializationInfo()
                          {
                              LogicalDataBaseName = Lanlavik.CFGIP.Common.Rules.RoutineBDDRules.DonneNomLogique(item.Nom),
                              RenameAfterInitialization = false,
                              DataSetLabel = item.Etiquette
                          };
                    }
                }
            }

            return reponse;
        }

        #endregion
        #region non modal

        /// <summary>
        /// Fermer la fenêtre de saisie.
        /// </summary>
        public void FermerFenetre()
        {
            // The OK command runs with this form as its target instead of the window being closed
            // directly.
            UICommands.Ok.Execute(null, this);
        }
        #endregion

        #endregion
    }
}
