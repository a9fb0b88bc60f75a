namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Data;

    /// <summary>
    /// Définition des opérations liées aux comptes quelque soit l'affectation du compte
    /// Ces méthodes pourront être appelées depuis n'importe quel interface de type fournisseurDonnees
    /// </summary>
    public interface IFournisseurDonneesComptes : IFournisseurDonneesComptesBase
    {
        /// <summary>
        /// Donner le booléen indiquant si le compte existe
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <returns>Le booleén indiquant si le compte existe ou non</returns>
        BusinessResult<bool> CompteExiste(Guid dossierId, Guid exerciceId, Guid compteId);

        /// <summary>
        /// Rechercher un exercice
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier associé à l'exercice</param>
        /// <param name="exerciceId">Identifiant de L'exercice</param>
        /// <returns>Résultat de la recherche</returns>
        BusinessResult<Exercice> DonnerExercice(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Verifier si un compte est déjà lié à un autre compte comptable
        /// </summary>
        /// <param name="dossierId">Dossier associé au compte comptable</param>
        /// <param name="compteBancaireId">Identifiant du compte bancaire</param>
        /// <param name="compteId">Identifiant du compte comptable</param>
        /// <returns>Rersultat de la verification</returns>
        BusinessResult<bool> EstCompteBancaireLieAutreCompteComptable(Guid dossierId, Guid compteBancaireId, Guid compteId);

        /// <summary>
        /// Chargement la liste des compte de type Auxiliaire reçu dans le dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="compteBancaireId">L'ientifiant du compte bancaire à exclure de la recherche</param>
        /// <param name="numeroCompte">Le numéro de compte bancaire dont on veut les comptes auxiliaires</param>
        /// <returns>Résultat de la recherche</returns>
        BusinessResult<List<string>> ChargerListeAutreCompteReleveNonValide(Guid dossierId, Guid compteBancaireId, string numeroCompte);

        /// <summary>
        /// Envoi la liste des opérations à importer au pilote de l'interface bancaire
        /// </summary>
        /// <param name="dossierId">Le Dossier</param>
        /// <param name="compteBancaire">Le compte bancaire dont on souhaites importer les opérations</param>
        /// <returns>True ou False en fonction de la réussite de l'enregistrement</returns>
        BusinessResult<bool> ExisteOperationAImporter(Guid dossierId, CompteBancaire compteBancaire);
    }
}
