namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Represente le contexte en principe dans lequel un report a la page 3 doit etre effectuer.
    /// </summary>
    public enum ContexteAppel
    {
        /// <summary>
        /// Ecran modifier ou consulter avec reglement (flèche sur la page 3)
        /// </summary>
        Comptabilisation = 0,

        /// <summary>
        /// Ecran avec boutton decomptabilisation relevé
        /// </summary>
        Decomptabilisation = 1
    }
}
