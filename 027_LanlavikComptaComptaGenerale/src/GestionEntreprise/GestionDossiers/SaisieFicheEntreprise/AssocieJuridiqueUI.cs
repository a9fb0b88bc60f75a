using Lanlavik.CFGIP.General.Tiers;
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// Legal tab of an associate. The numeric share fields are nullable, so "not entered" stays
    /// distinct from zero. NombreUsufruit is documented as derived from NombrePartsNuePropriete, so
    /// editing one without the other can leave them inconsistent.
    /// </summary>
    public class AssocieJuridiqueUI
    {
        /// <summary>
        /// Indique la date a partir de laquelle l'associé participe à l'entreprise
        /// </summary>
        public DateTime? DateEntree { get; set; }

        /// <summary>
        /// Indique la date à laquelle l'associé n'est plus associé
        /// </summary>
        public DateTime? DateSortie { get; set; }

        /// <summary>
        /// Intégration fiscale
        /// </summary>
        public Lanlavik.CFGIP.General.Tiers.IntegrationFiscale IntegrationFiscale { get; set; }

        /// <summary>
        /// Nombre de parts possedées par l'associé.
        /// </summary>
        public decimal? NombrePartsAction { get; set; }

        /// <summary>
        /// Nombre de droits de votes de l'associé
        /// </summary>
        public decimal? NombreDroitsVote { get; set; }

        /// <summary>
        /// Nombre de parts en nue proprièté. Attention, l'usufruit est calculé à partir de cette valeur.
        /// </summary>
        public decimal? NombrePartsNuePropriete { get; set; }

        /// <summary>
        /// Nombre de parts en usufruit, calculé à partir de <see cref="NombrePartsNuePropriete"/>
        /// </summary>
        public decimal? NombreUsufruit { get; set; }

        /// <summary>
        /// Pourcentage de détention indirect de l'associé
        /// </summary>
        public decimal? PourcDetIndirect { get; set; }
    }
}
