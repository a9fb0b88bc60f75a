using System;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using IwControls = Lanlavik.Windows.Controls; 

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	/// <summary>
	/// Contexte de la liste des écritures sans code tva.
	/// </summary>
	[UIFormArbreProcess("67410715-3157-4FFB-AB1E-FC5679D4D210", "ComptaGenerale.ComptaGenerale.TVAs.ControleMouvementTVAForm.FormTitle", "Tva_VerifCptaListeMvtSansCodeTva", "691DF214-8532-4957-91A8-524A90D152B9")]
	public partial class ControleMouvementTVAForm : ContexteFormBase
	{
		#region Propriétés

		#region Module

		/// <summary>
		/// Initialiser la logique du module.
		/// </summary>
		private void InitializeModule()
		{
			// The module must exist before the Module property is read; it is cast from
			// InternalModule and holds the commands and notifications used by the handlers below.
			this.InternalModule = UIModuleFactory.CreateModule<ControleMouvementTVAModule>();
		}

		/// <summary>
		/// Gets le module associé à la forme.
		/// </summary>
		public ControleMouvementTVAModule Module
		{
			get { return (ControleMouvementTVAModule)this.InternalModule; }
		}
		#endregion
		#endregion

		#region Construction / destruction

		/// <summary>
		/// Constructeur.
		/// </summary>
		public ControleMouvementTVAForm()
		{
			this.InitializeComponent();
			// The module is created after InitializeComponent and before the event handlers are
			// attached, so the handlers never see a missing module.
			InitializeModule();

			this.Activated += new EventHandler(ControleMouvementTVAForm_Activated);
			this.Closed += new EventHandler(ControleMouvementTVAForm_Closed);
		}

		/// <summary>
		/// Gestion déchargement de la forme
		/// </summary>
		/// <param name="sender">Objet émetteur</param>
		/// <param name="e">Argument</param>
		private void ControleMouvementTVAForm_Closed(object sender, System.EventArgs e)
		{
			// The notification registered for this form is withdrawn when it closes, so none stays
			// behind after the form is gone.
			Module.NotificationManager.RetirerNotification();
		}

		/// <summary>
		/// Gestion de l'activation de la forme.
		/// </summary>
		/// <param name="sender">Objet émetteur</param>
		/// <param name="e">Argument</param>
		private void ControleMouvementTVAForm_Activated(object sender, System.EventArgs e)
		{
			// Messages received while the form was in the background are processed each time it
			// becomes active again, so the list can catch up.
			Module.TraiterMessagesRecus();
		}
        #endregion
	}
}
