namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex
{
    using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex;

    /// <summary>
    /// Gestionnaire d'Info ElreNex du Client. 
    /// </summary>
    public interface IElreNexManagerClient
    {
        /// <summary>
        /// Envoyer les paramètres des utilisateurs vers ElreNex pour le dossier courant du client dans le cas où ElreNex est paramétré (c'est-à-dire, pour le moment,
        /// le dossier courant dispose d'un utilisateur ElreNex lié).
        /// </summary>
        /// <param name="typePublication">Le type de publication : dossier étalon ou dossier de travail</param>
        /// <param name="estEnvoiComplet">Indique si l'envoi doit être complet (pour une création)</param>
        void EnvoyerParametrageVersElreNexEnTacheDeFond(TypePublicationParametrageElreNex typePublication, bool estEnvoiComplet = false);

        /// <summary>
        /// Publier la connaissance historique ElreNex dans une tâche de fond, pour tenir ElreNex au courant des dernières écritures postées. (Ne fait rien si ElreNex ne doit
        /// pas être pris en compte.)
        /// </summary>
        void PublierConnaissanceHistoriqueVersElreNexDossierCourant();
    }
}
