namespace Lanlavik.Compta.Echanges.MideVo.InvoiceSync.IntegrationFacture
{
    /// <summary>
    /// Builds resource keys for invoice integration messages.
    /// </summary>
    public static class IntegrerFactureResx
    {
        private const string Namespace = "ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrationFacture";
        private const string ResourceName = "Messages";
        private const string Racine = "ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrationFacture.Messages.";

        /// <summary>
        /// Id du message : champ obligatoire nul ou vide.
        /// </summary>
        public static readonly string ChampNonNullOuVide = Id(nameof(ChampNonNullOuVide));

        /// <summary>
        /// Id du message : champ dépassant la taille maximale.
        /// </summary>
        public static readonly string ChampTailleMax = Id(nameof(ChampTailleMax));

        /// <summary>
        /// Id du message : valeur différente de la valeur attendue.
        /// </summary>
        public static readonly string ValeurAttendue = Id(nameof(ValeurAttendue));

        /// <summary>
        /// Returns the prefix joined with nom, so "X" gives "...IntegrationFacture.Messages.X". A
        /// null nom adds nothing and leaves only the prefix.
        /// </summary>
        public static string Id(string nom)
        {
            return Racine + nom;
        }
    }
}
