using System;
using System.Collections.Generic;

using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// This class has no state. Each method delegates directly to AdresseDalSQL, so the domain and
    /// session rules of that class apply.
    /// </summary>
    public class AdresseService
    {
        /// <summary>
        /// Modifie une adresse dans le référentiel.
        /// </summary>
        /// <param name="connexion">La connexion.</param>
        /// <param name="adresse">L'adresse à modifier.</param>
        /// <param name="businessResult">Le résultat métier pouvant accueillir des messages.</param>
        public void ModifieAdresse(Adresse adresse, ConnectBase connexion, BusinessResult businessResult)
        {
            // The update is scoped to the current service context's domain.
            AdresseDalSQL.ModifieAdresse(adresse, connexion, businessResult);
        }
        /// <summary>
        /// Insère une adresse dans le référentiel.
        /// </summary>
        /// <param name="connexion">La connexion.</param>
        /// <param name="adresse">L'adresse à insérer.</param>
        /// <param name="businessResult">Le résultat métier pouvant accueillir des messages.</param>
        public void AjouteAdresse(Adresse adresse, ConnectBase connexion, BusinessResult businessResult)
        {
            // A null address is ignored, and businessResult is left unchanged.
            AdresseDalSQL.AjouteAdresse(adresse, connexion, businessResult);
        }
        /// <summary>
        /// Supprime la ou les adresses du référentiel.
        /// </summary>
        /// <param name="connexion">La connexion.</param>
        /// <param name="listeAdresseIds">La liste d'identifiants d'adresses à supprimer.</param>
        /// <param name="businessResult">Le résultat métier pouvant accueillir des messages.</param>
        public void SupprimeAdresse(List<System.Guid> listeAdresseIds, ConnectBase connexion, BusinessResult businessResult)
        {
            // A null or empty list returns without any database access.
            AdresseDalSQL.SupprimeAdresse(listeAdresseIds, connexion, businessResult);
        }
        /// <summary>
        /// Lit une adresse depuis la base de donn&#233;es.
        /// </summary>
        /// <param name="adresseId">L'identifiant de l'adresse à lire.</param>
        /// <returns>Le résultat de la lecture.</returns>
        public BusinessResult<Adresse> LireAdresse(System.Guid adresseId)
        {
            // With an empty Guid or no matching row, the result's Value is null.
            return AdresseDalSQL.LireAdresse(adresseId);
        }

    }
}
