using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Fournisseur des données de la reconnaissance des opérations d'un relevé bancaire.
    /// </summary>
    public interface IFournisseurDonneesReleveBancaireReconnaissance
    {
        /// <summary>
        /// Initialise un nouveau mouvement de l'écriture.
        /// </summary>
        BusinessResult InitialiserMouvement(IRepresentationEcriture ecriture, IRepresentationMouvement nouveauMouvement, short tailleNumeroCompte);

        /// <summary>
        /// Libellés automatiques du dossier étalon.
        /// </summary>
        BusinessResult<List<LibelleAutomatique>> DonnerLibellesAutomatiquesDossierEtalon(int domaineId, Guid dossierId, ContexteLibelleAuto contexteChargement);

        /// <summary>
        /// Compte de l'exercice par son identifiant.
        /// </summary>
        BusinessResult<Compte> DonnerCompteParId(Guid dossierId, Guid exerciceId, Guid idCompte);

        /// <summary>
        /// Compte de l'exercice par son numéro.
        /// </summary>
        BusinessResult<Compte> DonnerCompteParCode(Guid dossierId, Guid exerciceId, string codeCompte, short tailleNoCompte);

        /// <summary>
        /// TVA du dossier par son identifiant.
        /// </summary>
        BusinessResult<TVA> DonnerTVAParId(Guid dossierId, Guid idTVA);

        /// <summary>
        /// Paramètres de la saisie du relevé bancaire.
        /// </summary>
        BusinessResult<ParamSaisieReleveBancaire> DonnerParamSaisieReleveBancaire(Guid dossierId);

        /// <summary>
        /// Catégorie correspondant au libellé automatique donné.
        /// </summary>
        BusinessResult<Guid?> TrouveCorrespondanceCategorie(int domaineId, Guid dossierId, LibelleAutomatique critere, bool utiliseCategorieDetectee, bool rapatrieCategorieSiNecessaire);

        /// <summary>
        /// Synthèse des préférences de la comptabilité collaborative de l'entreprise.
        /// </summary>
        BusinessResult<CO_PrefComptaCollaboratif> ChargerSynthesePreferenceValeur(Guid entrepriseId);
    }
}
