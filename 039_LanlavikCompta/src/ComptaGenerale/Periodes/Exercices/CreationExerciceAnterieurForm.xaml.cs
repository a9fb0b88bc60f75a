/*
 * Hosts the form that creates an exercise preceding a given one. The constructor loads the XAML,
 * then creates the module, which is exposed read-only through Module. AfficherModale wraps the
 * current exercise in a ContexteCreationExerciceAnterieur, shows the form modally and returns the
 * created earlier exercise on OK.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIControls;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    ///<summary>
    ///Class <see cref="CreationExerciceAnterieurForm"/> file
    ///</summary>
    public partial class CreationExerciceAnterieurForm : ContexteFormBase
    {
        #region Constructors

        /// <summary>
        /// Default contructor
        /// </summary>
        public CreationExerciceAnterieurForm()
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
                UIModuleFactory.CreateModule<CreationExerciceAnterieurModule>();
        }

        #endregion

        #region Properties

        public new CreationExerciceAnterieurModule Module
        {
            get
            {
                return (CreationExerciceAnterieurModule)this.InternalModule;
            }
        }

        #endregion

        public Exercice AfficherModale(Exercice exerciceCourant)
        {
            ContexteCreationExerciceAnterieur contexte = new ContexteCreationExerciceAnterieur(exerciceCourant);

            if (ShowDialog(contexte).Equals(DialogResult.OK))
            {
                // Read from the module after the dialog closes, so the module's current item must
                // still hold the created exercise.
                return Module.CurrentItem.ExerciceAnterieur.Entity;
            }

            // Any other dialog result, including a cancel, gives null.
            return null;
        }

        [UIFormProxyOpenerInitializeMethod]
        public Lanlavik.Data.BusinessResult UIFormProxyOpenerTest()
        {
            var result = new BusinessResult();
            // Lets the module accept a missing context when opened by the proxy test opener.
            Module.TestUiFormProxy = true;
            return result;
        }
    }
}
