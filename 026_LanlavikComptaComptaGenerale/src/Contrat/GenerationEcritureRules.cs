using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Génération d'écritures par les règles métiers des contrats
    /// </summary>
    public static class GenerationEcritureRules
    {
        /// <summary>
        /// Génère une entête d'écriture
        /// </summary>
        /// <param name="ecritureRulesManager">Gestionnaire des règles métiers des écritures</param>
        /// <param name="fournisseurDonneesEcriture">Fournisseur de données des écritures</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="codeCollaborateur">Code du collaborateur</param>
        /// <param name="provenance">Provenance de l'écriture</param>
        /// <param name="typeDocument">Type du document</param>
        /// <param name="journal">Journal d'appel</param>
        /// <param name="libelle">Libelle de l'écriture</param>
        /// <param name="ecriNonModifiable">Ecriture non modifiable</param>
        /// <param name="datePiece">Date de la piece</param>
        /// <returns>Retourne l'en-tete d'écriture créée</returns>
        public static BusinessResult<Ecriture> GenererEnTeteEcriture(EcritureRulesManager ecritureRulesManager, IFournisseurDonneesEcriture fournisseurDonneesEcriture,
                                                                     Guid dossierId, Guid exerciceId, string codeCollaborateur, ProvenanceEcriture provenance, TypeDocument? typeDocument,
                                                                     Journal journal, string libelle, Boolean ecriNonModifiable, DateTime datePiece
            )
        {
            // The result is built separately from the inner call so that its value is copied only
            // when the merged result is a success; on failure the caller gets the errors with a
            // null value.
            BusinessResult<Ecriture> brEcritureGeneree = new BusinessResult<Ecriture>();
            // Delegates to the overload taking the journal id, so a null journal throws here
            // before anything is initialised.
            BusinessResult<Ecriture> brEntete = GenererEnTeteEcriture(ecritureRulesManager, fournisseurDonneesEcriture, dossierId, exerciceId, codeCollaborateur, provenance, typeDocument, journal.Id, libelle, ecriNonModifiable, datePiece);
            brEcritureGeneree.Merge(brEntete);
            if (brEcritureGeneree.IsSuccess && brEntete.Value != null)
            {
                brEcritureGeneree.Value = brEntete.Value;
            }
            return brEcritureGeneree;
        }


        /// <summary>
        /// Génère une entête d'écriture
        /// </summary>
        /// <param name="ecritureRulesManager">Gestionnaire des règles métiers des écritures</param>
        /// <param name="fournisseurDonneesEcriture">Fournisseur de données des écritures</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="codeCollaborateur">Code du collaborateur</param>
        /// <param name="provenance">Provenance de l'écriture</param>
        /// <param name="typeDocument">Type du document</param>
        /// <param name="journalId">Id du journal</param>
        /// <param name="libelle">Libelle de l'écriture</param>
        /// <param name="ecriNonModifiable">Ecriture non modifiable</param>
        /// <param name="datePiece">Date de la piece</param>
        /// <returns>Retourne l'en-tete d'écriture créée</returns>
        public static BusinessResult<Ecriture> GenererEnTeteEcriture(EcritureRulesManager ecritureRulesManager, IFournisseurDonneesEcriture fournisseurDonneesEcriture,
                                                                     Guid dossierId, Guid exerciceId, string codeCollaborateur, ProvenanceEcriture provenance, TypeDocument? typeDocument,
                                                                     Guid journalId, string libelle, Boolean ecriNonModifiable, DateTime datePiece
            )
        {
            // Initialisation supplies the dossier, exercise, journal, date, collaborator and
            // provenance; only label, document type and modifiability are set afterwards.
            BusinessResult<Ecriture> brEntete = ecritureRulesManager.InitialiserEcriture(fournisseurDonneesEcriture, dossierId, exerciceId, journalId, datePiece, codeCollaborateur, provenance);
            if (brEntete.IsSuccess && brEntete.Value != null)
            {
                brEntete.Value.EcritureInfosBase.Libelle = libelle;
                brEntete.Value.EcritureInfosSaisie.TypeDocument = typeDocument;
                // The flag is inverted: a true ecriNonModifiable stores EstModifiable as false.
                brEntete.Value.EcritureInfosComplementaire.EstModifiable = !ecriNonModifiable;
            }

            return brEntete;
        }


        /// <summary>
        /// Génère un mouvement
        /// </summary>
        /// <param name="ecritureRulesManager">Gestionnaire des règles métiers des écritures</param>
        /// <param name="fournisseurDonneesEcriture">Fournisseur de données des écritures</param>
        /// <param name="tailleNoCompte">Taille du numéro de compte</param>
        /// <param name="ecriture">Ecriture du mouvement</param>
        /// <param name="compte">Numéro du compte général</param>
        /// <param name="libelle">Libellé du mouvement</param>
        /// <param name="numero">Numéro de pièce du mouvement</param>
        /// <param name="sens">Sens du mouvement : débit ou crédit</param>
        /// <param name="montant">Montant du mouvement</param>
        /// <param name="date1">Date 1 du mouvement (date de valeur)</param>
        /// <param name="date2">Date 2 du mouvement (date de pointage)</param>
        /// <param name="listeAffAna">Liste des affectations aux analytiques</param>
        /// <returns>Retourne le mouvement créé</returns>
        public static BusinessResult<Mouvement> GenererMouvement(EcritureRulesManager ecritureRulesManager, IFournisseurDonneesEcriture fournisseurDonneesEcriture,
                                                                 short tailleNoCompte, Ecriture ecriture, string compte, string libelle, string numero, SensMontant sens, decimal montant,
                                                                 List<LigneAffectationAnalytique> listeAffAna = null, DateTime? date1 = null, DateTime? date2 = null
            )
        {
            BusinessResult<Mouvement> brMouvement = new BusinessResult<Mouvement>();

            // The account is looked up by number in the entry's own dossier and exercise, with the
            // full content level, and may be created when missing; tailleNoCompte is passed
            // through as the account number length.
            var brCompte =
                    fournisseurDonneesEcriture.ChargerCreerCompteParNumero(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, compte, NiveauContenuCompte.All, tailleNoCompte);
            brMouvement.Merge(brCompte);
            if (brMouvement.IsSuccess)
            {
                // A successful load can still return no account; this is reported as a
                // required-data error carrying the account number, so the caller never gets a line
                // without an account.
                if (brCompte.Value == null)
                {
                    brMouvement.AddError(BusinessErrorKindsApplicationParametree.DonneeObligatoire, "ComptaGenerale.Emprunt.EmpruntsErrors.CompteEmpruntXInexistant", compte);
                }
                else
                {
                    // The id overload returns an empty successful result for a zero amount, so a
                    // success here may still carry a null value.
                    BusinessResult<Mouvement> brMvt = GenererMouvement(ecritureRulesManager, fournisseurDonneesEcriture, ecriture, brCompte.Value.Id, libelle, numero, sens, montant, listeAffAna, date1, date2);
                    brMouvement.Merge(brMvt);
                    if (brMouvement.IsSuccess)
                    {
                        brMouvement.Value = brMvt.Value;
                    }
                }
            }
            return brMouvement;
        }


        /// <summary>
        /// Génère un mouvement
        /// </summary>
        /// <param name="ecritureRulesManager">Gestionnaire des règles métiers des écritures</param>
        /// <param name="fournisseurDonneesEcriture">Fournisseur de données des écritures</param>
        /// <param name="ecriture">Ecriture du mouvement</param>
        /// <param name="compteId">Id du compte général</param>
        /// <param name="libelle">Libellé du mouvement</param>
        /// <param name="numero">Numéro de pièce du mouvement</param>
        /// <param name="sens">Sens du mouvement : débit ou crédit</param>
        /// <param name="montant">Montant du mouvement</param>
        /// <param name="date1">Date 1 du mouvement (date de valeur)</param>
        /// <param name="date2">Date 2 du mouvement (date de pointage)</param>
        /// <param name="listeAffAna">Liste des affectations aux analytiques</param>
        /// <returns>Retourne le mouvement créé</returns>
        public static BusinessResult<Mouvement> GenererMouvement(EcritureRulesManager ecritureRulesManager, IFournisseurDonneesEcriture fournisseurDonneesEcriture, Ecriture ecriture, Guid compteId, string libelle, string numero, SensMontant sens, decimal montant, List<LigneAffectationAnalytique> listeAffAna = null, DateTime? date1 = null, DateTime? date2 = null)
        {
            // A zero amount produces no line at all: the result is a success with a null value,
            // and callers must check Value before using it.
            if (montant == 0.0m)
            {
                return new BusinessResult<Mouvement>();
            }
            BusinessResult<Mouvement> brMouvement = ecritureRulesManager.InitialiserMouvement(ecriture, fournisseurDonneesEcriture, compteId, montant, sens, false);
            if (brMouvement.IsSuccess && brMouvement.Value != null)
            {
                // The label is cut to the general account label maximum, keeping its start; null
                // or empty labels pass through as they are.
                brMouvement.Value.MvtInfosSaisie.Libelle = libelle.IsNullOrEmpty() || libelle.Length <= CompteGeneralRules.LibelleLongueurMaximale ? libelle : libelle.Substring(0, CompteGeneralRules.LibelleLongueurMaximale);
                // The number keeps its end, not its start: with a saved size of 10,
                // "FAC-2020000123" (14 characters) becomes "2020000123". A null number stays null.
                brMouvement.Value.MvtInfosSaisie.Numero = numero == null || numero.Length <= EcritureRules.TailleSauvegardeNumero ? numero : numero.Substring(numero.Length - EcritureRules.TailleSauvegardeNumero);
                // The dates are copied only when given, so the values set by InitialiserMouvement
                // are kept when they are null.
                if (date1 != null)
                {
                    brMouvement.Value.MvtInfosSaisie.Date1 = date1;
                }
                if (date2 != null)
                {
                    brMouvement.Value.MvtInfosSaisie.Date2 = date2;
                }
                // The list is assigned as passed, and null is allowed; it is not copied.
                brMouvement.Value.ListeAffectationAnalytique = listeAffAna;
            }
            return brMouvement;
        }


        /// <summary>
        /// Génère un mouvement de type HT
        /// </summary>
        /// <param name="ecritureRulesManager">Gestionnaire des règles métiers des écritures</param>
        /// <param name="fournisseurDonneesEcriture">Fournisseur de données des écritures</param>
        /// <param name="tailleNoCompte">Taille du numéro de compte</param>
        /// <param name="ecriture">Ecriture du mouvement</param>
        /// <param name="compte">Numéro du compte général</param>
        /// <param name="libelle">Libellé du mouvement</param>
        /// <param name="numero">Numéro de pièce du mouvement</param>
        /// <param name="sens">Sens du mouvement : débit ou crédit</param>
        /// <param name="montant">Montant du mouvement</param>
        /// <param name="date1">Date 1 du mouvement (date de valeur)</param>
        /// <param name="date2">Date 2 du mouvement (date de pointage)</param>
        /// <param name="listeAffAna">Liste des affectations aux analytiques</param>
        /// <param name="tvaId">Id de la TVA</param>
        /// <param name="tvaTaux">Taux de la TVA</param>
        /// <returns>Retourne le mouvement créé</returns>
        public static BusinessResult<Mouvement> GenererMouvementHT(EcritureRulesManager ecritureRulesManager, IFournisseurDonneesEcriture fournisseurDonneesEcriture,
                                                                   short tailleNoCompte, Ecriture ecriture, string compte, string libelle, string numero, SensMontant sens, decimal montant, List<LigneAffectationAnalytique> listeAffAna, DateTime? date1, DateTime? date2, Guid? tvaId, decimal? tvaTaux)
        {
            BusinessResult<Mouvement> brMouvement = GenererMouvement(ecritureRulesManager, fournisseurDonneesEcriture, tailleNoCompte, ecriture, compte, libelle, numero, sens, montant, listeAffAna, date1, date2);
            // The VAT id and rate are set only when a line was created, so a zero amount still
            // yields a null value with no VAT data.
            if (brMouvement.IsSuccess && brMouvement.Value != null)
            {
                brMouvement.Value.MvtInfosTVA.TVAId = tvaId;
                brMouvement.Value.MvtInfosTVA.TauxTVA = tvaTaux;
            }
            return brMouvement;
        }


        /// <summary>
        /// Génère un mouvement de type TVA
        /// </summary>
        /// <param name="ecritureRulesManager">Gestionnaire des règles métiers des écritures</param>
        /// <param name="fournisseurDonneesEcriture">Fournisseur de données des écritures</param>
        /// <param name="ecriture">Ecriture du mouvement</param>
        /// <param name="libelle">Libellé du mouvement</param>
        /// <param name="numero">Numéro à partir de la facture, de l'immo</param>
        /// <param name="sens">Sens du mouvement : débit ou crédit</param>
        /// <param name="montantTva">Montant de la TVA</param>
        /// <param name="tvaId">Id de la TVA</param>
        /// <param name="tvaTaux">Taux de la TVA</param>
        /// <param name="tvaCptId">Id du compte de TVA</param>
        /// <returns>Retourne le mouvement créé</returns>
        public static BusinessResult<Mouvement> GenererMouvementTVA(EcritureRulesManager ecritureRulesManager, IFournisseurDonneesEcriture fournisseurDonneesEcriture, Ecriture ecriture, string libelle, string numero, SensMontant sens, decimal montantTva, Guid tvaId, decimal? tvaTaux, Guid tvaCptId)
        {
            // The VAT line is posted directly on the VAT account id, without looking up or
            // creating an account by number, and carries no analytic splits or dates.
            BusinessResult<Mouvement> brMouvement =
                    GenererMouvement(ecritureRulesManager, fournisseurDonneesEcriture, ecriture, tvaCptId, libelle, numero, sens, montantTva);
            if (brMouvement.IsSuccess && brMouvement.Value != null)
            {
                brMouvement.Value.MvtInfosTVA.TVAId = tvaId;
                brMouvement.Value.MvtInfosTVA.TauxTVA = tvaTaux;
            }
            return brMouvement;
        }


        /// <summary>
        /// Recherche la TVA via son id 
        /// </summary>
        /// <returns>Retourne la TVA trouvée</returns>
        public static BusinessResult<TVA> ObtenirTVA(Guid dossierId, IFournisseurDonneesEcriture fournisseurDonneesEcriture, Guid? idTva)
        {
            BusinessResult<TVA> brTva = new BusinessResult<TVA>();
            // Without an id the result is an empty success with a null value rather than an error.
            if (idTva.HasValue)
            {
                BusinessResult<List<TVA>> brListeTva = fournisseurDonneesEcriture.DonnerListeTVA(dossierId);
                brTva.Merge(brListeTva);
                if (brTva.IsSuccess && brListeTva.Value != null)
                {
                    // Find returns null when no VAT of the dossier has this id; that case stays a
                    // success.
                    brTva.Value = brListeTva.Value.Find(tva => tva.Id.IsEqual(idTva.Value));
                }
            }
            return brTva;
        }

        /// <summary>
        /// Retourne le taux de tva à l'aide des règles métiers
        /// Attention, cette méthode empêche toute erreur si l'un des 2 id ou tout est null
        /// </summary>
        public static decimal? ObtenirTauxTva(TVA tva, Guid? exerciceId, DateTime? date)
        {
            // A free rate for the exercise takes priority; when there is no exercise or no free
            // rate, the rate for the VAT's rate type at the given date is used. A null VAT gives
            // null.
            return tva != null ? ((exerciceId == null ? null : TypeTauxTVARules.ProposerTauxLibre(tva, exerciceId.Value)) ?? TypeTauxTVARules.ProposerValeurTauxTVA(tva.TypeTauxTVA, date)) : null;
        }

        /// <summary>
        /// Retourne le compteId de tva à l'aide des règles métiers
        /// Attention, cette méthode empêche toute erreur si la tva est null
        /// </summary>
        public static Guid? ObtenirCptTva(TVA tva, Guid exerciceId)
        {
            // Only the first VAT setting for the exercise is used; with none, or a null VAT, no
            // account id is returned.
            var tvaExo = tva != null ? tva.ListeTvaExo.FirstOrDefault(t => t.ExerciceId.IsEqual(exerciceId)) : null;
            return tvaExo != null ? tvaExo.CompteId : (Guid?)null;
        }

        /// <summary>
        /// Retourne l'id de tva à l'aide des règles métiers
        /// Attention, cette méthode empêche toute erreur si la tva est null
        /// </summary>
        public static Guid? ObtenirTvaId(TVA tva)
        {
            return tva != null ? tva.Id : (Guid?)null;
        }

    }
}
