using System;
using System.Windows;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Progiciel.Windows.Controls;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
	/// <summary>
	/// Fenêtre affichée quand l'initialisation d'une entreprise n'est pas permise hors FAH (module de licence
	/// absent et dossiers déjà présents) : elle l'indique, et permet à l'assistance de saisir l'Isacode, qui relance
	/// l'initialisation avec le contexte <see cref="ContexteAssistantInitDossier.EstInitParIsacode"/>.
	/// </summary>
	public partial class InitEntrepriseIsacodeForm : UIForm
	{
		/// <summary>
		/// Vrai quand l'Isacode saisi a été accepté : l'initialisation est relancée à la fermeture de la fenêtre.
		/// </summary>
		private bool _estIsacodeValide;

		public InitEntrepriseIsacodeForm()
		{
			InitializeComponent();
			xMessage.Text = ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.InitEntrepriseIsacodeForm.Message");
			xBtnIsacode.Content = ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.InitEntrepriseIsacodeForm.SaisirIsacode");
			Closed += InitEntrepriseIsacodeForm_Closed;
		}

		/// <summary>
		/// Demande l'Isacode ; la fenêtre se ferme seulement s'il est accepté.
		/// </summary>
		private void xBtnIsacode_Click(object sender, RoutedEventArgs e)
		{
			if (SavCodeForm.AskSavCode())
			{
				_estIsacodeValide = true;
				DialogResult = Lanlavik.Windows.DialogResult.OK;
			}
		}

		/// <summary>
		/// La fenêtre fermée, l'initialisation de l'entreprise est relancée avec l'Isacode accepté.
		/// </summary>
		private void InitEntrepriseIsacodeForm_Closed(object sender, EventArgs e)
		{
			if (_estIsacodeValide)
			{
				_estIsacodeValide = false;
				LanceurInitEntreprise.CreerDelegateCommandOuvrirFenetreInitialisationEntreprise(typeof(InitEntrepriseIsacodeForm))
					.Execute(new ContexteAssistantInitDossier { EstInitParIsacode = true });
			}
		}
	}
}
