/*
 * A WPF form that creates its accounting module when it is built and restricts the x_iLookup_Jnx
 * journal lookup to the current context. When that lookup initializes, the handler fills its
 * filters from the current dossier context and allows typed values that are not in the list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	/// <summary>
	/// Logique d'interaction pour AffectationCodeTVAForm.xaml
	/// </summary>
	[UIFormArbreProcess("263E74FA-BEF5-427A-8CF6-0F0A52B4C654", "ComptaGenerale.ComptaGenerale.TVAs.AffectationCodeTVAForm.FormTitle", "Tva_AffCodeTva", "691DF214-8532-4957-91A8-524A90D152B9")]
	public partial class AffectationCodeTVAForm : ContexteFormBase
	{
		/// <summary>
		/// Initialise le UIModule
		/// </summary>
		void InitializeModule()
		{
			// The factory-built module is stored in InternalModule, and the Module property casts
			// it back.
			InternalModule = (Lanlavik.Windows.Data.Internal.IUIModule)
					UIModuleFactory.CreateModule<AffectationCodeTVAModule>();
		}

		/// <summary>
		/// Propriété Module
		/// </summary>
		public AffectationCodeTVAModule Module
		{
			get
			{
				return (AffectationCodeTVAModule)InternalModule;
			}
		}


		/// <summary>
		/// Charge le formulaire et crée le module associé au formulaire.
		/// </summary>
		public AffectationCodeTVAForm()
		{
			InitializeComponent();
			// Runs after InitializeComponent, which creates x_iLookup_Jnx, and before the
			// subscription, so Module is set when the handler fires.
			InitializeModule();
			// The handler is registered per lookup control, keyed by x_iLookup_Jnx, on the generic
			// LookupEvents table.
			UILookupModuleBase<JournalIntervalleLookupModule, Journal, JournalView, string, JournalLookupParams, EntityViewBase<JournalLookupParams>>.LookupEvents[x_iLookup_Jnx].Initialize += new EventHandler<Windows.Lookups.InitializeLookupModuleEventArgs<JournalLookupParams>>(AffectationCodeTVAModule_Initialize);
		}

		private void AffectationCodeTVAModule_Initialize(object sender, Windows.Lookups.InitializeLookupModuleEventArgs<JournalLookupParams> e)
		{
			// Both filters come from the same context lookup: the current dossier's Id and its
			// default exercise identifier.
			e.Params.Filtres.DossierId = Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
			e.Params.Filtres.ExerciceId = Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
			// Lets the user type a journal code that the filtered lookup does not return.
			e.Params.AutoriseSaisieInexistant = true;
		}		
	}
}
