using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe des paramètres du lookup contenant les paramètres communs à tous les lookups.
    /// </summary>
    public class ParamLookupCommun
    {
        /// <summary>
        /// Commande du bouton Ajouter.
        /// </summary>
        public Action CommandeBoutonAjouter { get; set; }

        /// <summary>
        /// Permet de forcer un contexte de version de l'ApplicationParamétrée pour le chargement des listes.
        /// </summary>
        public Guid? VersionId { get; set; }
    }
}
