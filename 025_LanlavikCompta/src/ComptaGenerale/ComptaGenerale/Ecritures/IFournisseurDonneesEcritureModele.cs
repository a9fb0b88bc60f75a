/*
 * Declares the lookups that entry-model code uses to resolve a file's accounts, journals, VAT
 * codes, analytic axes, activities and quantities, by identifier or by code, each wrapped in a
 * BusinessResult. Code lookups for accounts, journals, VAT, activities and quantities take a
 * depuisEtalon flag; the account, journal and VAT ones also take the file's account-number length.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Fournisseur des données des modèles d'écriture : comptes, journaux, TVA et paramètres
    /// analytiques du dossier (ou de l'étalon).
    /// </summary>
    public interface IFournisseurDonneesEcritureModele
    {
        /// <summary>
        /// The NiveauContenuCompte argument sets the content level of the returned account, as in
        /// DonnerCompteParCode.
        /// </summary>
        BusinessResult<Compte> DonnerCompteParId(Guid dossierId, Guid exerciceId, Guid compteId, NiveauContenuCompte niveauContenuCompte);

        BusinessResult<Compte> DonnerCompteParCode(Guid dossierId, Guid exerciceId, string compteNumero, NiveauContenuCompte niveauContenuCompte, short tailleNoCompte, bool depuisEtalon);

        BusinessResult<Journal> DonnerJournalParId(Guid dossierId, Guid exerciceId, Guid journalId);

        BusinessResult<Journal> DonnerJournalParCode(Guid dossierId, Guid exerciceId, string journalCode, short tailleNoCompte, bool depuisEtalon);

        /// <summary>
        /// Unlike DonnerTVAParCode, this lookup takes no exercice identifier.
        /// </summary>
        BusinessResult<TVA> DonnerTVAParId(Guid dossierId, Guid tvaId);

        BusinessResult<TVA> DonnerTVAParCode(Guid dossierId, Guid exerciceId, string tvaCode, short tailleNoCompte, bool depuisEtalon);

        /// <summary>
        /// Takes the model identifier together with the code to check, and returns the answer as a
        /// boolean.
        /// </summary>
        BusinessResult<bool> ModeleEcritureCodeExistant(Guid dossierId, Guid modeleId, string codeModele);

        BusinessResult<IEnumerable<Axe>> DonnerListeAxe(Guid dossierId, Guid exerciceId);

        BusinessResult<Axe> DonnerAxeParId(Guid dossierId, Guid exerciceId, Guid axeId);

        /// <summary>
        /// Unlike the other code lookups, this one has no depuisEtalon flag.
        /// </summary>
        BusinessResult<Axe> DonnerAxeParCode(Guid dossierId, Guid exerciceId, string codeAxe);

        BusinessResult<Activite> DonnerActiviteParCode(Guid dossierId, Guid exerciceId, CodeActivite codeActivite, bool depuisEtalon);

        BusinessResult<Quantite> DonnerQuantiteParId(Guid dossierId, Guid exerciceId, Guid quantiteId);

        BusinessResult<Quantite> DonnerQuantiteParCode(Guid dossierId, Guid exerciceId, string codeQuantite, bool depuisEtalon);
    }
}
