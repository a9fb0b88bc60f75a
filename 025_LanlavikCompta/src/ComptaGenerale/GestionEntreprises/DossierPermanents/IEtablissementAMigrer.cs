/*
 * Declares what an establishment to migrate exposes: on top of the nullable Identifiant from
 * IEntiteDPIdentifiable, nine string properties, of which only LibelleActivite, Adresse and
 * CodePostal can be set.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    /// <summary>
    /// Contrat pour un établissement à migrer.
    /// </summary>
    public interface IEtablissementAMigrer : IEntiteDPIdentifiable
    {
        string Siret { get; }

        string Nic { get; }

        string Nom { get; }

        string LibelleActivite { get; set; }

        string Adresse { get; set; }

        string CodePostal { get; set; }

        string Commune { get; }

        string CodeInseeCommune { get; }

        string Departement { get; }
    }
}
