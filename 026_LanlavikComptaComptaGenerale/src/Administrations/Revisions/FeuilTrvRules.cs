using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Restitutions.Editions;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Static rules for review worksheets: default values at creation, required-field and
    /// version-number checks, ownership and status rights, display labels, paging limits and field
    /// lengths. Holds no state.
    /// </summary>
    public static class FeuilTrvRules
    {
        #region Comportement Création - Méthodes métier publiques

        /// <summary>
        /// Initialiser les valeurs par défaut d'une feuille de travail à créer.
        /// </summary>
        /// <param name="feuilleAInitialiser">Feuille à créer.</param>
        public static void InitialiserParDefautFeuilleACreer(FeuilleTravail feuilleAInitialiser)
        {
            if (feuilleAInitialiser == null)
                return;
            // A null worksheet is ignored without error. Otherwise the version list is replaced,
            // so a worksheet that already has versions is left with the single default one.
            feuilleAInitialiser.DateModification = DateTime.Now;
            feuilleAInitialiser.ListeVersion = new List<VersionFeuilTrv>() { ObtenirPremiereVersionACreerParDefaut() };
        }

        /// <summary>
        /// Initialiser les valeurs par défaut de la premiere version d'une feuille de travail à créer.
        /// </summary>
        /// <returns>version de la feuille à initialiser.</returns>
        private static VersionFeuilTrv ObtenirPremiereVersionACreerParDefaut()
        {
            // Every new worksheet starts at version "1.00", in creation, so its first version can
            // still be edited under EstVersionFeuilleModifiableSelonStatut.
            VersionFeuilTrv version = new VersionFeuilTrv
            {
                Numero = "1.00",
                Statut = StatutVersionProgTravail.Developpement
            };
            return version;
        }

        /// <summary>
        /// Initialiser les valeurs par défaut d'un élément InfoVersionFeuilTrvEdition à créer.
        /// </summary>
        /// <returns>Entité InfoVersionFeuilTrvEdition initialisée.</returns>
        public static InfoVersionFeuilTrvEdition ObtenirEntiteInfoEditionParDefaut()
        {
            InfoVersionFeuilTrvEdition infoVersionFeuilTrvEdition = new InfoVersionFeuilTrvEdition
            {
                TypeEdition = TypeForme.GrandLivre,
                Forme = new IdentificationForme()
            };
            // The form type is copied from the edition type so that the pair passes the type check
            // in VerifierCoherenceVersionEdition.
            infoVersionFeuilTrvEdition.Forme.TypeForme = infoVersionFeuilTrvEdition.TypeEdition;
            // A fresh Id is made on each call, so two default entities never share a form Id.
            infoVersionFeuilTrvEdition.Forme.Id = Guid.NewGuid();
            // No criteria by default; the caller must not assume a non-null list.
            infoVersionFeuilTrvEdition.Criteres = null;
            return infoVersionFeuilTrvEdition;
        }

        /// <summary>
        /// Initialiser les valeurs par défaut d'un élément InfoVersionFeuilTrvTableur à créer.
        /// </summary>
        /// <returns>Entité InfoVersionFeuilTrvTableur initialisée.</returns>
        public static InfoVersionFeuilTrvTableur ObtenirEntiteInfoTableurParDefaut()
        {
            var infoVersionFeuilTrvTableur = new InfoVersionFeuilTrvTableur
            {
                EstProtege = false,
                EstAutoriseAjoutFeuille = false,
                EstAutoriseAjoutLigne = false,
                Tableur = null
            };
            return infoVersionFeuilTrvTableur;
        }

        /// <summary>
        /// Complète une feuille à créer 
        /// </summary>
        /// <param name="feuille">la feuille à compléter</param>
        public static void CompleterFeuilleACreer(FeuilleTravail feuille)
        {
            // Also set in InitialiserParDefautFeuilleACreer; calling this refreshes the timestamp
            // to the time of completion.
            feuille.DateModification = DateTime.Now;
            // Replaces any existing activation list, so the worksheet ends up active on its
            // creation domain only.
            feuille.ListeEtatActivation = new List<ActivationFeuilTrv>();
            ActivationFeuilTrv etatActivationAjoute = new ActivationFeuilTrv
            {
                DomaineActivationId = feuille.DomaineId,
                EstActifSurDomaine = true
            }; // L'état d'activation de la feuille est actif sur le domaine de création de la feuille.

            feuille.ListeEtatActivation.Add(etatActivationAjoute);

            // Only edition and spreadsheet worksheets get per-type version data; any other type
            // gets none.
            switch (feuille.TypeFeuille)
            {
                case TypeFeuilTrv.Edition:
                    // Assumes ListeVersion already holds the first version, as
                    // InitialiserParDefautFeuilleACreer sets up; otherwise index 0 throws.
                    feuille.ListeVersion[0].InfoEdition = ObtenirEntiteInfoEditionParDefaut();
                    // The edition info is tied to the version by Id, so the version Id must be set
                    // before this call; if it is set later, VersionId keeps the old value.
                    feuille.ListeVersion[0].InfoEdition.VersionId = feuille.ListeVersion[0].Id;
                    break;
                case TypeFeuilTrv.Tableur:
                    feuille.ListeVersion[0].InfoTableur = ObtenirEntiteInfoTableurParDefaut();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Vérification des données obligatoire de la feuille :
        /// Code obligatoire
        /// Libellé obligatoire
        /// Numéro de version obligatoire
        /// </summary>
        /// <param name="feuille">Feuille de travail</param>
        /// <returns>Les éventuelles erreurs</returns>
        public static BusinessResult VerifierDonneesObligatoiresFeuille(FeuilleTravail feuille)
        {
            BusinessResult result = new BusinessResult();

            // Null and empty count as missing, but a code made of spaces passes. Length limits
            // (LongueurMaxCodeFeuille and the others) are not checked here.
            if (string.IsNullOrEmpty(feuille.Code))
            {
                result.AddError(() => feuille.Code, BusinessErrorKindsCompta.Common.DonneeObligatoire,
                    "ComptaGenerale.Administrations.Revisions.CreationFeuilTrvForm.MessageErreurCodeObligatoire");
            }
            if (string.IsNullOrEmpty(feuille.Libelle))
            {
                result.AddError(() => feuille.Libelle, BusinessErrorKindsCompta.Common.DonneeObligatoire,
                    "ComptaGenerale.Administrations.Revisions.CreationFeuilTrvForm.MessageErreurLibelleObligatoire");
            }

            // Every version is checked, not only the first; an empty number adds one error per
            // version. ListeVersion must not be null.
            foreach (VersionFeuilTrv version in feuille.ListeVersion)
            {
                if (string.IsNullOrEmpty(version.Numero))
                {
                    result.AddError(() => version.Numero, BusinessErrorKindsCompta.Common.DonneeObligatoire,
                        "ComptaGenerale.Administrations.Revisions.CreationFeuilTrvForm.MessageErreurNumeroObligatoire");
                }
            }
            return result;
        }

        /// <summary>
        /// Vérifie que la version d'edition est cohérente, au niveau de son code forme.
        /// </summary>
        /// <param name="infoEditionVersion">Information de la version</param>
        /// <returns>Les éventuelles erreurs</returns>
        public static BusinessResult VerifierCoherenceVersionEdition(InfoVersionFeuilTrvEdition infoEditionVersion)
        {
            BusinessResult result = new BusinessResult();

            IdentificationForme forme = infoEditionVersion.Forme;
            // The form must not be null. An empty form code is reported alone; the type mismatch
            // is only tested once a code is present.
            if (string.IsNullOrEmpty(infoEditionVersion.Forme.CodeForme))
            {
                result.AddError(() => forme.CodeForme, BusinessErrorKindsCompta.Common.DonneeObligatoire,
                    "ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.ErreurCodeFormeVide");
            }
            else if (infoEditionVersion.TypeEdition != infoEditionVersion.Forme.TypeForme)
            {
                result.AddError(() => forme.CodeForme, BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                    "ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.ErreurCoherenceTypeForme");
            }

            return result;
        }

        /// <summary>
        /// Vérifie la cohérence des versions dont le numéro n'est pas vide et différent d'une fwuille à l'autre
        /// </summary>
        /// <param name="noVersionDest">numéro de la version</param>
        /// <param name="listVersionFeuilTrv">liste des versions</param>
        /// <returns>Les éventuelles erreurs</returns>
        public static BusinessResult VerificationNumeroVersion(string noVersionDest, List<VersionFeuilTrv> listVersionFeuilTrv)
        {
            BusinessResult result = new BusinessResult();

            if (string.IsNullOrEmpty(noVersionDest))
            {
                result.AddError(() => noVersionDest, BusinessErrorKindsCompta.Revisions.ErreurNumeroVersionFeuilTrvObligatoire,
                        BusinessErrorResCompta.Revisions.NumeroVersionFeuilTrvObligatoire);
            }
            else if (listVersionFeuilTrv.Exists(x => string.Equals(x.Numero, noVersionDest)))
            {
                result.AddError(() => noVersionDest, BusinessErrorKindsCompta.Revisions.ErreurNumeroVersionFeuilTrvDejaExistant,
                        BusinessErrorResCompta.Revisions.NumeroVersionFeuilTrvDejaExistant);
            }
            return result;
        }

        #endregion Comportement Création - Méthodes métier publiques

        #region méthodes de gestion des droits

        /// <summary>
        /// Vérifie si un utilisateur peut modifier ou dupliquer une version de feuille de travail.
        /// </summary>
        /// <param name="utilisateurPerimetreId">id du périmètre de l'utilisateur</param>
        /// <param name="feuillePerimetreId">id du périmètre de la feuille</param>
        /// <param name="statutVersion">statut de la version</param>
        /// <returns>true si l'utilisateur peut modifier la feuille, false s'il ne le peut pas.</returns>
        public static bool EstVersionFeuilleModifiableParUtilisateur(Guid utilisateurPerimetreId, Guid feuillePerimetreId, StatutVersionProgTravail statutVersion)
        {
            // Ownership is checked first, and the status is only looked at for the owner; both
            // must hold.
            bool estModifiableParUtilisateur = EstFeuilleModifiableParUtilisateur(utilisateurPerimetreId, feuillePerimetreId);

            if (estModifiableParUtilisateur)
                estModifiableParUtilisateur = EstVersionFeuilleModifiableSelonStatut(statutVersion);
            return estModifiableParUtilisateur;
        }

        /// <summary>
        /// Vérifie si une feuille est autorisée pour l'utilisateur.
        /// </summary>
        /// <param name="feuillePerimetreId">id du périmètre de la feuille</param>
        /// <param name="listePerimetreAutorise">liste des périmètre autorisé</param>
        /// <returns>true si l'utilisateur peut voir la feuille, false s'il ne le peut pas.</returns>
        public static bool EstFeuilleDomaineAutorisePourUtilisateur(Guid feuillePerimetreId, List<Guid> listePerimetreAutorise)
        {
            // A plain membership test: an empty authorised list hides every worksheet.
            if (listePerimetreAutorise.Contains(feuillePerimetreId))
                return true;
            return false;
        }

        /// <summary>
        /// Vérifie si un utilisateur peut modifier la feuille de travail.
        /// </summary>
        /// <param name="utilisateurPerimetreId">id du périmètre de l'utilisateur</param>
        /// <param name="feuillePerimetreId">id du périmètre de la feuille</param>
        /// <returns>true si l'utilisateur peut modifier la feuille, false s'il ne le peut pas.</returns>
        public static bool EstFeuilleModifiableParUtilisateur(Guid utilisateurPerimetreId, Guid feuillePerimetreId)
        {
            return EstUtilisateurProprietaireFeuille(utilisateurPerimetreId, feuillePerimetreId);
        }
     
        /// <summary>
        /// Vérifie si un utilisateur est propriétaire de la feuille.
        /// </summary>
        /// <param name="utilisateurPerimetreId">id du périmètre de l'utilisateur</param>
        /// <param name="feuillePerimetreId">id du périmètre de la feuille</param>
        /// <returns>true si l'utilisateur est propriétaire de la feuille, false s'il ne l'est pas.</returns>
        public static bool EstUtilisateurProprietaireFeuille(Guid utilisateurPerimetreId, Guid feuillePerimetreId)
        {
            // Owner means the user and the worksheet have the same scope Id; there is no other
            // role here.
            return GuidHelper.IsEqual(utilisateurPerimetreId, feuillePerimetreId);
        }

        /// <summary>
        /// Vérifie si une version d'une feuille de travail peut être modifiée en fonction de son statut.
        /// </summary>
        /// <param name="statutVersion">statut de la version.</param>
        /// <returns>true si on peut modifier la version, false sinon.</returns>
        public static bool EstVersionFeuilleModifiableSelonStatut(StatutVersionProgTravail statutVersion)
        {
            // Only versions in creation or in test can be edited or duplicated; versions in
            // production, archived or unused are read-only.
            return statutVersion == StatutVersionProgTravail.Developpement || statutVersion == StatutVersionProgTravail.Test;
        }

        #endregion methodes de gestion des droits

        #region méthodes pour affichage

        /// <summary>
        /// Créé un libéllé de la feuille de travail sélectionnée pour le copier vers d'autres.
        /// </summary>
        /// <param name="feuilTrv">la feuille de travail sélectionnée pour la copier vers les autres.</param>
        /// <param name="perimetre">le libellé da périmètre de la feuille de travail sélectionnée pour le copier vers les autres.</param>
        /// <returns>Le libéllé de la feuille de travail sélectionnée pour le copier vers les autres.</returns>
        public static string CreerLibelleFeuilTrvACopier(FeuilleTravail feuilTrv, string perimetre)
        {
            // A null worksheet gives an empty label. A null code, label or scope prints as
            // nothing, leaving " - " separators such as "C1 -  - P".
            return feuilTrv != null ? feuilTrv.Code + " - " + feuilTrv.Libelle + " - " + perimetre : string.Empty;
        }

        /// <summary>
        /// Créé le libellé de la feuille de travail avec son code et son libellé.
        /// </summary>
        /// <param name="feuilTrv">La feuille de travail à afficher</param>
        /// <returns>le libellé de la feuille</returns>
        public static string CreerLibelleFeuilTrv(FeuilleTravail feuilTrv)
        {
            return feuilTrv != null ? feuilTrv.Code + " - " + feuilTrv.Libelle : string.Empty;
        }

        /// <summary>
        /// Obtient le statut d'une nouvelle version de la feuille de travail en création. 
        /// </summary>
        /// <returns>le statut obtenu de la nouvelle version.</returns>
        public static StatutVersionProgTravail ObtientStatutNouvelleVersion()
        {
            // Worksheets use the same new-version status rule as work programs, so a change there
            // applies here too.
            return ProgTravailRules.ObtientStatutNouvelleVersion();
        }

        /// <summary>
        /// Incrémente le numéro de version.
        /// </summary>
        /// <param name="numeroVersionSource">le numéro de version à incrémenter.</param>
        /// <param name="listeNumerosExistants">la liste des numéros de version existantes.</param>
        /// <returns>le numéro de version incrémenté.</returns>
        public static string IncrementerNumeroVersion(string numeroVersionSource, List<string> listeNumerosExistants)
        {
            // Numbering follows the work-program rule; listeNumerosExistants is passed on as is.
            return ProgTravailRules.IncrementerNumeroVersion(numeroVersionSource, listeNumerosExistants);
        }

        /// <summary>
        /// Créer un message d'erreur de suppression de feuille de travail.
        /// </summary>
        /// <param name="listeInfoSuppressionFeuil">la liste de suppression de feuille.</param>
        /// <param name="dicoPerimetres">la liste des périmètres.</param>
        /// <returns>le libellé du message d'erreur.</returns>
        public static string CreerMessageErreurSuppressionFeuil(List<InfoSuppressionFeuilTrv> listeInfoSuppressionFeuil, 
            Dictionary<Guid, string> dicoPerimetres)
        {
            StringBuilder messageErreur = new StringBuilder();

            foreach (InfoSuppressionFeuilTrv infoSuppressionFeuil in listeInfoSuppressionFeuil)
            {
                // A scope missing from the dictionary leaves perimetreLibelle null, so that field
                // prints empty and the line is still written.
                dicoPerimetres.TryGetValue(infoSuppressionFeuil.ProgTrvPerimetreId, out string perimetreLibelle);
                // One line per deletion block, fields split by "; " and ended by ". \n". An empty
                // list gives an empty string.
                messageErreur.AppendFormat("{0}; {1}; {2}; {3}; {4}. \n", infoSuppressionFeuil.ProgTrvCode,
                                                                          perimetreLibelle,
                                                                          infoSuppressionFeuil.ProgTrvVersionNumero,
                                                                          infoSuppressionFeuil.ProgTrvBrancheCode,
                                                                          infoSuppressionFeuil.ProgTrvBrancheLibelle);
            }

            return messageErreur.ToString();
        }

        /// <summary>
        /// Renvoie la liste des types de forme à exclure
        /// </summary>
        /// <returns>Liste des types de forme</returns>
        public static List<TypeForme> ObtenirListeTypeFormeExclu()
        {
            // Form types that cannot be chosen for a worksheet; removing FormeFeuilleTravail would
            // let users see worksheet forms.
            List<TypeForme> listTypeForme = new List<TypeForme>() {
                TypeForme.FormeFeuilleTravail,  // pour que les utilisateurs n'aient pas le droit de voir les formes des feuilles de travail.
                TypeForme.Balance,
                TypeForme.BalAgee,
                TypeForme.FormeCarnetImpression,
                TypeForme.FormeContreParties
            };

            return listTypeForme;
        }

        /// <summary>
        /// Construit la diffusion des paramètres d'une feuille de travail.
        /// </summary>
        /// <param name="feuille">la feuille de travail.</param>
        /// <returns>diffusion de paramétrage de la feuille de travail.</returns> 
        public static DiffusionParametrageFeuilTrv ConstruireDiffusionParametrageFeuilTrv(FeuilleTravail feuille)
        {
            return new DiffusionParametrageFeuilTrv()
            {
                Code = feuille.Code,
                Libelle = feuille.Libelle,
                PerimetreId = feuille.PerimetreId,
                Id = feuille.Id,
                DomaineId = feuille.DomaineId,
                DateMAJ = feuille.DateModification,
                EstActif = feuille.ListeEtatActivation.Exists(ea => ea.EstActifSurDomaine),
                IdFonctionnel = feuille.IdFonctionnel,
                TypeFeuille = feuille.TypeFeuille
            };
        }
        #endregion méthodes pour affichage


        #region paginations

        /// <summary>
        /// Obtient la limite du nombre de ligne à ramener par la requête
        /// </summary>
        private static int LimitePaginationChargementSansClasseur
        {
            get
            {
                return 100;
            }
        }

        /// <summary>
        /// Obtient la limite du nombre de ligne à ramener par la requête
        /// </summary>
        private static int LimitePaginationChargementAvecClasseur
        {
            get
            {
                return 10;
            }
        }

        /// <summary>
        /// Obtient la limite du nombre de ligne à ramener à la fois
        /// </summary>
        /// <returns>Nombre maximum de ligne à ramener</returns>
        public static int ObtenirLimitePagination(bool chargementAvecClasseur)
        {
            // With a workbook only 10 rows per page, against 100 without, so that fewer rows come
            // back per call when a workbook is loaded.
            if (chargementAvecClasseur)
                return LimitePaginationChargementAvecClasseur;
            else
                return LimitePaginationChargementSansClasseur;
        }

        /// <summary>
        /// Obtient la limite de taille du fichier DbFile à ramener à la fois
        /// </summary>
        /// <returns>Limite du fichier</returns>
        public static int ObtenirLimiteTaillePagination(bool chargementAvecClasseur)
        {
            // The 0 returned without a workbook means "no size limit" to
            // EstLimitePaginationAtteinte, not "nothing may be loaded".
            if (chargementAvecClasseur)
                return 400000;
            else
                return 0;
        }

        /// <summary>
        /// Détermine si limite de pagination est atteinte
        /// </summary>
        /// <param name="nbLigne">Nombre de ligne déjà récupéré</param>
        /// <param name="nombreMaxLignesARamener">Nombre maximum de ligne à ramener</param>
        /// <param name="tailleActuelle">Taille totale de la réponse actuelle</param>
        /// <param name="tailleMax">Taille totale de la réponse maximum</param>
        /// <returns>return True si la limite est atteinte</returns>
        public static bool EstLimitePaginationAtteinte(int nbLigne, int nombreMaxLignesARamener, long tailleActuelle, long tailleMax)
        {
            // Stops on an exact row count, so nbLigne must be checked after each row; once past
            // nombreMaxLignesARamener this is never true again. A tailleMax of 0 turns the size
            // test off. Example: with a workbook, 10 rows or 400000 of size, whichever comes
            // first; without one, only 100 rows.
            return nbLigne == nombreMaxLignesARamener || (tailleMax != 0 && tailleActuelle >= tailleMax);
        }
        #endregion

        #region Longueurs max des champs
        /// <summary>
        /// Obtient la longueur maximale du code de la feuille (CO-7018)
        /// </summary>
        public static int LongueurMaxCodeFeuille
        {
            get { return 30; }
        }

        /// <summary>
        /// Obtient la longueur maximale du libelle de la feuille (CO-7018)
        /// </summary>
        public static int LongueurMaxLibelleFeuille
        {
            get { return 80; }
        }

        /// <summary>
        /// Obtient la longueur maximale du numero de version de la feuille (CO-7018)
        /// </summary>
        public static int LongueurMaxNumeroVersion
        {
            get { return 30; }
        }
        #endregion

        #region Contrôle changement statut
        /// <summary>
        /// Vérifie si le changement de statut est autorisé
        /// </summary>
        /// <param name="statutOrigine">Statut d'origine</param>
        /// <param name="statutNouveau">Nouveau statut</param>
        /// <returns>Vrai si changement autorisé sinon retour un éventuel message d'erreur</returns>
        public static bool EstChangementStatutAutorise(StatutVersionProgTravail statutOrigine, StatutVersionProgTravail statutNouveau)
        {
            // Si pas de changement, inutile d'aller plus loin
            if (statutOrigine == statutNouveau)
                return true;

            // Par défaut le changement est interdit, on controle juste si il est autorisé
            bool estChangementAutorise = false;

            // Allowed transitions, keyed by target status: EnProduction to ArchiveUtilisee;
            // EnCoursDeTest or ArchiveUtilisee to EnCoursDeCreation; EnCoursDeCreation or
            // ArchiveUtilisee to EnCoursDeTest; any of those three to EnProduction. PasUtilisee
            // and any other target are always refused, except when the status does not change.
            switch (statutNouveau)
            {
                case StatutVersionProgTravail.ArchiveUtilisee:
                    estChangementAutorise = (statutOrigine == StatutVersionProgTravail.EnProduction);
                    break;

                case StatutVersionProgTravail.Developpement:
                    estChangementAutorise = PeutPasserAuStatutEnCours(statutOrigine);
                    break;

                case StatutVersionProgTravail.EnProduction:
                    estChangementAutorise = PeutPasserAuStatutEnProduction(statutOrigine);
                    break;

                case StatutVersionProgTravail.Test:
                    estChangementAutorise = PeutPasserAuStatutEnTest(statutOrigine);
                    break;

                case StatutVersionProgTravail.PasUtilisee:
                default:
                    break;
            }

            return estChangementAutorise;
        }

        /// <summary>
        /// Vérifie si l'utilisateur a le droit de modifier le statut
        /// </summary>
        /// <param name="utilisateurPerimetreId">Périmètre de l'utilisateur</param>
        /// <param name="feuillePerimetreId">Périmètre de la feuille</param>
        /// <returns>Vrai si le changement est autorisé</returns>
        public static bool EstChangementStatutAutorise(Guid utilisateurPerimetreId, Guid feuillePerimetreId)
        {
            // Only the owning scope may change a status, the same rule as for editing.
            return EstUtilisateurProprietaireFeuille(utilisateurPerimetreId, feuillePerimetreId);
        }

        /// <summary>
        /// Vérifie si le statut actuel permet de passer au statut : En cours de création
        /// </summary>
        /// <param name="statutActuel">Statut courant</param>
        /// <returns>Vrai si on peut passer au statut en cours de création</returns>
        public static bool PeutPasserAuStatutEnCours(StatutVersionProgTravail statutActuel)
        {
            return statutActuel.Equals(StatutVersionProgTravail.Test) || statutActuel.Equals(StatutVersionProgTravail.ArchiveUtilisee);
        }

        /// <summary>
        /// Vérifie si le statut actuel permet de passer au statut : En cours de test
        /// </summary>
        /// <param name="statutActuel">Statut courant</param>
        /// <returns>Vrai si on peut passer au statut en cours de test</returns>
        public static bool PeutPasserAuStatutEnTest(StatutVersionProgTravail statutActuel)
        {
            return statutActuel.Equals(StatutVersionProgTravail.Developpement) || statutActuel.Equals(StatutVersionProgTravail.ArchiveUtilisee);
        }

        /// <summary>
        /// Vérifie si le statut actuel permet de passer au statut : En production
        /// </summary>
        /// <param name="statutActuel">Statut courant</param>
        /// <returns>Vrai si on peut passer au statut en production</returns>
        public static bool PeutPasserAuStatutEnProduction(StatutVersionProgTravail statutActuel)
        {
            return statutActuel.Equals(StatutVersionProgTravail.Test) ||
                   statutActuel.Equals(StatutVersionProgTravail.Developpement) ||
                   statutActuel.Equals(StatutVersionProgTravail.ArchiveUtilisee);
        }
        #endregion

        #region Détection de doublons
        /// <summary>
        /// Permet d'obtenir l'autre version de la feuille (si il en existe une) qui a le statut de recherche.
        /// </summary>
        /// <param name="versionReferenceId">Id d'une version pour l'exclure de la recherche</param>
        /// <param name="listeVersion">Liste des versions</param>
        /// <param name="statutRecherche">Statut recherche</param>
        /// <returns>Autre version au statut de recherche, si non trouvé nul</returns>
        public static VersionFeuilTrv ObtenirAutreVersionAuMemeStatut(Guid versionReferenceId, List<VersionFeuilTrv> listeVersion, StatutVersionProgTravail statutRecherche)
        {
            VersionFeuilTrv versionAvecStatutTrouvee = null;
            // With an empty reference Id no version can be left out, so the search is skipped and
            // null is returned, even when a version with that status exists.
            if (!GuidHelper.IsNullOrEmpty(versionReferenceId))
            {
                // Returns the first match only; if several other versions share statutRecherche,
                // the rest are ignored. A status match is enough, since the reference version is
                // left out by its Id.
                versionAvecStatutTrouvee = listeVersion.Find(item => ((item.Statut == statutRecherche) && (!GuidHelper.IsEqual(item.Id, versionReferenceId))));
            }

            return versionAvecStatutTrouvee;
        }

        /// <summary>
        /// Détermine le statut qui sera utilisé si l'autre version qui existe déjà dans la même
        /// famille doit être remplacée.
        /// </summary>
        /// <returns>nouveau satut a mettre sur l'autre version</returns>
        private static StatutVersionProgTravail ObtenirStatutRemplacementVersionExistanteAuStatutEnProduction()
        {
            return StatutVersionProgTravail.ArchiveUtilisee;
        }

        /// <summary>
        /// Détermine le statut qui sera utilisé si l'autre version qui existe déjà dans la même
        /// famille doit être remplacée.
        /// </summary>
        /// <returns>nouveau satut a mettre sur l'autre version</returns>
        private static StatutVersionProgTravail ObtenirStatutRemplacementVersionExistanteAuStatutEnTest()
        {
            return StatutVersionProgTravail.Developpement;
        }

        /// <summary>
        /// Détermine le statut qui sera utilisé pour remplacer le statut d'une
        /// autre version de la même feuille.
        /// </summary>
        /// <param name="versionExistante">version existante</param>
        /// <returns>nouveau satut a mettre sur l'autre version</returns>
        public static StatutVersionProgTravail ObtenirStatutRemplacementVersion(VersionFeuilTrv versionExistante)
        {
            StatutVersionProgTravail nouveauStatut;
            // Replacing a version in production archives it, and replacing one in test returns it
            // to creation. Any other status is kept as is, so the caller cannot tell "no change"
            // from a real replacement just from the result.
            if (versionExistante.Statut == StatutVersionProgTravail.EnProduction)
            {
                nouveauStatut = ObtenirStatutRemplacementVersionExistanteAuStatutEnProduction();
            }
            else if (versionExistante.Statut == StatutVersionProgTravail.Test)
            {
                nouveauStatut = ObtenirStatutRemplacementVersionExistanteAuStatutEnTest();
            }
            else
            {
                nouveauStatut = versionExistante.Statut;
            }
            return nouveauStatut;
        }
        #endregion

    }
}
