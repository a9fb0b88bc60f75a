using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Controleurs;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.Transfer;
using Lanlavik.Progiciel.Data.PostalAddress;
using COMsg = Lanlavik.Compta.Common.COBusinessErrorKinds;
using Activite = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Activite;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Service de mise à niveau du format COFTW pour les comptes
    /// </summary>
    public class MiseANiveauFormatCOFTWCompte : MiseANiveauFormatCOFTWEchangePrestBase
    {
        #region Attributs
        /// <summary>
        /// The account row descriptors stay the same for the whole import. The tiers descriptors
        /// (_echangeTiers, _echangeTiersBQ) are recreated for each account in
        /// LigneTiersCOFTWVersEntiteTiers.
        /// </summary>
        private EchangeCOFTWCompte _echangeCOFTWCompte;
        private EchangeCOFTWAnaCpt _echangeCOFTWAnaCpt;
        private EchangeCompte _echangeCompte;
        private EchangeCptPerioVisa _echangeCptPerioVisa;
        private EchangeCOFTWTiers _echangeTiers;
        private EchangeCOFTWTiersBQ _echangeTiersBQ;
        private EchangeCompteBancaire _echangeCompteBQSansTiers;
        /// <summary>
        /// This list holds copies of the company's bank accounts. The tiers-less bank rows of every
        /// account line complete it, and it is written back to the container once, after all
        /// account rows are done.
        /// </summary>
        private List<CompteBancaire> _listeCompteBancaireTiersBQ;
        /// <summary>
        /// Account numbers queued for creation in the current container. Key and value are the same
        /// number. Because Dictionary.Add throws on a duplicate key, every path checks TryGetValue
        /// before adding.
        /// </summary>
        private Dictionary<string, string> _dicoCompteEnCoursAjout;
        private EchangeCptPerioCommentaire _echangeCptPerioCommentaire;
        /// <summary>
        /// Counts the accounts created from the template dossier in the current container. A
        /// notification reports it only when it is above zero.
        /// </summary>
        private int _cptCompteCreeDepuisEtalon;
        #endregion
        #region Constructeur
        /// <summary>
        /// Constructeur pour l'echange COFTW d'un compte
        /// </summary>
        /// <param name="fournisseur">Fournisseur de donnees échange</param>
        /// <param name="definition">Definition de l'echange format COFTW</param>
        /// <param name="fournisseurParamGen">Fournisseur de donnee Parametres Generaux</param>
        /// <param name="entrepotDonnees">Entrepot de donnees</param>
        public MiseANiveauFormatCOFTWCompte(IFournisseurDonneesEchangePrest fournisseur,
                                            DefinitionFormatCOFTWEchangePrest definition,
                                            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.IFournisseurDonneesParametresGeneraux fournisseurParamGen,
                                            EntrepotDonneesEchangePrest entrepotDonnees)
            : base(fournisseur, definition, entrepotDonnees)
        {
            // The constructor builds only the account, visa, comment, analytic and tiers-less bank
            // descriptors. The tiers descriptors are built per account, when tiers rows are read.
            this.FournisseurParamGen = fournisseurParamGen;
            this._echangeCOFTWCompte = new EchangeCOFTWCompte();
            this._echangeCompte = new EchangeCompte();
            this._echangeCptPerioVisa = new EchangeCptPerioVisa();
            this._echangeCptPerioCommentaire = new EchangeCptPerioCommentaire();
            this._echangeCOFTWAnaCpt = new EchangeCOFTWAnaCpt();
            this._echangeCompteBQSansTiers = new EchangeCompteBancaire();
        }
        #endregion

        #region Proprietes
        /// <summary>
        /// Fournisseur de données de Paramètres Généraux
        /// </summary>
        protected IFournisseurDonneesParametresGeneraux FournisseurParamGen { get; private set; }
        #endregion
        #region Méthodes

        /// <summary>
        /// Méthode d'exécution de la mise à niveau du format COFTW sur le conteneur compte
        /// </summary>
        /// <param name="conteneur">Conteneur de données à mettre à niveau</param>
        /// <returns >Un BusinessResult contentant d'éventuels messages d'erreur et d'informations</returns>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            return ConteneurCompteVersEntiteCompte(conteneur);
        }

        /// <summary>
        /// Méthode permettant de mettre à niveau le conteneur Compte
        /// </summary>
        /// <param name="conteneur">conteneur compte</param>
        /// <returns>BusinessResult avec d'éventuel errreur, et la liste des comptes Pnes (identifiant déjà existant)</returns>
        private BusinessResult ConteneurCompteVersEntiteCompte(IDataTransferContainer conteneur)
        {
            // This result collects the messages of every account row. One failing row does not
            // stop the rows after it.
            BusinessResult res = new BusinessResult();

            if (conteneur != null)
            {
                // Holds the ids of accounts whose row ended in failure. At the end they are turned
                // into rejected line positions.
                List<Guid> listeIdCpteComplPne = new List<Guid>();
                // The duplicate detection is reset for each container, so it only spans the rows
                // of this container.
                _dicoCompteEnCoursAjout = new Dictionary<string, string>();

                // The tiers dictionary lives on the shared data store and is created only when
                // absent. Tiers queued by earlier containers stay visible, so the same code and
                // role are not created twice.
                if (EntrepotDonnees.DicoTiersEnCoursAjout == null)
                {
                    EntrepotDonnees.DicoTiersEnCoursAjout = new Dictionary<Tuple<string, EnumRoleTiers>, ConteneurSaisieTiers>();
                }

                BusinessResult<List<ConteneurSaisieTiers>> dicoTiersCompte;

                // If the check fails, the import behaves as if no template dossier existed. The
                // error is still merged into the result.
                BusinessResult<bool> res2 = Fournisseur.ExisteDossierEtalonPourRole(Definition.DossierId, RoleEtalon.Comptes);
                res.Merge(res2);
                bool existeDossierEtalon = res2.IsSuccess && res2.Value;

                _listeCompteBancaireTiersBQ = new List<CompteBancaire>();
                // Bank accounts without tiers are only handled when the dossier is linked to a
                // company.
                if (Definition.EntrepriseId.IsNotNullOrEmpty())
                {
                    BusinessResult<List<CompteBancaire>> listeCompteBq = Fournisseur.DonnerListeCompteBancaire(Definition.EntrepriseId.Value);
                    res.Merge(listeCompteBq);
                    foreach (CompteBancaire item in listeCompteBq.Value)
                    {
                        // The list holds deep copies, so the default-flag changes made during the
                        // import act on the copies that are written back at the end.
                        _listeCompteBancaireTiersBQ.Add(CloneableManager.DeepCopy(item));
                    }
                }

                // Reset before the loop so the count and the notification cover this container
                // only.
                _cptCompteCreeDepuisEtalon = 0;

                // Each account row is processed on its own. A row whose result carries no value
                // was skipped on purpose: the account is not modifiable, is already queued, or was
                // created from the template.
                foreach (IDataTransferContainerRow ligneCompte in conteneur[this._echangeCOFTWCompte.NomTable])
                {
                    TypeModification typeModif;
                    BusinessResult<Compte> resCompteEntite = LigneCompteCOFTWVersEntiteCompte(conteneur, ligneCompte, existeDossierEtalon, out typeModif);
                    if (resCompteEntite.IsSuccess && resCompteEntite.Value != null)
                    {
                        // The account must be queued before visas, comments and tiers. Those steps
                        // run only when this call succeeds.
                        BusinessResult retAjouteCpt = AjouterConteneurCompte(conteneur, ligneCompte, resCompteEntite.Value, typeModif);
                        resCompteEntite.Merge(retAjouteCpt);

                        if (retAjouteCpt.IsSuccess)
                        {
                            // Gestion PrestationCompta
                            if (Definition.EstAutresDonneesCptSelectionne && Definition.EstVersionPrestataire)
                            {
                                BusinessResult resPV;
                                resPV = LigneCompteCOFTWVersEntiteCptPerioVisa(ligneCompte, conteneur, resCompteEntite.Value.Id);
                                resCompteEntite.Merge(resPV);

                                // The column is nullable. A null value is treated as "no comment".
                                bool? possedeCommentaire = ligneCompte.Field<bool?>(_echangeCOFTWCompte.PossedeCommentaireVisa.InfosChamp.ColumnName);
                                if (possedeCommentaire.HasValue && possedeCommentaire.Value)
                                {
                                    BusinessResult<CompteCommentairePeriode> resCommentaire = LigneCommentaireBalanceVersEntite(resCompteEntite.Value, ligneCompte);
                                    resCompteEntite.Merge(resCommentaire);
                                    if (resCommentaire.IsSuccess && resCommentaire.Value != null)
                                    {
                                        conteneur.AddRow(_echangeCptPerioCommentaire.NomEntite, resCommentaire.Value, false);
                                    }
                                }
                            }

                            // Tiers rows are children of the account row. Every tiers returned,
                            // whether new or already queued, is linked to the account number.
                            dicoTiersCompte = LigneTiersCOFTWVersEntiteTiers(conteneur, ligneCompte, resCompteEntite.Value);
                            resCompteEntite.Merge(dicoTiersCompte);
                            foreach (ConteneurSaisieTiers tiers in dicoTiersCompte.Value)
                            {
                                conteneur.AddRow(this._echangeTiers.NomEntite, resCompteEntite.Value.CompteInfosBase.Compte, tiers);
                            }
                        }
                    }
                    res.Merge(resCompteEntite);
                    // An account that has an id but failed is recorded, so its file lines are
                    // reported as rejected.
                    if (!resCompteEntite.IsSuccess && resCompteEntite.Value != null && resCompteEntite.Value.Id.IsNotNullOrEmpty())
                    {
                        listeIdCpteComplPne.Add(resCompteEntite.Value.Id);
                    }
                }

                // Written once after the loop, because each row may have added to the shared list
                // or changed its default flags.
                if (_listeCompteBancaireTiersBQ.HasElement())
                {
                    foreach (CompteBancaire item in _listeCompteBancaireTiersBQ)
                    {
                        conteneur.AddRow(_echangeCompteBQSansTiers.NomEntite, item);
                    }
                }

                // The import still counts as successful. The notification only reports how many
                // accounts were taken from the template.
                if (_cptCompteCreeDepuisEtalon > 0)
                {
                    // Création réussi mais on alimente la notification en spécifiant qu'on a créé un nombre défini de compte depuis l'étalon 
                    NotificationEchangesPrest notification = NotificationEchangeHelper.Initialiser();

                    notification.DetailRapportConcept.DicoExoCompteur.Add(_echangeCompte.NomEntite + CstEchangePrest.TraitementExo1,
                                                                          _cptCompteCreeDepuisEtalon);
                    this.Notifiable.OnNext(notification);
                }

                // Converts the failed account ids into the positions of their lines in the file,
                // for the rejection report.
                EntrepotDonnees.ListePositionElements.AddRange(ReceptionFormatCOFTWHelper.DonnerListePositionLignesRejeteesCpt(conteneur,
                                                                                                      listeIdCpteComplPne));
            }
            return res;
        }

        /// <summary>
        /// Méthode permettant d'ajouter au conteneur le compte à importer
        /// </summary>
        /// <param name="conteneur">conteneur</param>
        /// <param name="ligneCompteCOFTW">Ligne d'ecriture COFTW</param>
        /// <param name="compte">Entite compte du module parametrage</param>
        /// <param name="typeModif">Type de modification</param>
        /// <returns>BusinessResult avec d'éventuels messages d'erreur et d'informations</returns>
        private BusinessResult AjouterConteneurCompte(IDataTransferContainer conteneur,
                                                     IDataTransferContainerRow ligneCompteCOFTW,
                                                     Compte compte, TypeModification typeModif)
        {
            BusinessResult ret = new BusinessResult();

            // Auxiliary accounts skip ControlerCompte. They are queued together with the number of
            // their centralising account taken from the row.
            if (compte.CompteInfosBase.TypeCompte == TypeCompte.Auxiliaire)
            {
                if (typeModif == TypeModification.Creation)
                {
                    // Only creations are recorded. A modified account already exists and needs no
                    // duplicate guard.
                    _dicoCompteEnCoursAjout.Add(compte.CompteInfosBase.Compte, compte.CompteInfosBase.Compte);
                }
                conteneur.AddRow(_echangeCompte.NomEntiteCptAux, compte,
                     ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.CptCentralisateurNumero.InfosChamp.ColumnName),
                     typeModif);
            }
            else
            {
                // General accounts are queued only when the control succeeds and returns true. A
                // successful false leaves the row out without any error.
                BusinessResult<bool> resControleCompte = ControleurCompteRules.ControlerCompte(conteneur, compte, Definition.TailleNumeroCompte, Definition.TailleRadicalTiers,
                                                          _echangeCompte.NomEntiteNonModifiable, Fournisseur, FournisseurParamGen);
                ret.Merge(resControleCompte);


                if (resControleCompte.IsSuccess && resControleCompte.Value)
                {
                    if (typeModif == TypeModification.Creation)
                    {
                        _dicoCompteEnCoursAjout.Add(compte.CompteInfosBase.Compte, compte.CompteInfosBase.Compte);
                    }
                    conteneur.AddRow(_echangeCompte.NomEntite, compte, typeModif);
                }
            }
            return ret;
        }

        /// <summary>
        /// Méthode permettant de mettre à niveau la ligne d'écriture COFTW en ligne Compte pour le module parametrage
        /// </summary>
        /// <param name="conteneur">Conteneur de données</param>
        /// <param name="ligneCompteCOFTW">Ligne de fichier COFTW</param>
        /// <param name="existeDossierEtalonRoleCompte">Vrai si un dossier étalon pour le rôle compte existe</param>
        /// <param name="typeModif">Permet de savoir comment faire la mise à jour</param>
        /// <returns>Entité Compte du module Parametrage</returns>
        private BusinessResult<Compte> LigneCompteCOFTWVersEntiteCompte(IDataTransferContainer conteneur,
                                                     IDataTransferContainerRow ligneCompteCOFTW,
                                                     bool existeDossierEtalonRoleCompte,
                                                     out TypeModification typeModif)
        {
            BusinessResult<Compte> ret = new BusinessResult<Compte>();
            Compte compte = new Compte();
            // The default is Creation. It switches to Modification only when the account is found
            // in the dossier.
            typeModif = TypeModification.Creation;
            compte.DossierId = Definition.DossierId;
            int taille;
            int positionFin;
            // The number is upper-cased with the invariant culture, so lookups do not depend on
            // the server's culture.
            string noCompte = ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.Compte.InfosChamp.ColumnName).ToUpper(CultureInfo.InvariantCulture);
            compte.ExerciceId = Definition.Exercice1Id;
            // The type comes from the file when it is readable. Otherwise it is derived from the
            // account number and the dossier's account length.
            TypeCompte? typeCompte = ControleurCompteRules.ConvertirTypeCompte(ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.TypeCompte.InfosChamp.ColumnName));
            if (!typeCompte.HasValue)
            {
                typeCompte = ControleurCompteRules.DeterminerTypeCompteDefaut(ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.Compte.InfosChamp.ColumnName), Definition.TailleNumeroCompte);
            }

            // The existing account is loaded at full detail level, so that a modification starts
            // from all of its stored data.
            BusinessResult<Compte> resCompte = Fournisseur.DonnerCompte(compte.DossierId, compte.ExerciceId, noCompte, Definition.TailleNumeroCompte, CompteRules.DonnerNiveauComplet(), typeCompte);
            ret.Merge(resCompte);
            if (resCompte.IsSuccess)
            {
                if (resCompte.Value != null)
                {
                    // When the account exists but accounts may not be modified, the method returns
                    // with no value, and the caller then skips the row.
                    typeModif = TypeModification.Modification;
                    if (Definition.EstComptesModifiable)
                    {
                        compte = resCompte.Value;
                    }
                    else
                    {
                        return ret;
                    }
                }
                else
                {
                    string valDansDico;
                    BusinessResult<string> noCpte;

                    // Auxiliary numbers are searched as read. General numbers are first resized to
                    // the dossier's account length.
                    if (typeCompte == TypeCompte.Auxiliaire)
                    {
                        noCpte = new BusinessResult<string>();
                        noCpte.Value = noCompte;
                    }
                    else
                    {
                        // Retaillage du compte pour recherche d'un compte existant
                        noCpte = Fournisseur.RetaillerNumeroCompteSiNecessaire(noCompte, compte.DossierId, Definition.TailleNumeroCompte);
                    }
                    ret.Merge(noCpte);
                    // The account is already queued by an earlier row of this container. No value
                    // is returned, so the row is not added a second time.
                    if (ret.IsSuccess && noCpte.Value != null && _dicoCompteEnCoursAjout.TryGetValue(noCpte.Value, out valDansDico))
                    {
                        // Compte déjà en cours d'ajout, on passe au compte suivant
                        return ret;
                    }

                    // The template is used only when accounts are not modifiable and the dossier
                    // has a template for the account role.
                    if (!Definition.EstComptesModifiable && existeDossierEtalonRoleCompte)
                    {
                        // Création du compte depuis l'étalon
                        BusinessResult<Compte> resCreationSurEtalon = Fournisseur.CreerCompteDepuisEtalon(compte.DossierId, compte.ExerciceId, noCpte.Value, null, null, Definition.TailleNumeroCompte, typeCompte);
                        // The provider creates the account itself. Here it is only recorded,
                        // counted and left out of the container by returning no value.
                        if (resCreationSurEtalon.IsSuccess && resCreationSurEtalon.Value != null)
                        {
                            _dicoCompteEnCoursAjout.Add(noCpte.Value, noCpte.Value);
                            EntrepotDonnees.ListeCptCreesDepuisCompteExistant.Add(resCreationSurEtalon.Value.Id);
                            _cptCompteCreeDepuisEtalon++;
                            return ret;
                        }
                        else
                        {
                            // Création par défaut
                            Compte cptPourInit = new Compte { Id = compte.Id };
                            BusinessResult<bool> resCreationParDefaut = CompteRules.InitialiserNouveauCompte(cptPourInit, compte.DossierId, compte.ExerciceId, noCompte,
                        FournisseurParamGen, Definition.TailleNumeroCompte, Definition.TailleRadicalTiers, true, typeCompte);
                            if (resCreationParDefaut.IsSuccess && cptPourInit.CompteInfosBase != null)
                            {
                                // The initialised number may differ from the searched one, so the
                                // duplicate guard is run again on it.
                                if (_dicoCompteEnCoursAjout.TryGetValue(cptPourInit.CompteInfosBase.Compte, out valDansDico))
                                {
                                    // Compte déjà en cours d'ajout, on passe au compte suivant
                                    return ret;
                                }
                                // True means the initialised object is complete. Only the label
                                // comes from the file, and the other file columns are not mapped.
                                if (resCreationParDefaut.Value)
                                {
                                    // L'objet est complet
                                    cptPourInit.CompteInfosExercice = new CompteInfosExercice();
                                    cptPourInit.CompteInfosExercice.Libelle = ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.Libelle.InfosChamp.ColumnName);

                                    ret.Value = cptPourInit;
                                    EntrepotDonnees.ListeCptCreesDepuisCompteExistant.Add(cptPourInit.Id);
                                    positionFin = ligneCompteCOFTW.Field<int>(_echangeCOFTWCompte.IndexDebutEntiteMaitre.ColumnName);
                                    taille = ligneCompteCOFTW.Field<int>(_echangeCOFTWCompte.IndexFinEntiteMaitre.ColumnName);
                                    try
                                    {
                                        // A duplicate position key raises ConstraintException. It
                                        // is ignored, so the first recorded position is kept.
                                        conteneur.AddRow(_echangeCOFTWCompte.NomTablePosition, cptPourInit.Id, positionFin, taille);
                                    }
                                    catch (System.Data.ConstraintException)
                                    {
                                        // Exception appelée en cas de clé dupliquée. Non problématique
                                    }
                                    return ret;
                                }
                                ret.Value = cptPourInit;
                            }
                        }
                    }

                    // Sinon, on initialise manuellement le compte
                    ret.Merge(DeterminerCompteId(compte, noCompte, typeCompte));
                    // Fills in the missing sub-objects, so the mapping steps below never meet a
                    // null part.
                    InstancierCompte(compte);

                    //et on considere qu'on ne veut pas la date de saisie dans la liste decentralisation
                    compte.CompteParamSaisie.EstAlimentationAutoListeLibMvt = false;
                }

                // The first and last line indexes of the row in the file are stored against the
                // account id and later used for rejection reporting.
                positionFin = ligneCompteCOFTW.Field<int>(_echangeCOFTWCompte.IndexDebutEntiteMaitre.ColumnName);
                taille = ligneCompteCOFTW.Field<int>(_echangeCOFTWCompte.IndexFinEntiteMaitre.ColumnName);

                try
                {
                    conteneur.AddRow(_echangeCOFTWCompte.NomTablePosition, compte.Id, positionFin, taille);
                }
                catch (System.Data.ConstraintException)
                {
                    // Exception appelée en cas de clé dupliquée. Non problématique
                }

                // The code alpha from the file wins. An empty code keeps the existing one on
                // modification, and is empty on creation.
                LigneCompteCOFTWVersCompteInfosBase(ligneCompteCOFTW, compte.CompteInfosBase,
                    typeModif == TypeModification.Modification ? resCompte.Value.CompteInfosBase.CodeAlpha : string.Empty);
                // This must run after LigneCompteCOFTWVersCompteInfosBase, because it reads the
                // TypeCompte set there.
                ret.Merge(LigneCompteCOFTWVersCompteInfosCompl(ligneCompteCOFTW, compte.CompteInfosCompl, compte.CompteInfosBase.TypeCompte));
                ret.Merge(ValoriserCptLie(conteneur, compte.Id, compte.CompteInfosCompl, ligneCompteCOFTW));
                LigneCompteCOFTWVersCompteInfosExo(ligneCompteCOFTW, compte.CompteInfosExercice);
                LigneCompteCOFTWVersCompteInfosExoCompl(ligneCompteCOFTW, compte.CompteInfosExerciceCompl);
                if (compte.ListeDonneeExtraCompta == null)
                {
                    compte.ListeDonneeExtraCompta = new List<CompteDonneeExtraCompta>();
                }
                LigneCompteCOFTWVersCptDonneeExtraCompta(ligneCompteCOFTW, compte.ListeDonneeExtraCompta);
                compte.CompteCommentaire = LigneCompteCOFTWVersCompteCommentaire(ligneCompteCOFTW);

                // Analytic settings are imported only for accounts inside interval 11.
                BusinessResult<bool> procResultEstIntervalle = Fournisseur.EstCompteDansIntervalle(Definition.DossierId, compte.CompteInfosBase.Compte, IntervalleRules.CodeInterv_11_CptesAcceptantAnalytique);
                ret.Merge(procResultEstIntervalle);
                if (procResultEstIntervalle.IsSuccess && procResultEstIntervalle.Value)
                {
                    ret.Merge(LigneCompteCOFTWVersCptParamAna(conteneur, ligneCompteCOFTW, compte));
                }

                // If the check fails, Value stays false and the reference is cleared as well.
                BusinessResult<bool> procResultEstExisteCompteBancaire = Fournisseur.EstCompteBancaireExiste(Definition.DossierId, compte.CompteInfosCompl.CompteBancaireId);
                ret.Merge(procResultEstExisteCompteBancaire);
                if (!procResultEstExisteCompteBancaire.Value)
                {
                    // On supprime la référence non valide sur le compte bancaire
                    compte.CompteInfosCompl.CompteBancaireId = null;
                }
            }
            ret.Value = compte;
            return ret;
        }

        /// <summary>
        /// Méthode permettant de déterminer l'identifiant d'un compte
        /// </summary>
        /// <param name="compte">Compte en cours de manipulation</param>
        /// <param name="noCompte">Numéro du compte à déterminer</param>
        /// <param name="typeCompte">Type du compte si déterminé</param>
        /// <returns>Le BusinessResult</returns>
        private BusinessResult DeterminerCompteId(Compte compte, string noCompte, TypeCompte? typeCompte)
        {
            // The result is returned so that its errors reach the caller, even when a new Guid was
            // used as the fallback.
            BusinessResult<Guid?> procResultCompteId = Fournisseur.DonnerCompteId(compte.DossierId, noCompte, Definition.TailleNumeroCompte, typeCompte);
            if (procResultCompteId.IsSuccess && procResultCompteId.Value.IsNotNullOrEmpty())
            {
                compte.Id = procResultCompteId.Value.Value;
            }
            else
            {
                compte.Id = Guid.NewGuid();
            }

            return procResultCompteId;
        }

        /// <summary>
        /// Méthode permettant d'instancier le compte
        /// </summary>
        /// <param name="compte">Le compte à instancier</param>
        private static void InstancierCompte(Compte compte)
        {
            // Existing parts are kept. Only the null parts are created.
            if (compte.CompteInfosBase == null)
            {
                compte.CompteInfosBase = new CompteInfosBase();
            }

            if (compte.CompteInfosCompl == null)
            {
                compte.CompteInfosCompl = new CompteInfosCompl();
            }

            if (compte.CompteInfosExercice == null)
            {
                compte.CompteInfosExercice = new CompteInfosExercice();
            }

            if (compte.CompteInfosExerciceCompl == null)
            {
                compte.CompteInfosExerciceCompl = new CompteInfosExerciceCompl();
            }

            if (compte.CompteParamSaisie == null)
            {
                compte.CompteParamSaisie = new CompteParamSaisie();
            }
        }

        /// <summary>
        /// Méthode permettant d'alimenter les coordonnées d'une personne physique ou morale du service d'echange COFTW
        /// </summary>
        /// <param name="cptInfosBase">Entite Compte infos base du module parametrage à mettre à jour </param>
        /// <param name="ligneCompteCOFTW">Ligne d'ecriture COFTW dans laquelle on récupère les champs d'entree</param>
        /// <param name="codeAlphaExistant">Code alpha existant (en modification seulement, sinon chaîne vide)</param>
        private void LigneCompteCOFTWVersCompteInfosBase(IDataTransferContainerRow ligneCompteCOFTW, CompteInfosBase cptInfosBase, string codeAlphaExistant)
        {
            string codeAlpha = ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.CodeAlpha.InfosChamp.ColumnName);
            // A code that is only whitespace counts as empty.
            if (!string.IsNullOrWhiteSpace(codeAlpha))
            {
                cptInfosBase.CodeAlpha = codeAlpha;
            }
            else
            {
                cptInfosBase.CodeAlpha = codeAlphaExistant;
            }
            cptInfosBase.EstCompteGC = ligneCompteCOFTW.Field<bool>(_echangeCOFTWCompte.EstCptGC.InfosChamp.ColumnName);

            TypeCompte? typeCompte = ControleurCompteRules.ConvertirTypeCompte(
                    ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.TypeCompte.InfosChamp.ColumnName));

            if (!typeCompte.HasValue)
            {
                typeCompte = ControleurCompteRules.DeterminerTypeCompteDefaut(
                    ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.Compte.InfosChamp.ColumnName),
                    Definition.TailleNumeroCompte);
            }
            cptInfosBase.TypeCompte = typeCompte.Value;

            // Auxiliary numbers are formatted by the provider. General numbers are brought to the
            // dossier's account length by the rules.
            if (cptInfosBase.TypeCompte == TypeCompte.Auxiliaire)
            {
                cptInfosBase.Compte =
                    Fournisseur.FormaterToutNumeroCompte(
                            ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.Compte.InfosChamp.ColumnName)
                    );
            }
            else
            {
                cptInfosBase.Compte =
                    CompteRules.MettreAJourLongueurCompte(
                        ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.Compte.InfosChamp.ColumnName),
                        CaractereCompletionCompte.DroiteZeroGeneral,
                        Definition.TailleNumeroCompte);
            }
        }

        /// <summary>
        /// Méthode permettant d'alimenter les données complémentaire du compte du service d'echange COFTW
        /// </summary>
        /// <param name="ligneCompteCOFTW">Ligne d'ecriture COFTW dans laquelle on récupère les champs d'entree</param>
        /// <param name="cptInfosCompl">Entite CompteInfosBase du module parametrage à mettre à jour </param>
        /// <param name="typeCompte">Type de compte renseigné</param>
        private BusinessResult LigneCompteCOFTWVersCompteInfosCompl(IDataTransferContainerRow ligneCompteCOFTW, CompteInfosCompl cptInfosCompl, TypeCompte typeCompte)
        {
            BusinessResult ret = new BusinessResult();
            if (this.Definition.EstAutresDonneesCptSelectionne)
            {
                // Category 3 marks a structure account. It is read only when other account data is
                // selected, otherwise the flag is left as it was.
                cptInfosCompl.EstStructure = ligneCompteCOFTW.Field<int>(_echangeCOFTWCompte.CategorieCpt.InfosChamp.ColumnName) == 3;
            }
            cptInfosCompl.CptRefTraitement = ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.CptRefTraitement.InfosChamp.ColumnName);
            cptInfosCompl.EstCentralisationGL = ligneCompteCOFTW.Field<bool>(_echangeCOFTWCompte.EstCentralisationGL.InfosChamp.ColumnName);
            // A missing DAS2 value means false.
            cptInfosCompl.EstPrisEnDas2 = ligneCompteCOFTW.Field<bool?>(_echangeCOFTWCompte.EstPrisEnDAS2.InfosChamp.ColumnName) ?? false;

            // Only auxiliary accounts keep a centralising account.
            if (typeCompte != TypeCompte.Auxiliaire)
            {
                cptInfosCompl.CompteCentralisateurId = null;
            }
            string deviseId = ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.CodeDevise.InfosChamp.ColumnName);
            // The currency is set only when the provider accepts it for the company. A refused,
            // non-blank code adds a warning and leaves the stored currency as it was.
            if (Definition.EntrepriseId.IsNotNullOrEmpty())
            {
                // Gestion de la devise uniquement si un tiers spécifique est déjà associé au dossier
                BusinessResult<bool> proCtrlDeviseEntreprise = Fournisseur.ControlerCreerDeviseEntreprise(deviseId, Definition.EntrepriseId.Value);
                ret.Merge(proCtrlDeviseEntreprise);
                if (proCtrlDeviseEntreprise.Value)
                {
                    cptInfosCompl.DeviseId = deviseId;
                }
                else if (!string.IsNullOrWhiteSpace(deviseId))
                {
                    string noCompte = ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.Compte.InfosChamp.ColumnName).ToUpper(CultureInfo.InvariantCulture);
                    ret.AddWarning(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.DeviseInconnueCompte", noCompte, deviseId);
                }
            }

            return ret;
        }

        /// <summary>
        /// Méthode permettant d'alimenter les informations relatives à l'exercice du service d'echange COFTW
        /// </summary>
        /// <param name="ligneCompteCOFTW">Ligne d'ecriture COFTW dans laquelle on récupère les champs d'entree</param>
        /// <param name="cptInfosExercice">Infos exercice du module parametrage à mettre à jour</param>
        private void LigneCompteCOFTWVersCompteInfosExo(IDataTransferContainerRow ligneCompteCOFTW, CompteInfosExercice cptInfosExercice)
        {
            cptInfosExercice.Libelle = ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.Libelle.InfosChamp.ColumnName);
        }

        /// <summary>
        /// Méthode permettant d'alimenter les informations complementaires de l'exercice du service d'echange COFTW
        /// </summary>
        /// <param name="ligneCompteCOFTW">Ligne d'ecriture COFTW dans laquelle on récupère les champs d'entree</param>
        /// <param name="cptInfosExoCompl">Infos exercice du module parametrage à mettre à jour</param>
        private void LigneCompteCOFTWVersCompteInfosExoCompl(IDataTransferContainerRow ligneCompteCOFTW, CompteInfosExerciceCompl cptInfosExoCompl)
        {
            if (this.Definition.EstAutresDonneesCptSelectionne)
            {
                bool? isTVADebit = ligneCompteCOFTW.Field<bool?>(_echangeCOFTWCompte.EstTVADebit.InfosChamp.ColumnName);
                // A missing VAT-on-debits value means false. The value is touched only when other
                // data is selected.
                if (isTVADebit.HasValue)
                {
                    cptInfosExoCompl.EstTVADebit = isTVADebit.Value;
                }
                else
                {
                    cptInfosExoCompl.EstTVADebit = false;
                }
            }
            cptInfosExoCompl.EstDetailANNonLettres = ligneCompteCOFTW.Field<bool>(_echangeCOFTWCompte.EstDetailANNonLettres.InfosChamp.ColumnName);
            cptInfosExoCompl.EstLettrable = ligneCompteCOFTW.Field<bool>(_echangeCOFTWCompte.EstLettrable.InfosChamp.ColumnName);
            // Auto-lettering always follows the lettering flag.
            cptInfosExoCompl.EstLettrableAuto = cptInfosExoCompl.EstLettrable;
            cptInfosExoCompl.EstPointable = ligneCompteCOFTW.Field<bool>(_echangeCOFTWCompte.EstPointable.InfosChamp.ColumnName);
            cptInfosExoCompl.IdFonctionnelCycle = ligneCompteCOFTW.Field<Guid?>(_echangeCOFTWCompte.IdFonctionnelCycle.InfosChamp.ColumnName);
            // An account that cannot be pointed cannot open the reconciliation assistant.
            if (cptInfosExoCompl.EstPointable == false)
            {
                cptInfosExoCompl.AccesAssistantRapprochement = false;
            }
        }

        /// <summary>
        /// Méthode permettant d'alimenter la liste des donnees extra compta du service d'echange COFTW
        /// </summary>
        /// <param name="ligneCompteCOFTW">Ligne d'ecriture COFTW dans laquelle on récupère les champs d'entree</param>
        /// <param name="listeCptDonneeExtraCompta">Liste des autres données à mettre à jour</param>
        private void LigneCompteCOFTWVersCptDonneeExtraCompta(IDataTransferContainerRow ligneCompteCOFTW, List<CompteDonneeExtraCompta> listeCptDonneeExtraCompta)
        {
            // The quantities are always mapped. The dates and the number are mapped only when
            // other account data is selected.
            MettreAJourDonneeExtraCompta(TypeAutreDonneeCpt.Quantite1, ligneCompteCOFTW, listeCptDonneeExtraCompta);
            MettreAJourDonneeExtraCompta(TypeAutreDonneeCpt.Quantite2, ligneCompteCOFTW, listeCptDonneeExtraCompta);
            if (this.Definition.EstAutresDonneesCptSelectionne)
            {
                MettreAJourDonneeExtraCompta(TypeAutreDonneeCpt.Date1, ligneCompteCOFTW, listeCptDonneeExtraCompta);
                MettreAJourDonneeExtraCompta(TypeAutreDonneeCpt.Date2, ligneCompteCOFTW, listeCptDonneeExtraCompta);
                MettreAJourDonneeExtraCompta(TypeAutreDonneeCpt.Numero, ligneCompteCOFTW, listeCptDonneeExtraCompta);
            }
        }

        /// <summary>
        /// Méhode sous fonction de LigneCompteCOFTWVersCptDonneeExtraCompta
        /// </summary>
        /// <param name="listeCptDonneeExtraCompta">Liste des autres données à mettre à jour</param>
        /// <param name="typeAutreDonneeCpt">Le type du champ extra</param>
        /// <param name="ligneCompteCOFTW">Ligne d'ecriture COFTW dans laquelle on récupère les champs d'entree</param>
        private void MettreAJourDonneeExtraCompta(TypeAutreDonneeCpt typeAutreDonneeCpt,
                                                  IDataTransferContainerRow ligneCompteCOFTW,
                                                  List<CompteDonneeExtraCompta> listeCptDonneeExtraCompta)
        {
            // There is at most one entry per type. Only the first match is used.
            CompteDonneeExtraCompta cptDonneeExtraCompta = listeCptDonneeExtraCompta.FirstOrDefault(c => c.TypeAutreDonneeCpt == typeAutreDonneeCpt);

            bool estSaisie = false;
            string libelle = null;
            string unite = null;

            switch (typeAutreDonneeCpt)
            {
                case TypeAutreDonneeCpt.Quantite1:
                    {
                        estSaisie = ligneCompteCOFTW.Field<bool>(_echangeCOFTWCompte.EstSaisieQt1.InfosChamp.ColumnName);
                        libelle = ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.LibelleQt1.InfosChamp.ColumnName);
                        unite = ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.UniteQt1.InfosChamp.ColumnName);
                    }
                    break;
                case TypeAutreDonneeCpt.Quantite2:
                    {
                        estSaisie = ligneCompteCOFTW.Field<bool>(_echangeCOFTWCompte.EstSaisieQt2.InfosChamp.ColumnName);
                        libelle = ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.LibelleQt2.InfosChamp.ColumnName);
                        unite = ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.UniteQt2.InfosChamp.ColumnName);
                    }
                    break;
                case TypeAutreDonneeCpt.Date1:
                    {
                        libelle = ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.LibelleDate1.InfosChamp.ColumnName);
                        // Dates have no input flag in the file. A label alone turns the input on.
                        if (!libelle.IsNullOrEmpty())
                        {
                            // La case est cochée si il y a un libellé
                            estSaisie = true;
                        }
                    }
                    break;
                case TypeAutreDonneeCpt.Date2:
                    {
                        libelle = ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.LibelleDate2.InfosChamp.ColumnName);
                        if (!libelle.IsNullOrEmpty())
                        {
                            // La case est cochée si il y a un libellé
                            estSaisie = true;
                        }
                    }
                    break;
                case TypeAutreDonneeCpt.Numero:
                    {
                        estSaisie = ligneCompteCOFTW.Field<bool>(_echangeCOFTWCompte.EstSaisieNumero.InfosChamp.ColumnName);
                        libelle = ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.LibelleNumero.InfosChamp.ColumnName);
                    }
                    break;
            }

            // An entry is created only when input is on or a label is given. An existing entry
            // with neither is removed. Unit is null except for the quantities, so it is
            // overwritten with null for the other types.
            if (cptDonneeExtraCompta == null)
            {
                if (estSaisie || !string.IsNullOrEmpty(libelle))
                {
                    cptDonneeExtraCompta = new CompteDonneeExtraCompta();
                    cptDonneeExtraCompta.Id = Guid.NewGuid();
                    cptDonneeExtraCompta.EstSaisie = estSaisie;
                    cptDonneeExtraCompta.Libelle = libelle;
                    cptDonneeExtraCompta.Unite = unite;
                    cptDonneeExtraCompta.TypeAutreDonneeCpt = typeAutreDonneeCpt;
                    listeCptDonneeExtraCompta.Add(cptDonneeExtraCompta);
                }
            }
            else
            {
                if (estSaisie || !string.IsNullOrEmpty(libelle))
                {
                    cptDonneeExtraCompta.EstSaisie = estSaisie;
                    cptDonneeExtraCompta.Libelle = libelle;
                    cptDonneeExtraCompta.Unite = unite;
                }
                else
                {
                    listeCptDonneeExtraCompta.Remove(cptDonneeExtraCompta);
                }
            }
        }

        /// <summary>
        /// Méthode permettant de valoriser le compte lié du service d'echange COFTW
        /// </summary>
        /// <param name="cptInfosCompl">Infos complementaires du module parametrage à mettre à jour</param>
        /// <param name="conteneur">Le conteneur de données</param>
        /// <param name="compteId">Id du compte courantly traité</param>
        /// <param name="ligneCompte">Ligne d'écriture du compte</param>
        private BusinessResult ValoriserCptLie(IDataTransferContainer conteneur, Guid compteId, CompteInfosCompl cptInfosCompl, IDataTransferContainerRow ligneCompte)
        {
            BusinessResult ret = new BusinessResult();

            string noCompteLie = ligneCompte.Field<string>(_echangeCOFTWCompte.CptLieNumero.InfosChamp.ColumnName);
            // An empty linked number leaves CompteLieId as it was.
            if (!string.IsNullOrEmpty(noCompteLie))
            {

                BusinessResult<Guid?> resCompteLieId = Fournisseur.DonnerCompteId(Definition.DossierId, noCompteLie, Definition.TailleNumeroCompte);
                ret.Merge(resCompteLieId);
                if (ret.IsSuccess)
                {
                    if (resCompteLieId.Value.HasValue)
                    {
                        // A link to the account itself is ignored.
                        if (!compteId.IsEqual(resCompteLieId.Value))
                        {
                            cptInfosCompl.CompteLieId = new Guid?(resCompteLieId.Value.Value);
                        }
                    }
                    else
                    {
                        // An unknown linked number is stored in the link table with the dossier
                        // and account id, instead of being set on the account.
                        conteneur.AddRow(_echangeCompte.NomTableLien, Definition.DossierId, compteId, noCompteLie);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Méthode permettant d'affecter le compteCommentaire
        /// </summary>
        /// <param name="ligneCompteCOFTW">Ligne du fichier COFTW à analyser</param>
        /// <returns>CompteCommentaire</returns>
        private CompteCommentaire LigneCompteCOFTWVersCompteCommentaire(IDataTransferContainerRow ligneCompteCOFTW)
        {
            CompteCommentaire cptComment = new CompteCommentaire();
            // When the flag is false, the comment is set to null, which replaces any existing
            // comment.
            if (ligneCompteCOFTW.Field<bool>(_echangeCOFTWCompte.PossedeCommentaire.InfosChamp.ColumnName))
            {
                cptComment.Commentaire = ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.Commentaire.InfosChamp.ColumnName);
            }
            else
            {
                cptComment.Commentaire = null;
            }
            return cptComment;
        }

        /// <summary>
        /// Méthode permettant d'alimenter les parametres analytiques du service d'echange COFTW
        /// </summary>
        /// <param name="conteneur">Le conteneur des données</param>
        /// <param name="ligneCompteCOFTW">Ligne d'ecriture COFTW dans laquelle on récupère les champs d'entree</param>
        /// <param name="compte">Entite Compte du module parametrage à mettre à jour</param>
        private BusinessResult LigneCompteCOFTWVersCptParamAna(IDataTransferContainer conteneur, IDataTransferContainerRow ligneCompteCOFTW, Compte compte)
        {
            BusinessResult ret = new BusinessResult();
            ParamSaisieAffectation paramSaisieAffectation = null;
            BusinessResult<List<Axe>> brAxe = Fournisseur.DonnerListeAxe(Definition.DossierId, Definition.Exercice1Id);
            ret.Merge(brAxe);
            // Nothing is done when the dossier has no analytic axis. Only the first axis is used.
            if (brAxe.IsSuccess && !brAxe.Value.IsNullOrEmpty())
            {
                if (compte.ListeParamSaisieAffectation != null)
                {
                    paramSaisieAffectation = compte.ListeParamSaisieAffectation.FirstOrDefault(ana => ana.DossierId.IsEqual(compte.DossierId) &&
                                                                                                ana.ExerciceId.IsEqual(compte.ExerciceId) &&
                                                                                                ana.EntiteId.IsEqual(compte.Id) &&
                                                                                                ana.AxeId.IsEqual(brAxe.Value[0].Id)
                                                                                                );
                }
                else
                {
                    compte.ListeParamSaisieAffectation = new List<ParamSaisieAffectation>();
                }

                if (paramSaisieAffectation == null)
                {
                    paramSaisieAffectation = new ParamSaisieAffectation();
                    paramSaisieAffectation.DossierId = compte.DossierId;
                    paramSaisieAffectation.ExerciceId = compte.ExerciceId;
                    paramSaisieAffectation.EntiteId = compte.Id;
                    paramSaisieAffectation.AxeId = brAxe.Value[0].Id;
                    paramSaisieAffectation.EstZoneVisible = true;
                    // The list is cleared first, so it ends with this single setting for the first
                    // axis.
                    compte.ListeParamSaisieAffectation.Clear();
                    compte.ListeParamSaisieAffectation.Add(paramSaisieAffectation);
                }

                // The mandatory flag comes from EstAnaObligatoire, and the zone-stop flag comes
                // from EstAnaPossible.
                paramSaisieAffectation.EstAffectObligEnSaisie = ligneCompteCOFTW.Field<bool>(_echangeCOFTWCompte.EstAnaObligatoire.InfosChamp.ColumnName);
                paramSaisieAffectation.EstArretZoneSaisie = ligneCompteCOFTW.Field<bool>(_echangeCOFTWCompte.EstAnaPossible.InfosChamp.ColumnName);

                if (Definition.EstAffectationAnalytiqueCptModifiable)
                {
                    // When allocations are modifiable, the lines are replaced entirely by the
                    // child rows of the file.
                    paramSaisieAffectation.ListeLigneAffectationAnalytique = new List<LigneAffectationAnalytique>();

                    foreach (IDataTransferContainerRow ligneAnaCpt in conteneur.GetChildRows(ligneCompteCOFTW, this._echangeCOFTWAnaCpt.NomTable))
                    {
                        BusinessResult<LigneAffectationAnalytique> resLigneAffectation = LigneAnaLigneAffCpteVersEntite(ligneAnaCpt, paramSaisieAffectation.AxeId);
                        ret.Merge(resLigneAffectation);
                        if (!resLigneAffectation.IsSuccess || resLigneAffectation.Value == null)
                        {
                            // The lines already added before the failing one are kept.
                            break;  // on sort de la boucle. Le résultat contient le message d'erreur
                        }
                        paramSaisieAffectation.ListeLigneAffectationAnalytique.Add(resLigneAffectation.Value);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Méthode permettant de mettre à niveau la ligne d'écriture COFTW en ligne Compte pour le module parametrage
        /// </summary>
        /// <param name="ligneAnaCpt">ligne d'analytique COFTW</param>
        /// <param name="axeId">Identifiant d'axe auquel on rattache cette ligne d'affectation</param>
        /// <returns>Entité Compte du module Parametrage</returns>
        private BusinessResult<LigneAffectationAnalytique> LigneAnaLigneAffCpteVersEntite(IDataTransferContainerRow ligneAnaCpt, Guid axeId)
        {
            BusinessResult<LigneAffectationAnalytique> ret = new BusinessResult<LigneAffectationAnalytique>();
            LigneAffectationAnalytique lAffectation = new LigneAffectationAnalytique();
            lAffectation.Ordre = ligneAnaCpt.Field<int>(_echangeCOFTWAnaCpt.Ordre.ColumnName);
            lAffectation.Pourcentage = ligneAnaCpt.Field<decimal?>(_echangeCOFTWAnaCpt.Pourcentage.InfosChamp.ColumnName);
            // The prorata column is an int. Any non-zero value means prorata.
            lAffectation.EstRepartitionProrata = Convert.ToBoolean(ligneAnaCpt.Field<int>(_echangeCOFTWAnaCpt.Prorata.InfosChamp.ColumnName));
            lAffectation.AxeAnalytiqueId = axeId;
            lAffectation.RadicalCodeActivite = new CodeActivite();
            lAffectation.RadicalCodeActivite.Code = ligneAnaCpt.Field<string>(_echangeCOFTWAnaCpt.CodeActivite.InfosChamp.ColumnName);
            lAffectation.RadicalCodeActivite.Decoupe = ligneAnaCpt.Field<string>(_echangeCOFTWAnaCpt.CodeDecoupe.InfosChamp.ColumnName);

            // Détermination des identifiants des objets constituant le code activité
            // Essai d'alimenter l'activité (si les données sont complètes et correctes)
            if (!CodeActiviteRules.EstCodeMasque(lAffectation.RadicalCodeActivite))
            {
                BusinessResult<Activite> brActivite = Fournisseur.DonnerActiviteAnalytique(Definition.DossierId, Definition.Exercice1Id, lAffectation.AxeAnalytiqueId, lAffectation.RadicalCodeActivite);
                ret.Merge(brActivite);
                if (brActivite.IsSuccess && brActivite.Value != null)
                {
                    lAffectation.ActiviteId = new Guid?(brActivite.Value.Id);
                }
            }

            if (lAffectation.EstRepartitionProrata)
            {
                // Par défaut, on suppose qu'il y a une et une seule unité de mesure : l'unité de mesure, avec le numéro associé : quantité
                // Il est possible que cette quantité n'existe pas, dans ce cas, l'association d'affectation analytiquement ne sera pas créée
                BusinessResult<List<Quantite>> resListeQte = Fournisseur.DonnerListeQuantite(Definition.DossierId, Definition.Exercice1Id, false);
                ret.Merge(resListeQte);
                if (resListeQte.IsSuccess && !resListeQte.Value.IsNullOrEmpty())
                {
                    // Example: with quantities numbered 2 and 1, Quantite1 is taken. With only
                    // quantity 2, the first in the list is taken.
                    Quantite qte1 = resListeQte.Value.FirstOrDefault(q => q.NumeroQuantite.HasValue &&
                                                                           q.NumeroQuantite.Value == NumeroQuantite.v1);
                    if (qte1 != null)
                    {
                        // On utilise la Quantite1 si elle est définie
                        lAffectation.QteAnalytiqueId = new Guid?(qte1.Id);
                    }
                    else
                    {
                        // Sinon, on prend la première disponible
                        lAffectation.QteAnalytiqueId = new Guid?(resListeQte.Value[0].Id);
                    }
                }
            }

            // Value is left null when any lookup failed, and the caller then stops reading
            // allocation lines.
            if (ret.IsSuccess)
            {
                ret.Value = lAffectation;
            }

            return ret;
        }

        /// <summary>
        /// Méthode permettant de valoriser la partie compte prestation compta
        /// </summary>
        /// <param name="ligneCompteCOFTW">Ligne d'écriture COFTW</param>
        /// <param name="conteneur">Conteneur de donnée lié à cette ligne</param>
        /// <param name="compteId">Identifiant du compte</param>
        private BusinessResult LigneCompteCOFTWVersEntiteCptPerioVisa(IDataTransferContainerRow ligneCompteCOFTW, IDataTransferContainer conteneur, Guid compteId)
        {
            BusinessResult ret = new BusinessResult();
            CptPerioVisa cptPerioVisa = new CptPerioVisa();
            cptPerioVisa.DossierId = Definition.DossierId;
            BusinessResult<Periode> periodeResult = Fournisseur.DonnerPeriodeExercice(cptPerioVisa.DossierId, Definition.Exercice1Id);
            ret.Merge(periodeResult);
            if (ret.IsSuccess && periodeResult.Value != null)
            {
                cptPerioVisa.PeriodeId = periodeResult.Value.Id;
                if (compteId.IsNotNullOrEmpty())
                {
                    cptPerioVisa.CompteId = compteId;
                    // The caller only runs this in the provider version, so the visa type is
                    // VisaPresta there.
                    if (Definition.EstVersionPrestataire)
                    {
                        cptPerioVisa.TypeVisa = TypeVisa.Visa1;
                    }
                    else
                    {
                        cptPerioVisa.TypeVisa = TypeVisa.VisaClient;
                    }

                    BusinessResult<CptPerioVisa> cptPerioVisaResult = Fournisseur.DonnerCptPerioVisa(cptPerioVisa.DossierId, cptPerioVisa.CompteId, cptPerioVisa.PeriodeId, cptPerioVisa.TypeVisa);
                    ret.Merge(cptPerioVisaResult);
                    if (ret.IsSuccess)
                    {
                        if (cptPerioVisaResult.Value != null)
                        {
                            cptPerioVisa = cptPerioVisaResult.Value;
                        }
                        else
                        {
                            cptPerioVisa.Id = Guid.NewGuid();
                        }

                        bool possedeVisa = ligneCompteCOFTW.Field<bool>(_echangeCOFTWCompte.PossedeVisa.InfosChamp.ColumnName);
                        // An existing visa absent from the file is only acted on when it is in the
                        // revised state. It is then either withdrawn or its deletion is queued,
                        // depending on the preference.
                        if (cptPerioVisaResult.Value != null && !possedeVisa)
                        {
                            if (cptPerioVisaResult.Value.EtatVisa == EtatVisa.Vise)
                            {
                                BusinessResult<CO_PrefRevision> resPref = Fournisseur.DonnerPreferenceBellatroRevise(cptPerioVisa.DossierId);
                                ret.Merge(resPref);
                                if (ret.IsSuccess && resPref.Value != null && resPref.Value.EstDistinguerCptDeviseObligatoire)
                                {
                                    cptPerioVisa.EtatVisa = EtatVisa.NonVise;
                                    // Time of the withdrawal, local time.
                                    cptPerioVisa.DtRetraitVisa = DateTime.Now;
                                    conteneur.AddRow(_echangeCptPerioVisa.NomEntite, cptPerioVisa, false);
                                }
                                else
                                {
                                    conteneur.AddRow(CstEchangePrest.CPTPERIOVISASUPPR, cptPerioVisa.Id);
                                }
                            }
                        }
                        else if (possedeVisa)
                        {
                            cptPerioVisa.EtatVisa = EtatVisa.Vise;
                            cptPerioVisa.OrigineVisa = OrigineVisa.Presta;
                            cptPerioVisa.UtilisateurPoseVisa = ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.UtilisateurPoseVisa.InfosChamp.ColumnName);

                            // La date de pose du visa peut être fausse et antérieure à la date de création, il faut la corriger
                            DateTime? dtPoseVisa = ligneCompteCOFTW.Field<DateTime?>(_echangeCOFTWCompte.DtPoseVisa.InfosChamp.ColumnName);

                            BusinessResult<Exercice> brExercice = Fournisseur.DonnerExerciceParId(Definition.DossierId, Definition.Exercice1Id);
                            ret.Merge(brExercice);

                            if (ret.IsSuccess)
                            {
                                // A missing date, or one before the start of the exercise, is
                                // replaced by the current time.
                                if (!dtPoseVisa.HasValue || dtPoseVisa.Value.IsLessThan(brExercice.Value.DtDeb))
                                {
                                    dtPoseVisa = DateTime.Now;
                                }
                                cptPerioVisa.DtPoseVisa = dtPoseVisa.Value;
                                conteneur.AddRow(_echangeCptPerioVisa.NomEntite, cptPerioVisa, false);
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Méthode permettant de valoriser la partie Commentaire des balances
        /// </summary>
        /// <param name="compte">Compte auquel on affecte le commentaire</param>
        /// <param name="ligneCptPerioCom">Ligne du fichier COFTW</param>
        private BusinessResult<CompteCommentairePeriode> LigneCommentaireBalanceVersEntite(Compte compte, IDataTransferContainerRow ligneCptPerioCom)
        {
            BusinessResult<CompteCommentairePeriode> ret = new BusinessResult<CompteCommentairePeriode>();
            CompteCommentairePeriode comment = null;
            string libelle = ligneCptPerioCom.Field<string>(this._echangeCOFTWCompte.CommentaireVisa.InfosChamp.ColumnName);
            BusinessResult<Periode> periodeResult = Fournisseur.DonnerPeriodeExercice(Definition.DossierId, compte.ExerciceId);
            ret.Merge(periodeResult);
            if (periodeResult.IsSuccess && periodeResult.Value != null)
            {
                BusinessResult<CptPerioVisa> cptPerioVisaResult = Fournisseur.ChargerCptPerioVisa(Definition.DossierId, compte.Id, periodeResult.Value.Id, TypeVisa.Visa1);
                ret.Merge(cptPerioVisaResult);
                // A missing GC visa is treated as not reviewed when deciding whether a comment may
                // be entered.
                EtatVisa? etatVisa = cptPerioVisaResult.Value == null ? EtatVisa.NonVise : cptPerioVisaResult.Value.EtatVisa;
                if (cptPerioVisaResult.IsSuccess && CommentaireRules.EstCommentaireSaisissable(periodeResult.Value, periodeResult.Value, etatVisa))
                {
                    BusinessResult<List<CompteCommentairePeriode>> listComments = Fournisseur.ChargerListeCompleteCompteCommentairePeriode(Definition.DossierId, periodeResult.Value.Id, compte.Id);
                    ret.Merge(listComments);
                    if (listComments.IsSuccess)
                    {
                        bool existe = false;
                        if (!listComments.Value.IsNullOrEmpty())
                        {
                            // A comment with the same label, compared ordinally, is not created
                            // again, and the value stays null.
                            existe = listComments.Value.Where(commentaire => string.Equals(commentaire.Commentaire.Libelle, libelle))
                                                        .Select(commentaire => commentaire.Commentaire.Id).IsNotEmpty();
                        }
                        if (listComments.Value.IsNullOrEmpty() || !existe)
                        {
                            comment = new CompteCommentairePeriode();
                            comment.CompteId = compte.Id;
                            comment.PeriodeId = periodeResult.Value.Id;

                            comment.Commentaire = new CommentaireRevision();
                            comment.Commentaire.DossierId = Definition.DossierId;
                            comment.Commentaire.Id = Guid.NewGuid();
                            comment.Commentaire.IdFonctionnel = Guid.NewGuid();
                            comment.Commentaire.CodeColaborateur = Definition.CodeUtilisateurCourant;
                            comment.Commentaire.DerniereModifPar = Definition.CodeUtilisateurCourant;
                            comment.Commentaire.Libelle = libelle;
                            comment.Commentaire.DateCreation = DateTime.Now;
                            comment.Commentaire.DateDerniereModif = DateTime.Now;
                            comment.Commentaire.EstCommentaireClient = false;
                            comment.Commentaire.EstPointImportant = false;
                            comment.Commentaire.EstModifiable = true;
                            comment.Commentaire.EstNoteDeSynthese = false;

                            // Le numéro d'ordre suit celui des commentaires client existants
                            if (!listComments.Value.IsNullOrEmpty())
                            {
                                IEnumerable<int> listeOrdreCommClient = from commentaire in listComments.Value
                                                                        where commentaire.Commentaire.EstCommentaireClient
                                                                        select commentaire.Commentaire.NoOrdre;
                                if (!listeOrdreCommClient.IsNullOrEmpty())
                                {
                                    comment.Commentaire.NoOrdre = listeOrdreCommClient.Max() + 1;
                                }
                                else
                                {
                                    comment.Commentaire.NoOrdre = 0;
                                }
                            }
                            else
                            {
                                comment.Commentaire.NoOrdre = 0;
                            }
                            comment.Commentaire.EstReportN1 = false;
                            comment.Commentaire.EstExcluDossierAnnuel = false;
                            comment.Commentaire.EstResolu = true;
                        }

                    }
                }
            }
            if (ret.IsSuccess)
            {
                ret.Value = comment;
            }
            return ret;
        }

        /// <summary>
        /// Méthode permettant de mettre à niveau les lignes tiers d'un compte en entités tiers
        /// </summary>
        /// <param name="conteneur">Contenair contenant les données</param>
        /// <param name="ligneCompteCOFTW">Ligne du compte contenant les tiers</param>
        /// <param name="compte">Compte auquel sont rattachés les tiers</param>
        /// <returns>ConteneurSasieTiers correspondant à chaque ligne tiers</returns>
        private BusinessResult<List<ConteneurSaisieTiers>> LigneTiersCOFTWVersEntiteTiers(IDataTransferContainer conteneur,
                                                                                          IDataTransferContainerRow ligneCompteCOFTW,
                                                                                          Compte compte)
        {

            BusinessResult<List<ConteneurSaisieTiers>> res = new BusinessResult<List<ConteneurSaisieTiers>>();
            res.Value = new List<ConteneurSaisieTiers>();

            // Only the first tiers of an account may take its role and code from the account row.
            bool estPremierTiers = true;

            _echangeTiers = new EchangeCOFTWTiers();
            _echangeTiersBQ = new EchangeCOFTWTiersBQ();

            foreach (IDataTransferContainerRow ligneTiers in conteneur.GetChildRows(ligneCompteCOFTW, this._echangeTiers.NomTable))
            {
                BusinessResult bTiersCpt = new BusinessResult();
                // Calcul du niveau d'enregistrement du tiers, et creation si possible
                BusinessResult<NiveauContenuTiersCOFTW> niveauContenuTiers = DonnerNiveauContenuTiersAIntegrer(compte);
                bTiersCpt.Merge(niveauContenuTiers);

                // CompteSeulement means the tiers rows are ignored apart from the free zones.
                // Without TiersCree, only bank accounts without tiers are built.
                if (bTiersCpt.IsSuccess && niveauContenuTiers.Value.HasFlag(NiveauContenuTiersCOFTW.TiersOuCompteBancaire))
                {
                    if (niveauContenuTiers.Value.HasFlag(NiveauContenuTiersCOFTW.TiersCree))
                    {
                        if (EstTiersCreable(conteneur, ligneTiers))
                        {
                            BusinessResult<EnumRoleTiers?> roleTiers = DeterminerRoleTiers(ligneTiers, ligneCompteCOFTW, compte, estPremierTiers);
                            bTiersCpt.Merge(roleTiers);
                            if (bTiersCpt.IsSuccess)
                            {
                                if (roleTiers.Value.HasValue)
                                {
                                    BusinessResult<string> codeTiers = DeterminerCodeTiers(ligneTiers, ligneCompteCOFTW, compte, estPremierTiers);
                                    bTiersCpt.Merge(codeTiers);
                                    if (bTiersCpt.IsSuccess)
                                    {
                                        // Recherche d'un ligne équivalente déjà gérée par un compte
                                        ConteneurSaisieTiers pneTiers = null;
                                        // The key is code plus role, shared across containers. A
                                        // tiers already queued only gets this account number
                                        // added.
                                        if (EntrepotDonnees.DicoTiersEnCoursAjout.TryGetValue(new Tuple<string, EnumRoleTiers>(codeTiers.Value, roleTiers.Value.Value), out pneTiers))
                                        {
                                            // Entité déjà présente dans la liste des entités à traiter
                                            CompleterListeNoCompteSurTiers(pneTiers, roleTiers.Value.Value, compte.CompteInfosBase.Compte);

                                            res.Value.Add(pneTiers);
                                        }
                                        else
                                        {
                                            // Détermination de la nature de tiers sur la ligne COFTW
                                            TypeDenomination? natureTiers = DeterminerNatureTiers(ligneTiers, roleTiers.Value.Value);
                                            if (natureTiers.HasValue)
                                            {
                                                ConteneurSaisieTiers tiers;
                                                bool estExistant;
                                                // Recherche en base à partir du résultat obtenu
                                                BusinessResult<ConteneurSaisieTiers> pneTiersBdd = Fournisseur.ChargerTiersParCode(Definition.PerimetreDossierId, roleTiers.Value.Value, codeTiers.Value);
                                                bTiersCpt.Merge(pneTiersBdd);
                                                if (bTiersCpt.IsSuccess && pneTiersBdd.Value != null)
                                                {
                                                    tiers = pneTiersBdd.Value;
                                                    estExistant = true;
                                                    // Vérification de correspondance de la nature du tiers déterminée en technique et vérification fonctionnelle (voir SS-171791)
                                                    string natureLignFichier = ligneTiers.Field<string>(_echangeTiers.NatureTiers.InfosChamp.ColumnName);
                                                    BusinessResult<TypeDenomination> procResultNatTiers = AffecterOuVerifierNatureTiers(compte.CompteInfosBase.Compte, tiers, natureTiers.Value, natureLignFichier);
                                                    bTiersCpt.Merge(procResultNatTiers);
                                                    if (bTiersCpt.IsSuccess)
                                                    {
                                                        natureTiers = procResultNatTiers.Value;
                                                    }
                                                }
                                                else
                                                {
                                                    // Sinon création en enregistrant les infos disponibles
                                                    tiers = new ConteneurSaisieTiers();
                                                    estExistant = false;
                                                }
                                                // Quoi qu'il arrive (en modif ou en création), on alimente le conteneur
                                                if (bTiersCpt.IsSuccess)
                                                {
                                                    bTiersCpt.Merge(AlimenterTiers(conteneur, tiers, estExistant, roleTiers.Value.Value,
                                                        codeTiers.Value, compte.CompteInfosBase.Compte, natureTiers.Value, ligneTiers));
                                                }
                                                if (bTiersCpt.IsSuccess)
                                                {
                                                    res.Value.Add(tiers);

                                                    // Added only after success, so a failed tiers is not
                                                    // reused by later accounts.
                                                    EntrepotDonnees.DicoTiersEnCoursAjout.Add(new Tuple<string, EnumRoleTiers>(codeTiers.Value, roleTiers.Value.Value), tiers);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            res.Merge(bTiersCpt);
                        }
                    }
                    else
                    {
                        // On alimente la liste des comptes bancaires sans tiers
                        res.Merge(CreerCompteBancaireSansTiers(conteneur, ligneTiers, compte));
                    }
                }

                // Free zones are set by every successful tiers row, so the last such row wins.
                if (bTiersCpt.IsSuccess)
                {
                    AlimenterZoneLibreCompte(compte, ligneTiers);
                }
                estPremierTiers = false;
            }

            return res;
        }
        #region méthode sous fonction de la LigneTiersCOFTWVersEntiteTiers
        /// <summary>
        /// Méthodes permettant d'affecter ou de vérifier la nature d'un tiers
        /// </summary>
        /// <param name="compte">Compte en cours de traitement</param>
        /// <param name="tiers">Tiers eventuellement existant</param>
        /// <param name="natureTiers">Nature de tiers déterminée via un traitement technique</param>
        /// <param name="natureTiersFichier">Nature de tiers telle qu'elle figure dans le fichier</param>
        /// <returns>Le résultat de la méthode</returns>
        private static BusinessResult<TypeDenomination> AffecterOuVerifierNatureTiers(string compte, ConteneurSaisieTiers tiers, TypeDenomination natureTiers, string natureTiersFichier)
        {
            BusinessResult<TypeDenomination> res = new BusinessResult<TypeDenomination>();
            // With no nature in the file, the existing tiers keeps its own nature. Entreprise is
            // then assumed non-null when PersonnePhysique is null.
            if (natureTiersFichier.IsNullOrEmpty())
            {
                // Sans nature explicite dans le fichier, on conserve la nature du tiers existant
                if (tiers.PersonnePhysique != null)
                {
                    natureTiers = TypeDenomination.Particulier;
                }
                else
                {
                    natureTiers = tiers.Entreprise.Description.TypeEntreprise;
                }
            }
            else
            {
                // On vérifie que la nature de tiers déterminée par un traitement automatique est convenable
                // Ce n'est pas convenable si que le fichier spécifie explicitement une nature de tiers, et que cette nature est différente de celle déterminée en technique (voir SS-171791)
                BusinessResult brVerif = VerifierTransformationTypeTiersAutorise(tiers, natureTiers, compte);
                res.Merge(brVerif);
            }

            res.Value = natureTiers;
            return res;
        }

        /// <summary>
        /// Méthode permettant d'alimenter les données concernant un tiers
        /// </summary>
        /// <param name="conteneur">Contenair contenant les données</param>
        /// <param name="tiers">Conteneur Tiers modifié en technique</param>
        /// <param name="estEnModification">Indique si le tiers est en cours de modification</param>
        /// <param name="roleTiers">Rôle du tiers à gérer</param>
        /// <param name="codeTiers">Code alpha du tiers </param>
        /// <param name="noCompte">Numéro du compte auquel est rattaché le tiers</param>
        /// <param name="natureTiers">Nature du tiers déterminée à partir du code SIRET</param>
        /// <param name="ligneTiers">Ligne du compte prestationCompta</param>
        private BusinessResult AlimenterTiers(IDataTransferContainer conteneur, ConteneurSaisieTiers tiers, bool estEnModification, EnumRoleTiers roleTiers,
                                                     string codeTiers, string noCompte, TypeDenomination natureTiers, IDataTransferContainerRow ligneTiers)
        {
            Guid tiersId;
            BusinessResult ret = new BusinessResult();
            // A new tiers gets a new id and its role part. An existing tiers reuses the id of its
            // role part.
            if (!estEnModification)
            {
                tiersId = Guid.NewGuid();
                // Création du tiers selon le rôle actif, avec le code tiers IDENTIQUE au code alpha du compte
                CompleterPartieSpecifiqueSuivantRole(tiers, roleTiers, codeTiers, noCompte, tiersId, ligneTiers);
            }
            else
            {
                tiersId = DonnerTiersId(tiers, roleTiers);
            }
            ret.Merge(CompleterPartieSpecifiqueSuivantNature(tiers, estEnModification, natureTiers, ligneTiers, tiersId, codeTiers));
            // Bank, contact and profession are filled only when the nature part succeeded.
            if (ret.IsSuccess)
            {
                CompleterPartieCompteBancaire(conteneur, tiers, estEnModification, natureTiers, ligneTiers);
                CompleterPartieContact(tiers, ligneTiers);
                CompleterPartieProfession(tiers, roleTiers, ligneTiers);
            }
            return ret;
        }

        /// <summary>
        /// Méthode permettant de completer la partie profession en fonction du rôle porté par le tiers
        /// </summary>
        private void CompleterPartieProfession(ConteneurSaisieTiers tiers, EnumRoleTiers roleTiers, IDataTransferContainerRow ligneTiers)
        {
            // Only suppliers carry a profession. It is overwritten even with an empty value.
            if (roleTiers.Equals(EnumRoleTiers.Fournisseur))
            {
                tiers.Fournisseur.Profession = ligneTiers.Field<string>(this._echangeTiers.Profession.InfosChamp.ColumnName);
            }
        }

        /// <summary>
        /// Méthode permettant de completer la partie spécifique aux roles du tiers
        /// </summary>
        private void CompleterPartieSpecifiqueSuivantRole(ConteneurSaisieTiers tiers, EnumRoleTiers roleTiers, string codeTiers, string noCompte,
            Guid tiersId, IDataTransferContainerRow ligneTiers)
        {
            // Any other role gets no role part.
            switch (roleTiers)
            {
                case EnumRoleTiers.Client:
                    tiers.Client = CreerClient(codeTiers, noCompte, tiersId);
                    break;
                case EnumRoleTiers.Fournisseur:
                    tiers.Fournisseur = CreerFournisseur(codeTiers, noCompte, tiersId, ligneTiers);
                    break;
                case EnumRoleTiers.Salarie:
                    tiers.Salarie = CreerSalarie(codeTiers, noCompte, tiersId);
                    break;
                case EnumRoleTiers.Cooperateur:
                    tiers.Cooperateur = CreerCooperateur(codeTiers, noCompte, tiersId);
                    break;
            }
        }

        /// <summary>
        /// Méthode permettant de completer la partie spécifique aux types de tiers
        /// </summary>
        /// <param name="tiers">Conteneur Tiers modifié en technique</param>
        /// <param name="estEnModification">Indique si le tiers est en cours de modification</param>
        /// <param name="natureTiers">Nature du tiers déterminée à partir d'informations disponibles</param>
        /// <param name="ligneTiers">Ligne du compte prestationCompta</param>
        /// <param name="tiersId">Identifiant du tiers en court de creation</param>
        /// <param name="codeTiers">Code du tiers en cours de création</param>
        private BusinessResult CompleterPartieSpecifiqueSuivantNature(ConteneurSaisieTiers tiers, bool estEnModification, TypeDenomination natureTiers,
            IDataTransferContainerRow ligneTiers, Guid tiersId, string codeTiers)
        {
            BusinessResult ret = new BusinessResult();
            switch (natureTiers)
            {
                // Natures other than these three fill nothing.
                case TypeDenomination.Particulier:
                    AlimenterPersonnePhysique(tiers, estEnModification, ligneTiers, tiersId);
                    AlimenterPersonnePhysiqueDescription(tiers, estEnModification, ligneTiers, tiersId);
                    AlimenterCoordonnees(tiers.PersonnePhysique, estEnModification, ligneTiers, tiersId);
                    break;
                case TypeDenomination.Societe:
                case TypeDenomination.EntrepriseIndividuelle:
                    AlimenterEntreprise(tiers, estEnModification, ligneTiers, tiersId);
                    AlimenterEntrepriseDescription(tiers, estEnModification, natureTiers, ligneTiers, tiersId);
                    AlimenterEtablissement(tiers, estEnModification, ligneTiers, tiersId);
                    AlimenterCoordonnees(tiers.Entreprise, estEnModification, ligneTiers, tiersId);
                    ret.Merge(VerifierSiretEtTVAIntraComCorrect(ligneTiers, tiers, codeTiers));
                    break;
            }
            return ret;
        }

        private BusinessResult VerifierSiretEtTVAIntraComCorrect(IDataTransferContainerRow ligneTiers, ConteneurSaisieTiers tiers, string codeTiers)
        {
            BusinessResult ret = new BusinessResult();
            BusinessResult res = new BusinessResult();
            if (tiers.Entreprise != null && tiers.Entreprise.Description != null && tiers.Entreprise.Description.AdresseCorrespondance != null)
            {
                string siret = ligneTiers.Field<string>(_echangeTiers.Siret.InfosChamp.ColumnName);
                if (!siret.IsNullOrEmpty())
                {
                    BusinessResult verifSiret = new BusinessResult();
                    verifSiret.Merge(TiersRules.VerifierSIRET(tiers.Entreprise.Description.AdresseCorrespondance.Pays, siret));
                    // Every SIRET violation is downgraded to a warning.
                    foreach (BusinessViolation onceVerifSiret in verifSiret.Violations)
                    {
                        res.AddWarning(onceVerifSiret.ErrorKind, onceVerifSiret.Message);
                    }
                }
                // The VAT number is checked only when no error is already present and both the VAT
                // number and the SIREN are known.
                if (res.IsSuccess && !tiers.Entreprise.NrTvaIntracommunautaire.IsNullOrEmpty() && !tiers.Entreprise.Siren.IsNullOrEmpty())
                {
                    res.Merge(TiersRules.VerifierNumTVAIntracom(tiers.Entreprise.Description.AdresseCorrespondance.Pays, tiers.Entreprise.NrTvaIntracommunautaire, tiers.Entreprise.Siren));
                }
                if (res.HasViolations())
                {
                    // Each violation keeps its level and is prefixed with the tiers code.
                    foreach (BusinessViolation violation in res.Violations)
                    {
                        if (violation.Level == BusinessViolationLevel.Error)
                        {
                            ret.AddError(violation.ErrorKind, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.ErreurTiersPrefixe",
                                codeTiers, violation.Message);
                        }
                        else
                        {
                            ret.AddWarning(violation.ErrorKind, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.ErreurTiersPrefixe",
                                codeTiers, violation.Message);
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Méthode permettant de completer la partie contact pour les roles "non employeur"
        /// </summary>
        /// <param name="tiers">Conteneur Tiers modifié en technique</param>
        /// <param name="ligneTiers">Ligne du compte prestationCompta</param>
        private void CompleterPartieContact(ConteneurSaisieTiers tiers, IDataTransferContainerRow ligneTiers)
        {
            string nom = ligneTiers.Field<string>(this._echangeTiers.Interlocuteur.InfosChamp.ColumnName);
            string prenom = ligneTiers.Field<string>(this._echangeTiers.InterlocuteurPrenom.InfosChamp.ColumnName);

            // With no name and no first name, the existing contact is left unchanged.
            if (!nom.IsNullOrEmpty() || !prenom.IsNullOrEmpty())
            {
                if (tiers.Contact == null || tiers.Contact.Id.IsNullOrEmpty())
                {
                    tiers.Contact = new ContactSaisieTiers();
                    tiers.Contact.Id = Guid.NewGuid();
                }
                tiers.Contact.Nom = nom;
                tiers.Contact.Prenom = prenom;
            }
        }

        /// <summary>
        /// Méthode permettant d'alimenter les zones libres du compte
        /// </summary>
        /// <param name="compte">Compte en cours d'intégration</param>
        /// <param name="ligneTiers">Ligne du compte prestationCompta</param>
        private void AlimenterZoneLibreCompte(Compte compte, IDataTransferContainerRow ligneTiers)
        {
            string zoneLibre1 = ligneTiers.Field<string>(_echangeTiers.ZoneLibre1.InfosChamp.ColumnName);
            decimal? zoneLibre2 = ligneTiers.Field<decimal?>(_echangeTiers.ZoneLibre2.InfosChamp.ColumnName);
            DateTime? zoneLibre3 = ligneTiers.Field<DateTime?>(_echangeTiers.ZoneLibre3.InfosChamp.ColumnName);

            // Dates up to 1900-01-01 count as empty. When any zone is given, all three are
            // overwritten together, empties included.
            if (!zoneLibre1.IsNullOrEmpty() || zoneLibre2.HasValue || (zoneLibre3.HasValue && zoneLibre3.Value > new DateTime(1900, 1, 1)))
            {
                if (compte.CompteZonesLibres == null)
                {
                    compte.CompteZonesLibres = new CompteZonesLibres();
                }
                compte.CompteZonesLibres.ZoneLibre1 = zoneLibre1;
                compte.CompteZonesLibres.ZoneLibre2 = zoneLibre2;
                compte.CompteZonesLibres.ZoneLibre3 = zoneLibre3;
            }

        }

        /// <summary>
        /// Méthode alimentant les informations concernant le compte bancaire du tiers
        /// </summary>
        /// <param name="conteneur">Contenair contenant les données</param>
        /// <param name="tiers">Tiers concernant la ligne du conteneur en cours de création</param>
        /// <param name="estTiersEnModification">Vrai si on est en modification du tiers</param>
        /// <param name="natureTiers">Nature du tiers</param>
        /// <param name="ligneTiers">Ligne du compte dans le fichier prestacompta</param>
        private void CompleterPartieCompteBancaire(IDataTransferContainer conteneur, ConteneurSaisieTiers tiers, bool estTiersEnModification, TypeDenomination natureTiers,
            IDataTransferContainerRow ligneTiers)
        {
            CompteBancaire cptBancaireAlimente = null;
            CompteBancaire cptParDefaut = null;
            bool existeCompteBancaire = false;

            Func<IDataTransferContainerRow, bool> fonctionTesterCreation = this.EstCompteBancaireCreableLigneTiersBQ;
            Func<IDataTransferContainerRow, CompteBancaire, bool> fonctionTesterExistance = this.EstCompteBancaireExistantLigneTiersBQ;
            Action<IDataTransferContainerRow, CompteBancaire> fonctionAlimenter = this.AlimenterCompteBancaireLigneTiersBQ;

            // Each bank child row is matched or added. When several rows are flagged as default,
            // the last one wins.
            foreach (IDataTransferContainerRow ligneBQ in conteneur.GetChildRows(ligneTiers, this._echangeTiersBQ.NomTable))
            {
                existeCompteBancaire = true;
                cptBancaireAlimente = CompleterCompteBancaireSurTiers(fonctionTesterCreation, fonctionTesterExistance, fonctionAlimenter, tiers, estTiersEnModification, ligneBQ, natureTiers);
                if (cptBancaireAlimente != null && cptBancaireAlimente.EstDefaut)
                {
                    cptParDefaut = cptBancaireAlimente;
                }
            }

            // The fallback from the tiers row always flags its account as default, see
            // AlimenterCompteBancaireLigneTiers.
            if (!existeCompteBancaire)
            {
                // Sans ligne banque, on utilise les coordonnées bancaires de la ligne tiers
                fonctionTesterCreation = EstCompteBancaireCreableLigneTiers;
                fonctionTesterExistance = EstCompteBancaireExistantLigneTiers;
                fonctionAlimenter = AlimenterCompteBancaireLigneTiers;

                cptBancaireAlimente = CompleterCompteBancaireSurTiers(fonctionTesterCreation, fonctionTesterExistance, fonctionAlimenter, tiers, estTiersEnModification, ligneTiers, natureTiers);
                cptParDefaut = cptBancaireAlimente;
            }

            List<CompteBancaire> listeCompteBancaire = DonnerListeCompteBancaire(tiers, natureTiers);

            // Exactly one default is kept. Without an explicit one, the first account becomes the
            // default if none is flagged.
            if (cptParDefaut != null)
            {
                foreach (CompteBancaire cpt in listeCompteBancaire)
                {
                    cpt.EstDefaut = false;
                }

                cptParDefaut.EstDefaut = true;
            }
            else
            {
                DeterminerCompteBancaireParDefaut(listeCompteBancaire);
            }
        }

        /// <summary>
        /// Méthode permettant de créer un compte bancaire sans tiers
        /// </summary>
        /// <param name="conteneur">Conteneur sur lequel on travaille</param>
        /// <param name="ligneTiers">Ligne du conteneur</param>
        /// <param name="compte">Compte du Pnc courant</param>
        private BusinessResult CreerCompteBancaireSansTiers(IDataTransferContainer conteneur, IDataTransferContainerRow ligneTiers, Compte compte)
        {
            BusinessResult ret = new BusinessResult();
            CompteBancaire cptBancaireAlimente = null;
            CompteBancaire cptParDefaut = null;
            bool existeCompteBancaire = false;

            // Without a company, bank rows without tiers are ignored and nothing is reported.
            if (Definition.EntrepriseId.IsNotNullOrEmpty())
            {
                Func<IDataTransferContainerRow, bool> fonctionTesterCreation = this.EstCompteBancaireCreableLigneTiersBQ;
                Func<IDataTransferContainerRow, CompteBancaire, bool> fonctionTesterExistance = this.EstCompteBancaireExistantLigneTiersBQ;
                Action<IDataTransferContainerRow, CompteBancaire> fonctionAlimenter = this.AlimenterCompteBancaireLigneTiersBQ;

                foreach (IDataTransferContainerRow ligneBQ in conteneur.GetChildRows(ligneTiers, this._echangeTiersBQ.NomTable))
                {
                    existeCompteBancaire = true;
                    cptBancaireAlimente = CompleterCompteBancaireSansTiers(compte, fonctionTesterCreation, fonctionTesterExistance, fonctionAlimenter, ligneBQ);
                    if (cptBancaireAlimente != null && cptBancaireAlimente.EstDefaut)
                    {
                        cptParDefaut = cptBancaireAlimente;
                    }

                    // The default is recomputed after each bank row.
                    SpecificierCompteBancaireParDefaut(cptParDefaut);
                }

                if (!existeCompteBancaire)
                {
                    // Sans ligne banque, on utilise les coordonnées bancaires de la ligne tiers
                    fonctionTesterCreation = EstCompteBancaireCreableLigneTiers;
                    fonctionTesterExistance = EstCompteBancaireExistantLigneTiers;
                    fonctionAlimenter = AlimenterCompteBancaireLigneTiers;

                    cptBancaireAlimente = CompleterCompteBancaireSansTiers(compte, fonctionTesterCreation, fonctionTesterExistance, fonctionAlimenter, ligneTiers);
                    SpecificierCompteBancaireParDefaut(cptBancaireAlimente);
                }
            }

            return ret;
        }

        /// <summary>
        /// Méthode permettant d'alimenter le compte bancaire parmi la liste des comptes bancaires sans tiers
        /// </summary>
        /// <param name="compteBancaireParDefaut">Compte bancaire à alimenter</param>
        private void SpecificierCompteBancaireParDefaut(CompteBancaire compteBancaireParDefaut)
        {
            if (compteBancaireParDefaut != null)
            {
                foreach (CompteBancaire cpt in _listeCompteBancaireTiersBQ)
                {
                    cpt.EstDefaut = false;
                }

                compteBancaireParDefaut.EstDefaut = true;
            }
            else
            {
                DeterminerCompteBancaireParDefaut(_listeCompteBancaireTiersBQ);
            }
        }

        /// <summary>
        /// Méthode permettant de récuperer la liste des Comptes Bancaires sur le tiers
        /// </summary>
        /// <param name="tiers">Conteneur contenant les informations de tiers</param>
        /// <param name="natureTiers">Nature du tiers</param>
        /// <returns>La liste des compte banacaire si elle existe</returns>
        private static List<CompteBancaire> DonnerListeCompteBancaire(ConteneurSaisieTiers tiers, TypeDenomination natureTiers)
        {
            switch (natureTiers)
            {
                case TypeDenomination.Particulier:
                    return tiers.PersonnePhysique.ComptesBancaires;
                case TypeDenomination.Societe:
                case TypeDenomination.EntrepriseIndividuelle:
                    return tiers.Entreprise.ComptesBancaires;
                default:
                    return null;
            }
        }

        private static void AlimenterListeCompteBancaire(ConteneurSaisieTiers tiers, List<CompteBancaire> listeCompteBancaire, TypeDenomination natureTiers)
        {
            switch (natureTiers)
            {
                case TypeDenomination.Particulier:
                    tiers.PersonnePhysique.ComptesBancaires = listeCompteBancaire;
                    break;
                case TypeDenomination.Societe:
                case TypeDenomination.EntrepriseIndividuelle:
                    tiers.Entreprise.ComptesBancaires = listeCompteBancaire;
                    break;
            }
        }

        private static CompteBancaire CompleterCompteBancaireSurTiers(Func<IDataTransferContainerRow, bool> estCompteBancaireCreable,
                                                                    Func<IDataTransferContainerRow, CompteBancaire, bool> estCompteBancaireExistant,
                                                                    Action<IDataTransferContainerRow, CompteBancaire> alimenterCompteBancaire,
                                                                    ConteneurSaisieTiers tiers, bool estTiersEnModification,
                                                                    IDataTransferContainerRow ligne, TypeDenomination natureTiers)
        {
            CompteBancaire cptBancaireAlimente = null;
            if (estCompteBancaireCreable(ligne))
            {
                CompteBancaire cptDansListeACompleter = null;
                List<CompteBancaire> listeCompteBancaire = DonnerListeCompteBancaire(tiers, natureTiers);
                // Existing accounts are only searched on an existing tiers. A new tiers always
                // gets new accounts.
                if (estTiersEnModification && listeCompteBancaire != null)
                {
                    foreach (CompteBancaire cptBancaire in listeCompteBancaire)
                    {
                        if (estCompteBancaireExistant(ligne, cptBancaire))
                        {
                            cptDansListeACompleter = cptBancaire;
                            break;
                        }
                    }
                }

                if (cptDansListeACompleter == null)
                {
                    cptDansListeACompleter = new CompteBancaire();
                    cptDansListeACompleter.Id = Guid.NewGuid();
                    // A missing list is created and attached to the part that matches the nature.
                    if (listeCompteBancaire == null)
                    {
                        listeCompteBancaire = new List<CompteBancaire>();
                        AlimenterListeCompteBancaire(tiers, listeCompteBancaire, natureTiers);
                    }
                    listeCompteBancaire.Add(cptDansListeACompleter);
                }

                alimenterCompteBancaire(ligne, cptDansListeACompleter);
                cptBancaireAlimente = cptDansListeACompleter;
            }

            return cptBancaireAlimente;
        }

        private CompteBancaire CompleterCompteBancaireSansTiers(Compte compte, Func<IDataTransferContainerRow, bool> estCompteBancaireCreable, Func<IDataTransferContainerRow, CompteBancaire, bool> estCompteBancaireExistant, Action<IDataTransferContainerRow, CompteBancaire> alimenterCompteBancaire, IDataTransferContainerRow ligne)
        {
            CompteBancaire cptBancaireAlimente = null;
            if (estCompteBancaireCreable(ligne))
            {
                CompteBancaire cptDansListeACompleter = null;
                foreach (CompteBancaire cptBancaire in _listeCompteBancaireTiersBQ)
                {
                    if (estCompteBancaireExistant(ligne, cptBancaire))
                    {
                        cptDansListeACompleter = cptBancaire;
                        break;
                    }
                }

                if (cptDansListeACompleter == null)
                {
                    cptDansListeACompleter = new CompteBancaire();
                    cptDansListeACompleter.Id = Guid.NewGuid();
                    _listeCompteBancaireTiersBQ.Add(cptDansListeACompleter);
                }

                alimenterCompteBancaire(ligne, cptDansListeACompleter);
                cptBancaireAlimente = cptDansListeACompleter;

                // The general account points to the last bank account built from its rows.
                compte.CompteInfosCompl.CompteBancaireId = cptDansListeACompleter.Id;
            }

            return cptBancaireAlimente;
        }

        /// <summary>
        /// Méthode permettant d'alimenter les données d'un compte bancaire depuis les données d'une ligne banque du tiers
        /// </summary>
        /// <param name="ligneTiersBQ">Ligne BQ concernant le compte bancaire</param>
        /// <param name="compteBancaire">Compte bancaire du conteneur</param>
        private void AlimenterCompteBancaireLigneTiersBQ(IDataTransferContainerRow ligneTiersBQ, CompteBancaire compteBancaire)
        {
            compteBancaire.Iban = ligneTiersBQ.Field<string>(this._echangeTiersBQ.IBAN.InfosChamp.ColumnName);
            compteBancaire.CodeBic = ligneTiersBQ.Field<string>(this._echangeTiersBQ.CodeBIC.InfosChamp.ColumnName);
            compteBancaire.CodeBanque = ligneTiersBQ.Field<string>(this._echangeTiersBQ.Etablissement.InfosChamp.ColumnName);
            compteBancaire.CodeGuichet = ligneTiersBQ.Field<string>(this._echangeTiersBQ.Guichet.InfosChamp.ColumnName);
            compteBancaire.Domiciliation = ligneTiersBQ.Field<string>(this._echangeTiersBQ.Domiciliation.InfosChamp.ColumnName);
            compteBancaire.NumeroCompte = ligneTiersBQ.Field<string>(this._echangeTiersBQ.NumeroCompteBancaire.InfosChamp.ColumnName);
            compteBancaire.CleRib = ligneTiersBQ.Field<string>(this._echangeTiersBQ.CleRIB.InfosChamp.ColumnName);
            compteBancaire.Titulaire = ligneTiersBQ.Field<string>(this._echangeTiersBQ.TitulaireCompte.InfosChamp.ColumnName);
            compteBancaire.Libelle = ligneTiersBQ.Field<string>(this._echangeTiersBQ.LibelleCompte.InfosChamp.ColumnName);
            compteBancaire.NormeSEPA = NormeSEPA.Sans;
            string codePays = ligneTiersBQ.Field<string>(this._echangeTiersBQ.CodePays.InfosChamp.ColumnName);
            // An empty country means France. Otherwise the code is translated by the provider.
            if (codePays.IsNullOrEmpty())
            {
                codePays = TargetCountries.France.ToString();
            }
            else
            {
                codePays = Fournisseur.DonnerCodePays(codePays);
            }
            compteBancaire.Pays = codePays;
            // Only the value 1 marks the default. Null or any other value means not default.
            if (ligneTiersBQ.Field<int?>(this._echangeTiersBQ.CompteBancaireDefaut.InfosChamp.ColumnName).HasValue)
            {
                compteBancaire.EstDefaut = (ligneTiersBQ.Field<int?>(this._echangeTiersBQ.CompteBancaireDefaut.InfosChamp.ColumnName).Value == 1);
            }
            else
            {
                compteBancaire.EstDefaut = false;
            }

        }

        /// <summary>
        /// Méthode permettant d'alimenter les données d'un compte bancaire depuis les données du fichier COFTW pour la ligne Tiers
        /// </summary>
        /// <param name="ligneTiers">Ligne du Tiers du fichier COFTW</param>
        /// <param name="compteBancaire">Compte bancaire du conteneur</param>
        private void AlimenterCompteBancaireLigneTiers(IDataTransferContainerRow ligneTiers, CompteBancaire compteBancaire)
        {
            compteBancaire.Iban = ligneTiers.Field<string>(this._echangeTiers.IBAN.InfosChamp.ColumnName);
            compteBancaire.CodeBic = ligneTiers.Field<string>(this._echangeTiers.CodeBIC.InfosChamp.ColumnName);
            compteBancaire.CodeBanque = ligneTiers.Field<string>(this._echangeTiers.Etablissement.InfosChamp.ColumnName);
            compteBancaire.CodeGuichet = ligneTiers.Field<string>(this._echangeTiers.Guichet.InfosChamp.ColumnName);
            compteBancaire.Domiciliation = ligneTiers.Field<string>(this._echangeTiers.Domiciliation.InfosChamp.ColumnName);
            compteBancaire.NumeroCompte = ligneTiers.Field<string>(this._echangeTiers.NumeroCompteBancaire.InfosChamp.ColumnName);
            compteBancaire.CleRib = ligneTiers.Field<string>(this._echangeTiers.ReleveIdentiteBancaire.InfosChamp.ColumnName);
            compteBancaire.Titulaire = ligneTiers.Field<string>(this._echangeTiers.TitulaireCompte.InfosChamp.ColumnName);
            compteBancaire.Libelle = string.Empty;
            compteBancaire.NormeSEPA = NormeSEPA.Sans;
            compteBancaire.Pays = TargetCountries.France.ToString();
            // The single account from the tiers row is always the default.
            compteBancaire.EstDefaut = true;
        }

        /// <summary>
        /// Méthode permettant de désigner un compte bancaire par défaut si aucun ne l'est dans la liste
        /// </summary>
        /// <param name="listeCompteBancaire">Liste des comptes bancaires</param>
        private static void DeterminerCompteBancaireParDefaut(List<CompteBancaire> listeCompteBancaire)
        {
            if (listeCompteBancaire != null && listeCompteBancaire.Count > 0)
            {
                bool existeCompteParDefaut = false;

                foreach (CompteBancaire cptBancaire in listeCompteBancaire)
                {
                    if (cptBancaire.EstDefaut)
                    {
                        existeCompteParDefaut = true;
                        break;
                    }
                }

                // Sans compte par défaut, le premier compte de la liste le devient
                if (!existeCompteParDefaut)
                {
                    listeCompteBancaire[0].EstDefaut = true;
                }
            }
        }

        /// <summary>
        /// Méthode permettant de completer un entite adresse enregistrement d'un tiers
        /// </summary>
        /// <param name="tiers">Tiers dont l'adresse est à completer</param>
        /// <param name="estEnModification">Indique si le tiers est en cours de modification</param>
        /// <param name="ligneTiers">Ligne du compte prestationCompta</param>
        /// <param name="tiersId">Identifiant du tiers</param>
        public void AlimenterCoordonnees(Lanlavik.CFGIP.General.Tiers.Tiers tiers, bool estEnModification, IDataTransferContainerRow ligneTiers, Guid tiersId)
        {
            // A creation always writes the contact details. A modification writes them only when
            // at least one is given, and then overwrites all five, empties included.
            if (!estEnModification || EstAuMoinsUnDonneeRenseignee(ligneTiers, this._echangeTiers.Telephone, this._echangeTiers.Telephone2,
                                                                               this._echangeTiers.Fax, this._echangeTiers.Mail, this._echangeTiers.Web))
            {
                if (tiers.Coordonnees == null)
                {
                    tiers.Coordonnees = new Lanlavik.CFGIP.General.Tiers.Coordonnees();
                    tiers.Coordonnees.Id = tiersId;
                }
                tiers.Coordonnees.TelephoneFixe = ligneTiers.Field<string>(this._echangeTiers.Telephone.InfosChamp.ColumnName);
                tiers.Coordonnees.TelephonePortable = ligneTiers.Field<string>(this._echangeTiers.Telephone2.InfosChamp.ColumnName);
                tiers.Coordonnees.TelephoneFax = ligneTiers.Field<string>(this._echangeTiers.Fax.InfosChamp.ColumnName);
                tiers.Coordonnees.Email = ligneTiers.Field<string>(this._echangeTiers.Mail.InfosChamp.ColumnName);
                tiers.Coordonnees.SiteWeb = ligneTiers.Field<string>(this._echangeTiers.Web.InfosChamp.ColumnName);
            }
        }

        /// <summary>
        /// Méthode permettant de donner le Guid d'un tiers
        /// </summary>
        /// <param name="tiers">Tiers dont on doit déterminer l'identifiant</param>
        /// <param name="roleTiers">Le rôle tiers (Client, Fournisseur, ...)</param>
        /// <returns>Identifiant déterminé à partir du rôle tiers</returns>
        private static Guid DonnerTiersId(ConteneurSaisieTiers tiers, EnumRoleTiers roleTiers)
        {
            switch (roleTiers)
            {
                case EnumRoleTiers.Client:
                    return tiers.Client.TiersId;
                case EnumRoleTiers.Cooperateur:
                    return tiers.Cooperateur.TiersId;
                case EnumRoleTiers.Fournisseur:
                    return tiers.Fournisseur.TiersId;
                case EnumRoleTiers.Salarie:
                    return tiers.Salarie.PersonnePhysiqueTiersId;
            }
            // An unknown role yields Guid.Empty.
            return Guid.Empty;
        }

        /// <summary>
        /// Méthode vérifiant s'il y a au moins une donnees dans la liste de colonne passé en parametre
        /// </summary>
        /// <param name="ligneTiers">Ligne Tiers en traitement</param>
        /// <param name="listeColonne">Liste des colonnes à tester</param>
        /// <returns>True s'il y a au moins une donnée permettant de créer l'objet, false pour le contraire</returns>
        private static bool EstAuMoinsUnDonneeRenseignee(IDataTransferContainerRow ligneTiers, params DescriptionChampCOFTW[] listeColonne)
        {
            foreach (DescriptionChampCOFTW colonne in listeColonne)
            {
                // A column of any type other than string, int or DateTime ends the check with
                // false, so the columns after it are not tested.
                if (colonne.InfosChamp.DataType == typeof(string))
                {
                    if (!ligneTiers.Field<string>(colonne.InfosChamp.ColumnName).IsNullOrEmpty())
                    {
                        return true;
                    }
                }
                else if (colonne.InfosChamp.DataType == typeof(int))
                {
                    int valeur = ligneTiers.Field<int>(colonne.InfosChamp.ColumnName);
                    if (valeur > 0)
                    {
                        return true;
                    }
                }
                else if (colonne.InfosChamp.DataType == typeof(DateTime))
                {
                    DateTime valeur = ligneTiers.Field<DateTime>(colonne.InfosChamp.ColumnName);
                    if (valeur.IsGreaterThan(DateTime.MinValue))
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Méthode permettant de créer une personne de type client
        /// </summary>
        /// <param name="codeTiers">Code alpha du client</param>
        /// <param name="noCompte">Numéro du compte concerné</param>
        /// <param name="tiersId">Identifiant du Client</param>
        /// <returns>Un objet client</returns>
        private ClientCFGIP CreerClient(string codeTiers, string noCompte, Guid tiersId)
        {
            ClientCFGIP client = new ClientCFGIP();
            client.Code = codeTiers;
            client.ARelancer = false;
            client.VisibleDansLesListes = true;
            client.ListeNumeroCompte = new List<string>();
            client.ListeNumeroCompte.Add(noCompte);
            client.TiersId = tiersId;
            client.PerimetreId = Definition.PerimetreDossierId;
            return client;
        }

        /// <summary>
        /// Méthode permettant de créer une personne de type fournisseur
        /// </summary>
        /// <param name="codeTiers">Code alpha du client</param>
        /// <param name="noCompte">Numéro du compte concerné</param>
        /// <param name="tiersId">Identifiant du Client</param>
        /// <param name="ligneTiers">Ligne d'ecriture COFTW dans laquelle on récupère les champs d'entree</param>
        /// <returns>Un objet fournisseur</returns>
        private FournisseurCFGIP CreerFournisseur(string codeTiers, string noCompte, Guid tiersId, IDataTransferContainerRow ligneTiers)
        {
            FournisseurCFGIP fournisseur = new FournisseurCFGIP();
            fournisseur.Code = codeTiers;
            fournisseur.Reference = "";
            fournisseur.ListeNumeroCompte = new List<string>();
            fournisseur.ListeNumeroCompte.Add(noCompte);
            fournisseur.VisibleDansLesListes = true;
            fournisseur.TiersId = tiersId;
            fournisseur.PerimetreId = Definition.PerimetreDossierId;
            fournisseur.Profession = ligneTiers.Field<string>(this._echangeTiers.Profession.InfosChamp.ColumnName);
            return fournisseur;
        }

        /// <summary>
        /// Méthode permettant de créer une personne de type salarié
        /// </summary>
        /// <param name="codeTiers">Code alpha du salarié</param>
        /// <param name="noCompte">Numéro du compte concerné</param>
        /// <param name="tiersId">Identifiant du salarié</param>
        /// <returns>Un objet salarié</returns>
        private Salarie CreerSalarie(string codeTiers, string noCompte, Guid tiersId)
        {
            Salarie salarie = new Salarie();
            salarie.Code = codeTiers;
            salarie.ListeNumeroCompte = new List<string>();
            salarie.ListeNumeroCompte.Add(noCompte);
            salarie.PersonnePhysiqueTiersId = tiersId;
            salarie.PerimetreId = Definition.PerimetreDossierId;
            return salarie;
        }

        /// <summary>
        /// Méthode permettant de créer une personne de coopérateur
        /// </summary>
        /// <param name="codeTiers">Code alpha du tiers</param>
        /// <param name="noCompte">Numéro du compte concerné</param>
        /// <param name="tiersId">Identifiant du tiers</param>
        /// <returns>Un objet coopérateur</returns>
        private Cooperateur CreerCooperateur(string codeTiers, string noCompte, Guid tiersId)
        {
            Cooperateur cooperateur = new Cooperateur();
            cooperateur.Code = codeTiers;
            cooperateur.TiersId = tiersId;
            cooperateur.ListeNumeroCompte = new List<string>();
            cooperateur.ListeNumeroCompte.Add(noCompte);
            cooperateur.PerimetreId = Definition.PerimetreDossierId;
            return cooperateur;
        }

        /// <summary>
        /// Méthode permettant de completer la liste de compte associé au role de tiers actif
        /// </summary>
        /// <param name="tiers">Tiers courant</param>
        /// <param name="roleTiers">Rôle du tiers</param>
        /// <param name="noCompte">Numéro de compte à associer au tiers</param>
        private static void CompleterListeNoCompteSurTiers(ConteneurSaisieTiers tiers, EnumRoleTiers roleTiers, string noCompte)
        {
            switch (roleTiers)
            {
                case EnumRoleTiers.Client:
                    // The number is added only once per role, compared with object.Equals.
                    if (!tiers.Client.ListeNumeroCompte.Exists(c => object.Equals(c, noCompte)))
                    {
                        tiers.Client.ListeNumeroCompte.Add(noCompte);
                    }
                    break;
                case EnumRoleTiers.Cooperateur:
                    if (!tiers.Cooperateur.ListeNumeroCompte.Exists(c => object.Equals(c, noCompte)))
                    {
                        tiers.Cooperateur.ListeNumeroCompte.Add(noCompte);
                    }
                    break;
                case EnumRoleTiers.Fournisseur:
                    if (!tiers.Fournisseur.ListeNumeroCompte.Exists(c => object.Equals(c, noCompte)))
                    {
                        tiers.Fournisseur.ListeNumeroCompte.Add(noCompte);
                    }
                    break;
                case EnumRoleTiers.Salarie:
                    if (!tiers.Salarie.ListeNumeroCompte.Exists(c => object.Equals(c, noCompte)))
                    {
                        tiers.Salarie.ListeNumeroCompte.Add(noCompte);
                    }
                    break;
            }
        }

        /// <summary>
        /// Méthode permettant de completer une adresse de tiers
        /// </summary>
        /// <param name="adresse">Adresse du Tiers à completer</param>
        /// <param name="estEnModification">Indique si le tiers est en cours de modification</param>
        /// <param name="ligneTiers">Ligne du compte prestationCompta</param>
        /// <returns>True si au moins une partie de l'adresse est alimentée, False sinon</returns>
        private bool AlimenterAdresse(Adresse adresse, bool estEnModification, IDataTransferContainerRow ligneTiers)
        {
            bool res = false;
            // Same rule as the contact details: always on creation, and on modification only when
            // one address field is given.
            if (!estEnModification || EstAuMoinsUnDonneeRenseignee(ligneTiers, this._echangeTiers.Adresse1, this._echangeTiers.Adresse2,
                                                                               this._echangeTiers.Adresse3, this._echangeTiers.CodePostal,
                                                                               this._echangeTiers.Commune, this._echangeTiers.Region,
                                                                               this._echangeTiers.Pays))
            {
                res = true;
                // Example: lines "A" and "B" give "A", a new line, then "B". A null line becomes
                // empty text.
                adresse.LibelleAdresse = ligneTiers.Field<string>(this._echangeTiers.Adresse1.InfosChamp.ColumnName) + System.Environment.NewLine +
                                         ligneTiers.Field<string>(this._echangeTiers.Adresse2.InfosChamp.ColumnName);
                adresse.Complement = ligneTiers.Field<string>(this._echangeTiers.Adresse3.InfosChamp.ColumnName);
                adresse.CodePostal = ligneTiers.Field<string>(this._echangeTiers.CodePostal.InfosChamp.ColumnName);
                adresse.Commune = ligneTiers.Field<string>(this._echangeTiers.Commune.InfosChamp.ColumnName);
                adresse.Province = ligneTiers.Field<string>(this._echangeTiers.Region.InfosChamp.ColumnName);
                string pays = ligneTiers.Field<string>(this._echangeTiers.Pays.InfosChamp.ColumnName);
                pays = Fournisseur.DonnerCodePays(pays);
                // An empty translated country code falls back to France.
                if (pays.IsNullOrEmpty())
                {
                    pays = TargetCountries.France.ToString();
                }
                adresse.Pays = pays;
            }
            return res;
        }

        /// <summary>
        /// Méthode permettant d'alimenter les données d'une personne physique
        /// </summary>
        /// <param name="tiers">Tiers avant création ou initialisé avec presque toutes les données si modification</param>
        /// <param name="estEnModification">Indique si le tiers est en cours de modification</param>
        /// <param name="ligneTiers">Ligne du compte prestationCompta</param>
        /// <param name="tiersId">Identifiant du tiers</param>
        public void AlimenterPersonnePhysique(ConteneurSaisieTiers tiers, bool estEnModification, IDataTransferContainerRow ligneTiers, Guid tiersId)
        {
            if (!estEnModification || EstAuMoinsUnDonneeRenseignee(ligneTiers, this._echangeTiers.Identifiant1, this._echangeTiers.Identifiant2))
            {
                if (tiers.PersonnePhysique == null)
                {
                    tiers.PersonnePhysique = new PersonnePhysique();
                    tiers.PersonnePhysique.Id = tiersId;
                }

                tiers.PersonnePhysique.NomNaissance = ligneTiers.Field<string>(this._echangeTiers.Identifiant1.InfosChamp.ColumnName);
                tiers.PersonnePhysique.Prenom = ligneTiers.Field<string>(this._echangeTiers.Identifiant2.InfosChamp.ColumnName);
            }
        }

        /// <summary>
        /// Méthode permettant d'alimenter les données d'une description de personne physique
        /// </summary>
        /// <param name="tiers">Tiers avant création ou initialisé avec presque toutes les données si modification</param>
        /// <param name="estEnModification">Indique si le tiers est en cours de modification</param>
        /// <param name="ligneTiers">Ligne du compte prestationCompta</param>
        /// <param name="tiersId">Identifiant du tiers</param>
        public void AlimenterPersonnePhysiqueDescription(ConteneurSaisieTiers tiers, bool estEnModification,
            IDataTransferContainerRow ligneTiers, Guid tiersId)
        {
            if (tiers.PersonnePhysique != null)
            {
                if (!estEnModification || EstAuMoinsUnDonneeRenseignee(ligneTiers, this._echangeTiers.Identifiant1))
                {
                    if (tiers.PersonnePhysique.Description == null)
                    {
                        tiers.PersonnePhysique.Description = new PersonnePhysiqueDescription();
                        tiers.PersonnePhysique.Description.PersonnePhysiqueId = tiersId;
                        // Descriptions carry a fixed date of 2000-01-01. On creation it is reset
                        // even if a description already existed.
                        tiers.PersonnePhysique.Description.DateDescription = new DateTime(2000, 01, 01);
                    }
                    if (!estEnModification)
                    {
                        tiers.PersonnePhysique.Description.DateDescription = new DateTime(2000, 01, 01);
                    }
                    tiers.PersonnePhysique.Description.NomUsage = ligneTiers.Field<string>(this._echangeTiers.Identifiant1.InfosChamp.ColumnName);
                }

                // The address is handled whenever a description exists, even if this call did not
                // touch it.
                if (tiers.PersonnePhysique.Description != null)
                {
                    if (tiers.PersonnePhysique.Description.Adresse == null)
                    {
                        tiers.PersonnePhysique.Description.Adresse = new Adresse();
                        tiers.PersonnePhysique.Description.Adresse.Id = Guid.NewGuid();
                    }

                    AlimenterAdresse(tiers.PersonnePhysique.Description.Adresse, estEnModification, ligneTiers);
                }

            }
        }

        /// <summary>
        /// Méthode permettant d'alimenter les données d'une entreprise
        /// </summary>
        /// <param name="tiers">Tiers avant création ou initialisé avec presque toutes les données si modification</param>
        /// <param name="estEnModification">Indique si le tiers est en cours de modification</param>
        /// <param name="ligneTiers">Ligne du compte prestationCompta</param>
        /// <param name="tiersId">Identifiant du tiers</param>
        public void AlimenterEntreprise(ConteneurSaisieTiers tiers, bool estEnModification, IDataTransferContainerRow ligneTiers, Guid tiersId)
        {
            if (!estEnModification || EstAuMoinsUnDonneeRenseignee(ligneTiers, this._echangeTiers.Siret, this._echangeTiers.NumeroTVA,
                                                                               this._echangeTiers.NumeroIdentiteFiscale))
            {
                if (tiers.Entreprise == null)
                {
                    tiers.Entreprise = new Entreprise();
                    tiers.Entreprise.Id = tiersId;
                }
                string siret = ligneTiers.Field<string>(this._echangeTiers.Siret.InfosChamp.ColumnName);
                // The SIREN is the first 9 characters of the SIRET. Example: a 14-digit SIRET
                // gives its first 9 digits. This value is not trimmed, unlike the NIC.
                if (!siret.IsNullOrEmpty() && siret.Length > 8)
                {
                    tiers.Entreprise.Siren = siret.Substring(0, 9);
                }
                tiers.Entreprise.NrTvaIntracommunautaire = ligneTiers.Field<string>(this._echangeTiers.NumeroTVA.InfosChamp.ColumnName);
                tiers.Entreprise.NrFiscal = ligneTiers.Field<string>(this._echangeTiers.NumeroIdentiteFiscale.InfosChamp.ColumnName);
            }
        }

        /// <summary>
        /// Méthode permettant d'alimenter les données d'une description d'entreprise
        /// </summary>
        /// <param name="tiers">Tiers avant création ou initialisé avec presque toutes les données si modification</param>
        /// <param name="estEnModification">Indique si le tiers est en cours de modification</param>
        /// <param name="natureTiers">Nature du tiers</param>
        /// <param name="ligneTiers">Ligne du compte prestationCompta</param>
        /// <param name="tiersId">Identifiant du tiers</param>
        public void AlimenterEntrepriseDescription(ConteneurSaisieTiers tiers, bool estEnModification, TypeDenomination natureTiers,
            IDataTransferContainerRow ligneTiers, Guid tiersId)
        {
            if (tiers.Entreprise != null)
            {
                if (!estEnModification || EstAuMoinsUnDonneeRenseignee(ligneTiers, this._echangeTiers.Identifiant1,
                                                                                   this._echangeTiers.Identifiant2, this._echangeTiers.NomCommercial))
                {
                    if (tiers.Entreprise.Description == null)
                    {
                        tiers.Entreprise.Description = new EntrepriseDescription();
                        tiers.Entreprise.Description.EntrepriseId = tiersId;
                        tiers.Entreprise.Description.DateDescription = new DateTime(2000, 01, 01);
                    }
                    // cf. AlimenterPersonnePhysiqueDescription
                    if (!estEnModification)
                    {
                        tiers.Entreprise.Description.DateDescription = new DateTime(2000, 01, 01);
                    }
                    // A company takes its name from Identifiant1. A sole trader takes its last and
                    // first names from Identifiant1 and Identifiant2.
                    if (natureTiers == TypeDenomination.Societe)
                    {
                        tiers.Entreprise.Description.Denomination = ligneTiers.Field<string>(this._echangeTiers.Identifiant1.InfosChamp.ColumnName);
                    }
                    tiers.Entreprise.Description.NomCommercial = ligneTiers.Field<string>(this._echangeTiers.NomCommercial.InfosChamp.ColumnName);
                    tiers.Entreprise.Description.CategorieJuridique = ligneTiers.Field<string>(this._echangeTiers.Insee.InfosChamp.ColumnName);

                    if (natureTiers == TypeDenomination.EntrepriseIndividuelle)
                    {
                        tiers.Entreprise.Description.Nom = ligneTiers.Field<string>(this._echangeTiers.Identifiant1.InfosChamp.ColumnName);
                        tiers.Entreprise.Description.Prenom = ligneTiers.Field<string>(this._echangeTiers.Identifiant2.InfosChamp.ColumnName);

                    }
                    tiers.Entreprise.Description.TypeEntreprise = natureTiers;
                }

                if (tiers.Entreprise.Description != null)
                {
                    if (tiers.Entreprise.Description.AdresseCorrespondance == null)
                    {
                        tiers.Entreprise.Description.AdresseCorrespondance = new Adresse();
                        tiers.Entreprise.Description.AdresseCorrespondance.Id = Guid.NewGuid();
                    }
                    //pour éviter de remplacer l'id de l'adresse du siège, s'il existe déjà
                    //on récupère son id
                    Guid adresseSiegeId;
                    if (tiers.Entreprise.Description.AdresseSiegeSocial != null)
                    {
                        adresseSiegeId = tiers.Entreprise.Description.AdresseSiegeSocial.Id;
                    }
                    else
                    {
                        adresseSiegeId = Guid.NewGuid();
                    }

                    // The head office becomes a copy of the correspondence address whenever that
                    // address was filled or a head office already existed.
                    if(AlimenterAdresse(tiers.Entreprise.Description.AdresseCorrespondance, estEnModification, ligneTiers) ||
                        tiers.Entreprise.Description.AdresseSiegeSocial != null)
                    {
                        //on force la suppression de l'adresse du siège si elle existait déjà
                        tiers.Entreprise.Description.AdresseSiegeSocial = null;

                        //copie simple de l'adresse de correspondance pour le moment
                        tiers.Entreprise.Description.AdresseSiegeSocial = CloneableManager.DeepCopy(tiers.Entreprise.Description.AdresseCorrespondance);
                        //on reforce l'id, si siège déjà renseigné dans le dossier je fois recupérer son id
                        //sinon je met un id au hasard
                        tiers.Entreprise.Description.AdresseSiegeSocial.Id = adresseSiegeId;
                    }
                }
            }
        }

        /// <summary>
        /// Méthode permettant d'alimenter les données d'un établissement
        /// </summary>
        /// <param name="tiers">Tiers avant création ou initialisé avec presque toutes les données si modification</param>
        /// <param name="estEnModification">Indique si le tiers est en cours de modification</param>
        /// <param name="ligneTiers">Ligne du compte prestationCompta</param>
        /// <param name="tiersId">Identifiant du tiers</param>
        public void AlimenterEtablissement(ConteneurSaisieTiers tiers, bool estEnModification, IDataTransferContainerRow ligneTiers, Guid tiersId)
        {
            if (!estEnModification || EstAuMoinsUnDonneeRenseignee(ligneTiers, this._echangeTiers.Siret))
            {
                if (tiers.Etablissement == null)
                {
                    tiers.Etablissement = new EtablissementSaisieTiers();
                    tiers.Etablissement.Id = tiersId;
                }
                string siret = ligneTiers.Field<string>(this._echangeTiers.Siret.InfosChamp.ColumnName);
                if (!siret.IsNullOrEmpty())
                {
                    // The NIC is the last 5 characters of the trimmed SIRET. Example: a
                    // 14-character SIRET gives characters 10 to 14. A value of 5 characters or
                    // fewer is taken whole.
                    siret = siret.Trim();
                    if (siret.Length > 5)
                    {
                        tiers.Etablissement.Nic = siret.Substring(siret.Length - 5, 5);
                    }
                    else
                    {
                        tiers.Etablissement.Nic = siret;
                    }

                }
            }
        }

        /// <summary>
        /// Méthode permetant de verifier s'il on a droit ou pas de convertir une PP en Entreprise
        /// </summary>
        private static BusinessResult VerifierTransformationTypeTiersAutorise(ConteneurSaisieTiers tiers, TypeDenomination natureTiers, string codeCompte)
        {
            BusinessResult ret = new BusinessResult();
            switch (natureTiers)
            {
                case TypeDenomination.Societe:
                case TypeDenomination.EntrepriseIndividuelle:
                    // An existing tiers must already hold the part for the requested nature.
                    // Otherwise the change of type is refused.
                    if (tiers.Entreprise == null)
                    {
                        ret.AddError(COMsg.DonneeIncorrecte,
                            "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ChangementTypeTiersInterdit", codeCompte);
                    }
                    break;
                case TypeDenomination.Particulier:
                    if (tiers.PersonnePhysique == null)
                    {
                        ret.AddError(COMsg.DonneeIncorrecte,
                            "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ChangementTypeTiersInterdit", codeCompte);
                    }
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Méthode permettant de determiner le niveau de contenu du compte pour alimenter les tiers s'il y'a besoin
        /// </summary>
        /// <param name="compte">Compte courant</param>
        /// <returns>BusinessResult contenant si l'on traite ou pas les tiers, et si on va jusqu'a la creation des comptes bancaire pour les tiers existant ou pas</returns>
        private BusinessResult<NiveauContenuTiersCOFTW> DonnerNiveauContenuTiersAIntegrer(Compte compte)
        {
            BusinessResult<NiveauContenuTiersCOFTW> ret = new BusinessResult<NiveauContenuTiersCOFTW>();
            ret.Value = NiveauContenuTiersCOFTW.TiersOuCompteBancaire | NiveauContenuTiersCOFTW.TiersCree;
            BusinessResult<bool> procResultEstIntervalle = Fournisseur.EstCompteDansIntervalle(Definition.DossierId, compte.CompteInfosBase.Compte, IntervalleRules.CodeInterv_27_ComptesDeBanque);
            ret.Merge(procResultEstIntervalle);
            // A bank account row only feeds bank accounts without tiers. A failed check leaves
            // Value false and keeps both flags.
            if (procResultEstIntervalle.Value)
            {
                ret.Value = NiveauContenuTiersCOFTW.TiersOuCompteBancaire;
            }

            // Hors version prestataire, un compte de gestion commerciale qui n'est pas un compte de banque n'intègre que le compte
            if (!Definition.EstVersionPrestataire && compte.CompteInfosBase.EstCompteGC && ret.IsSuccess && !procResultEstIntervalle.Value)
            {
                ret.Value = NiveauContenuTiersCOFTW.CompteSeulement;
            }

            return ret;
        }

        /// <summary>
        /// Méthodes permettant de savoir si un tiers est creable à partir des informations de la ligne tiers courante
        /// </summary>
        /// <param name="conteneur">Conteneur actuel de données</param>
        /// <param name="ligneTiers">Ligne tiers du fichier COFTW</param>
        /// <returns></returns>
        private bool EstTiersCreable(IDataTransferContainer conteneur, IDataTransferContainerRow ligneTiers)
        {
            bool ret = false;

            string bellatroPrestaTiers1 = ligneTiers.Field<string>(_echangeTiers.Identifiant1.InfosChamp.ColumnName);
            string bellatroPrestaTiers2 = ligneTiers.Field<string>(_echangeTiers.Identifiant2.InfosChamp.ColumnName);
            string adresse1 = ligneTiers.Field<string>(_echangeTiers.Adresse1.InfosChamp.ColumnName);
            string adresse2 = ligneTiers.Field<string>(_echangeTiers.Adresse2.InfosChamp.ColumnName);
            string adresse3 = ligneTiers.Field<string>(_echangeTiers.Adresse3.InfosChamp.ColumnName);
            string codepostal = ligneTiers.Field<string>(_echangeTiers.CodePostal.InfosChamp.ColumnName);
            string ville = ligneTiers.Field<string>(_echangeTiers.Commune.InfosChamp.ColumnName);

            // Any identity or address field makes the tiers creatable. Otherwise a usable bank
            // row, or bank data on the tiers row itself, is needed.
            if (!bellatroPrestaTiers1.IsNullOrEmpty() || !bellatroPrestaTiers2.IsNullOrEmpty() || !adresse1.IsNullOrEmpty() ||
                !adresse2.IsNullOrEmpty() || !adresse3.IsNullOrEmpty() || !codepostal.IsNullOrEmpty() || !ville.IsNullOrEmpty())
            {
                ret = true;
            }
            else
            {
                bool existeCompteBancaire = false;
                // On teste si une des lignes tiers banque est complétée
                foreach (IDataTransferContainerRow ligneTiersBq in conteneur.GetChildRows(ligneTiers, _echangeTiersBQ.NomTable))
                {
                    existeCompteBancaire = EstCompteBancaireCreableLigneTiersBQ(ligneTiersBq);
                    if (existeCompteBancaire)
                    {
                        ret = true;
                        break;
                    }
                }

                if (!existeCompteBancaire)
                {
                    // Si on a pas trouvé de ligne tiers banque complétée
                    // on regarde la ligne tiers courante
                    ret = EstCompteBancaireCreableLigneTiers(ligneTiers);
                }
            }

            return ret;
        }

        /// <summary>
        /// Méthode permettant de savoir si un compte bancaire est creable à partir des informations de la ligne tiersBQ courante
        /// </summary>
        /// <param name="ligneTiersBQ">Ligne tiers du fichier COFTW</param>
        /// <returns></returns>
        private bool EstCompteBancaireCreableLigneTiersBQ(IDataTransferContainerRow ligneTiersBQ)
        {
            string guichet = ligneTiersBQ.Field<string>(this._echangeTiersBQ.Guichet.InfosChamp.ColumnName);
            string etablissement = ligneTiersBQ.Field<string>(this._echangeTiersBQ.Etablissement.InfosChamp.ColumnName);
            string compte = ligneTiersBQ.Field<string>(this._echangeTiersBQ.NumeroCompteBancaire.InfosChamp.ColumnName);
            string iban = ligneTiersBQ.Field<string>(this._echangeTiersBQ.IBAN.InfosChamp.ColumnName);
            // Usable means either bank, branch and account number all present, or an IBAN longer
            // than 2 characters.
            return (!guichet.IsNullOrEmpty() && !etablissement.IsNullOrEmpty() && !compte.IsNullOrEmpty()) ||
                        (!iban.IsNullOrEmpty() && iban.Length > 2);
        }

        /// <summary>
        /// Méthode permettant de savoir si un compte bancaire est creable à partir des informations de la ligne tiers courante
        /// </summary>
        /// <param name="ligneTiers">Ligne tiers du fichier COFTW</param>
        /// <returns></returns>
        private bool EstCompteBancaireCreableLigneTiers(IDataTransferContainerRow ligneTiers)
        {
            string guichet = ligneTiers.Field<string>(this._echangeTiers.Guichet.InfosChamp.ColumnName);
            string etablissement = ligneTiers.Field<string>(this._echangeTiers.Etablissement.InfosChamp.ColumnName);
            string compte = ligneTiers.Field<string>(this._echangeTiers.NumeroCompteBancaire.InfosChamp.ColumnName);
            string iban = ligneTiers.Field<string>(this._echangeTiers.IBAN.InfosChamp.ColumnName);
            return (!guichet.IsNullOrEmpty() && !etablissement.IsNullOrEmpty() && !compte.IsNullOrEmpty()) ||
                        (!iban.IsNullOrEmpty() && iban.Length > 2);
        }

        /// <summary>
        /// Méthode permettant de savoir si un compte bancaire est déjà alimenté à partir des informations de la ligne tiersBQ courante
        /// </summary>
        /// <param name="ligneTiersBQ">Ligne tiers du fichier COFTW</param>
        /// <param name="compteBancaire">Compte bancaire déjà existant</param>
        /// <returns>Un booléen indiquant l'existance du compte bancaire</returns>
        private bool EstCompteBancaireExistantLigneTiersBQ(IDataTransferContainerRow ligneTiersBQ, CompteBancaire compteBancaire)
        {
            string guichet = ligneTiersBQ.Field<string>(this._echangeTiersBQ.Guichet.InfosChamp.ColumnName);
            string etablissement = ligneTiersBQ.Field<string>(this._echangeTiersBQ.Etablissement.InfosChamp.ColumnName);
            string compte = ligneTiersBQ.Field<string>(this._echangeTiersBQ.NumeroCompteBancaire.InfosChamp.ColumnName);
            string iban = ligneTiersBQ.Field<string>(this._echangeTiersBQ.IBAN.InfosChamp.ColumnName);

            return EstCompteBancaireExistant(guichet, etablissement, compte, iban, compteBancaire);
        }

        /// <summary>
        /// Méthode permettant de savoir si un compte bancaire est déjà alimenté à partir des informations de la ligne tiers courante
        /// </summary>
        /// <param name="ligneTiers">Ligne tiers du fichier COFTW</param>
        /// <param name="compteBancaire">Compte bancaire déjà existant</param>
        /// <returns>Un booléen indiquant l'existance du compte bancaire</returns>
        private bool EstCompteBancaireExistantLigneTiers(IDataTransferContainerRow ligneTiers, CompteBancaire compteBancaire)
        {
            string guichet = ligneTiers.Field<string>(this._echangeTiers.Guichet.InfosChamp.ColumnName);
            string etablissement = ligneTiers.Field<string>(this._echangeTiers.Etablissement.InfosChamp.ColumnName);
            string compte = ligneTiers.Field<string>(this._echangeTiers.NumeroCompteBancaire.InfosChamp.ColumnName);
            string iban = ligneTiers.Field<string>(this._echangeTiers.IBAN.InfosChamp.ColumnName);

            return EstCompteBancaireExistant(guichet, etablissement, compte, iban, compteBancaire);
        }

        /// <summary>
        /// Méthode permettant de savoir si un compte bancaire est déjà alimenté à partir des informations des lignes tiers courantes
        /// </summary>
        /// <param name="guichet">Code Guichet</param>
        /// <param name="etablissement">Code établissement</param>
        /// <param name="compte">Numéro de compte</param>
        /// <param name="iban">Numéro d'IBAN</param>
        /// <param name="compteBancaire">Compte bancaire déjà existant</param>
        /// <returns>Un booléen indiquant l'existance du compte bancaire</returns>
        private static bool EstCompteBancaireExistant(string guichet, string etablissement, string compte, string iban, CompteBancaire compteBancaire)
        {
            // The checks run in order: IBAN against IBAN first, then RIB parts against RIB parts,
            // then an IBAN rebuilt from the RIB of either side. All comparisons are ordinal and
            // case-sensitive.
            if (!iban.IsNullOrEmpty() && !compteBancaire.Iban.IsNullOrEmpty())
            {
                return string.Equals(iban, compteBancaire.Iban);
            }
            else if (!guichet.IsNullOrEmpty() && !etablissement.IsNullOrEmpty() && !compte.IsNullOrEmpty() &&
                    !compteBancaire.CodeGuichet.IsNullOrEmpty() && !compteBancaire.CodeBanque.IsNullOrEmpty() && !compteBancaire.NumeroCompte.IsNullOrEmpty())
            {
                return string.Equals(guichet, compteBancaire.CodeGuichet) && string.Equals(etablissement, compteBancaire.CodeBanque) && string.Equals(compte, compteBancaire.NumeroCompte);
            }
            else if (!iban.IsNullOrEmpty() && !compteBancaire.CodeGuichet.IsNullOrEmpty() && !compteBancaire.CodeBanque.IsNullOrEmpty() && !compteBancaire.NumeroCompte.IsNullOrEmpty())
            {
                string cleRib = CompteBancaireRules.CalculerCleRIB(compteBancaire.CodeBanque, compteBancaire.CodeGuichet, compteBancaire.NumeroCompte);
                string cleIban = CompteBancaireRules.CalculerCleIBAN(compteBancaire.Pays, compteBancaire.CodeBanque, compteBancaire.CodeGuichet, compteBancaire.NumeroCompte, cleRib);
                // The rebuilt IBAN is the country, the IBAN key, bank, branch, account number and
                // RIB key, with no separators.
                string ibanCmp = string.Concat(compteBancaire.Pays, cleIban, compteBancaire.CodeBanque, compteBancaire.CodeGuichet, compteBancaire.NumeroCompte, cleRib);
                return string.Equals(iban, ibanCmp);
            }
            else if (!compteBancaire.Iban.IsNullOrEmpty() && !guichet.IsNullOrEmpty() && !etablissement.IsNullOrEmpty() && !compte.IsNullOrEmpty())
            {
                string cleRib = CompteBancaireRules.CalculerCleRIB(etablissement, guichet, compte);
                string cleIban = CompteBancaireRules.CalculerCleIBAN(compteBancaire.Pays, etablissement, guichet, compte, cleRib);
                // The rebuilt IBAN uses the country of the stored account with the RIB parts from
                // the row.
                string ibanCmp = string.Concat(compteBancaire.Pays, cleIban, etablissement, guichet, compte, cleRib);
                return string.Equals(compteBancaire.Iban, ibanCmp);
            }
            return false;
        }

        /// <summary>
        /// Méthode permettant de determiner le Role Tiers
        /// </summary>
        /// <param name="ligneTiers">Ligne courante du fichier COFTW pour le tiers, si elle existe</param>
        /// <param name="ligneCompteCOFTW">Ligne du compte contenant le tiers</param>
        /// <param name="compte">Compte auquel sont rattachés les tiers</param>
        /// <param name="estPremierTiers">Indique si on traite le premier tiers du compte</param>
        /// <returns>Retourne un Role indiquant s'il y'a un tiers de type client, fournisseur, etc ...</returns>
        private BusinessResult<EnumRoleTiers?> DeterminerRoleTiers(IDataTransferContainerRow ligneTiers,
                                                    IDataTransferContainerRow ligneCompteCOFTW,
                                                    Compte compte,
                                                    bool estPremierTiers)
        {
            BusinessResult<EnumRoleTiers?> ret = new BusinessResult<EnumRoleTiers?>();
            string roleTiers = ligneTiers.Field<string>(this._echangeTiers.RoleTiers.InfosChamp.ColumnName);
            // Order of precedence: the role on the tiers row, then the account row type for the
            // first tiers only, then the account intervals.
            if (!roleTiers.IsNullOrEmpty())
            {
                ret.Value = CalculerRoleTiersDepuisCodeRole(roleTiers);
            }
            else
            {
                string typeTiers = ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.TypeTiers.InfosChamp.ColumnName);
                if (estPremierTiers && !typeTiers.IsNullOrEmpty())
                {
                    ret.Value = CalculerRoleTiersDepuisCodeRole(typeTiers);
                }
            }
            // Later intervals override earlier ones. When several match, Cooperateur beats
            // Salarie, which beats Client, which beats Fournisseur.
            if (!ret.Value.HasValue)
            {
                BusinessResult<bool> procResultEstIntervalle = Fournisseur.EstCompteDansIntervalle(Definition.DossierId, compte.CompteInfosBase.Compte, IntervalleRules.CodeInterv_15_ComptesFournisseurs);
                ret.Merge(procResultEstIntervalle);
                if (procResultEstIntervalle.IsSuccess && procResultEstIntervalle.Value)
                {
                    ret.Value = EnumRoleTiers.Fournisseur;
                }

                procResultEstIntervalle = Fournisseur.EstCompteDansIntervalle(Definition.DossierId, compte.CompteInfosBase.Compte, IntervalleRules.CodeInterv_16_ComptesClients);
                ret.Merge(procResultEstIntervalle);
                if (procResultEstIntervalle.IsSuccess && procResultEstIntervalle.Value)
                {
                    ret.Value = EnumRoleTiers.Client;
                }

                procResultEstIntervalle = Fournisseur.EstCompteDansIntervalle(Definition.DossierId, compte.CompteInfosBase.Compte, IntervalleRules.CodeInterv_114_CptesTiersTypeSalarie);
                ret.Merge(procResultEstIntervalle);
                if (procResultEstIntervalle.IsSuccess && procResultEstIntervalle.Value)
                {
                    ret.Value = EnumRoleTiers.Salarie;
                }

                procResultEstIntervalle = Fournisseur.EstCompteDansIntervalle(Definition.DossierId, compte.CompteInfosBase.Compte, IntervalleRules.CodeInterv_137_CptesTiersTypeCooperateur);
                ret.Merge(procResultEstIntervalle);
                if (procResultEstIntervalle.IsSuccess && procResultEstIntervalle.Value)
                {
                    ret.Value = EnumRoleTiers.Cooperateur;
                }
            }

            if (!ret.Value.HasValue)
            {
                ret.AddError(COMsg.DonneeIncorrecte, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.RoleTiersNonTrouve", compte.CompteInfosBase.Compte);
            }
            return ret;
        }

        /// <summary>
        /// méthode permettant de determiner le role tiers en fonction du code role trouvé
        /// </summary>
        /// <param name="roleTiers">role définit dans le fichier prestacompta [cl : client, fo : fournisseur, sa : Salarié, co : Cooperateur]</param>
        /// <returns>Le role du Tiers</returns>
        private static EnumRoleTiers? CalculerRoleTiersDepuisCodeRole(string roleTiers)
        {
            // An unknown code yields null, and the intervals then decide.
            if (string.Equals(roleTiers, "cl", StringComparison.CurrentCultureIgnoreCase))
            {
                return EnumRoleTiers.Client;
            }
            if (string.Equals(roleTiers, "fo", StringComparison.CurrentCultureIgnoreCase))
            {
                return EnumRoleTiers.Fournisseur;
            }
            if (string.Equals(roleTiers, "sa", StringComparison.CurrentCultureIgnoreCase))
            {
                return EnumRoleTiers.Salarie;
            }
            if (string.Equals(roleTiers, "co", StringComparison.CurrentCultureIgnoreCase))
            {
                return EnumRoleTiers.Cooperateur;
            }
            return null;
        }

        /// <summary>
        /// méthode permettant de determier le code Tiers de la ligne actuellement en cours
        /// </summary>
        /// <param name="ligneTiers">Ligne tiers permettant de récupérer si une donnée de type code tiers y est contenu</param>
        /// <param name="ligneCompteCOFTW">Ligne du compte alimentant le tiers, qui pourrait également contenir le code tiers</param>
        /// <param name="compte">Le compte courant</param>
        /// <param name="estPremierTiers">Boolean indiquant si on se situe au premier tiers ou au second</param>
        /// <returns>Code tiers alphabétique</returns>
        private BusinessResult<string> DeterminerCodeTiers(IDataTransferContainerRow ligneTiers, IDataTransferContainerRow ligneCompteCOFTW, Compte compte, bool estPremierTiers)
        {
            BusinessResult<string> ret = new BusinessResult<string>();
            string codeTiers = ligneTiers.Field<string>(this._echangeTiers.CodeTiers.InfosChamp.ColumnName);
            // Order of precedence: the code on the tiers row, then for the first tiers the code on
            // the account row or else the code alpha of the account.
            if (!codeTiers.IsNullOrEmpty())
            {
                ret.Value = codeTiers;
            }
            // On prend le code tiers du compte si c'est le premier tiers que l'on traite (et qu'il est non nul)
            else if (estPremierTiers)
            {
                codeTiers = ligneCompteCOFTW.Field<string>(_echangeCOFTWCompte.CodeTiers.InfosChamp.ColumnName);
                if (!codeTiers.IsNullOrEmpty())
                {
                    ret.Value = codeTiers;
                }
                else
                {
                    ret.Value = compte.CompteInfosBase.CodeAlpha;
                }
            }

            // Si on a pas de code alpha renseigne dans la ligne tiers ou la ligne compte, on récupère de caractère du compte hors radical
            if (ret.Value.IsNullOrEmpty())
            {
                // Example: with a radical size of 3, account "401DUPONT" gives code "DUPONT".
                // Substring throws if the number is shorter than the radical.
                string suffixeNoCompte = compte.CompteInfosBase.Compte.Substring(Definition.TailleRadicalTiers);
                ret.Value = suffixeNoCompte;
            }

            if (ret.Value.IsNullOrEmpty())
            {
                ret.AddError(COMsg.DonneeIncorrecte, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CodeTiersNonTrouve", compte.CompteInfosBase.Compte);
            }

            return ret;
        }

        /// <summary>
        /// Methode permettant de determiner la nature du tiers
        /// </summary>
        /// <param name="ligneTiers">Colonne tiers permettant de récupérer si une donnée de type nature de tiers ou siret y est contenu</param>
        /// <param name="roleTiers">Role du tiers</param>
        /// <returns></returns>
        private TypeDenomination? DeterminerNatureTiers(IDataTransferContainerRow ligneTiers, EnumRoleTiers roleTiers)
        {
            TypeDenomination? ret = null;
            // An employee is always a natural person, whatever the file says.
            if (roleTiers == EnumRoleTiers.Salarie)
            {
                // Salarie est toujours une PP ;-)
                ret = TypeDenomination.Particulier;
            }
            else
            {
                string natureTiersConversionWEB = ligneTiers.Field<string>(_echangeTiers.NatureTiers.InfosChamp.ColumnName);
                string intitule = ligneTiers.Field<string>(_echangeTiers.Identifiant2.InfosChamp.ColumnName);
                string siret = ligneTiers.Field<string>(_echangeTiers.Siret.InfosChamp.ColumnName);

                // The known codes are SO, EI and PA. Any other code leaves the nature null, and
                // the tiers is then not created.
                if (!natureTiersConversionWEB.IsNullOrEmpty())
                {
                    if (natureTiersConversionWEB.Equals("SO", StringComparison.CurrentCultureIgnoreCase))
                    {
                        ret = TypeDenomination.Societe;
                    }
                    if (natureTiersConversionWEB.Equals("EI", StringComparison.CurrentCultureIgnoreCase))
                    {
                        ret = TypeDenomination.EntrepriseIndividuelle;
                    }
                    if (natureTiersConversionWEB.Equals("PA", StringComparison.CurrentCultureIgnoreCase))
                    {
                        ret = TypeDenomination.Particulier;
                    }
                }
                else if (!intitule.IsNullOrEmpty())
                {
                    // With Identifiant2 filled, a supplier or a tiers with a SIRET is a sole
                    // trader, and anyone else is a natural person. Without it, the tiers is a
                    // company.
                    if (roleTiers == EnumRoleTiers.Fournisseur || !siret.IsNullOrEmpty())
                    {
                        ret = TypeDenomination.EntrepriseIndividuelle;
                    }
                    else
                    {
                        ret = TypeDenomination.Particulier;
                    }
                }
                else
                {
                    ret = TypeDenomination.Societe;
                }
            }

            return ret;
        }
        #endregion
        #endregion
    }
}
