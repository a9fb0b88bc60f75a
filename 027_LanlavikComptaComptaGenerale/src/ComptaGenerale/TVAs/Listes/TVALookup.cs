using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Data;
using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes
{
    /// <summary>
    /// TVALookup
    /// </summary>
    public class TVALookup
    {
        #region Propriétés

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>
        /// The code.
        /// </value>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the code territoire tva.
        /// </summary>
        /// <value>
        /// The code territoire tva.
        /// </value>
        public string CodeTerritoireTVA { get; set; }

        /// <summary>
        /// Gets or sets the compte.
        /// </summary>
        /// <value>
        /// The compte.
        /// </value>
        public string Compte { get; set; }

        /// <summary>
        /// Gets or sets the date debut.
        /// </summary>
        /// <value>
        /// The date debut.
        /// </value>
        public DateTime? DateDebut { get; set; }

        /// <summary>
        /// Gets or sets the date fin.
        /// </summary>
        /// <value>
        /// The date fin.
        /// </value>
        public DateTime? DateFin { get; set; }

        /// <summary>
        /// Gets or sets the dossier id.
        /// </summary>
        /// <value>
        /// The dossier id.
        /// </value>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Gets or sets the fait generateur tva.
        /// </summary>
        /// <value>
        /// The fait generateur tva.
        /// </value>
        public FaitGenerateurTVA? FaitGenerateurTVA { get; set; }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the libelle.
        /// </summary>
        /// <value>
        /// The libelle.
        /// </value>
        public string Libelle { get; set; }

        /// <summary>
        /// Gets or sets the taux actif.
        /// </summary>
        /// <value>
        /// The taux actif.
        /// </value>
        public decimal? TauxActif { get; set; }

        /// <summary>
        /// Gets or sets the taux libre.
        /// </summary>
        /// <value>
        /// The taux libre.
        /// </value>
        public decimal? TauxLibre { get; set; }

        /// <summary>
        /// Gets or sets the type code TVA.
        /// </summary>
        /// <value>
        /// The type code TVA.
        /// </value>
        public TypeCodeTVA TypeCodeTVA { get; set; }

        /// <summary>
        /// Gets or sets the type taux TVA.
        /// </summary>
        /// <value>
        /// The type taux TVA.
        /// </value>
        public TypeTauxTVA TypeTauxTVA { get; set; }
        #endregion
    }
}
