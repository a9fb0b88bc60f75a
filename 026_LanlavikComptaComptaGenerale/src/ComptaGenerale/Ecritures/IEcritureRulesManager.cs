using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Contrat de la façade des règles d'écriture : initialisation des écritures et de leurs mouvements.
    /// </summary>
    public interface IEcritureRulesManager
    {
        /// <summary>
        /// Initialise une écriture sur un journal et une date de pièce.
        /// </summary>
        BusinessResult<Ecriture> InitialiserEcriture(IFournisseurDonneesEcriture fournisseur, Guid dossierId, Guid exerciceId, Guid journalId, DateTime dtPiece, string codeColla, ProvenanceEcriture provenance, Guid? ecritureId);

        /// <summary>
        /// Initialise une écriture sans journal ni date de pièce.
        /// </summary>
        BusinessResult<Ecriture> InitialiserEcriture(IFournisseurDonneesEcriture fournisseur, Guid dossierId, Guid exerciceId, string codeColla, ProvenanceEcriture provenance, Guid? ecritureId);

        /// <summary>
        /// Initialise une écriture avec la date d'échéance de la facture.
        /// </summary>
        BusinessResult<Ecriture> InitialiserEcritureAvecDonneesFacture(IFournisseurDonneesEcriture fournisseur, Guid dossierId, Guid exerciceId, Guid journalId, DateTime dtPiece, string codeColla, ProvenanceEcriture provenance, DateTime? dateEcheance, Guid? ecritureId);

        /// <summary>
        /// Initialise un mouvement de l'écriture sur un compte.
        /// </summary>
        BusinessResult<Mouvement> InitialiserMouvement(Ecriture ecriture, IFournisseurDonneesEcriture fournisseur, Guid compteId, decimal montant, SensMontant sensMontant, bool estEcritureEnModification, Guid? mvtId);
    }
}
