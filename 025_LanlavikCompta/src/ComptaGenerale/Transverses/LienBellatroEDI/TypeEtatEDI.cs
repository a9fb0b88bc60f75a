namespace Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI
{
    /// <summary>
    /// Type etat des ecritures générées par l'interface EDI
    /// </summary>
    public enum TypeEtatEDI
    {
        /// <summary>
        /// The values are explicit, 0 to 4, so inserting a member does not shift the existing ones.
        /// </summary>
        Integre = 0,
        Envoye = 1,
        Refuse = 2,
        Accepte = 3,
        Genere = 4,

        /// <summary>
        /// En erreur
        /// </summary>
        Erreur = 5,

        /// <summary>
        /// Contrôlé.
        /// </summary>
        Controle = 6,

        /// <summary>
        /// Transféré, à envoyer.
        /// </summary>
        AEnvoyer = 7
    }
}
