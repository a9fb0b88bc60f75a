/*
 * A dialog that lets the user pick an optional movement qualifier and hands the choice back
 * through the parameter object it received. The constructor builds the UI, creates a
 * ChoixQualifiantMouvementModule through the module factory and then subscribes to ParamChanged
 * and Closed. On ParamChanged the form keeps the ChoixQualifiantMouvementFormParam, starts editing
 * and copies its qualifier into the module. On Closed it writes the module's current qualifier
 * back into that same object, so the caller reads the result from the parameter it passed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    /// <summary>
    /// Carries the qualifier both ways: the caller's starting value goes in, and the user's
    /// selection comes out once the form closes.
    /// </summary>
    public class ChoixQualifiantMouvementFormParam
    {
        #region Public properties

        public QualifiantMouvement? QualifiantMvt{ get; set; }

        #endregion
    }

    /// <summary>
    /// Interaction logic for ChoixQualifiantMouvementForm.xaml
    /// </summary>
    public partial class ChoixQualifiantMouvementForm : UIForm
    {
        #region Fields

        /// <summary>
        /// Kept by ParamChanged so that Closed can write the result back; if no parameter of this
        /// type ever arrived it stays null and nothing is written.
        /// </summary>
        private ChoixQualifiantMouvementFormParam _parametre;

        #endregion

        #region Internal properties

        public ChoixQualifiantMouvementModule Module
        {
            get { return (ChoixQualifiantMouvementModule)InternalModule; }
            set { InternalModule = value; }
        }
        #endregion

        #region Constructor

        public ChoixQualifiantMouvementForm()
        {
            InitializeComponent();
            // The module is created before the handlers are attached, since both handlers go
            // through Module.
            InitializeModule();

            ParamChanged += new EventHandler<ParamChangeEventArgs>(ChoixQualifiantMouvementForm_ParamChanged);
            Closed += new EventHandler(ChoixQualifiantMouvementForm_Closed);
        }

        #endregion

        #region Event methods

        private void ChoixQualifiantMouvementForm_Closed(object sender, EventArgs e)
        {
            if (_parametre != null)
            {
                _parametre.QualifiantMvt = Module.QualifiantMouvement;
            }
        }

        private void ChoixQualifiantMouvementForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // A null parameter or one of another type is ignored, and any previously kept
            // _parametre stays in place.
            if (e.Param != null && e.Param is ChoixQualifiantMouvementFormParam)
            {
                _parametre = e.Param as ChoixQualifiantMouvementFormParam;
                Module.BeginEdit();
                Module.QualifiantMouvement = _parametre.QualifiantMvt;
            }
        }
        #endregion

        #region Private Methods
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<ChoixQualifiantMouvementModule>();
        }
       
        #endregion
    }
}
