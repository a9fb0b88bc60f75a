namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    using System;
    using System.Collections.Generic;

    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
    using Lanlavik.Compta.ComptaGenerale.Periodes;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.CFGIP.Common;

    using Lanlavik.Data;

    /// <summary>
    /// interface du fournisseur de donnees d'entete d'echange
    /// </summary>
    public interface IFournisseurDonneesEnteteEchange
    {
        /// <summary>
        /// Lire un compte par identifiant technique
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant exercice</param>
        /// <param name="compteId">Id du compte</param>
        /// <param name="niveauContenuCompte">Contenu du compte</param>
        /// <returns>Le resultat de la methode</returns>
        BusinessResult<Compte> DonnerCompte(Guid dossierId, Guid exerciceId, Guid compteId, NiveauContenuCompte niveauContenuCompte);

        /// <summary>
        /// Lire un exercice par identifiant
        /// </summary>
        /// <param name="dossierId">Id du dossier contenant la periode</param>
        /// <param name="exerciceId">Id de l'exo a lire</param>
        /// <returns>Le resultat de la methode</returns>
        BusinessResult<Exercice> DonnerExerciceParId(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Lire le dernier exercice clos
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Le resultat de la methode</returns>
        BusinessResult<Exercice> DonnerDernierExerciceClos(Guid dossierId);

        /// <summary>
        /// Lire la liste des journaux
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierId">Id du dossier contenant la liste des journaux</param>
        /// <param name="exerciceId">Id de l'exo contenant la liste des journaux</param>
        /// <returns>Le resultat de la methode</returns>
        BusinessResult<List<Journal>> ChargerListeJournal(int domaineId, Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Lire journal par identifiant
        /// </summary>
        /// <param name="dossierId">Id du dossier contenant le journal</param>
        /// <param name="exerciceId">Id de l'exo contenant le journal</param>
        /// <param name="journalId">Id du journal a lire</param>
        /// <returns>Le resultat de la methode</returns>
        BusinessResult<Journal> DonnerJournalParId(Guid dossierId, Guid exerciceId, Guid journalId);

        /// <summary>
        /// Lire dossier par identifiant
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Le resultat de la methode</returns>
        BusinessResult<Dossier> DonnerDossier(Guid dossierId);

        /// <summary>
        /// Lire le parametrage plateforme d'intermediation d'un dossier
        /// </summary>
        /// <returns>Le resultat de la methode</returns>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierId">Id du dossier</param>
        BusinessResult<DossierParamPlateformeIntermediation> DonnerDossierParamPlateforme(int domaineId, Guid dossierId);

        /// <summary>
        /// Lire le dossier etalon depuis un identifiant de dossier client
        /// </summary>
        /// <param name="domaineId">L'identifiant du domaine</param>
        /// <param name="dossierId">L'id du dossier client.</param>
        /// <returns>Le resultat de la methode</returns>
        BusinessResult<DossierEtalon> DonnerDossierEtalon(int domaineId, Guid dossierId);

        /// <summary>
        /// Lire un perimetre depuis son id
        /// </summary>
        /// <param name="perimetreId">le perimetre id a lire</param>
        /// <returns>le perimetre resultat</returns>
        BusinessResult<Perimetre> DonnerPerimetre(Guid perimetreId);

        /// <summary>
        /// Lire une periode
        /// </summary>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <param name="periodeId">Id de la periode a lire</param>
        /// <returns>Le resultat de la methode</returns>
        BusinessResult<Periode> DonnerPeriode(Guid dossierId, Guid periodeId);

        /// <summary>
        /// Lire une periode par id technique
        /// </summary>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <param name="idTechnique">Id technique de la periode a lire</param>
        /// <returns>Le resultat de la methode</returns>
        BusinessResult<Periode> DonnerPeriodeParIdTechnique(Guid dossierId, Guid idTechnique);

        /// <summary>
        /// Lire la liste des exercices ouverts
        /// </summary>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <returns>La liste des exercices ouverts</returns>
        BusinessResult<List<Periodes.Exercices.Exercice>> DonnerListeExerciceOuvert(Guid dossierId);

        /// <summary>
        /// Lire la liste des periodes de situations (non supprimees), en historique
        /// </summary>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <returns>La liste des situations</returns>
        BusinessResult<List<Periode>> DonnerListePeriodeSituation(Guid dossierId);
    }
}
