/*
 * Reads, saves and deletes establishments. Most operations have an overload without a connection
 * that passes null to the overload taking a ConnectBase, which hands the work to
 * EtablissementDalSql. LireListeEtablissements is the only method with its own logic: it takes the
 * per-company dictionary returned by the data layer and pulls out the list for the one requested
 * company.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service de gestion des établissements.
    /// </summary>
    public class EtablissementService : ServiceBase, IEtablissementService
    {
        /// <inheritdoc />
        public BusinessResult<Etablissement> LireEtablissement(Guid id) => this.LireEtablissement(null, id);

        /// <inheritdoc />
        public BusinessResult<Etablissement> LireEtablissement(ConnectBase connexion, Guid id)
            => EtablissementDalSql.LireEtablissement(connexion, id);

        /// <inheritdoc />
        public BusinessResult<List<Etablissement>> LireListeEtablissements(Guid idEntreprise) => this.LireListeEtablissements(null, idEntreprise);

        /// <inheritdoc />
        public BusinessResult<List<Etablissement>> LireListeEtablissements(ConnectBase connexion, Guid idEntreprise)
        {
            // Value starts as an empty list, so a successful read for a company with no
            // establishments returns an empty list rather than null.
            var resultat = new BusinessResult<List<Etablissement>>() { Value = new List<Etablissement>() };
            // The data layer returns a dictionary keyed by company id, each entry holding that
            // company's establishments.
            var dictResultat = EtablissementDalSql.LireListeEtablissement(connexion, idEntreprise);
            // Merging before the check below means IsSuccess reflects the outcome of the
            // data-layer call.
            resultat.Merge(dictResultat);

            if (!resultat.IsSuccess)
            {
                // On failure the result is returned at once, without reading dictResultat.Value,
                // whose contents are not relied on in that case.
                return resultat;
            }

            // l'entreprise ne contient aucun établissement
            if (!dictResultat.Value.ContainsKey(idEntreprise))
            {
                // A missing key means no rows were found for the company, so the empty list set at
                // creation is returned as a success.
                return resultat;
            }

            // For example, if the data layer returns {A: [e1, e2]} and idEntreprise is A, Value
            // becomes [e1, e2], replacing the empty placeholder list.
            resultat.Value = dictResultat.Value[idEntreprise];

            return resultat;
        }

        /// <inheritdoc />
        public BusinessResult<Dictionary<Guid, List<Etablissement>>> LireListeEtablissementsPourListeEntreprises(IEnumerable<Guid> listeEntrepriseId)
            => EtablissementDalSql.LireListeEtablissementsPourListeEntreprises(null, listeEntrepriseId);

        /// <inheritdoc />
        public BusinessResult<Dictionary<Guid, List<Etablissement>>> LireListeEtablissementsPourListeEntreprises(ConnectBase connexion, IEnumerable<Guid> listeEntrepriseId)
            => EtablissementDalSql.LireListeEtablissementsPourListeEntreprises(connexion, listeEntrepriseId);

        /// <inheritdoc />
        public BusinessResult<Guid?> ObtenirIdEtablissementCompteBancaire(int domaineId, Guid compteBancaireId)
            => EtablissementDalSql.ObtenirIdEtablissementCompteBancaire(domaineId, compteBancaireId);

        /// <inheritdoc />
        public BusinessResult EnregistreEtablissement(Etablissement etablissement, bool estDate = false)
        => this.EnregistreEtablissement(null, etablissement, estDate);

        /// <inheritdoc />
        public BusinessResult EnregistreEtablissement(ConnectBase connexion, Etablissement etablissement, bool estDate = false)
            => EtablissementDalSql.EnregistreEtablissement(connexion, etablissement, estDate);

        /// <inheritdoc />
        public BusinessResult SupprimeEtablissement(Guid idEtablissement) => this.SupprimeEtablissement(null, idEtablissement);

        /// <inheritdoc />
        public BusinessResult SupprimeEtablissement(ConnectBase connexion, Guid idEtablissement)
            => EtablissementDalSql.SupprimeEtablissement(connexion, idEtablissement);

        /// <inheritdoc />
        public BusinessResult EnregistreListeEtablissement(List<Etablissement> etablissementsEnregistres, List<Guid> idEtablissementsSupprimes, bool estDate = false) =>
            this.EnregistreListeEtablissement(null, etablissementsEnregistres, idEtablissementsSupprimes, estDate);

        /// <inheritdoc />
        public BusinessResult EnregistreListeEtablissement(ConnectBase connexion, List<Etablissement> etablissementsEnregistres, List<Guid> idEtablissementsSupprimes, bool estDate = false)
            => EtablissementDalSql.EnregistreListeEtablissement(connexion, etablissementsEnregistres, idEtablissementsSupprimes, estDate);
    }
}
