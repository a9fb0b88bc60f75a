namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using System.Collections.Generic;
    
    /// <summary>
    /// Groups the exercises, movements, entries and dossier needed to build one lettering in a
    /// single object.
    /// </summary>
    public class TDCDonneesCreationLettrage
    {
        /// <summary>
        /// Obtient ou défini la liste des exercices du dossier
        /// </summary>
        public List<Exercice> ListeExercice { get; set; }

        /// <summary>
        /// Obtient ou défini la liste des mouvements dans le lettrage
        /// </summary>
        public List<Mouvement> ListeMouvement { get; set; }

        /// <summary>
        /// Obtient ou défini la liste des ecritures liées aux mouvements du lettrage
        /// </summary>
        public List<Ecriture> ListeEcriture { get; set; }
        
        /// <summary>
        /// Obtient ou défini le dossier actif
        /// </summary>
        public Dossier Dossier { get; set; }
    }
}
