/*
 * Shows the due-date postponement entry screen as a modal dialog around a
 * ReportEcheanceEmpruntModule. ShowModal hands the entity to the module and blocks until the
 * dialog closes, returning its result. Unlike the early-repayment form, it starts no edit and asks
 * no confirmation on close.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
	public partial class ReportEcheanceEmpruntForm : UIForm
	{
		#region Initialisation du module
		private void InitializeModule()
		{
			Module = new ReportEcheanceEmpruntModule();
		}
		
		/// <summary>
		/// Module
		/// </summary>
		public ReportEcheanceEmpruntModule Module
		{ 
			get { return (ReportEcheanceEmpruntModule)InternalModule; }
			set { InternalModule = value; }
		}
		#endregion

		public ReportEcheanceEmpruntForm()
		{
		  InitializeComponent();
		  InitializeModule();
		}
		
		/// <summary>
		/// Initialiser les valeurs et afficher la fenêtre en modal
		/// </summary>
		/// <param name="reportEcheance">Entité</param>
		/// <returns>Résultat du dialogue modal</returns>
		public DialogResult ShowModal(ReportEcheanceSaisieVisuel reportEcheance)
		{
			// The entity is set before ShowDialog so the screen opens on it.
			Module.CurrentEntity = reportEcheance;
			
			var result = ShowDialog();
			reportEcheance = Module.CurrentEntity;
			
			return result;
		}
}
}
