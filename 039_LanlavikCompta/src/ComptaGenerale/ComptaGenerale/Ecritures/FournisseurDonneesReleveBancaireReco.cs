using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Fournisseur de données permettant à la reconnaissance d'écritures de faire des appels au serveur quelconque
    /// </summary>
    public class FournisseurDonneesReleveBancaireReco : BusinessDataProviderBase, IFournisseurDonneesReleveBancaireReco, IFournisseurDonneesReleveBancaireReconnaissance
    {
        /// <summary>
        /// Codes of accounts the user declined to create. It is filled lazily and lives as long as
        /// this provider instance, so a declined code is not asked about again.
        /// </summary>
        private List<string> _listeCompteNonCree;

        /// <summary>
        /// permet savoir ce que l'on fait lors des appels aux techniques de saisie + écriture de persistence.
        /// </summary>
        public EcritureStrategieBase strategie { get; set; }


        /// <summary>
        /// Resolved through InstanceFor on every access rather than cached in a field.
        /// </summary>
        private CompteDataProvider CompteDataProvider
        {
            get
            {
                return InstanceFor<CompteDataProvider>(CompteDataProvider.Description);
            }
        }

        private TVADataProvider TVADataProvider
        {
            get
            {
                return InstanceFor<TVADataProvider>(TVADataProvider.Description);
            }
        }


        /// <summary>
        /// Initialise un mouvement dans une écriture. Il s'agit le plus souvent de récupérér des valeurs par défaut
        /// </summary>
        /// <param name="ecriture"></param>
        /// <param name="nouveauMouvement"></param>
        /// <param name="tailleNumeroCompte"></param>
        /// <returns></returns>
        public BusinessResult InitialiserMouvement(EcritureUI ecriture, MouvementUI nouveauMouvement, short tailleNumeroCompte)
        {
            // Both overloads pass the same fixed flags and the Ecritures label context, so the two
            // entry points initialise a movement identically.
            BusinessResult resultat = strategie.InitialiserMouvement(nouveauMouvement, null, ecriture, tailleNumeroCompte,false, true, null, false, ContexteLibelleAuto.Ecritures);
            return resultat;
        }

        /// <summary>
        /// Initialise un mouvement dans une écriture. Il s'agit le plus souvent de récupérér des valeurs par défaut
        /// </summary>
        /// <param name="ecriture"></param>
        /// <param name="nouveauMouvement"></param>
        /// <param name="tailleNumeroCompte"></param>
        /// <returns></returns>
        public BusinessResult InitialiserMouvement(IRepresentationEcriture ecriture, IRepresentationMouvement nouveauMouvement, short tailleNumeroCompte)
        {
            // The representation objects are converted to MouvementUI and EcritureUI first,
            // because the strategy only accepts those types.
            BusinessResult resultat = strategie.InitialiserMouvement(SaisieReleveBancaireModule.TransformerRepresentationMouvementEnMouvementUI(nouveauMouvement)
                                                                    , null
                                                                    , SaisieReleveBancaireModule.TransformerRepresentationEcritureEnEcritureUI(ecriture)
                                                                    , tailleNumeroCompte
                                                                    , false, true, null, false
                                                                    , ContexteLibelleAuto.Ecritures);
            return resultat;
        }
        /// <summary>
        /// Récupèrer les libellés automatique en fonction d'un id de domaine, id de dossier, contexte
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="contexteChargement"></param>
        /// <returns></returns>
        public BusinessResult<List<LibelleAutomatique>> DonnerLibellesAutomatiquesDossierEtalon(Int32 domaineId, Guid dossierId, ContexteLibelleAuto contexteChargement)
        {
            // The loader name says the dossier and reference (étalon) lists come back in reverse
            // order; callers that depend on priority rely on that order.
            BusinessResult<List<LibelleAutomatique>> resultat = LibelleAutomatiqueHelper.ChargerListeLibelleAutomatiqueDossierEtEtalonOrdreInverse(domaineId, dossierId, contexteChargement);
            return resultat;
        }
        /// <summary>
        /// renvoyé le compte comptable dont l'id est fourni en paramètre
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="idCompte"></param>
        /// <returns></returns>
        public BusinessResult<Compte> DonnerCompteParId(Guid dossierId, Guid exerciceId, Guid idCompte)
        {
            BusinessResult<Compte> resultat = CompteDataProvider.ChargerCompteParId(dossierId, exerciceId, idCompte);
            return resultat;
        }
        /// <summary>
        /// renvoyé le compte comptable dont le code est fourni en paramètre
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="codeCompte"></param>
        /// <returns></returns>
        public BusinessResult<Compte> DonnerCompteParCode(Guid dossierId, Guid exerciceId, string codeCompte, short tailleNoCompte)
        {
            // A code that cannot be loaded or created leads to the creation prompt below. This
            // method can therefore open modal dialogs and must be called from the UI thread.
            BusinessResult<Compte> resultat = CompteDataProvider.ChargerCreerCompteParNumero(dossierId, exerciceId, codeCompte, tailleNoCompte);
            if (!resultat.IsSuccess)
            {
                // The failure is reset to the DonneeIntrouvable kind before the prompt, so a
                // caller sees "not found" whatever the underlying error was.
                resultat.Clear(BusinessErrorKindsCompta.Common.DonneeIntrouvable);
                if (_listeCompteNonCree == null)
                {
                    _listeCompteNonCree = new List<string>();
                }
                // A code declined once is never offered again for this instance. A code the user
                // accepted is not recorded, so it is asked about again if it still fails on a
                // later call.
                if (!_listeCompteNonCree.Contains(codeCompte))
                {
                    if (Lanlavik.Windows.DialogBox.Confirm("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.Lookups.QuestionCreationCompte", codeCompte) == MessageBoxResult.OK)
                    {
                        // The account comes from the modal creation form. The result was cleared
                        // as a not-found error just above, so callers should check Value as well
                        // as IsSuccess.
                        resultat.Value = new SaisieParametragePCForm().CreerCompteModale(codeCompte);
                    }
                    else
                    {
                        // Only a refusal is recorded. With the list it stops the same code
                        // prompting on every keystroke or row that looks it up.
                        _listeCompteNonCree.Add(codeCompte);
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Renvoie la TVA dont l'id est fourni en paramètre
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="idTVA"></param>
        /// <returns></returns>
        public BusinessResult<TVA> DonnerTVAParId(Guid dossierId, Guid idTVA)
        {
            BusinessResult<TVA> resultat = TVADataProvider.ChargerTVA(dossierId, idTVA);
            return resultat;
        }
        /// <summary>
        /// renvoyé les informations pour le paramétrage de la saisie de relevé
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        public BusinessResult<ParamSaisieReleveBancaire> DonnerParamSaisieReleveBancaire(Guid dossierId)
        {
            // Loaded for the current company and user from the default UI context, not for
            // dossierId, and filtered by the bank-statement strategy's entry rules.
            BusinessResult<ParamSaisieReleveBancaire> resultat = InstanceFor<ParamSaisieReleveBancaireDataProvider>(ParamSaisieReleveBancaireDataProvider.DescriptionReleveBancaire)
                .ChargerParamSaisieReleveBancaire(EntreeComptaUIContext.DefaultContext.IdEntreprise, EntreeComptaUIContext.DefaultContext.UtilisateurId, InstanceFor<ReleveBancaireEcriStrategie>(ReleveBancaireEcriStrategie.StrategieDescription).ReleveBancaireEcritureRules);

            return resultat;
        }
        /// <summary>
        /// renvoyé la catégorie correspondant à un libellé automatique en fonction des critere renseigné
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="critere"></param>
        /// <param name="utiliseCategorieDetectee"></param>
        /// <param name="rapatrieCategorieSiNecessaire"></param>
        /// <returns></returns>
        public BusinessResult<Guid?> TrouveCorrespondanceCategorie(Int32 domaineId, Guid dossierId, LibelleAutomatique critere, bool utiliseCategorieDetectee, bool rapatrieCategorieSiNecessaire)
        {
            // The two flags are passed straight through. Whether a detected category is used or
            // fetched into the dossier is decided by the category provider.
            BusinessResult<Guid?> resultat = InstanceFor<CategorieDataProviderDossierCourant>(CategorieDataProviderDossierCourant.Description)
                                                .TrouveCorrespondanceCategorie(domaineId, dossierId, critere, utiliseCategorieDetectee, rapatrieCategorieSiNecessaire);
            return resultat;
        }


        /// <summary>
        /// retourne le dossier dont l'id est en paramètre
        /// </summary>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        public static BusinessResult<Dossier> DonnerDossierParId(Guid dossierId)
        {
            // Only the dossier header level is loaded, so detailed content is not present on the
            // returned Dossier.
            BusinessResult<Dossier> dossierVide = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(dossierId, NiveauContenuDossier.Entete);
            return dossierVide;
        }


        /// <summary>
        /// Lire l'utilisateur qui utilise cette saisie de relevé bancaire
        /// </summary>
        /// <param name="idUtilisateur">Identifiant de l'utilisateur à lire</param>
        /// <returns>Retourne la Business result de l'utilisateur</returns>
        public static BusinessResult<Utilisateur> LireUtilisateur(Guid idUtilisateur, ContenuUtilisateur contenue)
        {
            // idTiers is dereferenced with .Value with no check, so an unknown user id throws
            // InvalidOperationException instead of returning a failed result.
            Guid? idTiers = ServiceProviderHelper<IUtilisateursService>.Instance.LireUtilisateurIdPourTiersId(idUtilisateur).Value;
            BusinessResult<Utilisateur> result = ServiceProviderHelper<IUtilisateursService>.Instance.LireUtilisateur(idTiers.Value, contenue);
            return result;
        }


        /// <summary>
        /// Méthode retournant les préférences de la comptabilité collaborative
        /// </summary>
        /// <param name="entrepriseId"></param>
        /// <returns></returns>
        public BusinessResult<CO_PrefComptaCollaboratif> ChargerSynthesePreferenceValeur(Guid entrepriseId)
        {
            // The collaborative-preferences service is cast to the generic preference interface to
            // reach ChargerSynthesePreferenceValeur. The cast throws if the registered instance
            // does not implement it.
            return ((IPreferenceValeurService<CO_PrefComptaCollaboratif>)ServiceProviderHelper<IPrefComptaCollaboratifService>.Instance).ChargerSynthesePreferenceValeur(entrepriseId);
        }
    }
}
