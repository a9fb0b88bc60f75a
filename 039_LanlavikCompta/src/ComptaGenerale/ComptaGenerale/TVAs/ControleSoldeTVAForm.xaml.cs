/*
 * Creates its ControleSoldeTVAModule through the module factory right after the UI is built, and
 * ties the module's notification handling to the form's lifetime. Each activation asks the module
 * to process received messages, and closing the form removes the module's notification. The Module
 * property returns the same instance cast to its concrete type.
 */
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	[UIFormArbreProcess("9AF290B4-D4F3-41FB-B6F6-630E29AF7DCF", "ComptaGenerale.ComptaGenerale.TVAs.ControleSoldeTVAForm.FormTitle", "Tva_RappCptaDecl", "691DF214-8532-4957-91A8-524A90D152B9")]
	public partial class ControleSoldeTVAForm : ContexteFormBase
	{
		#region Accesseurs

		#region Publiques

		/// <summary>
		/// Module associ?? ?? la form.
		/// </summary>
		public new ControleSoldeTVAModule Module
		{
			// The cast relies on InitializeModule having stored a ControleSoldeTVAModule in
			// InternalModule.
			get { return (ControleSoldeTVAModule)base.InternalModule; }
		}

		#endregion

		#endregion

		#region Constructeurs

		/// <summary>
		/// Initialise une nouvelle instance de <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ControleSoldeTVAForm"/>.
		/// </summary>
		public ControleSoldeTVAForm()
		{
			this.InitializeComponent();

			// This must run before the Activated and Closed handlers are attached, because both
			// handlers read Module.
			InitializeModule();

			this.Activated += ControleSoldeTVAForm_Activated;
			this.Closed += ControleSoldeTVAForm_Closed;
		}
		#endregion

		#region M??thodes

		#region Privees

		/// <summary>
		/// Initialise le module associ?? ?? la form.
		/// </summary>
		private void InitializeModule()
		{
			this.InternalModule = UIModuleFactory.CreateModule<ControleSoldeTVAModule>();
		}

		#endregion
		#endregion

		#region Evenements

		void ControleSoldeTVAForm_Closed(object sender, EventArgs e)
		{
			Module.NotificationManager.RetirerNotification();
		}

		void ControleSoldeTVAForm_Activated(object sender, EventArgs e)
		{
			// Activated fires on every activation of the form, not only the first.
			Module.TraiterMessagesRecus();
		}

		#endregion

	}

}
