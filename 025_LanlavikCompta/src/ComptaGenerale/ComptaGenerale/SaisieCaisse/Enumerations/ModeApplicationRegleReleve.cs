namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations
{
    /// <summary>
    /// Enumération sur le mode d'application de la règle du relevé de caisse
    /// </summary>
    public enum ModeApplicationRegleReleve
    {
        /// <summary>
        /// Règles s'adressant à la caisse 
        /// </summary>
        Caisse,
        /// <summary>
        /// Règles s'adressant au coffre
        /// </summary>
        Coffre,
        /// <summary>
        /// Règles s'adressant à la caisse et au coffre simultanément
        /// </summary>
        CaisseCoffreSimultanee
    }
}
