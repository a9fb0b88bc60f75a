using Lanlavik.Data;
using System;

namespace Lanlavik.CFGIP.General.Reglements
{
    /// <summary>
    /// Fournir les données externes à l'objet "reglement" pour les règles liées "aux règlements"
    /// </summary>
    public interface IFournisseurDonneesExternesPourReglementsRules
    {

        /// <summary>
        /// Vérifier si un compte comptable est actif selon un planComptableId et une date
        /// </summary>
        /// <param name="entrepriseId">Code de l'entreprise</param>
        /// <param name="dt">La date</param>
        /// <param name="numeroCompte">Le compte comptable</param>
        /// <returns>Retourne "True" si valide</returns>
        BusinessResult VerifierCompteComptableValide(Guid entrepriseId, DateTime dt, string numeroCompte);

        /// <summary>
        /// Vérifier si une date est valide selon l'exercice
        /// </summary>
        /// <param name="entrepriseId">Code de l'entreprise</param>
        /// <param name="dt">La date</param>
        /// <returns>Retourne "True" si valide</returns>
        BusinessResult VerifierDateValideSelonExercice(Guid entrepriseId, DateTime dt);
    }
}
