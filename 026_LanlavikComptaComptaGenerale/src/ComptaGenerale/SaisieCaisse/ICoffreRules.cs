namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    using System;
   using System.Collections.Generic;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;

    using Lanlavik.Data;

    /// <summary>
    /// Interface des règles pour les coffres
    /// </summary>
    public interface ICoffreRules
    {
        /// <summary>
        /// Controle de cohérence à l'enregistrement d'une coffre
        /// </summary>
        /// <param name="coffreId">Id du coffre</param>
        /// <param name="coffreEnBase">le coffre object de la base</param>
        /// <param name="coffre">le coffre object a enregistrer</param>
        /// <returns>le résultat de la méthode</returns>
        BusinessResult CtrlCoherenceEnregistrerCoffre(Coffre coffre, Guid coffreId, Coffre coffreEnBase);

        /// <summary>
        /// Controle de cohérence à l'ajout d'une coffre
        /// </summary>
        /// <param name="coffreBaseExiste">Le retour du CtrlCoherenceEnregistrerCoffre</param>
        /// <param name="coffre">Le coffre</param>
        /// <returns>Le resultat de la méthode</returns>
        BusinessResult CtrlCoherenceAjouterCoffre(bool coffreBaseExiste, Coffre coffre);

        /// <summary>
        /// Contrôle les contraintes liés à un coffre dans un relevé de caisse
        /// </summary>
        /// <param name="listeReleve">la liste de relevé caisse associé au coffre</param>
        /// <returns>le résultat du contrôle</returns>
        BusinessResult ControlerReleveCaisseAssocie(IEnumerable<ReleveCaisse> listeReleve);

        /// <summary>
        /// Vérifie qu'un coffre est supprimable
        /// </summary>
        /// <param name="listeReleveCaisse">La liste des ReleveGénéral associé au coffre</param>
        /// <returns>True si le coffre est supprimable, false sinon.</returns>
        bool EstCoffreSupprimable(IEnumerable<ReleveCaisse> listeReleveCaisse);

        /// <summary>
        /// Fait les controles du mode que le mode de reglement caisse est bien actif
        /// </summary>
        /// <param name="estModeReglementCaisseEspeceDefautActif">Le mode de gestion des caisses est actif</param>
        /// <returns>Le resultat de la methode</returns>
        BusinessResult CtrlModeReglementCaisse(bool estModeReglementCaisseEspeceDefautActif);
    }
}
