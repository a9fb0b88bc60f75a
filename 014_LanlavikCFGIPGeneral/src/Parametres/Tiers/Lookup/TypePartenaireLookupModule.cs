/*
 * Builds the lookup's choices from the TypePartenaire enum rather than from a data provider. Each
 * enum value is wrapped in an EntiteTypePartenaire, filtered according to Params, and sorted. The
 * result is cached in a private field that is filled lazily on first access. LoadEntities and
 * KeyToEntity both read that cache, so a key is resolved only against the same filtered list the
 * user sees.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
    /// <summary>
    /// Implémentation custom du module d'aide à la saisie des types partenaires
    /// </summary>
    public class TypePartenaireLookupModule : UICustomLookupModule<TypePartenaireLookupModule, EntiteTypePartenaire, EntiteTypePartenaireView, TypePartenaire?, TypePartenaireParams>
    {
        #region Membres privés

        /// <summary>
        /// Cache filled from Params on first read and reused while it holds items, so a later
        /// change to Params.Entity.OuvertureDansListePartenaires is not reflected until it is
        /// emptied.
        /// </summary>
        private IEnumerable<EntiteTypePartenaire> _listeTypePartenaireInterne;

        #endregion

        #region Propriétés privées

        /// <summary>
        /// Permet d'accéder à la liste des types partenaires possibles via l'enum TypePartenaire.
        /// </summary>
        private IEnumerable<EntiteTypePartenaire> _listeTypePartenaire
        {
            get
            {
                // Refilling when the cache reports null or empty means whichever of LoadEntities
                // or KeyToEntity runs first triggers the build.
                if (_listeTypePartenaireInterne.IsNullOrEmpty())
                {
                    this.RemplirListeTypePartenaireInterne();
                }

                return this._listeTypePartenaireInterne;
            }
        }

        #endregion

        #region Méthodes privées

        private void RemplirListeTypePartenaireInterne()
        {
            TypePartenaire[] listeTypePartenaireInternes = (TypePartenaire[])Enum.GetValues(typeof(TypePartenaire));
            List<EntiteTypePartenaire> listeTypePartenaireTemp = new List<EntiteTypePartenaire>();
            for (int i = 0; i < listeTypePartenaireInternes.Length; i++)
            {
                // When OuvertureDansListePartenaires is set, the four values below are skipped;
                // otherwise every enum value gets an entity.
                if (!(Params.Entity.OuvertureDansListePartenaires
                    && (listeTypePartenaireInternes[i] == TypePartenaire.SalarieBof
                        || listeTypePartenaireInternes[i] == TypePartenaire.ClientFracSociale
                        || listeTypePartenaireInternes[i] == TypePartenaire.Etablissement
                        || listeTypePartenaireInternes[i] == TypePartenaire.TiersDeferme)))
                {
                    EntiteTypePartenaire typePart = new EntiteTypePartenaire();
                    typePart.TypePartenaire = listeTypePartenaireInternes[i];

                    listeTypePartenaireTemp.Add(typePart);
                }
            }

            // Sorting uses the enum name, so the order is alphabetical rather than by numeric
            // value.
            _listeTypePartenaireInterne = listeTypePartenaireTemp.OrderBy(types => types.TypePartenaire.ToString());
        }

        #endregion

        #region Redéfinition des méthodes héritées

        /// <inheritdoc />
        protected override IEnumerable<EntiteTypePartenaire> LoadEntities()
        {
            return this._listeTypePartenaire;
        }

        /// <inheritdoc />
        protected override string ViewToText(EntiteTypePartenaireView view)
        {
            return view.TypePartenaire.ToString();
        }

        /// <inheritdoc />
        protected override EntiteTypePartenaire KeyToEntity(TypePartenaire? key)
        {
            if (key != null)
            {
                IEnumerable<EntiteTypePartenaire> keyFromListe = _listeTypePartenaire.Where(item => item.TypePartenaire == key);
                // A key that was filtered out, such as SalarieBof while
                // OuvertureDansListePartenaires is true, finds no match and yields null, just like
                // a null key.
                if (keyFromListe != null && keyFromListe.Count() > 0)
                {
                    return keyFromListe.First();
                }
            }
            return null;
        }
        #endregion
    }
}
