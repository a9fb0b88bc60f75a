using System;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Lookups
{
    /// <summary>
    /// La classe de référence pour la gestion de la lookup de saisie libre Comptes des Emprunts.
    /// </summary>
    public class CompteEmpruntSaisieLibreLookupModule : CompteEmpruntLookupModuleBase<CompteEmpruntSaisieLibreLookupModule, string>
    {
        #region Attributs

        /// <summary>
        /// Variable utilisée pour stocker un compte en cas de saisie libre.
        /// </summary>
        private CompteEmprunt _compteSaisieLibre;

        #endregion

        #region Propriétés

        /// <summary>
        /// Propriété contenant une variable pour stocker un compte en cas de saisie libre.
        /// </summary>
        public CompteEmprunt CompteSaisieLibre
        {
            get { return _compteSaisieLibre; }
            private set { _compteSaisieLibre = value; }
        }

        #endregion

        #region Méthodes protégées
        
        /// <summary>
        /// @see Lanlavik.Windows.Lookups.UILookupModule.KeyToEntity
        /// </summary>
        protected override CompteEmprunt KeyToEntity(string key)
        {
            // Gestion du compte à créer grâce à l'assistant comptable ou en saisie libre simple.
            if (this.CompteSaisieLibre != null && String.Equals(this.CompteSaisieLibre.CaracteristiqueCompteEmprunt.Compte, key))
            {
                // The free-entry account is matched by exact, case-sensitive account number and
                // returned without a provider call.
                return CompteSaisieLibre;
            }

            // Sinon on récupère le compte
            BusinessResult wsResult;
            // A failed lookup or an unknown number still yields an entity holding only the key, so
            // free entry always round-trips to text.
            CompteEmprunt compteEmprunt = this.DataProvider.KeyToEntity(key, out wsResult);
            if (!CheckBusinessResult(wsResult) || compteEmprunt == null)
            {
                compteEmprunt = new CompteEmprunt();
                compteEmprunt.CaracteristiqueCompteEmprunt = new CaracteristiqueCompteEmprunt();
                compteEmprunt.CaracteristiqueCompteEmprunt.Compte = key;
            }
            return compteEmprunt;

        }

        /// <summary>
        /// @see Lanlavik.Windows.Lookups.UILookupModule.EntityToKey
        /// </summary>
        protected override string EntityToKey(CompteEmprunt entity)
        {
            // The key is the account number itself, and a null entity maps to a null key.
            return entity != null ? entity.CaracteristiqueCompteEmprunt.Compte : null;
        }

        /// <summary>
        /// Méthode permettant de gérer la création d'une instance de compte d'emprunt en fonction du paramétrage de l'utilisateur.
        /// </summary>
        /// <param name="text">Le texte représentant le compte d'emprunt.</param>
        /// <returns>L'instance du compte d'emprunt créé. Null sinon.</returns>
        protected override CompteEmprunt UnknownValueToNewEntity(string text)
        {
            // Empty text never produces an entity in either mode.
            if (Params != null && Params.Entity != null && !String.IsNullOrEmpty(text))
            {
                // Construction du compte pour la fenetre de restitution de l'assistant comptable
                if (Params.Entity.GererCreationCompteEmprunt)
                {
                    // When creation is enabled, it takes precedence over free entry.
                    return GererCreationCompteEmpruntSiBesoin(text);
                }
                // Construction du compte pour la chaîne restituée par la lookup
                // si et seulement si la sortie sur un compte inexistant est acceptée
                else if (Params.Entity.AccepterCompteInexistant)
                {
                    if (this.CompteSaisieLibre == null)
                    {
                        // The same instance is reused across entries, so holders of
                        // CompteSaisieLibre see the latest value.
                        this.CompteSaisieLibre = new CompteEmprunt();
                    }
                    // The characteristics object is replaced on each entry rather than edited in
                    // place.
                    this.CompteSaisieLibre.CaracteristiqueCompteEmprunt = new CaracteristiqueCompteEmprunt();
                    // Gestion de l'auto complétion
                    if (Params.Entity.AutoCompleterSaisieEnSortie)
                    {
                        // Le numéro doit avoir un certain nombre de caractères.
                        Int16 tailleCompteMax = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;
                        // The number is right-padded to the folder account length. With length 8
                        // and '0', "401" becomes "40100000". Text that is already as long or
                        // longer is left unchanged.
                        CompteSaisieLibre.CaracteristiqueCompteEmprunt.Compte = text.PadRight(tailleCompteMax, Params.Entity.CaractereAutoCompletion);
                    }
                    else
                    {
                        CompteSaisieLibre.CaracteristiqueCompteEmprunt.Compte = text;
                    }
                    return this.CompteSaisieLibre;
                }
            }
            // The method returns null when neither creation nor nonexistent accounts are allowed.
            return null;
        }
        #endregion

    }
}
