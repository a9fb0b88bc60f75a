namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste
{
    /// <summary>
    /// UIEntity de l'assistant de changement de poste
    /// </summary>
    public class ContexteChangementPosteUI
    {
        /// <summary>
        /// Mode de changement de poste de l'assistant
        /// </summary>
        public ModeChangementPoste ModeChangementPoste { get; set; }

        /// <summary>
        /// Contexte de récupération des données sur le nouveau poste
        /// </summary>
        public ContexteRecuperationChangementPoste ContexteRecuperation { get; set; }
    }
}
