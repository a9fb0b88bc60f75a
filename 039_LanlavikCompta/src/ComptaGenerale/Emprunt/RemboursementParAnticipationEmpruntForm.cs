/*
 * Shows the early-repayment entry screen as a modal dialog around a
 * RemboursementParAnticipationEmpruntModule. The constructor builds the controls, creates the
 * module and hooks the Closing handler. ShowModal hands the entity to the module, starts editing
 * when one is given, then blocks until the dialog closes. When the dialog closes with a Cancel
 * result, the user is asked to confirm, with the entity's due date inserted in the message.
 */
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementParAnticipationEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
	public partial class RemboursementParAnticipationEmpruntForm : UIForm
	{
		#region Initialisation du module
		private void InitializeModule()
		{
			Module = new RemboursementParAnticipationEmpruntModule();
		}
		
		/// <summary>
		/// Module
		/// </summary>
		public RemboursementParAnticipationEmpruntModule Module
		{ 
			get { return (RemboursementParAnticipationEmpruntModule)InternalModule; }
			set { InternalModule = value; }
		}
		#endregion

		public RemboursementParAnticipationEmpruntForm()
		{
		  InitializeComponent();
		  InitializeModule();
			// Attached after the module is created, because the handler reads
			// Module.CurrentEntity.
			Closing += new CancelEventHandler(RemboursementParAnticipationEmpruntForm_Closing);
		}
		
		void RemboursementParAnticipationEmpruntForm_Closing(object sender, CancelEventArgs e)
		{
			if(DialogResult == DialogResult.Cancel)
			{	
				string message = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.RemboursementParAnticipationEmpruntForm.Confirmation");
				string caption = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.RemboursementParAnticipationEmpruntForm.FormTitle");
				// With no entity the date placeholder gets an empty string, so the message can
				// still be formatted and shown.
				string date = Module.CurrentEntity != null ? Module.CurrentEntity.DateEcheance.ToShortDateString() : string.Empty; 
				
				message = string.Format(CultureInfo.CurrentCulture, message, date);

				// Answering No sets e.Cancel, so the form stays open; Yes lets the cancelled close
				// go ahead.
				e.Cancel = MessageBox.Show(message, caption, MessageBoxButton.YesNo) == MessageBoxResult.No;
				
			}
		}
		
		/// <summary>
		/// Initialiser les valeurs et afficher la fenêtre en modal
		/// </summary>
		/// <param name="remboursementParAnticipation">Entité</param>
		/// <returns>Résultat du dialogue modal</returns>
		public DialogResult ShowModal(RemboursementParAnticipationSaisieVisuel remboursementParAnticipation)
		{
			Module.CurrentEntity = remboursementParAnticipation;
			
			// A null entity still opens the dialog, but without starting an edit.
			if(Module.CurrentEntity != null)
      		{
               Module.BeginEdit();
      		  
      		}
			
			var result = ShowDialog();
			remboursementParAnticipation = Module.CurrentEntity;
			
			return result;
		}
}
}
