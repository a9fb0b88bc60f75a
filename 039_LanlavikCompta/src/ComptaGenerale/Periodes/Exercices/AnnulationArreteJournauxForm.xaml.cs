/*
 * Hosts the screen that cancels journal closings. The constructor loads the XAML component first,
 * then asks UIModuleFactory for an AnnulationArreteJournauxModule and keeps it in InternalModule.
 * The Module property gives that same stored module back with its concrete type, so callers reach
 * its entity and save logic without casting.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.UIControls;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    ///<summary>
    ///Class <see cref="AnnulationArreteJournauxForm"/> file
    ///</summary>
    public partial class AnnulationArreteJournauxForm : Lanlavik.Progiciel.Windows.UIForm
    {
        #region Constructors

        /// <summary>
        /// Default contructor
        /// </summary>
        public AnnulationArreteJournauxForm()
            : base()

        {
            InitializeComponent();

            InitializeModule();
        }

        #endregion

        #region Methods

        private void InitializeModule()
        {
            this.InternalModule =
                UIModuleFactory.CreateModule<AnnulationArreteJournauxModule>();
        }

        #endregion

        #region Properties

        public new AnnulationArreteJournauxModule Module
        {
            get
            {
                // The cast throws InvalidCastException if another module type was put into
                // InternalModule through the base class. The setter below only accepts the
                // concrete type.
                return (AnnulationArreteJournauxModule)this.InternalModule;
            }
            set
            {
                // Writes to the same InternalModule storage that the constructor fills, so it
                // replaces the factory-created module.
                this.InternalModule = value;
            }
        }

        #endregion
    }
}
