using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations
{
	/// <summary>
	/// support le lancement du transfert des écritures d'immobilisations vers iwel
	/// </summary>
	public static class LanceurTransfertEcrituresImmobilisationsWeb
	{
		/// <summary>
		/// contexte statique, créé une seule fois.
		/// </summary>
		private static readonly ObjectContext context = new ObjectContext(null);

		/// <summary>
		/// crée une delegate commande liée au lancement du transfert des écritures d'immobilisations web.
		/// </summary>
		/// <param name="commandOwnerType">type de l'objet possédant la commande</param>
		/// <returns>un delegate command</returns>
		public static DelegateCommand CreerDelegateCommandLancementTransfertEcrituresImmobilisationsWeb(Type commandOwnerType)
		{
			// The first argument is the command name, passed here as the CanExecute handler's
			// name; callers that look the command up by name must use this string.
			var command = new DelegateCommand("LancementTransfertEcrituresImmobilisationsWebCommandCanExecute", commandOwnerType,
			  LancementTransfertEcrituresImmobilisationsWebCommandExecuted,
			  LancementTransfertEcrituresImmobilisationsWebCommandCanExecute);

			return command;
		}

		/// <summary>
		/// methode executée au lancement du transfert, driver la vue (TransfertEcrituresImmobilisationsWebForm) et le lancement du transfert
		/// </summary>
		/// <param name="parameter">spécifie le contexte d'appel de cette méthode (CommandManager)</param>
		private static void LancementTransfertEcrituresImmobilisationsWebCommandExecuted(object parameter)
		{
			// Nothing adds to br before the check below, so the violation display is only reached
			// if errors are recorded here in future.
			BusinessResult br = new BusinessResult();
			ParamTransfertEcrituresImmobilisationsWeb paramTraitement = new ParamTransfertEcrituresImmobilisationsWeb();

			// Opens the form modally; this method returns only after the dialog is closed, and the
			// dialog receives a fresh parameter object on every call.
			UIFormProxy<TransfertEcrituresImmobilisationsWebFormProxy>.Instance.ShowDialog(paramTraitement);

			if(! br.IsSuccess)
			{
				UIBusinessResultHelper.ShowViolations(br, false);
			}
		}
		/// <summary>
		/// methode appelée pour savoir si le lancement du transfert doit être visible
		/// </summary>
		/// <param name="parameter">spécifie le contexte d'appel de cette méthode (CommandManager)</param>
		/// <returns>Vrai, en fonction du contexte</returns>
		private static bool LancementTransfertEcrituresImmobilisationsWebCommandCanExecute(object parameter)
		{
			// The command is always enabled, whatever the parameter.
			return true;
		}
	}
}
