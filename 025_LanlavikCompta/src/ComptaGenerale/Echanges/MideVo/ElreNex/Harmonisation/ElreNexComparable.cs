using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Harmonisation
{
    /// <summary>
    /// Paramétrage (comptes, journaux, codes TVA) d'un exercice ou d'un étalon à un instant donné,
    /// comparé au paramétrage du dernier envoi à ElreNex.
    /// </summary>
    /// <typeparam name="TElreNexCompte">Type des comptes.</typeparam>
    public class ElreNexComparable<TElreNexCompte>
        where TElreNexCompte : ElreNexCompte
    {
        /// <summary>
        /// Liste des comptes.
        /// </summary>
        public List<TElreNexCompte> ListeCompte { get; set; } = new List<TElreNexCompte>();

        /// <summary>
        /// Liste des journaux.
        /// </summary>
        public List<ElreNexJournal> ListeJournal { get; set; } = new List<ElreNexJournal>();

        /// <summary>
        /// Liste des codes TVA.
        /// </summary>
        public List<ElreNexTVA> ListeTVA { get; set; } = new List<ElreNexTVA>();
    }
}
