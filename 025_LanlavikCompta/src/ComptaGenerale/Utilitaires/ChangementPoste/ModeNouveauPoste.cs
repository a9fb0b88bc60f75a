namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste
{
    /// <summary>
    /// NouveauClient is 0, which is also the default when no value is set.
    /// </summary>
    public enum ModeNouveauPoste
    {
        /// <summary>
        /// indique que le poste n'est pas référencé dans la base cabinet
        /// </summary>
        NouveauClient = 0,

        /// <summary>
        /// indique que le poste est  référencé dans la base cabinet
        /// </summary>
        DejaClient = 1,

        /// <summary>
        /// la clef de transfert de l'ancien poste est saisie à la main
        /// </summary>
        SaisieManuelleClefTransfert = 2,

        /// <summary>
        /// la récupération se fait par la clef de changement de poste
        /// </summary>
        RecuperationViaClefChangementPoste = 3,
    }
}
