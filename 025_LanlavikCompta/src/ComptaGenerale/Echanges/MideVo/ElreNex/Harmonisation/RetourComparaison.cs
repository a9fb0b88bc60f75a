namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Harmonisation
{
    /// <summary>
    /// Différences entre deux états du paramétrage envoyé à ElreNex : comptes, journaux et codes TVA.
    /// </summary>
    /// <typeparam name="TElreNexCompte">Type des comptes.</typeparam>
    public class RetourComparaison<TElreNexCompte>
        where TElreNexCompte : ElreNexCompte
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="comparaisonListeComptes">Différences sur les comptes</param>
        /// <param name="comparaisonListeJournaux">Différences sur les journaux</param>
        /// <param name="comparaisonListeTVAs">Différences sur les codes TVA</param>
        public RetourComparaison(
            RetourComparaisonEntites<TElreNexCompte> comparaisonListeComptes,
            RetourComparaisonEntites<ElreNexJournal> comparaisonListeJournaux,
            RetourComparaisonEntites<ElreNexTVA> comparaisonListeTVAs)
        {
            ComparaisonListeComptes = comparaisonListeComptes;
            ComparaisonListeJournaux = comparaisonListeJournaux;
            ComparaisonListeTVAs = comparaisonListeTVAs;
        }

        /// <summary>
        /// Différences sur les comptes.
        /// </summary>
        public RetourComparaisonEntites<TElreNexCompte> ComparaisonListeComptes { get; }

        /// <summary>
        /// Différences sur les journaux.
        /// </summary>
        public RetourComparaisonEntites<ElreNexJournal> ComparaisonListeJournaux { get; }

        /// <summary>
        /// Différences sur les codes TVA.
        /// </summary>
        public RetourComparaisonEntites<ElreNexTVA> ComparaisonListeTVAs { get; }
    }
}
