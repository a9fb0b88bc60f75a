using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Prechargements;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Interop
{
    /// <summary>
    /// Receives calls made by the native side; only the "prechargerCommunes" command, matched
    /// without regard to case, starts a preload, and any other command is ignored.
    /// </summary>
    public class PrechargementInteropServiceReceiver : CONativeObjectBase
    {
        /// <summary>
		/// Nom de la commande fournie par IP pour le rechargement des paramètres communs (bilan vide, hyperstar).
		/// </summary>
		private const string commandPrechargerCommunes = "prechargerCommunes";

        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            if (e.Command.Equals(commandPrechargerCommunes, StringComparison.OrdinalIgnoreCase))
            {
                LanceurPrechargement lanceur = new LanceurPrechargement();
                // Runs synchronously inside the native callback, so the native caller waits until
                // the preload has finished.
                lanceur.LancerPrechargementCommunes();
            }
        }
    }
}
