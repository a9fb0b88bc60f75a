/*
 * Edits account intervals passed in as a string. The caller's string reaches the
 * PrepareParamChanged handler, which splits it into interval details for the module. On OK, the
 * module's concatenated result is handed back. The constructor creates the module after
 * InitializeComponent, so Module is set before any parameter arrives.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
    public partial class SaisieIntervallesComptesForm 
    {
        #region Module

        private void InitializeModule()
        {
            base.InternalModule = UIModuleFactory.CreateModule<SaisieIntervallesComptesModule>();
        }

        public new SaisieIntervallesComptesModule Module
        {
            get
            {
                return (SaisieIntervallesComptesModule)base.InternalModule;
            }
            set
            {
                base.InternalModule = value;
            }
        }

        #endregion

        public SaisieIntervallesComptesForm()
        {
            InitializeComponent();
            InitializeModule();
            PrepareParamChanged += SaisieIntervallesComptesForm_PrepareParamChanged;
        }

        private void SaisieIntervallesComptesForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            var lRes = IntervalleRules.SepareIntervallesComptes(e.Param as string);
            // A failed split, a null value or an empty result all take the else branch, so the
            // module always receives a list.
            if (lRes.IsSuccess && lRes.Value != null && lRes.Value.HasElement())
            {
                Module.ListeIntervalleDetailEnEntree = lRes.Value;
            }
            else
            {
                var lListeErreur = new List<IntervalleDetail>();
                // An empty list replaces any earlier input before the failing result is reported.
                Module.ListeIntervalleDetailEnEntree = lListeErreur;

                Module.CheckBusinessResult(lRes);
            }
            // Runs in both branches, only after the input list is set.
            Module.Manager.LoadExecutedDefault(this);
        }

        public string ShowModal(string paramFournitParApellant, bool lectureSeule)
        {
	        // Rights are set before the dialog opens, and read-only mode shows only an OK button.
	        Module.SaisieRightType = lectureSeule ? RightType.ReadOnly : RightType.Update;
            DialogResult lRes;
            if (lectureSeule)
            {
	            lRes = base.ShowDialog(paramFournitParApellant, DialogHostButton.OK);
            }
            else
            {
	            lRes = base.ShowDialog(paramFournitParApellant);
            }
			if (lRes == DialogResult.OK)
            {
	            return Module.IntervallesComptesConcatRetour;
            }
            // Any result other than OK returns the caller's string unchanged.
            return paramFournitParApellant;
        }
    }
}
