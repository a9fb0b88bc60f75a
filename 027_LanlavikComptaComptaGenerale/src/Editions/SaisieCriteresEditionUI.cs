namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Not a data contract, so this is never serialized; it only passes criteria and the window
    /// mode in memory.
    /// </summary>
    public class SaisieCriteresEditionUI
    {
        /// <summary>
        /// Critères de la fenêtre de sélection pur l'édition à générer.
        /// Possiblement null.
        /// </summary>
        public CriteresEditionBase Criteres { get; set; }

        public ModeFonctionnementFenetreCriteres Mode { get; set; }
    }
}
