namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Situation familiale.
    /// </summary>
    public enum SituationFamilialeV1
    {
        /// <summary>
        /// Non connue.
        /// </summary>
        NonConnue,
        /// <summary>
        /// Célibataire.
        /// </summary>
        Celibataire,
        /// <summary>
        /// Marié.
        /// </summary>
        Marie,
        /// <summary>
        /// Divorcé.
        /// </summary>
        Divorce,
        /// <summary>
        /// Séparé.
        /// </summary>
        Separe,
        /// <summary>
        /// Veuf.
        /// </summary>
        Veuf,
        /// <summary>
        /// Vie maritale.
        /// </summary>
        VieMaritale,
        /// <summary>
        /// PACSé.
        /// </summary>
        Pacse,
        Concubin = VieMaritale,
        Divocre = Divorce,
        Pacs = Pacse,
        Autre = NonConnue
    }
}
