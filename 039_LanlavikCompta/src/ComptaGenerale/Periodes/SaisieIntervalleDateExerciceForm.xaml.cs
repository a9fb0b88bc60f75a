/*
 * Modal dialog that collects a date interval for a dossier's fiscal year. It creates its module,
 * passes the parameters it receives to the module's InitialiserModule, and after an OK returns the
 * entity the module edited. ShowModale is the entry point for callers, and the test method runs
 * the same initialisation directly.
 */
using System;

using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
    public partial class SaisieIntervalleDateExerciceForm : UIForm
    {
        #region Constructors

        public SaisieIntervalleDateExerciceForm()
        {
            this.InitializeComponent();
            // The module must exist before the ParamChanged handler below runs, because that
            // handler calls straight into Module.
            this.InitializeModule();

            this.ParamChanged += SaisieIntervalleDateExerciceForm_ParamChanged;
        }

        #endregion


        #region Properties

        /// <summary>
        /// Module du formulaire.
        /// </summary>
        public SaisieIntervalleDateExerciceModule Module
        {
            // Casts the base InternalModule, which holds the module created in InitializeModule
            // unless the setter replaced it.
            get { return (SaisieIntervalleDateExerciceModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }

        #endregion

        #region Methods

        #region Initialisation du formulaire

        /// <summary>
        /// Initialise le module du formulaire.
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieIntervalleDateExerciceModule>();
        }

        #endregion

        private void SaisieIntervalleDateExerciceForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // The 'as' cast gives null for a parameter of any other type, and InitialiserModule
            // treats that as missing parameters.
            this.Module.InitialiserModule(e.Param as ParametresSaisieIntervalleDateExoUI);
        }

        /// <summary>
        /// Affiche la modale, et retourne le résultat.
        /// </summary>
        /// <returns>Retourne l'intervalle de date saisi ou null si la modale a été annulée</returns>
        public IntervalleDateExerciceUI ShowModale(ParametresSaisieIntervalleDateExoUI parametres)
        {
            // Null comes back on Cancel, or when there is no module or no current item, so callers
            // must check for null.
            if (this.ShowDialog(parametres, DialogHostButton.OKCancel) == DialogResult.OK && this.Module != null && this.Module.CurrentItem != null)
            {
                return this.Module.CurrentEntity;
            }

            return null;
        }

        #region Méthodes de test

        /// <summary>
        /// Méthode pour vérifier l'intégrité de l'ouverture du formulaire
        /// </summary>
        [UIFormProxyOpenerInitializeMethodAttribute]
        public BusinessResult SaisieIntervalleDateExerciceFormTestOuverture()
        {
            BusinessResult result = new BusinessResult();

            // Any exception from initialisation becomes error 104 on the result instead of
            // propagating. With no exception, the result carries no error.
            try
            {
                this.Module.InitialiserModule(new ParametresSaisieIntervalleDateExoUI()
                {
                    DossierId = Guid.Empty, // juste pour le test
                    TitreModale = "Titre test ouverture"
                });
            }
            catch
            {
                result.AddError(104, "SaisieIntervalleDateExerciceFormTestOuverture() : Erreur lors de l'initialisation du test d'ouverture de la form.");
            }

            return result;

        }

        #endregion

        #endregion
    }
}
