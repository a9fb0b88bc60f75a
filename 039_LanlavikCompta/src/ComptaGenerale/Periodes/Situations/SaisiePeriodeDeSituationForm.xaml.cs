/*
 * Dialog window that builds its module through UIModuleFactory and opens modally, either to edit
 * an existing situation or to create a new one. After the dialog closes, the caller receives the
 * dialog result and, through an out parameter, the period the module built.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Periodes.Situations.SaisiePeriodeDeSituation;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Situations
{
	public partial class SaisiePeriodeDeSituationForm 
        : UIForm
	{
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisiePeriodeDeSituationModule>();
        }

        public SaisiePeriodeDeSituationModule Module
        { 
            get
            {
                return (SaisiePeriodeDeSituationModule)InternalModule;
            }
        }

        public SaisiePeriodeDeSituationForm()
        {
            this.InitializeComponent();

            InitializeModule();
        }

        public DialogResult ShowModalModifier(SituationUI situation, out Periode periode)
        {
            Module.InitialiserContexte(situation);
            DialogResult result = this.ShowDialog();
            // The period is copied out whatever the dialog result, but the module assigns it only
            // during a save.
            periode = Module.PeriodeSaisie;
            return result;
        }

        public DialogResult ShowModalCreer(out Periode periode)
        {
            Module.InitialiserContexte(null);
            DialogResult result = this.ShowDialog();
            periode = Module.PeriodeSaisie;
            return result;
        }
    }
}
