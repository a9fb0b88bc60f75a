using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes
{
    /// <summary>
    ///     Module de recherche et sélection d'une liste d'entité <see cref="GeVersionBase"/>.  
    /// </summary>
    public class GEVersionBaseLookupModule : UICustomLookupModule<GEVersionBaseLookupModule, GeVersionBase, string, GEVersionBaseLookupParams>
    {
        /// <summary>
        /// Charge une entité selon la clé transmise en paramètre
        /// </summary>
        protected override GeVersionBase KeyToEntity(string key)
        {
            // The list is searched only when parameters and a version list are both present; a key
            // with no matching version number yields null.
            if (Params != null && Params.Entity.ListeVersion != null)
                return 
                    Params.Entity.ListeVersion.FirstOrDefault(version =>
                        key.Equals(version.NumeroVersion));
            return null;
        }

        /// <summary>
        /// Charge les entités à afficher
        /// </summary>
        /// <returns>Liste des versions trouvées</returns>
        protected override IEnumerable<GeVersionBase> LoadEntities()
        {
            // With no parameters an empty list is returned, but a parameter object with no version
            // list passes its null through.
            return Params != null ? Params.Entity.ListeVersion : new List<GeVersionBase>();
        }

        /// <summary>
        /// Formatage des données de la version à afficher
        /// </summary>
        protected override string ViewToText(EntityViewBase<GeVersionBase> view)
        {
            // When the flag is set only the version number is shown; otherwise number, label and
            // localized status, for example "3 - Label - Status".
            return Params.Entity.AfficherUniquementNumeroVersion ?
                view.Entity.NumeroVersion : 
                string.Format(System.Globalization.CultureInfo.CurrentCulture, 
                    "{0} - {1} - {2}",
                    view.Entity.NumeroVersion,
                    view.Entity.Libelle,
                    EnumHelper.GetResourceString(view.Entity.Statut));
        }
    }

    /// <summary>
    /// Parameters supplied by the caller: the versions to offer and how each is displayed.
    /// </summary>
    public class GEVersionBaseLookupParams
    {
        /// <summary>
        /// Gets and sets the List Version.
        /// </summary>
        public List<GeVersionBase> ListeVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the AfficherUniquementNumeroVersion.
        /// </summary>
        public bool AfficherUniquementNumeroVersion
        {
            get;
            set;
        }
    }
}
