using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages
{
    /// <summary>
    /// Règles de l'administration du paramètre du niveau de contenu transféré lors de la syncho Telrelor
    /// </summary>
    public static class SelectionNiveauContenuSynchronisationRules
    {
        /// <summary>
        /// Récupérer la liste des choix de Niveau de contenu à transférer pour construire le combo de sélection du niveau de contenu.
        /// </summary>
        public static List<NiveauContenuSynchronisation> ChargerListeNiveauContenuSynchronisation()
        {
            // The list order is the order shown in the selection combo.
            return new List<NiveauContenuSynchronisation>()
            {
                NiveauContenuSynchronisation.TransfertPlus,
                NiveauContenuSynchronisation.ConsultationPlus,
                NiveauContenuSynchronisation.DescriptionPlus,
                NiveauContenuSynchronisation.Reduit,
                NiveauContenuSynchronisation.DescriptionSansDroit,
                NiveauContenuSynchronisation.ConsultationPlusSansLignesDePieces,
                NiveauContenuSynchronisation.DescriptionSansLignesPiecesSansDroit
            };
        }
    }
}
