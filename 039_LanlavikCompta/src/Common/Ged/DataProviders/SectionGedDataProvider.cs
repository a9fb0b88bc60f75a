namespace Lanlavik.Compta.Common.Ged.DataProviders
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.ComponentModel;
    using Lanlavik.ExternalContracts;

    /// <summary>
    /// Accès aux données de SectionGed
    /// </summary>
    public class SectionGedDataProvider : FullCachedBusinessDataProviderBase<SectionGedDataProvider, string, SectionGed>
    {
        /// <summary>
        /// Application scope: every provider instance in the process shares one cache of sections
        /// keyed by code.
        /// </summary>
        private static CacheDescription<string, SectionGed> _sectionGedCacheDescription = new CacheDescription<string, SectionGed>(ObjectScope.Application);

        /// <summary>
        /// Description du cache des entités SectionGed
        /// </summary>
        public static CacheDescription<string, SectionGed> SectionGedCacheDescription { get { return _sectionGedCacheDescription; } }

        /// <summary>
        /// Accès au fournisseur de données de JalneNor
        /// </summary>
        internal JalneNorBusinessDataProvider JalneNorDataProvider { get { return this.InstanceFor<JalneNorBusinessDataProvider>(JalneNorBusinessDataProvider.Description); } }

        /// <summary>
        /// Charge la description du cache des entités SectionGed.
        /// </summary>
        /// <returns>la description du cache des entités SectionGed.</returns>
        protected override CacheDescription<string, SectionGed> GetCacheDescription()
        {
            return SectionGedCacheDescription;
        }

        /// <summary>
        /// Charge la liste des entités SectionGed
        /// </summary>
        /// <param name="br">Résultat métier</param>
        /// <returns>la liste des SectionGed</returns>
        protected override IEnumerable<SectionGed> LoadEntities(out BusinessResult br)
        {
            br = new BusinessResult();
            List<SectionGed> sectionsGed = JalneNorDataProvider.ObtenirSections(out br);
            if (!br.IsSuccess)
            {
                // After a failed load the cache is flagged for reload, so a later access retries
                // instead of keeping the partial list.
                EntityCache.State = CacheState.Empty;
            }
            return sectionsGed;
        }

        /// <summary>
        /// Contrôler l'existance d'une section à partir de son code
        /// </summary>
        /// <param name="codeSection">code de la section à contrôler.</param>
        /// <param name="br">le résultat métier.</param>
        /// <returns>true/si la section existe./false/si la section existe pas.</returns>
        public bool ExisteCodeSection(string codeSection, out BusinessResult br)
        {
            br = new BusinessResult();

            // An empty or null code counts as existing; a failed lookup's result replaces the
            // fresh br.
            return (string.IsNullOrEmpty(codeSection) || (KeyToEntity(codeSection, out br) != null));
        }

        /// <summary>
        /// Récupérer la section à partir d'un chemin de section.
        /// </summary>
        /// <param name="cheminSection">chemin de la section à rechercher.</param>
        /// <param name="br">le résultat métier.</param>
        /// <returns>La section trouvée pour le chemin en paramètre</returns>
        public SectionGed DonnerSection(string cheminSection, out BusinessResult br)
        {
            br = new BusinessResult();

            if (!string.IsNullOrEmpty(cheminSection))
            {

                // Loads the cache on first use since the search below scans cached values directly
                // instead of going through key lookup.
                if (!IsInitialized)
                {
                    BusinessResult brRecherche;
                    GetEntities(out brRecherche);

                    br.Merge(brRecherche);
                }

                if (this.EntityCache != null && this.EntityCache.Values != null)
                {
                    // Matches the path against the section label case-insensitively; the first
                    // match wins if labels repeat.
                    return this.EntityCache.Values.FirstOrDefault(s => { return string.Compare(s.Libelle, cheminSection, StringComparison.OrdinalIgnoreCase) == 0; });
                }
            }

            return null;
        }

        /// <summary>
        /// Récupérer la section a partir d'un chemin de section.
        /// </summary>
        /// <param name="cheminSection">chemin de la section à rechercher.</param>
        /// <param name="br">le résultat métier.</param>
        /// <returns>le code de la section trouvée à partir du chemin de section en paramètre.</returns>
        public string DonnerCodeSection(string cheminSection, out BusinessResult br)
        {
            br = new BusinessResult();

            // This overwrites the br created just above; on no match an empty string is returned,
            // never null.
            SectionGed sectionTrouvee = DonnerSection(cheminSection, out br);
            if (sectionTrouvee != null)
            {
                return sectionTrouvee.Code;
            }

            return string.Empty;
        }

        /// <summary>
        /// Récupérer le libelle de la section à partir d'un code.
        /// </summary>
        /// <param name="codeSection">code de la section à rechercher.</param>
        /// <param name="br">le résultat métier.</param>
        /// <returns>Le libelle de la section trouvée à partir du code de la section en paramètre</returns>
        public string DonnerLibelleSection(string codeSection, BusinessResult br)
        {
            #region Contrôle des paramètres
            if (br == null)
            {
                throw new ArgumentNullException("br");
            }
            #endregion

            BusinessResult brRecherche = new BusinessResult();
            // Null is returned without adding any violation, so callers cannot tell an empty code
            // from an unknown one.
            if (string.IsNullOrEmpty(codeSection))
            {
                return null;
            }

            SectionGed section = KeyToEntity(codeSection, out brRecherche);
            br.Merge(brRecherche);

            // Checks the caller's whole br, so earlier violations already in it also yield null.
            if (br.HasViolations() || section == null)
            {
                return null;
            }

            return section.Libelle;
        }
    }
}
