using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.Migrations
{
    /// <summary>
    /// Contrat des Rules de migration
    /// </summary>
    /// <typeparam name="I"></typeparam>
    public interface IMigrationDPRules<I>
    {
        /// <summary>
        /// Obtenir les entités à migrer
        /// </summary>
        /// <returns></returns>
        List<I> ObtenirEntitesAMigrer(List<Dictionnaire> dictionnaires);

        /// <summary>
        /// Obtenir les dictionnaires qui doivent acceuillir les données migrées avec correction des GUID
        /// </summary>
        /// <param name="dictionnaires"></param>
        /// <param name="entites"></param>
        /// <returns></returns>
        List<Dictionnaire> ObtenirDictionnairesNGUID(List<Dictionnaire> dictionnaires, List<I> entites, List<Exercice> exercices);
    }
}
