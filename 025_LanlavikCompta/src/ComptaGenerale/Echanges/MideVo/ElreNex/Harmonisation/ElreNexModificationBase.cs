namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Harmonisation
{
    /// <summary>
    /// Base des modifications du paramétrage envoyées à ElreNex : les changements des comptes, des journaux
    /// et des codes TVA depuis le dernier envoi.
    /// </summary>
    /// <typeparam name="TCompte">Type des comptes.</typeparam>
    public abstract class ElreNexModificationBase<TCompte> : IElreNexDto
        where TCompte : ElreNexCompte
    {
        /// <summary>
        /// Changements des comptes.
        /// </summary>
        public ElreNexChangements<TCompte> ChangementsCompte { get; set; }

        /// <summary>
        /// Changements des journaux.
        /// </summary>
        public ElreNexChangements<ElreNexJournal> ChangementsJournal { get; set; }

        /// <summary>
        /// Changements des codes TVA.
        /// </summary>
        public ElreNexChangements<ElreNexTVA> ChangementsTVA { get; set; }
    }
}
