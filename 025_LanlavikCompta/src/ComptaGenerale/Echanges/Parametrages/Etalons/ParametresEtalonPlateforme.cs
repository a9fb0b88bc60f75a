using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages.Etalons
{
    /// <summary>
    /// Paramètres d'accès à l'étalon
    /// </summary>
    public class ParametresEtalonPlateforme
    {
        /// <summary>
        /// Id du domaine auquel appartient l'étalon
        /// </summary>
        public int DomaineId { get; set; }
        /// <summary>
        /// Id de l'étalon dans l'entité Dossier
        /// </summary>
        public Guid EtalonId { get; set; }
        /// <summary>
        /// Le code de l'étalon
        /// </summary>
        public string CodeEtalon { get; set; }
        /// <summary>
        /// La clef de confiance générée à la création du dossier dans la Sécurité.
        /// Vérifie si la clef de confiance de la requête est la même que celle enregistrée dans la plateforme.
        /// </summary>
        public string CleConfiance { get; set; }
        /// <summary>
        /// Utilisé pour indiquer la date de dernière sauvegarde de l'étalon.
        /// </summary>
        public DateTime? DateDerniereSauvegarde { get; set; }
    }
}
