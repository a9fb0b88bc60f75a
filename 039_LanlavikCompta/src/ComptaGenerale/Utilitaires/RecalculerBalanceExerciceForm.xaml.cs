/*
 * Code-behind for a dialog that recomputes an exercice's balance. The constructor builds the XAML
 * first, then creates the module, then wires the dialog buttons and the exercice lookup. The
 * lookup's Initialize handler limits its list to open exercices of the current dossier. On OK, the
 * work is handed to the module, which acts on the exercice held in its current item.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercices;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Listes;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    /// <summary>
    /// Code behind for the <see cref="RecalculerBalanceExerciceForm"/>.
    /// </summary>
    //Module:Lanlavik.Compta.ComptaGenerale.Utilitaires.RecalculerBalanceExerciceModule
    public partial class RecalculerBalanceExerciceForm : Lanlavik.Progiciel.Windows.UIForm
    {
		/// <summary>
		/// Initialise le module.
		/// </summary>
		private void InitializeModule()
		{
            this.InternalModule = UIModuleFactory.CreateModule<RecalculerBalanceExerciceModule>();
		}
				/// <summary>
		/// Le module MVC.
		/// </summary>
		public RecalculerBalanceExerciceModule Module
		{
			get
			{
				// This cast returns null before InitializeModule has run, and throws if
				// InternalModule holds a module of another type.
				return (RecalculerBalanceExerciceModule)this.InternalModule;
			}
		}
        /// <summary>
        /// Constructeur.
        /// </summary>
		public RecalculerBalanceExerciceForm()
		{
			InitializeComponent();
			
			// The module must exist before the lookup handler below fires, because that handler
			// reaches the current dossier through Module.
			InitializeModule();
            this.DialogButtonClick += new DialogHostButtonClickEventHandler(RecalculerBalanceExerciceForm_DialogButtonClick);
            ExerciceLookupModule.LookupEvents[xExerciceLookup].Initialize += new EventHandler<InitializeLookupModuleEventArgs<FiltreExercice>>(SuppressionEcritureExerciceForm_Initialize);
        }

        private void SuppressionEcritureExerciceForm_Initialize(object sender, InitializeLookupModuleEventArgs<FiltreExercice> e)
        {
            // The lookup lists only exercices of the current dossier whose state is Ouvert, so a
            // closed exercice cannot be picked here.
            e.Params.DossierId = Module.InstanceFor<ContextDossierCourant>().DossierCourant.Id;
            e.Params.EtatExercice = Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.FiltreEtatExercice.Ouvert;
        }


        private void RecalculerBalanceExerciceForm_DialogButtonClick(object sender,
            DialogHostButtonClickEventArgs e)
        {
            // Any other dialog action leaves the balance untouched.
            if (e.Action == DialogHostFlags.OK)
            {
                Module.RecalculerBalanceExercice();
            }

        }
    }
}
