/*
 * Builds the lookup entries from the TypeJokerCheminFichier enum rather than from stored data.
 * Each enum value becomes a JokerCheminFichier whose Code is the value's resource id and whose
 * Libelle is its resource string. An optional JokerCheminFichierParametre can name codes to leave
 * out. KeyToEntity rebuilds a single entry by mapping a code back to its enum value.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Common.Lookups
{
    /// <summary>
    ///     Lookup sur les jokers devant être  proposés  à l'utilisateur  lors  de  la  création ou  la  mise à  jour d'une
    ///     codification de  différenciation  de page.
    /// </summary>
    public class JokerCheminFichierLookupModule : UICustomLookupModule<JokerCheminFichierLookupModule, JokerCheminFichier, string, JokerCheminFichierParametre>
    {
        #region Méthodes UICustomLookupModule

        /// <inheritdoc />
        protected override JokerCheminFichier KeyToEntity(string key)
        {
            return new JokerCheminFichier
            {
                Code = key,
                Libelle = EnumHelper.GetResourceString<TypeJokerCheminFichier>(EnumHelper.GetValueOfEnum<TypeJokerCheminFichier>(key))
            };
        }

        /// <inheritdoc />
        protected override IEnumerable<JokerCheminFichier> LoadEntities()
        {
            List<JokerCheminFichier> entities = new List<JokerCheminFichier>();
            foreach (TypeJokerCheminFichier value in Enum.GetValues(typeof(TypeJokerCheminFichier)))
            {
                string joker = EnumHelper.GetResourceId<TypeJokerCheminFichier>(value);
                // A value is kept when there are no parameters, when the exclusion list is null or
                // empty, or when the list does not contain its code. List.Contains compares the
                // strings exactly.
                if (Params == null || EnumerableHelper.IsNullOrEmpty(Params.Entity.JokersAExclure) || !Params.Entity.JokersAExclure.Contains(joker))
                    entities.Add(new JokerCheminFichier { Code = joker, Libelle = EnumHelper.GetResourceString<TypeJokerCheminFichier>(value) });
            }
            return entities;
        }
        #endregion
    }

    /// <summary>
    /// Parameter object read by LoadEntities. JokersAExclure holds the codes, as resource ids, to
    /// hide from the list.
    /// </summary>
    public class JokerCheminFichierParametre
    {
        public System.Collections.Generic.List<string> JokersAExclure
        {
            get;
            set;
        }
    }

}
