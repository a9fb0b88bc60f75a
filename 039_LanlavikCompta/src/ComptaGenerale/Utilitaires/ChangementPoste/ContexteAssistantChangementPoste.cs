/*
 * Wraps the caller's ContexteChangementPosteUI as the parameter the wizard module reads its mode
 * from.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste {
	public class ContexteAssistantChangementPoste : ContexteInformationBase<ContexteChangementPosteUI> {
		public ContexteAssistantChangementPoste(ContexteChangementPosteUI parametre) : base(parametre) { }
	}
}
