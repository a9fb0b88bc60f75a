using System;
using CO.Res.Unlocalized;
using Lanlavik.Compta.Common;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres
{
	/// <summary>
	/// Classe d'aiguillage vers les différentes fonctions 
	/// liées à la diffusion d'un domaine
	/// </summary>
	public static class LanceurDiffusionDomaine
	{
		#region Ouverture diffusion domaine autorisé

		/// <summary>
		/// Commande permettant d'ouvrir la saisie de partage de paramètres
		/// </summary>
		private static void OuvrirDiffusionDomaineAutoriseCommandExecuted(object parameter)
		{
			// Opens only from a domain that is neither the common domain nor a reference domain;
			// otherwise a message shows the rejected domain id.
			int iIdDomaine = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;

			if (Lanlavik.CFGIP.Common.Rules.DomaineRules.ObtenirDomaineCommun() != iIdDomaine && 
				!Lanlavik.CFGIP.Common.Rules.DomaineRules.EstDomaineReferentiel(iIdDomaine))
				//UIForm [ DiffusionDomaineAutoriseForm ]
				UIFormProxy<DiffusionDomaineAutoriseFormProxy>.Instance.ShowDialog();
			else
				DialogBox.ShowMessage("ComptaGenerale.Transverses.Erreurs.ErreurDomaineNonAutorise", System.Windows.MessageBoxButton.OK, iIdDomaine);
		}

		/// <summary>
		/// Fournit une commande permettant d'ouvrir la diffusion de paramètres sur d'autres domaines 
		/// </summary>
		/// <param name="commandOwnerType">Type du module cible (écran gérant le UIModule)</param>
		/// <returns>DelegateCommand</returns>
		public static DelegateCommand CreerDelegateCommandOuvrirDiffusionDomaine(Type commandOwnerType)
		{
			// The command name must match the binding used by the owning screen.
			return new DelegateCommand("OuvrirDiffusionDomaineCommand", commandOwnerType, OuvrirDiffusionDomaineAutoriseCommandExecuted);
		}

		#endregion		
	}
}
