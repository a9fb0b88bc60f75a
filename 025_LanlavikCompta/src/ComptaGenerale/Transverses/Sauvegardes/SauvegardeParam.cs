using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes
{
    /// <summary>
    /// Paramètres liés à la sauvegrade de dossier
    /// </summary>
    public class SauvegardeParam
    {
        /// <summary>
        /// Permet de savoir si des dossiers ont été mis en attente lors de l'appel à une sauvegarde.
        /// </summary>
        public TypeEntreeDossier TypeEntreeDossier { get; set; }

        /// <summary>
        /// Permet de savoir si des traitements ont été mis en attente lors de l'appel à une sauvegarde.
        /// </summary>
        public bool DeclencherEntreeDossierApresSauvegarde { get; set; }

        /// <summary>
        /// Evertuel message de retour
        /// </summary>
        public BusinessResult BusinessResult { get; set; }

        /// <summary>
        /// Paramètre spécifique dépendant de la sauvegarde
        /// </summary>
        public object Params { get; set; }

        /// <summary>
        /// Nom du fichier résultat d'une sauvegarde de lot
        /// </summary>
        public string FichierResultatSauvegarde { get; set; }
    }
}
