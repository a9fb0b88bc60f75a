/*
 * Upload store for the CFGIP data. It keeps lookup tables from codes or previous ids to ids,
 * partners and convention types, plus one flag. Each table is created once with the store and
 * exposed only through a getter. Callers therefore fill and read the same instances but cannot
 * replace them.
 */
using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers.Partenaires;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    public class EntrepotDonneesRemonteeCFGIP : EntrepotDonneesRemontee
    {
        /// <summary>
        /// String keys use the default comparer, which is ordinal and case-sensitive, so codes that
        /// differ only in case are separate entries. Add throws when the key already exists, while
        /// assigning through the indexer overwrites the entry.
        /// </summary>
        private readonly Dictionary<string, Guid> _correspondanceTitre = new Dictionary<string, Guid>();
        private readonly Dictionary<string, Guid> _correspondanceCodeActivite = new Dictionary<string, Guid>();
        private readonly Dictionary<string, Guid> _correspondanceFonctionInterlocuteur = new Dictionary<string, Guid>();
        private readonly Dictionary<string, Guid> _correspondanceCodeCategorieService = new Dictionary<string, Guid>();
        /// <summary>
        /// Guid-to-Guid tables map one identifier to another. Reading a missing key through the
        /// indexer throws KeyNotFoundException, whereas TryGetValue returns false.
        /// </summary>
        private readonly Dictionary<Guid, Guid> _correspondanceCompteBancaire = new Dictionary<Guid, Guid>();
        private readonly Dictionary<string, PartenaireCFGIP> _correspondancePartenaire = new Dictionary<string, PartenaireCFGIP>();
        private readonly Dictionary<string, TypeConvention> _correspondanceTypeConvention = new Dictionary<string, TypeConvention>();
        private readonly Dictionary<Guid, Guid> _correspondanceTiersAssocieSignataire = new Dictionary<Guid, Guid>();
        private readonly Dictionary<Guid, Guid> _correspondanceEntrepriseTiersAssocieAdresseCorrespondance = new Dictionary<Guid, Guid>();

        public Dictionary<string, Guid> CorrespondanceTitre
        {
            get { return _correspondanceTitre; }
        }

        public Dictionary<string, Guid> CorrespondanceCodeActivite
        {
            get { return _correspondanceCodeActivite; }
        }

        public Dictionary<string, Guid> CorrespondanceFonctionInterlocuteur
        {
            get { return _correspondanceFonctionInterlocuteur; }
        }

        public Dictionary<string, Guid> CorrespondanceCodeCategorieService
        {
            get { return _correspondanceCodeCategorieService; }
        }

        public Dictionary<Guid, Guid> CorrespondanceCompteBancaire
        {
            get { return _correspondanceCompteBancaire; }
        }

        public Dictionary<string, PartenaireCFGIP> CorrespondancePartenaire
        {
            get { return _correspondancePartenaire; }
        }

        public Dictionary<string, TypeConvention> CorrespondanceTypeConvention
        {
            get { return _correspondanceTypeConvention; }
        }

        public Dictionary<Guid, Guid> CorrespondanceTiersAssocieSignataire
        {
            get { return _correspondanceTiersAssocieSignataire; }
        }

        public Dictionary<Guid, Guid> CorrespondanceEntrepriseTiersAssocieAdresseCorrespondance
        {
            get { return _correspondanceEntrepriseTiersAssocieAdresseCorrespondance; }
        }

        /// <summary>
        /// Stays false until a caller sets it.
        /// </summary>
        public bool EstContainerCfgipModeReglementPresent { get; set; }
    }
}
