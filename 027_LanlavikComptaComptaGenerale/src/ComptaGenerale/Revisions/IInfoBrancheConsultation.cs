using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Lookups a review checklist screen needs about its branches, each branch keyed by its
    /// functional identifier.
    /// </summary>
    public interface IInfoBrancheConsultation
    {
        /// <summary>
        /// Permet de retourner le libellé à afficher par l'infobulle du bouton Visa de la branche
        /// </summary>
        /// <returns>Le libellé de l'infobulle</returns>
        string DonneLibelleInfobulleVisa(Guid idFonctionnelBranche);

        /// <summary>
        /// Permet de retrouver la branche parente de la branche passée en paramètre
        /// </summary>
        /// <param name="branche">La branche dont on veut retrouver la branche parente</param>
        /// <returns>La branche parente de la branche du parametre</returns>
        DossierControleBrancheUI DonnerBrancheParent(DossierControleBrancheUI branche);

        /// <summary>
        /// cette méthode sert à récupérer les paramètres d'un noeud en fonction de son identifiant fonctionnel
        /// </summary>
        ProgTrvBranche DonnerParametreBranche(Guid idFonctionnel);
    }
}
