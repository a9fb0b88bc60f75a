using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes
{
    /// <summary>
    /// Permet d'afficher une liste de code taux TVA lié à une déclaration TVA
    /// </summary>
    /// <remarks>
    /// -le paramétrage de ce lookup se fait grâce à la class <see cref="DeclarationTvaCodeTauxLookupParams"/>
    /// </remarks>
    public class DeclarationTvaCodeTauxLookupModule : UICustomLookupModule<DeclarationTvaCodeTauxLookupModule, CodeTauxTVA, Views.CodeTauxTVAView, EntityKey, DeclarationTvaCodeTauxLookupParams>
    {
        private DeclarationTVADataProvider declarationTVADataProvider
        {
            get { return InstanceFor<DeclarationTVADataProvider>(DeclarationTVADataProvider.Description); }
        }

        /// <summary>
        /// Retourne une liste de Code TVA à partir d'une déclaration de TVA
        /// </summary>
        protected override IEnumerable<CodeTauxTVA> LoadEntities()
        {
            // Without a declaration id nothing is loaded, and the method returns null.
            if (Params.Entity.DeclarationId != null)
            {
                BusinessResult<List<CodeTauxTVA>> resultat = declarationTVADataProvider.ObtenirListeCodeTauxTva(Params.Entity.DossierId, Params.Entity.DeclarationId.Value);

                // The rate codes are sorted only when the load succeeded. On failure the method
                // falls through and returns null.
                if (CheckBusinessResult(resultat))
                {
                    // Trie à effectuer après chargement et avant d'afficher
                    return UIRules.DeclarationTVAUIRules.TrierListeCodeTauxTVA(resultat.Value);
                }
            }
            return null;
        }

        /// <summary>
        /// Retourne le code à partir de la clé
        /// </summary>
        protected override CodeTauxTVA KeyToEntity(EntityKey key)
        {
            // The entity is looked up among the rows already loaded, so a key for a code that is
            // not in the list gives null.
            if (Params.Entity.DeclarationId != null && !Items.IsNullOrEmpty())
            {
                Views.CodeTauxTVAView code = Items.FirstOrDefault(i => key.Match(i.Entity));
                if (code != null)
                    return code.Entity;
            }

            return null;
        }

        /// <summary>
        /// Retourne la clé à partir du code 
        /// </summary>
        protected override EntityKey EntityToKey(CodeTauxTVA entity)
        {
            // The key comes from the entity itself, so it must match the key that KeyToEntity
            // tests with Match.
            return EntityKey.Create(entity);
        }

        /// <summary>
        /// Retourne le libellé d'un code taux tva
        /// </summary>
        protected override string ViewToText(Views.CodeTauxTVAView view)
        {
            // Les codes taux sont soit affichés avec le taux et le libellé du taux ( si il existe un taux ), soit avec le libellé du code taux
            return view.Entity.CodeTVA + " - " + (string.IsNullOrEmpty(view.TexteTaux) ? string.Empty : view.TexteTaux + " - ") + view.Entity.LibelleTVA;
        }
    }
}
