/*
 * Declares what a participation to migrate exposes, with every property both readable and
 * writable. It covers identity and address strings, entry and exit dates for the company and for
 * the group, an Exercice, and holding figures held as nullable decimals, plus a nullable short
 * perimeter id.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    /// <summary>
    /// Contrat pour une participation à migrer.
    /// </summary>
    public interface IParticipationAMigrer : IEntiteDPIdentifiable
    {
        string Siren { get; set; }

        string Nom { get; set; }

        string CategorieJuridique { get; set; }

        string Adresse { get; set; }

        string Complement { get; set; }

        string CodePostal { get; set; }

        string Commune { get; set; }

        string Departement { get; set; }

        string Pays { get; set; }

        string DepartementAffiliation { get; set; }

        DateTime? DateEntree { get; set; }

        DateTime? DateSortie { get; set; }

        Exercice Exercice { get; set; }

        DateTime? DateEntreeGroupe { get; set; }

        DateTime? DateSortieGroupe { get; set; }

        decimal? NbPartsActions { get; set; }

        /// <summary>
        /// The three detention percentages are nullable decimals, so each can be left null, which
        /// stays distinct from a real 0.
        /// </summary>
        decimal? PourcDetentionDirecte { get; set; }

        decimal? PourcDetentionIndirecte { get; set; }

        decimal? PourcDetentionIndirecteIntegrationFiscale { get; set; }

        short? PerimetreIntegrationFiscaleId { get; set; }
    }
}
