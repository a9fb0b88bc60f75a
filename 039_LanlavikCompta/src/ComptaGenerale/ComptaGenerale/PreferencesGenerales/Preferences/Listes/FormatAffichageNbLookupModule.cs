using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.Listes
{
    public class FormatAffichageNbLookupModule : UICustomLookupModule<FormatAffichageNbLookupModule, FormatAffichageNombre, string>
    {
        #region Variables

        private readonly string _libelleResxPath = "ComptaGenerale.ComptaGenerale.PreferencesGenerales.FormatAffichageNbLookup.";

        #endregion Variables

        #region Méthodes surchargées

        /// <summary>
        /// Convertit la valeur d'entrée en son équivalent Entity.
        /// </summary>
        /// <param name="key">Valeur obtenue depuis le Service.</param>
        /// <returns>
        /// Entity
        /// </returns>
        protected override FormatAffichageNombre KeyToEntity(string key)
        {
            // Application formats have their own resource, keyed by the identifier with dots
            // turned into underscores; any other key is labelled as a user format.
            if (PreferenceFormatRules.EstFormatNbAppli(key))
            {
                // For example, a key "a.b" reads the resource ending in "a_b".
                string cleRes = key.Replace('.', '_');
                return new FormatAffichageNombre { Id = key, Libelle = ApplicationResources.Instance.GetString(_libelleResxPath + cleRes) };
            }
            else
            {
                return new FormatAffichageNombre { Id = key, Libelle = ApplicationResources.Instance.GetString(_libelleResxPath + "FormatUtilisateur") };
            }
        }

        /// <summary>
        /// Charge les entités utilisées dans  le module.
        /// </summary>
        protected override IEnumerable<FormatAffichageNombre> LoadEntities()
        {
            List<FormatAffichageNombre> entities = new List<FormatAffichageNombre>();

            // One entry per value of TypePrefGeneraleNombreFormat: the identifier comes from the
            // enum's resource string, while the label resource uses the enum member name.
            foreach (TypePrefGeneraleNombreFormat format in Enum.GetValues(typeof(TypePrefGeneraleNombreFormat)))
            {
                entities.Add(new FormatAffichageNombre
                {
                    Id = EnumHelper.GetResourceString(format),
                    Libelle = ApplicationResources.Instance.GetString(_libelleResxPath + format.ToString())
                });
            }
            return entities;
        }

        /// <summary>
        /// Retourne la valeur textuelle à afficher pour une EntityView donnée.
        /// </summary>
        /// <param name="view">EntityView.</param>
        /// <returns>
        /// le Text sous forme de string.
        /// </returns>
        protected override string ViewToText(EntityViewBase<FormatAffichageNombre> view)
        {
            // The identifier is shown as text, so typed text is matched against Id and not against
            // Libelle.
            return view.Entity.Id;
        }

        /// <summary>
        /// Créé une nouvelle Entity lorsque le Text saisi est inconnu
        /// </summary>
        /// <param name="text">Valeur textuelle à l'origine de la création de la nouvelle Entity</param>
        /// <returns>
        /// Une Entity de format utilisateur ayant le texte saisi pour identifiant
        /// </returns>
        protected override FormatAffichageNombre UnknownValueToNewEntity(string text)
        {
            // Unknown text is kept as a user format whose identifier is the typed text.
            return new FormatAffichageNombre() { Id = text, Libelle = ApplicationResources.Instance.GetString(_libelleResxPath + "FormatUtilisateur") };
        }

        #endregion Méthodes surchargées
    }
}
