using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Module de lookup des perimetres
    /// </summary>
    public class PerimetreLookupModule : UICustomLookupModule<PerimetreLookupModule, VuePerimetre, Guid>
    {
        /// <summary>
        /// Object provider utile pour le BusinessResult (Pas d'influence sur l'objet)
        /// </summary>
        private static readonly IObjectProvider _objectProvider = new ObjectContext(null);

        /// <summary>
        /// Construit la liste
        /// </summary>
        public PerimetreLookupModule() : base()
        {
            // Checks the UI context before the lookup loads authorised scopes from it.
            ApplicationParametreeUIContext.CheckContext();
        }

        /// <summary>
        /// Methode de transformation des clés en entité
        /// </summary>
        /// <param name="key">Clé de l'entité</param>
        /// <returns>Entité correspondant à le clé</returns>
        protected override VuePerimetre KeyToEntity(Guid key)
        {
            // Any key is resolved through the rules, even one outside the authorised list.
            var businessResult = UIVuePerimetreRules.ObtenirPerimetre(key, _objectProvider);
            CheckBusinessResult(businessResult);
            // The value is returned even if the check above fails, so it can be null.
            return businessResult.Value;
        }

        /// <summary>
        /// Charge les entités à afficher
        /// </summary>
        /// <returns>Collection d'entités</returns>
        protected override IEnumerable<VuePerimetre> LoadEntities()
        {
            // The lookup only offers the scopes authorised in the default context.
            return ApplicationParametreeUIContext.DefaultContext.ListePerimetreAutorise;
        }

        /// <summary>
        /// Méthode de récupération de la clé à partir d'une entité
        /// </summary>
        /// <param name="entity">Entité à transformer</param>
        /// <returns>Clé de l'entité</returns>
        protected override Guid EntityToKey(VuePerimetre entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity", "L'entité passé en paramétre de la méthode EntityToKey ne doit pas être null");
            }

            return entity.Id;
        }

        /// <summary>
        /// Calcule la valeur du text à afficher en fonction de view
        /// </summary>
        /// <param name="view">Le view à transformer</param>
        /// <returns>Chaine de caractere à afficher</returns>
        protected override string ViewToText(EntityViewBase<VuePerimetre> view)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view", "La view passée en paramétre de la méthode EntityToKey ne doit pas être null");
            }

            if (view.Entity == null)
            {
                throw new ArgumentNullException("view", "L'entité de la view passée en paramétre de la méthode EntityToKey ne doit pas être null");
            }

            // The displayed text is the scope's label.
            return view.Entity.Libelle;
        }
    }
}
