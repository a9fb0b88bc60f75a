using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.SelectionModeAjoutFeuilTrvDossier;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
	/// <summary>
	/// Module du choix du mode d'ajout d'une feuille de travail au dossier de contrôle : création d'une feuille,
	/// ou recherche d'une feuille existante (mode par défaut de la vue).
	/// </summary>
	public class SelectionModeAjoutFeuilTrvDossierModule : UIItemModule<ModeAjoutFeuilTrvUI, ModeAjoutFeuilTrvUIView>
	{
		/// <summary>
		/// Crée le choix à saisir, avec le mode par défaut.
		/// </summary>
		public void Initialiser()
		{
			Manager.Add();
		}

		/// <summary>
		/// Passe en mode création d'une feuille de travail.
		/// </summary>
		public void ChoisirCreation()
		{
			CurrentItem.ModeAjoutFeuilTrv = Enumerations.ModeAjoutFeuilTrv.Creation;
		}

		/// <summary>
		/// Passe en mode recherche d'une feuille de travail existante.
		/// </summary>
		public void ChoisirRecherche()
		{
			CurrentItem.ModeAjoutFeuilTrv = Enumerations.ModeAjoutFeuilTrv.Recherche;
		}
	}
}
