using System;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups
{
    /// <summary>
    /// La classe de référence pour la gestion de la lookup Comptes des Emprunts.
    /// </summary>
    public class CompteEmpruntLookupModule : CompteEmpruntLookupModuleBase<CompteEmpruntLookupModule, Guid>
    {
        #region Méthodes protégées
        
        /// <summary>
        /// @see Lanlavik.Windows.Lookups.UILookupModule.KeyToEntity
        /// </summary>
        protected override CompteEmprunt KeyToEntity(Guid key)
        {
            // Gestion du compte d'emprunt à créer grâce à l'assistant comptable.
            if (CompteErreur != null && key.Equals(CompteErreur.Id))
            {
                // The placeholder built during creation exists only in memory, so it must be
                // matched by Id before the data provider is queried.
                return CompteErreur;
            }

            BusinessResult wsResult;
            // The lookup result is not checked here, so an unknown key yields whatever the
            // provider returns.
            return this.DataProvider.KeyToEntity(key, out wsResult);
        }

        /// <summary>
        /// Méthode permettant de gérer la création d'une instance de compte d'emprunt en fonction du paramétrage de l'utilisateur.
        /// </summary>
        /// <param name="text">Le texte représentant le compte d'emprunt.</param>
        /// <returns>L'instance du compte d'emprunt créé. Null sinon.</returns>
        protected override CompteEmprunt UnknownValueToNewEntity(string text)
        {
            // A new account is built only when creation is enabled in the parameters. Otherwise
            // this returns null.
            return GererCreationCompteEmpruntSiBesoin(text);
        }
        #endregion

    }
}
