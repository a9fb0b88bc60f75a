using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Controleurs;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.Executable.Enumeration;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.MisesANiveau
{
    /// <summary>
    /// Comptes
    /// </summary>
    public class MiseANiveauFormatCSVInterfacesPCCompte : MiseANiveauFormatCSVInterfacesPCBase
    {
        public MiseANiveauFormatCSVInterfacesPCCompte(
            IFournisseurDonneesInterfacesPC fournisseur,
            DefinitionInterfacesPC definition,
            PartageDonneesInterfacesPC diffuseurDonnee,
            IFournisseurDonneesParametresGeneraux fournisseurParamGen
            )
            : base(fournisseur, definition, diffuseurDonnee)
        {
            _interfCompte = new InterfacesPCCSVCompte();
            _interfCptEtalon = new InterfacesPCCSVCompteEtalon();
            this.FournisseurParamGen = fournisseurParamGen;
        }
        #region Propriétés

        protected IFournisseurDonneesParametresGeneraux FournisseurParamGen { get; private set; }
        private List<Categorie> ListeCategorie { get; set; }
        private List<Categorie> ListeCategorieEtalon { get; set; }
        private List<Rubrique> ListeRubrique { get; set; }
        private List<Rubrique> ListeRubriqueEtalon { get; set; }
        private List<Categorie> ListeCategorieACreer { get; set; }
        private List<Rubrique> ListeRubriqueACreer { get; set; }

        private Dictionary<Guid, InterfacePCFavori> DicoFavori { get; set; }

        #endregion

        #region MiseANiveauFormatCSVInterfacesPCBase Membres

        /// <summary>
        /// Met à niveau le conteneur de données.
        /// </summary>
        /// <param name="conteneur">Conteneur à mettre à niveau</param>
        /// <returns>Résultat métier</returns>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            return ConteneurCompteVersEntiteCompte(conteneur);
        }
        #endregion

        #region Fonctions privées

        /// <summary>
        /// Convertit le conteneur dont l'entité racine est CompteCompta en conteneur dont l'entité racine est CompteInterfacesPC
        /// </summary>
        /// <param name="conteneur">Conteneur initial qui va être modifié</param>
        /// <returns>Résultat métier</returns>
        private BusinessResult ConteneurCompteVersEntiteCompte(IDataTransferContainer conteneur)
        {
            BusinessResult result = new BusinessResult();
            //Si le conteneur n'est pas nul
            if (conteneur != null)
            {
                // On initialise la liste en paramètre ainsi que la liste des rubriques et catégories à créer
                result.Merge(InitialiserCategorieEtRubrique());
                // The favourites dictionary is rebuilt for every container, so favourites from a
                // previous import are never re-queued.
                DicoFavori = new Dictionary<Guid, InterfacePCFavori>();
                //Pour chaque ligne de compte du conteneur
                foreach (IDataTransferContainerRow ligneCompte in conteneur[_interfCompte.NomTable])
                {
                    //On crée un compte pour les transformer en entité et on lance la tentative d'import
                    result.Merge(MettreANiveauCompte(conteneur, ligneCompte));
                }
                // Ajouter la liste des créations au conteneur
                conteneur.AddRow(_interfCompte.NomEntiteRubrique, ListeRubriqueACreer);
                conteneur.AddRow(_interfCompte.NomEntiteCategorie, ListeCategorieACreer);
                conteneur.AddRow(_interfCompte.NomEntiteFavori, DicoFavori);
            }
            // Informer la progression
            Notifiable.OnProgress(66, EtatTraitement.EnCours, string.Empty);
            return result;
        }

        /// <summary>
        /// Retrouver l'Id de la catégorie du dossier actif à partir des libellés de catégories et de rubrique
        /// Cette méthode va aussi créer la rubrique nécessaire si elle n'existe pas
        /// </summary>
        /// <param name="libelleCategorie">Libellé recherché</param>
        /// <param name="libelleRubrique">Libellé de rubrique recherché</param>
        /// <param name="noCompte">Numéro du compte</param>
        /// <returns>Résultat métier</returns>
        private BusinessResult<Guid> RechercherIdCategorieDossierEtalon(string libelleCategorie, string libelleRubrique, string noCompte)
        {
            BusinessResult<Guid> result = new BusinessResult<Guid>();
            result.Value = Guid.Empty;
            //On recherche d'abord la rubrique
            Rubrique rubriqueRecherchee = ListeRubriqueEtalon.FirstOrDefault(r => string.Equals(libelleRubrique, r.Libelle, StringComparison.OrdinalIgnoreCase));

            //Si la rubrique est trouvée
            if (rubriqueRecherchee != null)
            {
                //On recherche la catégorie à l'intérieur de la rubrique
                Categorie categorieRecherchee = ListeCategorieEtalon.FirstOrDefault(c => string.Equals(libelleCategorie, c.Libelle, StringComparison.OrdinalIgnoreCase) && rubriqueRecherchee.Id.IsEqual(c.RubriqueId));

                //Si la catégorie est trouvée
                if (categorieRecherchee != null)
                {
                    ////Si la catégorie est déjà présente dans le dossier (peut arriver lors de la première utilisation d'une catégorie en création)
                    Guid idRubrique;
                    // The heading is matched by IdFonctionnel, not by Id. A heading copied from
                    // the reference set keeps its functional id but gets a new technical id, so
                    // this finds a copy already present in the current file.
                    Rubrique rubriqueCreee = ListeRubrique.FirstOrDefault(r => rubriqueRecherchee.IdFonctionnel.IsEqual(r.IdFonctionnel));
                    if (rubriqueCreee == null)
                    {
                        //On vérifie que la rubrique n'est pas deja en cours de création
                        Rubrique rubriqueEnAttenteDeCreation = ListeRubriqueACreer.FirstOrDefault(r => rubriqueRecherchee.IdFonctionnel.IsEqual(r.IdFonctionnel));
                        if (rubriqueEnAttenteDeCreation == null)
                        {
                            //On copie la rubrique je crée un clone en changeant l'id Technique
                            rubriqueEnAttenteDeCreation = RubriqueRules.DupliquerVersAutreDossier(Definition.DomaineId, Definition.DossierId, rubriqueRecherchee);
                            //On le met en liste de création
                            ListeRubriqueACreer.Add(rubriqueEnAttenteDeCreation);
                        }
                        //On indique que nous devons utiliser cette rubrique là
                        idRubrique = rubriqueEnAttenteDeCreation.Id;
                    }
                    else
                    {
                        //On indique que nous devons utiliser cette rubrique là
                        idRubrique = rubriqueCreee.Id;
                    }


                    // Et on recherche si la catégorie est dans la liste des catégories déjà créées
                    Categorie categorieCreee = ListeCategorie.FirstOrDefault(c => categorieRecherchee.IdFonctionnel.IsEqual(c.IdFonctionnel));
                    //Si la catégorie est déjà créée on renvoie l'id
                    if (categorieCreee == null)
                    {
                        //S'il n'existe pas on vérifie dans la liste finale des catégories à créer
                        Categorie rubriqueEnAttenteDeCreation = ListeCategorieACreer.FirstOrDefault(c => categorieRecherchee.IdFonctionnel.IsEqual(c.IdFonctionnel));
                        //Si il n'est pas encore présent
                        if (rubriqueEnAttenteDeCreation == null)
                        {
                            //On effectue la copie
                            rubriqueEnAttenteDeCreation = CategorieRules.DupliquerVersAutreDossier(Definition.DomaineId, Definition.DossierId, categorieRecherchee);                    
                            //On met à jour la bonne rubrique donc celle du dossier où on va insérer la catégorie
                            rubriqueEnAttenteDeCreation.RubriqueId = idRubrique;
                            //On rajoute à la liste des catégories à créer
                            ListeCategorieACreer.Add(rubriqueEnAttenteDeCreation);
                        }
                        //On renvoie l'id de la nouvelle catégorie
                        result.Value = rubriqueEnAttenteDeCreation.Id;
                    }
                    else
                    {
                        result.Value = categorieCreee.Id;
                    }
                }
            }
            // Every miss ends here, whether the heading or the category was not found: the account
            // keeps no category and a warning carries the account number and both labels.
            if (result.Value.IsNullOrEmpty())
            {
                result.AddWarning(

                    BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                    "ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPCErrors.CategorieManquante",
                    noCompte,
                    libelleRubrique,
                    libelleCategorie);
            }
            //On renvoi à null si la rubrique et la catégorie ne sont pas trouvables
            return result;
        }
        /// <summary>
        /// Retrouver l'Id de la catégorie du dossier actif à partir des libellés de catégories et de rubriques
        /// Cette méthode va aussi créer la rubrique nécessaire si elle n'existe pas
        /// </summary>
        /// <param name="libelleCategorie">Libellé recherché</param>
        /// <param name="libelleRubrique">Libellé de rubrique recherché</param>
        /// <returns>ID de la catégorie</returns>
        private Guid RechercherIdCategorieDossier(string libelleCategorie, string libelleRubrique)
        {
            Guid result = Guid.Empty;
            //On recherche d'abord la rubrique
            Rubrique rubriqueRecherchee = ListeRubrique.FirstOrDefault(r => string.Equals(libelleRubrique, r.Libelle, StringComparison.OrdinalIgnoreCase));

            //Si la rubrique est trouvée
            if (rubriqueRecherchee != null)
            {
                //On recherche la catégorie à l'intérieur de la rubrique
                Categorie categorieRecherchee = ListeCategorie.FirstOrDefault(c => string.Equals(libelleCategorie, c.Libelle, StringComparison.OrdinalIgnoreCase) && rubriqueRecherchee.Id.IsEqual(c.RubriqueId));

                //Si la catégorie est trouvée on renvoie l'id
                if (categorieRecherchee != null)
                {
                    result = categorieRecherchee.Id;
                }
            }

            //On renvoi à null si la rubrique et la catégorie ne sont pas trouvables
            return result;
        }

        /// <summary>
        /// Initialiser les listes de catégorie et de rubrique
        /// </summary>
        /// <returns>Résultat métier</returns>
        private BusinessResult InitialiserCategorieEtRubrique()
        {
            BusinessResult result = new BusinessResult();

            // The creation queues start empty for each container. The lookups above rely on them
            // to avoid queuing the same item twice.
            ListeCategorieACreer = new List<Categorie>();
            ListeRubriqueACreer = new List<Rubrique>();

            BusinessResult<List<Categorie>> resultListerubrique = Fournisseur.ChargerListeCategorie(Definition.DomaineId, Definition.DossierId);
            result.Merge(resultListerubrique);
            if (resultListerubrique.IsSuccess && !resultListerubrique.Value.IsNullOrEmpty())
            {
                // Deleted rows are filtered out, so a category marked EstSupprime is never matched
                // and a reference copy may be queued in its place.
                if (resultListerubrique.Value.Any(c => !c.EstSupprime))
                {
                    ListeCategorie = resultListerubrique.Value.Where(c => !c.EstSupprime).ToList();
                }
                else
                {
                    ListeCategorie = new List<Categorie>();
                }
            }
            else
            {
                ListeCategorie = new List<Categorie>();
            }

            BusinessResult<List<Categorie>> resultListerubriqueEtalon = Fournisseur.ChargerListeCategorieEtalon(Definition.DossierId);
            result.Merge(resultListerubriqueEtalon);
            if (resultListerubriqueEtalon.IsSuccess && !resultListerubriqueEtalon.Value.IsNullOrEmpty())
            {
                if (resultListerubriqueEtalon.Value.Any(c => !c.EstSupprime))
                {
                    ListeCategorieEtalon = resultListerubriqueEtalon.Value.Where(c => !c.EstSupprime).ToList();
                }
                else
                {
                    ListeCategorieEtalon = new List<Categorie>();
                }
            }
            else
            {
                ListeCategorieEtalon = new List<Categorie>();
            }

            BusinessResult<List<Rubrique>> resultListesRubrique = Fournisseur.ChargerListeRubrique(Definition.DomaineId, Definition.DossierId);
            result.Merge(resultListesRubrique);
            if (resultListesRubrique.IsSuccess && !resultListesRubrique.Value.IsNullOrEmpty())
            {
                if (resultListesRubrique.Value.Any(r => !r.EstSupprime))
                {
                    ListeRubrique = resultListesRubrique.Value.Where(r => !r.EstSupprime).ToList();
                }
                else
                {
                    ListeRubrique = new List<Rubrique>();
                }
            }
            else
            {
                ListeRubrique = new List<Rubrique>();
            }

            BusinessResult<List<Rubrique>> resultListesRubriqueEtalon = Fournisseur.ChargerListeRubriqueEtalon(Definition.DossierId);
            result.Merge(resultListesRubriqueEtalon);
            if (resultListesRubriqueEtalon.IsSuccess && !resultListesRubriqueEtalon.Value.IsNullOrEmpty())
            {
                if (resultListesRubriqueEtalon.Value.Any(r => !r.EstSupprime))
                {
                    ListeRubriqueEtalon = resultListesRubriqueEtalon.Value.Where(r => !r.EstSupprime).ToList();
                }
                else
                {
                    ListeRubriqueEtalon = new List<Rubrique>();
                }
            }
            else
            {
                ListeRubriqueEtalon = new List<Rubrique>();
            }

            return result;
        }

        /// <summary>
        /// Alimenter la liste des paramètres de saisie analytique
        /// </summary>
        /// <param name="ligneCompte">Ligne compte</param>
        /// <param name="compte">Compte métier</param>
        /// <param name="typeModif">Type de modification (création/mise à jour)</param>
        /// <returns>Résultat métier</returns>
        private BusinessResult AlimenterCptParamAna(IDataTransferContainerRow ligneCompte, Compte compte, TypeModification typeModif)
        {
            BusinessResult result = new BusinessResult();

            BusinessResult<bool> resultCompteDansIntervalle = Fournisseur.EstCompteDansIntervalle(
                Definition.DossierId, 
                compte.CompteInfosBase.Compte, 
                IntervalleRules.CodeInterv_11_CptesAcceptantAnalytique);

            result.Merge(resultCompteDansIntervalle);
            if (resultCompteDansIntervalle.IsSuccess && resultCompteDansIntervalle.Value)
            {
                result.Merge(LigneCompteVersCptParamAna(ligneCompte, compte, typeModif));
            }

            return result;
        }

        /// <summary>
        /// Initialiser les valeurs par défaut du compte
        /// </summary>
        /// <param name="compte">Compte à initialiser</param>
        /// <param name="noCompte">Numéro du compte</param>
        /// <returns>Résultat métier</returns>
        private BusinessResult InitialiserCompte(Compte compte, string noCompte, TypeCompte typeCompte)
        {
            BusinessResult result = new BusinessResult();

            BusinessResult<Guid?> resultIdCpt = Fournisseur.DonnerCompteId(
                compte.DossierId,
                noCompte,
                Definition.TailleNumeroCompte,
                typeCompte);
            result.Merge(resultIdCpt);

            if (resultIdCpt.IsSuccess && !resultIdCpt.Value.IsNullOrEmpty())
            {
                // A new account reuses the id already known for this number and type when there is
                // one, so existing references to that id stay valid.
                compte.Id = resultIdCpt.Value.Value;
            }
            else
            {
                // When no id exists, or the lookup fails, a new random id is used.
                compte.Id = Guid.NewGuid();
            }

            compte.CompteInfosBase = new CompteInfosBase();
            compte.CompteInfosCompl = new CompteInfosCompl();
            compte.CompteInfosExercice = new CompteInfosExercice();
            compte.CompteInfosExerciceCompl = new CompteInfosExerciceCompl();
            compte.CompteParamSaisie = new CompteParamSaisie()
            {
                EstAlimentationAutoListeLibMvt = false
            };

            return result;
        }

        /// <summary>
        /// Détermine le type de compte à partir de la ligne lue du fichier ou à partir de la chaîne du numéro de compte
        /// </summary>
        /// <param name="ligneCompte">Ligne du compte provenant du fichier</param>
        /// <param name="noCompte">Numéro du compte traité</param>
        /// <returns>Type du compte</returns>
        private TypeCompte DeterminerTypeCompte(IDataTransferContainerRow ligneCompte, string noCompte)
        {
            TypeCompte typeCompte;
            TypeCompte? typeCompteLu = ControleurCompteRules.ConvertirTypeCompte(ligneCompte.Field<string>(_interfCompte.TypeCompte.InfosChamp.ColumnName));
            if (!typeCompteLu.HasValue)
            {
                // An unknown or empty type cell falls back to a type derived from the account
                // number and its configured length.
                typeCompte = ControleurCompteRules.DeterminerTypeCompteDefaut(noCompte, Definition.TailleNumeroCompte);
            }
            else
            {
                typeCompte = typeCompteLu.Value;
            }
            return typeCompte;
        }

        /// <summary>
        /// Convertit une ligne de compte vers les différentes entités sous-jacentes 
        /// </summary>
        /// <param name="conteneur">Conteneur utilisé dans l'import</param>
        /// <param name="ligneCompte">Ligne du compte</param>
        private BusinessResult<CompteEtalonInterfacesPC> MettreANiveauCompte(IDataTransferContainer conteneur, IDataTransferContainerRow ligneCompte)
        {
            BusinessResult<CompteEtalonInterfacesPC> result = new BusinessResult<CompteEtalonInterfacesPC>() { Value = new CompteEtalonInterfacesPC() };
            Compte compte = new Compte();
            CompteInfosEtalon cptInfosEtalon = new CompteInfosEtalon();
            TypeModification typeModif = TypeModification.Creation;
            // The number is upper-cased (invariant culture) before any lookup, so "401abc" and
            // "401ABC" refer to the same account. A null Compte cell is read as an empty string,
            // so a row with no number reaches the blank-number check below.
            string noCompte = (ligneCompte.Field<string>(_interfCompte.Compte.InfosChamp.ColumnName) ?? string.Empty).ToUpper(CultureInfo.InvariantCulture);
            // A blank or whitespace account number skips the row silently: nothing is added and no
            // warning is raised.
            if (!string.IsNullOrWhiteSpace(noCompte))
            {
                noCompte = noCompte.ToUpperInvariant();
                compte.DossierId = Definition.DossierId;
                compte.ExerciceId = Definition.ExerciceId;
                TypeCompte typeCompte = DeterminerTypeCompte(ligneCompte, noCompte);
                //On récupère le compte via le N0 de compte et l'exerice actif
                BusinessResult<Compte> resultCompte = Fournisseur.DonnerCompte(compte.DossierId, compte.ExerciceId, noCompte, Definition.TailleNumeroCompte,
                    CompteRules.DonnerNiveauComplet(), typeCompte);
                result.Merge(resultCompte);
                // When the account lookup fails, the row is dropped. The failure is still merged
                // into the result.
                if (resultCompte.IsSuccess)
                {

                    //Si le compte est trouvé on indique que ce compte existe déjà 
                    if (resultCompte.Value != null)
                    {
                        //La ligne de compte existe, on met à jour
                        typeModif = TypeModification.MiseAJour;
                        // An existing account is updated in place. Its sub-objects come from the
                        // loaded entity, and fields whose column is absent keep their stored
                        // values.
                        compte = resultCompte.Value;
                    }
                    else
                    {
                        //Sinon on initialise le compte avec les valeurs par défaut
                        result.Merge(InitialiserCompte(compte, noCompte, typeCompte));
                    }

                    // The base information must be filled first. The next call passes
                    // CompteInfosBase.TypeCompte and CompteInfosBase.Compte, and
                    // AlimenterCptParamAna reads the formatted number too.
                    LigneCompteVersCompteInfoBase(ligneCompte, compte.CompteInfosBase, typeModif);
                    result.Merge(LigneCompteVersCompteInfoComp(ligneCompte, compte.CompteInfosCompl, typeModif, compte.CompteInfosBase.TypeCompte, compte.CompteInfosBase.Compte));
                    // The linked-account lookup needs compte.Id, which for a new account is set by
                    // InitialiserCompte above.
                    result.Merge(ValoriserCompteLie(ligneCompte, compte.CompteInfosCompl, conteneur, compte.Id));
                    LigneCompteVersCompteInfosExo(ligneCompte, compte.CompteInfosExercice, typeModif);
                    LigneCompteVersCompteInfosExoComp(ligneCompte, compte.CompteInfosExerciceCompl, typeModif);
                    result.Merge(LigneCompteVersCptParamSaisie(ligneCompte, compte.CompteParamSaisie, typeModif));
                    if (compte.ListeDonneeExtraCompta == null)
                    {
                        compte.ListeDonneeExtraCompta = new List<CompteDonneeExtraCompta>();
                    }
                    LigneCompteVersCompteDonneesExtraCompta(ligneCompte, compte.ListeDonneeExtraCompta, typeModif);
                    LigneCompteVersCompteCommentaire(ligneCompte, compte, typeModif);
                    // The analytic settings are filled only when the account number falls in the
                    // range of accounts that accept analytics.
                    result.Merge(AlimenterCptParamAna(ligneCompte, compte, typeModif));


                    BusinessResult<CompteInfosEtalon> resultInfosEtalon = LigneCompteVersCptInfosEtalon(
                        ligneCompte,
                        compte.Id,
                        cptInfosEtalon,
                        DiffuseurDonnee.EstFichierAvecInfosEtalon,
                        typeModif,
                        compte.CompteInfosBase.Compte);
                    result.Merge(resultInfosEtalon);
                    if (resultInfosEtalon.IsSuccess && resultInfosEtalon.Value != null)
                    {
                        cptInfosEtalon = resultInfosEtalon.Value;
                    }
                    
                    BusinessResult<List<CompteTiersAssocie>> resultListeTiersAssocie = LigneCompteVersListeCompteTiersAssocie(ligneCompte, compte, typeModif);
                    result.Merge(resultListeTiersAssocie);

                    // Any failure merged from an earlier step keeps the account out of the
                    // container. Warnings alone do not block it.
                    if (result.IsSuccess)
                    {
                        result.Value.Compte = compte;
                        result.Value.CompteInfosEtalon = cptInfosEtalon;
                        result.Value.ListeCompteTiersAssocie = resultListeTiersAssocie.Value;

                        result.Merge(AjouterConteneurCompte(conteneur, ligneCompte, result.Value, typeModif));
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Méthode permettant de mettre à jour les favoris qui seront ensuite traités pour mettre à jour la table en base
        /// </summary>
        /// <param name="ligneCompte">La ligne de compte dans le fichier.</param>
        /// <param name="compteId">L'id du compte concerné</param>
        /// <returns>Le résultat métier</returns>
        private BusinessResult MettreAJourFavori(IDataTransferContainerRow ligneCompte, Guid compteId)
        {
            // Création de la valeur de retour
            BusinessResult result = new BusinessResult();
            // Récupération des valeurs Favori et Ordre Favori dans le fichier
            bool? estFavori = ligneCompte.Field<bool?>(_interfCptEtalon.Favori.InfosChamp.ColumnName);
            // Both values are read before the stored favourite is loaded. A null Favori cell
            // counts as "not favourite", which leads to the Suppression branch below.
            int? noOrdre = ligneCompte.Field<int?>(_interfCptEtalon.OrdreFavori.InfosChamp.ColumnName);
            // Création du lien avec le compte
            LienProvenanceFavori lien = new LienProvenanceFavori { LienFortId = compteId };
            // Chargement du favori dans la table
            BusinessResult<Favori> resultFavori = Fournisseur.ChargerFavori(Definition.DomaineId, Definition.DossierId, lien, ProvenanceFavoris.Compte);
            result.Merge(resultFavori);
            // Stockage des valeurs pour les changements
            InterfacePCFavori favori = new InterfacePCFavori();
            // Value is read before IsSuccess is checked. It is only used inside the success
            // branch.
            Favori favoriBase = resultFavori.Value;
            bool ajouterAuxFavoris = true;

            if (resultFavori.IsSuccess)
            {
                // Vérification Favori = true
                if (estFavori.HasValue && estFavori.Value)
                {
                    // Vérification que l'ordre est compris entre 1 et 999
                    if (noOrdre.HasValue && FavoriRules.EstComprisEntre1et999(noOrdre.Value))
                    {
                        // Vérification si le favori est nul ou vide
                        if (favoriBase == null || favoriBase.Id.IsNullOrEmpty())
                        {
                            favoriBase = new Favori()
                            {
                                DossierId = Definition.DossierId,
                                EstActif = true,
                                EstComparaison = true,
                                Id = Guid.NewGuid(),
                                LienProvenanceFavori = new LienProvenanceFavori() { LienFortId = compteId },
                                NoOrdre = noOrdre,
                                ProvenanceFavori = ProvenanceFavoris.Compte
                            };
                            favori.TypeModification = TypeModification.Creation;
                        }
                        // Mettre à jour le n° d'ordre si nécessaire
                        else if (favoriBase.NoOrdre != noOrdre)
                        {
                            favoriBase.NoOrdre = noOrdre;
                            favori.TypeModification = TypeModification.MiseAJour;
                        }
                    }
                    else
                    {
                        // On sort du if si le numéro d'ordre est hors borne
                        ajouterAuxFavoris = false;
                    }
                }
                // Vérification Favori = false
                else
                {
                    // Il n'est pas nécessaire de vérifier s'il y a un favori, il va être supprimé on s'il n'existe pas
                    favori.TypeModification = TypeModification.Suppression;
                }
                if (ajouterAuxFavoris)
                {
                    // Ajout de la valeur du favori à la liste à traiter
                    favori.Favori = favoriBase;
                    // When the same account id reaches this method twice in one import, for
                    // example when the file repeats an account number, the later row replaces the
                    // earlier one. The dictionary is keyed per account, so each account gets at
                    // most one favourite action.
                    DicoFavori[compteId] = favori;
                }
            }
            return result;
        }

        /// <summary>
        /// Ajouter les informations concernant le compte au conteneur
        /// </summary>
        /// <param name="conteneur">Conteneur</param>
        /// <param name="ligneCompte">Ligne du compte</param>
        /// <param name="compteEtalon">Compte étalon</param>
        /// <param name="typeModif">Type de modification</param>
        /// <returns>Résultat métier</returns>
        private BusinessResult AjouterConteneurCompte(IDataTransferContainer conteneur, IDataTransferContainerRow ligneCompte, CompteEtalonInterfacesPC compteEtalon, TypeModification typeModif)
        {
            BusinessResult result = new BusinessResult();

            // Auxiliary accounts are queued with their centralising number and skip the reference
            // rule check.
            if (compteEtalon.Compte.CompteInfosBase.TypeCompte == TypeCompte.Auxiliaire)
            {
                //On cré un tiers s'il y a un auxilliaire et sa catégorie
                conteneur.AddRow(_interfCompte.NomEntiteCptAux, compteEtalon, ligneCompte.Field<string>(_interfCompte.CompteCentralisateur.InfosChamp.ColumnName), typeModif);
            }
            else
            {
                //On contrôle si les codes des régles de gestion définies dans le fichier pour le compte étalon
                BusinessResult<bool> resultCtrl = ControleurCompteRules.ControlerCompteEtalon(
                    conteneur,
                    compteEtalon,
                    Definition.TailleNumeroCompte,
                    Definition.TailleRadicalTiers,
                    _interfCompte.NomEntiteNonModifiable,
                    Fournisseur,
                    this.FournisseurParamGen);

                result.Merge(resultCtrl);
                // Other accounts are added only when the reference rules pass. A failed check
                // drops the account without stopping the rest of the import.
                if (resultCtrl.IsSuccess && resultCtrl.Value)
                {
                    conteneur.AddRow(_interfCompte.NomEntite, compteEtalon, typeModif);
                }
            }
            return result;
        }

        /// <summary>
        /// Convertir une ligne des compte métier en CompteInfosEtalon
        /// </summary>
        /// <param name="ligneCompte">Ligne de compte</param>
        /// <param name="compteInfosEtalon">Les infos étalon</param>
        /// <param name="provientDossierEtalon">Booléen pour gérer si le fichier d'import provient d'un dossier étalon</param>
        /// <param name="typeModif">Type de modification</param>
        /// <param name="numeroCompte">Numéro du compte (utilisé pour retrouver les données déjà présentes en base)</param>
        /// <returns>Liste des infos étalon</returns>
        private BusinessResult<CompteInfosEtalon> LigneCompteVersCptInfosEtalon(IDataTransferContainerRow ligneCompte, Guid compteId, CompteInfosEtalon compteInfosEtalon, bool provientDossierEtalon, TypeModification typeModif, string numeroCompte)
        {
            BusinessResult<CompteInfosEtalon> result = new BusinessResult<CompteInfosEtalon>();
            BusinessResult<CompteInfosEtalon> resultCompteInfosEtalon = null;
            // On update, the stored reference information is loaded whatever the file origin,
            // because both branches below and the analytic list reuse it.
            if (typeModif == TypeModification.MiseAJour)
            {
                resultCompteInfosEtalon = Fournisseur.ChargerCompteInfosEtalon(Definition.DossierId, numeroCompte);
                result.Merge(resultCompteInfosEtalon);
            }
            if (provientDossierEtalon)
            {
                if (typeModif == TypeModification.MiseAJour &&
                    resultCompteInfosEtalon != null &&
                    resultCompteInfosEtalon.IsSuccess &&
                    resultCompteInfosEtalon.Value != null)
                {
                    // En mise à jour, on part des infos étalon déjà présentes en base
                    compteInfosEtalon = resultCompteInfosEtalon.Value;
                }
                AlimenterAutorisationCreerSousCompte(ligneCompte, compteInfosEtalon, typeModif);
                if (EstMiseAJourNecessaire(_interfCptEtalon.ChiffreCreationSousCompte, typeModif))
                {
                    compteInfosEtalon.NbChiffreCreationSousCpt = ligneCompte.Field<int?>(_interfCptEtalon.ChiffreCreationSousCompte.InfosChamp.ColumnName);
                }
                AlimenterAutorisationSaisieDebit(ligneCompte, compteInfosEtalon, typeModif);
                AlimenterAutorisationSaisieCredit(ligneCompte, compteInfosEtalon, typeModif);
                // Création du booléen "autorisation de saisie" à partir des informations au débit et au crédit
                compteInfosEtalon.EstAutoriseSaisieEcri =
                    compteInfosEtalon.EstAutoriseSaisieEcriCredit || compteInfosEtalon.EstAutoriseSaisieEcriDebit;

                if (EstMiseAJourNecessaire(_interfCptEtalon.TypeJournauxAutorises, typeModif))
                {
                    compteInfosEtalon.ListeTypeJnlAutorises = AlimenterListeTypeJournal(ligneCompte.Field<string>(_interfCptEtalon.TypeJournauxAutorises.InfosChamp.ColumnName));
                }

                if (EstMiseAJourNecessaire(_interfCptEtalon.Favori, typeModif))
                {
                    result.Merge(MettreAJourFavori(ligneCompte, compteId));
                }
            }
            else
            {
                // Si le fichier ne provient pas du dossier étalon, on crée un compte info étalon par défaut

                if (typeModif == TypeModification.Creation)
                {
                    // Without reference information in the file, a new account gets the defaults
                    // for its number. On update, the stored information is kept.
                    SaisieCompte saisieCompte = new SaisieCompte();
                    CompteRules.InitialiserNouveauCompteInfosEtalon(saisieCompte, numeroCompte);
                    compteInfosEtalon = saisieCompte.InfosEtalon;
                }
                else if (typeModif == TypeModification.MiseAJour &&
                    resultCompteInfosEtalon != null &&
                    resultCompteInfosEtalon.IsSuccess &&
                    resultCompteInfosEtalon.Value != null)
                {
                    // En mise à jour, on conserve les infos étalon déjà présentes en base
                    compteInfosEtalon = resultCompteInfosEtalon.Value;
                }
            }

            if (typeModif == TypeModification.Creation)
            {
                // New accounts start with an empty analytic control list. Updates keep the stored
                // list when there is one.
                compteInfosEtalon.ListeCompteInfosEtalonAna = new List<LigneCtrlCptAnaActi>();
            }
            else if (typeModif == TypeModification.MiseAJour &&
                resultCompteInfosEtalon != null &&
                resultCompteInfosEtalon.IsSuccess &&
                resultCompteInfosEtalon.Value != null &&
                resultCompteInfosEtalon.Value.ListeCompteInfosEtalonAna != null)
            {
                compteInfosEtalon.ListeCompteInfosEtalonAna = resultCompteInfosEtalon.Value.ListeCompteInfosEtalonAna;
            }
            else
            {
                compteInfosEtalon.ListeCompteInfosEtalonAna = new List<LigneCtrlCptAnaActi>();
            }

            result.Value = compteInfosEtalon;
            return result;
        }

        /// <summary>
        /// Retourne la liste des tiers associés au compte lue dans le fichier
        /// </summary>
        /// <param name="ligneCompte">Ligne du compte provenant du fichier</param>
        /// <param name="compte">Compte concerné</param>
        /// <param name="typeModification">Type de modification</param>
        /// <returns>Résultat métier contenant la liste des tiers associés</returns>
        private BusinessResult<List<CompteTiersAssocie>> LigneCompteVersListeCompteTiersAssocie(IDataTransferContainerRow ligneCompte, Compte compte, TypeModification typeModification)
        {
            BusinessResult<List<CompteTiersAssocie>> result = new BusinessResult<List<CompteTiersAssocie>>();
            if (EstMiseAJourNecessaire(_interfCptEtalon.TiersAssocies, typeModification))
            {
                BusinessResult<List<CompteTiersAssocie>> resultDeserialisation = InterfacesPCCompteRules.DeserialiserListeCompteTiersAssocie(ligneCompte.Field<string>(_interfCptEtalon.TiersAssocies.InfosChamp.ColumnName), compte);
                result.Merge(resultDeserialisation);

                // A failed deserialisation leaves Value null. The caller's IsSuccess check then
                // keeps the account out of the container.
                if (result.IsSuccess && resultDeserialisation.Value != null)
                {
                    result.Value = resultDeserialisation.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// Alimente l'autorisation de saisie au crédit
        /// </summary>
        /// <param name="ligneCompte"></param>
        /// <param name="compteInfosEtalon"></param>
        /// <param name="typeModif"></param>
        private void AlimenterAutorisationSaisieCredit(IDataTransferContainerRow ligneCompte, CompteInfosEtalon compteInfosEtalon, TypeModification typeModif)
        {
            if (EstMiseAJourNecessaire(_interfCptEtalon.CompteAutoriseSaisieCredit, typeModif))
            {
                bool? estAutoriseCredit = ligneCompte.Field<bool?>(_interfCptEtalon.CompteAutoriseSaisieCredit.InfosChamp.ColumnName);
                if (estAutoriseCredit.HasValue)
                {
                    compteInfosEtalon.EstAutoriseSaisieEcriCredit = estAutoriseCredit.Value;
                }
                else
                {
                    compteInfosEtalon.EstAutoriseSaisieEcriCredit = false;
                }
            }
        }

        /// <summary>
        /// Alimente l'autorisation de saisie au débit
        /// </summary>
        /// <param name="ligneCompte"></param>
        /// <param name="compteInfosEtalon"></param>
        /// <param name="typeModif"></param>
        private void AlimenterAutorisationSaisieDebit(IDataTransferContainerRow ligneCompte, CompteInfosEtalon compteInfosEtalon, TypeModification typeModif)
        {
            if (EstMiseAJourNecessaire(_interfCptEtalon.CompteAutoriseSaisieDebit, typeModif))
            {
                bool? estAutoriseDebit = ligneCompte.Field<bool?>(_interfCptEtalon.CompteAutoriseSaisieDebit.InfosChamp.ColumnName);
                if (estAutoriseDebit.HasValue)
                {
                    compteInfosEtalon.EstAutoriseSaisieEcriDebit = estAutoriseDebit.Value;
                }
                else
                {
                    compteInfosEtalon.EstAutoriseSaisieEcriDebit = false;
                }
            }
        }

        /// <summary>
        /// Alimente l'autorisation de créer un sous comptes
        /// </summary>
        /// <param name="ligneCompte"></param>
        /// <param name="compteInfosEtalon"></param>
        /// <param name="typeModif"></param>
        private void AlimenterAutorisationCreerSousCompte(IDataTransferContainerRow ligneCompte, CompteInfosEtalon compteInfosEtalon, TypeModification typeModif)
        {
            if (EstMiseAJourNecessaire(_interfCptEtalon.CreationSousCompteAutorisee, typeModif))
            {
                bool? estAutoriseSCompte = ligneCompte.Field<bool?>(_interfCptEtalon.CreationSousCompteAutorisee.InfosChamp.ColumnName);
                if (estAutoriseSCompte.HasValue)
                {
                    compteInfosEtalon.EstAutoriseCreerSousCpt = estAutoriseSCompte.Value;
                }
                else
                {
                    compteInfosEtalon.EstAutoriseCreerSousCpt = false;
                }
            }
        }

        /// <summary>
        /// Retourne une liste de types de journaux autorisés
        /// </summary>
        /// <param name="typejnl">Type journaux provenant du fichier</param>
        /// <returns>Liste des journaux autorisés</returns>
        private static List<TypeJournal> AlimenterListeTypeJournal(string typejnl)
        {
            List<TypeJournal> result = new List<TypeJournal>();

            //Si le champ est null on prend tous les types de journaux
            if (string.IsNullOrWhiteSpace(typejnl))
            {
                // An empty or blank cell allows every journal type.
                result = Enum.GetValues(typeof(TypeJournal)).Cast<TypeJournal>().ToList();
            }
            else
            {
                //Sinon on extrait les types de journaux séparés par des ,
                foreach (string typeJournalChaine in typejnl.Split(','))
                {
                    result.Add(InterpreterTypeJournal(typeJournalChaine));
                }
            }

            return result;
        }

        /// <summary>
        /// Interprète la chaine qui définit un type de journal et sort un type de journal nativement interprétable pour la suite du traitement
        /// </summary>
        /// <param name="typeJournal">Chaîne contenant le type de journal stocké dans le fichier</param>
        /// <returns>Le type de journal interprété</returns>
        private static TypeJournal InterpreterTypeJournal(string typeJournal)
        {
            switch (typeJournal)
            {
                case "AU":
                    return TypeJournal.AchatAutre;
                case "AC":
                    return TypeJournal.AchatCreditAchatAutre;
                case "AN":
                    return TypeJournal.Amortissement;
                case "EX":
                    return TypeJournal.AnalytiqueExtra;
                case "EC":
                    return TypeJournal.Capitalisation;
                case "OD":
                    return TypeJournal.OD;
                case "SI":
                    return TypeJournal.SalaireIndemnite;
                case "ST":
                    return TypeJournal.Tresorerie;
                case "TR":
                    return TypeJournal.TransfertSorties;
                case "VE":
                    return TypeJournal.Vente;
                case "CA":
                    return TypeJournal.Caisse;
                case "CO":
                    return TypeJournal.CongesPayes;
                case "ED":
                    return TypeJournal.ExcedentDeficit;
                // Any unrecognised code, including the spaced or lower-case forms above, maps to
                // AchatAutre.
                default:
                    return TypeJournal.AchatAutre;
            }
        }

        /// <summary>
        /// Alimente la liste des paramètres de saisie
        /// </summary>
        /// <param name="ligneCompte">Ligne compte</param>
        /// <param name="compteParamSaisie">Paramètre de saisie à alimenter</param>
        /// <param name="typeModif">Type de modification (création/mise à jour)</param>
        private BusinessResult LigneCompteVersCptParamSaisie(IDataTransferContainerRow ligneCompte, CompteParamSaisie compteParamSaisie, TypeModification typeModif)
        {
            BusinessResult result = new BusinessResult();

            result.Merge(AlimenterCompteAssocieDebit(ligneCompte, compteParamSaisie, typeModif));
            result.Merge(AlimenterCompteAssocieCredit(ligneCompte, compteParamSaisie, typeModif));
            
            if (EstMiseAJourNecessaire(_interfCompte.SensSaisie, typeModif))
            {
                compteParamSaisie.SensSaisieCpt = ConvertirSensSaisie(ligneCompte.Field<string>(_interfCompte.SensSaisie.InfosChamp.ColumnName));
            }
            result.Merge(AlimenterTVADefaultId(ligneCompte, compteParamSaisie, typeModif));
            AlimenterAccesArretColonneTVA(ligneCompte, compteParamSaisie, typeModif);
            if (EstMiseAJourNecessaire(_interfCompte.LibelleMouvement, typeModif))
            {
                compteParamSaisie.Libelle = ligneCompte.Field<string>(_interfCompte.LibelleMouvement.InfosChamp.ColumnName);
            }
            return result;
        }

        /// <summary>
        /// Lit le fichier d'import pour savoir si la zone de TVA est en accès et si elle est arrêtée en saisie
        /// </summary>
        /// <param name="ligneCompte">Ligne de compte provenant du fichier d'import</param>
        /// <param name="compteParamSaisie">Paramétrs de saisie d'un compte</param>
        /// <param name="typeModif">Type de modification (Création/Mise à jour)</param>
        private void AlimenterAccesArretColonneTVA(IDataTransferContainerRow ligneCompte, CompteParamSaisie compteParamSaisie, TypeModification typeModif)
        {
            if (EstMiseAJourNecessaire(_interfCompte.AccesTVA, typeModif))
            {
                bool? accesTVA = ligneCompte.Field<bool?>(_interfCompte.AccesTVA.InfosChamp.ColumnName);
                if (accesTVA.HasValue)
                {
                    compteParamSaisie.EstAccesColonneTVA = accesTVA.Value;
                }
                else
                {
                    compteParamSaisie.EstAccesColonneTVA = false;
                }
            }

            if (EstMiseAJourNecessaire(_interfCompte.PasArretColonneTVA, typeModif))
            {
                // Dans le fichier est présent "OUI" si on autorise l'accès à la zone de TVA en saisie
                bool? peutSaisirTVA = ligneCompte.Field<bool?>(_interfCompte.PasArretColonneTVA.InfosChamp.ColumnName);
                if (peutSaisirTVA.HasValue)
                {
                    // The file stores "not stopped", so its value is inverted. OUI gives an entry
                    // stop of false.
                    compteParamSaisie.EstArretColonneTVA = !peutSaisirTVA.Value;
                }
                else
                {
                    // Si l'info n'est pas renseignée, l'arrêt est à NON donc à false
                    compteParamSaisie.EstArretColonneTVA = false;

                    // L'accès à la colonne TVA ne peut être sans accès à la zone de saisie, on force donc à false même si la colonne est absente, pour rester cohérent.
                    compteParamSaisie.EstAccesColonneTVA = false;
                }
            }


        }

        /// <summary>
        /// Cherche si le code de TVA existe dans le dossier, un warning est envoyé s'il n'est pas trouvé
        /// </summary>
        /// <param name="compteParamSaisie">Paramétrage de la saisie</param>
        /// <param name="ligneCompte">Ligne de compte provenant du fichier d'import</param>
        private BusinessResult AlimenterTVADefaultId(IDataTransferContainerRow ligneCompte, CompteParamSaisie compteParamSaisie, TypeModification typeModif)
        {
            BusinessResult result = new BusinessResult();
            if (EstMiseAJourNecessaire(_interfCompte.CodeTVAAssocie, typeModif))
            {
                string codeTVA = ligneCompte.Field<string>(_interfCompte.CodeTVAAssocie.InfosChamp.ColumnName);
                // A blank code clears the default VAT. A code absent from the current file is then
                // looked up among the reference codes and created from them.
                if (!string.IsNullOrWhiteSpace(codeTVA))
                {
                    BusinessResult<TVA> resultTVA = Fournisseur.DonnerTVA(this.Definition.DossierId, codeTVA.Trim().ToUpperInvariant());
                    result.Merge(resultTVA);
                    if (resultTVA.IsSuccess)
                    {
                        if (resultTVA.Value != null)
                        {
                            compteParamSaisie.TVADefautId = resultTVA.Value.Id;
                        }
                        else
                        {
                            result.Merge(CreerDepuisEtalon(compteParamSaisie, codeTVA));
                        }
                    }
                }
                else
                {
                    compteParamSaisie.TVADefautId = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Alimente le compte associé au crédit à partir des informations du fichier d'import
        /// </summary>
        /// <param name="ligneCompte">Ligne de compte provenant du fichier d'import</param>
        /// <param name="compteParamSaisie">Paramétrage de la saisie</param>
        /// <param name="typeModif">Type de modification (création/mise à jour)</param>
        private BusinessResult AlimenterCompteAssocieCredit(IDataTransferContainerRow ligneCompte, CompteParamSaisie compteParamSaisie, TypeModification typeModif)
        {
            BusinessResult result = new BusinessResult();
            if (EstMiseAJourNecessaire(_interfCompte.CompteAssocieCrediteur, typeModif))
            {
                string numeroCompteAssocie = ligneCompte.Field<string>(_interfCompte.CompteAssocieCrediteur.InfosChamp.ColumnName);
                BusinessResult<string> businessResult = ValiderNumeroCompte(numeroCompteAssocie);
                result.Merge(businessResult);
                // A blank or rejected associated number leaves the existing value in place. It is
                // never cleared here.
                if (businessResult.IsSuccess && !string.IsNullOrWhiteSpace(businessResult.Value))
                {
                    compteParamSaisie.CompteAssocieCredit = businessResult.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Alimente le compte associé au débit à partir des informations du fichier d'import
        /// </summary>
        /// <param name="ligneCompte">Ligne de compte provenant du fichier d'import</param>
        /// <param name="compteParamSaisie">Paramétrage de la saisie</param>
        /// <param name="typeModif">Type de modification (création/mise à jour)</param>
        private BusinessResult AlimenterCompteAssocieDebit(IDataTransferContainerRow ligneCompte, CompteParamSaisie compteParamSaisie, TypeModification typeModif)
        {
            BusinessResult result = new BusinessResult();
            if (EstMiseAJourNecessaire(_interfCompte.CompteAssocieDebiteur, typeModif))
            {
                string numeroCompteAssocie = ligneCompte.Field<string>(_interfCompte.CompteAssocieDebiteur.InfosChamp.ColumnName);

                BusinessResult<string> businessResult = ValiderNumeroCompte(numeroCompteAssocie);
                result.Merge(businessResult);
                if (businessResult.IsSuccess && !string.IsNullOrWhiteSpace(businessResult.Value))
                {
                    compteParamSaisie.CompteAssocieDebit = businessResult.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Crée la TVA depuis les étalons puis met à jour le compte de paramétrage de la saisie
        /// </summary>
        /// <param name="compteParamSaisie">Paramétrage de la saisie</param>
        /// <param name="codeTVA">Code de la TVA à créer</param>
        private BusinessResult CreerDepuisEtalon(CompteParamSaisie compteParamSaisie, string codeTVA)
        {
            BusinessResult<ResultatCreation> resultat = Fournisseur.CreerTvaDepuisEtalonParCode(Definition.DossierId, Definition.ExerciceId, codeTVA.Trim().ToUpperInvariant(), null, null, Definition.TailleNumeroCompte);
            if (resultat.IsSuccess)
            {
                if (resultat.Value != null)
                {
                    if (resultat.Value.IdResultat.HasValue)
                    {
                        compteParamSaisie.TVADefautId = resultat.Value.IdResultat.Value;
                    }
                    else
                    {
                        compteParamSaisie.TVADefautId = null;
                        // A code unknown to the reference set as well leaves the default VAT
                        // empty, with a warning rather than a failure.
                        resultat.AddWarning(BusinessErrorKindsCompta.Common.EchangeErrorsBase, TVAErrorsCodes.TVAInexistant, codeTVA);
                    }
                }
                else
                {
                    compteParamSaisie.TVADefautId = null;
                    resultat.AddWarning(BusinessErrorKindsCompta.Common.EchangeErrorsBase, TVAErrorsCodes.TVAInexistant, codeTVA);
                }
            }
            return resultat;
        }


        private BusinessResult<string> ValiderNumeroCompte(string numeroCompte)
        {
            BusinessResult<string> result;

            // A blank associated number is accepted as an empty success, with no validation and no
            // value.
            if (!string.IsNullOrWhiteSpace(numeroCompte))
            {
                numeroCompte = numeroCompte.ToUpperInvariant();
                result = CompteRules.ValiderNumeroCompteAssocie(
                    Definition.DossierId,
                    numeroCompte,
                    Definition.TailleNumeroCompte,
                    Definition.TailleRadicalTiers,
                    FournisseurParamGen);
            }
            else
            {
                result = new BusinessResult<string>();
            }

            return result;
        }

        /// <summary>
        /// Transforme le sens de saisie venant du fichier en type énuméré
        /// </summary>
        /// <param name="sensSaisieCOFTW">Sens de saisie venant du fichier</param>
        /// <returns>Sens de saisie natif utilisable dans les prochaines méthodes</returns>
        private static SensSaisieCpt ConvertirSensSaisie(string sensSaisieCOFTW)
        {
            //Comparaison de short donc de caractères, on prend la casse en compte
            if (string.Equals(sensSaisieCOFTW, "de", StringComparison.Ordinal))
            {
                return SensSaisieCpt.Debit;
            }
            else if (string.Equals(sensSaisieCOFTW, "cr", StringComparison.Ordinal))
            {
                return SensSaisieCpt.Credit;
            }

            //Dans les autres cas on place en sens libre
            return SensSaisieCpt.Aucun;
        }

        /// <summary>
        /// A partir du fichier plat d'interface on remplit les données analytique du compte
        /// </summary>
        /// <param name="ligneCompte">Ligne du compte</param>
        /// <param name="compte">Compte concerné</param>
        /// <param name="typeModif">Type de modification (Création/Modification)</param>
        private BusinessResult LigneCompteVersCptParamAna(IDataTransferContainerRow ligneCompte, Compte compte, TypeModification typeModif)
        {
            const int POURCENTAGE_PAR_DEFAUT = 100;

            BusinessResult result = new BusinessResult();

            if (EstMiseAJourNecessaire(_interfCompte.CodeActivite, typeModif))
            {
                string codeActiviteRadical = ligneCompte.Field<string>(_interfCompte.CodeActivite.InfosChamp.ColumnName);

                const string CODE_CAS_NIV_COMPLET = "%";
                // The "%" value means "no specific activity", so analytics are left untouched for
                // it.
                if (!string.Equals(codeActiviteRadical, CODE_CAS_NIV_COMPLET, StringComparison.OrdinalIgnoreCase))
                {
                    //On cherche la 1ère axe analytique du dossier
                    BusinessResult<List<Axe>> listeAxeResult = Fournisseur.DonnerListeAxe(Definition.DossierId, Definition.ExerciceId);
                    result.Merge(listeAxeResult);


                    // Si le dossier n'accepte pas l'analytique, l'axe analytique n'est pas trouvable, on sort de la fonction !
                    if (listeAxeResult.IsSuccess && !listeAxeResult.Value.IsNullOrEmpty())
                    {
                        //On indique une recherche sur la 1ère activité
                        CodeActivite codeActivite = new CodeActivite()
                        {
                            Code = codeActiviteRadical,
                            Decoupe = ligneCompte.Field<string>(_interfCompte.DecoupeActivite.InfosChamp.ColumnName)
                        };

                        //On cherche l'activité avec ce code
                        BusinessResult<Activite> resultActivite = Fournisseur.DonnerActiviteAnalytique(Definition.DossierId, Definition.ExerciceId, listeAxeResult.Value[0].Id, codeActivite);
                        result.Merge(resultActivite);
                        //Si l'activité n'est pas trouvée on avertit, sinon on crée l'association liant le paramétrage de saisie analytique à l'activité analytique
                        if (!resultActivite.IsSuccess || ((resultActivite.IsSuccess && resultActivite.Value == null) && EnumerableHelper.IsNotNullOrEmpty(codeActiviteRadical)))
                        {
                            result.AddWarning(
                                BusinessErrorKindsCompta.Analytique.AnalytiqueErrorsBase,
                                "ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPCErrors.ActiviteNonPresente",
                                compte.CompteInfosBase.Compte,
                                codeActiviteRadical);
                        }
                        else
                        {
                            LigneAffectationAnalytique anaMvt = null;

                            if (resultActivite.Value != null)
                            {
                                //Création de l'affectation analytique
                                anaMvt = new LigneAffectationAnalytique()
                                {
                                    ActiviteId = resultActivite.Value.Id,
                                    AxeAnalytiqueId = listeAxeResult.Value[0].Id,
                                    EstRepartitionProrata = false,
                                    Ordre = 1,
                                    Pourcentage = POURCENTAGE_PAR_DEFAUT,
                                    
                                    //Radical du code activité
                                    RadicalCodeActivite = codeActivite
                                };
                            }
                            AlimenterParamSaisieAffectation(ligneCompte, compte, typeModif, listeAxeResult.Value, anaMvt);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Métohde permetttant d'alimenter un ParamSaisieAffectation à partir des informations provenant du fichier.
        /// </summary>
        /// <param name="ligneCompte">La ligne de donnée correspondant au fichier d'import.</param>
        /// <param name="compte">Le compte en cours.</param>
        /// <param name="typeModif">Si on est en création ou modification.</param>
        /// <param name="listeAxe">La liste des axes provenant du dossier module direct.</param>
        /// <param name="anaMvt">Le code analytique provenant du fichier d'import.</param>
        private void AlimenterParamSaisieAffectation(IDataTransferContainerRow ligneCompte, Compte compte, TypeModification typeModif, List<Axe> listeAxe, LigneAffectationAnalytique anaMvt)
        {
            ParamSaisieAffectation paramSaisieAffectation = null;
            if (compte.ListeParamSaisieAffectation != null)
            {
                // An existing setting is reused only when the file, fiscal year, account and first
                // axis all match. Otherwise a new visible setting is added.
                paramSaisieAffectation = compte.ListeParamSaisieAffectation.FirstOrDefault(ana => ana.DossierId.IsEqual(compte.DossierId) && ana.ExerciceId.IsEqual(compte.ExerciceId) && ana.EntiteId.IsEqual(compte.Id) && ana.AxeId.IsEqual(listeAxe[0].Id));
            }
            else
            {
                compte.ListeParamSaisieAffectation = new List<ParamSaisieAffectation>();
            }
            if (paramSaisieAffectation == null)
            {
                paramSaisieAffectation = new ParamSaisieAffectation()
                {
                    DossierId = compte.DossierId,
                    ExerciceId = compte.ExerciceId,
                    EntiteId = compte.Id,
                    AxeId = listeAxe[0].Id,
                    EstZoneVisible = true
                };
                compte.ListeParamSaisieAffectation.Add(paramSaisieAffectation);
            }
            AlimenterArretZoneSaisie(ligneCompte, paramSaisieAffectation, typeModif);
            AlimenterAffectationObligatoireEnsaisie(ligneCompte, paramSaisieAffectation, typeModif);

            if (anaMvt != null)
            {
                paramSaisieAffectation.ListeLigneAffectationAnalytique = new List<LigneAffectationAnalytique>() { anaMvt };
            }
            else
            {
                // When there is no activity, any previous affectation lines are removed.
                paramSaisieAffectation.ListeLigneAffectationAnalytique = null;
            }
        }

        /// <summary>
        /// Méthode permetttant de renseigner si la zone est un accès ou un arrêt en saisie dans les compte.
        /// </summary>
        /// <param name="ligneCompte">La ligne de donnée correspondant au fichier d'import.</param>
        /// <param name="paramSaisieAffectation">Le paramétrages de saisie.</param>
        /// <param name="typeModif">Si la mise à jour est une création ou une modification.</param>
        private void AlimenterArretZoneSaisie(IDataTransferContainerRow ligneCompte, ParamSaisieAffectation paramSaisieAffectation, TypeModification typeModif)
        {
            // Boolean TRUE : Zone de saisie arretée
            //        FALSE : Zone de saisie en acces

            if (EstMiseAJourNecessaire(_interfCompte.ArretColonneActivite, typeModif))
            {
                bool? peutSaisirAna = ligneCompte.Field<bool?>(_interfCompte.ArretColonneActivite.InfosChamp.ColumnName);
                if (peutSaisirAna.HasValue)
                {
                    // Despite the variable name, true means the entry zone is stopped.
                    paramSaisieAffectation.EstArretZoneSaisie = peutSaisirAna.Value;
                }
                else
                {
                    paramSaisieAffectation.EstArretZoneSaisie = false;
                }
            }
        }

        /// <summary>
        /// Méthode permetttant de renseigner si la zone d'affectation analytique est obligatoire en saisie ou non.
        /// </summary>
        /// <param name="ligneCompte">La ligne de donnée correspondant au fichier d'import.</param>
        /// <param name="typeModif">Si on est en création ou modification.</param>
        /// <param name="paramSaisieAffectation">Le paramétrage de saisie auquel il faut rajouter la lecture du fichier d'import.</param>
        private void AlimenterAffectationObligatoireEnsaisie(IDataTransferContainerRow ligneCompte, ParamSaisieAffectation paramSaisieAffectation, TypeModification typeModif)
        {
            if (EstMiseAJourNecessaire(_interfCompte.AffectationLigneObligatoire, typeModif))
            {
                bool? estActiviteObligatoire = ligneCompte.Field<bool?>(_interfCompte.AffectationLigneObligatoire.InfosChamp.ColumnName);
                if (estActiviteObligatoire.HasValue)
                {
                    paramSaisieAffectation.EstAffectObligEnSaisie = estActiviteObligatoire.Value;
                }
                else
                {
                    paramSaisieAffectation.EstAffectObligEnSaisie = false;
                }
            }
        }

        private void LigneCompteVersCompteCommentaire(IDataTransferContainerRow ligneCompte, Compte compte, TypeModification typeModif)
        {
            // A missing comment object is always created, even when the comment column is absent,
            // so the account never holds a null CompteCommentaire.
            if (compte.CompteCommentaire == null)
            {
                compte.CompteCommentaire = new CompteCommentaire();
            }

            if (EstMiseAJourNecessaire(_interfCompte.Commentaire, typeModif))
            {
                compte.CompteCommentaire.Commentaire = ligneCompte.Field<string>(_interfCompte.Commentaire.InfosChamp.ColumnName);
            }
        }

        private void LigneCompteVersCompteDonneesExtraCompta(IDataTransferContainerRow ligneCompte, List<CompteDonneeExtraCompta> listeCptDonneeExtraCompta, TypeModification typeModif)
        {
            MettreAJourDonneesExtraCompta(TypeAutreDonneeCpt.Quantite1, ligneCompte, listeCptDonneeExtraCompta, typeModif);
            MettreAJourDonneesExtraCompta(TypeAutreDonneeCpt.Quantite2, ligneCompte, listeCptDonneeExtraCompta, typeModif);
            MettreAJourDonneesExtraCompta(TypeAutreDonneeCpt.Date1, ligneCompte, listeCptDonneeExtraCompta, typeModif);
            MettreAJourDonneesExtraCompta(TypeAutreDonneeCpt.Date2, ligneCompte, listeCptDonneeExtraCompta, typeModif);
            MettreAJourDonneesExtraCompta(TypeAutreDonneeCpt.Numero, ligneCompte, listeCptDonneeExtraCompta, typeModif);
        }

        private void MettreAJourDonneesExtraCompta(TypeAutreDonneeCpt typeAutreDonneeCpt, IDataTransferContainerRow ligneCompte, List<CompteDonneeExtraCompta> listeCptDonneeExtraCompta, TypeModification typeModif)
        {
            CompteDonneeExtraCompta cptDonneeExtraCompta = listeCptDonneeExtraCompta.FirstOrDefault(c => c.TypeAutreDonneeCpt == typeAutreDonneeCpt);
            bool? estSaisie;
            string unite;
            string libelle;
            // The values are read for every type before checking whether the item exists, because
            // both the creation and the update paths use them.
            LireLignesExtraCompta(typeAutreDonneeCpt, ligneCompte, out estSaisie, out libelle, out unite);
            if (cptDonneeExtraCompta == null)
            {
                // A missing item is created only when it is marked as entered or has a label.
                // Creation ignores whether the columns are present.
                CreerAlimenterDonneeExtraCompta(listeCptDonneeExtraCompta, typeAutreDonneeCpt, estSaisie, libelle, unite);
            }
            else
            {
                switch (typeAutreDonneeCpt)
                {
                    case TypeAutreDonneeCpt.Numero:
                        AlimenterDonneeExtraComptaNumero(cptDonneeExtraCompta, typeModif, estSaisie, libelle);
                        break;
                    case TypeAutreDonneeCpt.Date1:
                        AlimenterDonneeExtraComptaDate1(cptDonneeExtraCompta, typeModif, libelle);
                        break;
                    case TypeAutreDonneeCpt.Date2:
                        AlimenterDonneeExtraComptaDate2(cptDonneeExtraCompta, typeModif, libelle);
                        break;
                    case TypeAutreDonneeCpt.Quantite1:
                        AlimenterDonneeExtraComptaQuantite1(cptDonneeExtraCompta, typeModif, estSaisie, libelle, unite);
                        break;
                    case TypeAutreDonneeCpt.Quantite2:
                        AlimenterDonneeExtraComptaQuantite2(cptDonneeExtraCompta, typeModif, estSaisie, libelle, unite);
                        break;
                }
                // An item left neither entered nor labelled is removed, so the list holds no empty
                // entries.
                if (!cptDonneeExtraCompta.EstSaisie && string.IsNullOrWhiteSpace(cptDonneeExtraCompta.Libelle))
                {
                    listeCptDonneeExtraCompta.Remove(cptDonneeExtraCompta);
                }
            }
        }

        private void AlimenterDonneeExtraComptaQuantite2(CompteDonneeExtraCompta cptDonneeExtraCompta, TypeModification typeModif, bool? estSaisie, string libelle, string unite)
        {
            if (EstMiseAJourNecessaire(_interfCompte.AffichageQuantite2, typeModif))
            {
                if (estSaisie.HasValue)
                {
                    cptDonneeExtraCompta.EstSaisie = estSaisie.Value;
                }
                else
                {
                    cptDonneeExtraCompta.EstSaisie = false;
                }
            }

            if (EstMiseAJourNecessaire(_interfCompte.LibelleQuantite2, typeModif))
            {
                cptDonneeExtraCompta.Libelle = libelle;
            }
            if (EstMiseAJourNecessaire(_interfCompte.UniteQuantite2, typeModif))
            {
                cptDonneeExtraCompta.Unite = unite;
            }
        }

        private void AlimenterDonneeExtraComptaQuantite1(CompteDonneeExtraCompta cptDonneeExtraCompta, TypeModification typeModif, bool? estSaisie, string libelle, string unite)
        {
            if (EstMiseAJourNecessaire(_interfCompte.AffichageQuantite1, typeModif))
            {
                if (estSaisie.HasValue)
                {
                    cptDonneeExtraCompta.EstSaisie = estSaisie.Value;
                }
                else
                {
                    cptDonneeExtraCompta.EstSaisie = false;
                }
            }
            
            if (EstMiseAJourNecessaire(_interfCompte.LibelleQuantite1, typeModif))
            {
                cptDonneeExtraCompta.Libelle = libelle;
            }

            if (EstMiseAJourNecessaire(_interfCompte.UniteQuantite1, typeModif))
            {
                cptDonneeExtraCompta.Unite = unite;
            }
        }

        private void AlimenterDonneeExtraComptaDate2(
            CompteDonneeExtraCompta cptDonneeExtraCompta, 
            TypeModification typeModif, 
            string libelle)
        {
            if (EstMiseAJourNecessaire(_interfCompte.LibelleDate2, typeModif))
            {
                cptDonneeExtraCompta.Libelle = libelle;
                // For the date items, a label implies entry and an empty label turns entry off.
                cptDonneeExtraCompta.EstSaisie = !string.IsNullOrWhiteSpace(libelle);
            }
        }

        private void AlimenterDonneeExtraComptaDate1(
            CompteDonneeExtraCompta cptDonneeExtraCompta, 
            TypeModification typeModif, 
            string libelle)
        {
            if (EstMiseAJourNecessaire(_interfCompte.LibelleDate1, typeModif))
            {
                cptDonneeExtraCompta.Libelle = libelle;
                cptDonneeExtraCompta.EstSaisie = !string.IsNullOrWhiteSpace(libelle);
            }
        }

        private void AlimenterDonneeExtraComptaNumero(CompteDonneeExtraCompta cptDonneeExtraCompta, TypeModification typeModif, bool? estSaisie, string libelle)
        {
            if (EstMiseAJourNecessaire(_interfCompte.SaisieNumero, typeModif))
            {
                if (estSaisie.HasValue)
                {
                    cptDonneeExtraCompta.EstSaisie = estSaisie.Value;
                }
                else
                {
                    cptDonneeExtraCompta.EstSaisie = false;
                }
            }

            if (EstMiseAJourNecessaire(_interfCompte.LibelleNumero, typeModif))
            {
                cptDonneeExtraCompta.Libelle = libelle;
            }
        }

        private static void CreerAlimenterDonneeExtraCompta(List<CompteDonneeExtraCompta> listeCptDonneeExtraCompta, TypeAutreDonneeCpt typeAutreDonneeCpt, bool? estSaisie, string libelle, string unite)
        {
            // A unit alone never creates an item. It needs entry set to true or a label.
            if ((estSaisie.HasValue && estSaisie.Value) || !string.IsNullOrWhiteSpace(libelle))
            {
                CompteDonneeExtraCompta cptDonneeExtraCompta = new CompteDonneeExtraCompta() { Id = Guid.NewGuid(), TypeAutreDonneeCpt = typeAutreDonneeCpt };
                if (estSaisie.HasValue)
                {
                    cptDonneeExtraCompta.EstSaisie = estSaisie.Value;
                }
                if (!string.IsNullOrWhiteSpace(libelle))
                {
                    cptDonneeExtraCompta.Libelle = libelle;
                }
                if (!string.IsNullOrWhiteSpace(unite))
                {
                    cptDonneeExtraCompta.Unite = unite;
                }
                listeCptDonneeExtraCompta.Add(cptDonneeExtraCompta);
            }
        }

        private void LireLignesExtraCompta(TypeAutreDonneeCpt typeAutreDonneeCpt, IDataTransferContainerRow ligneCompte, out bool? estSaisie, out string libelle, out string unite)
        {
            estSaisie = null;
            libelle = null;
            unite = null;
            switch (typeAutreDonneeCpt)
            {
                case TypeAutreDonneeCpt.Numero:
                    estSaisie = ligneCompte.Field<bool?>(_interfCompte.SaisieNumero.InfosChamp.ColumnName);
                    libelle = ligneCompte.Field<string>(_interfCompte.LibelleNumero.InfosChamp.ColumnName);
                    break;
                case TypeAutreDonneeCpt.Date1:
                    libelle = ligneCompte.Field<string>(_interfCompte.LibelleDate1.InfosChamp.ColumnName);
                    // The date types have no entry column. Entry is inferred from a non-blank
                    // label.
                    if (!string.IsNullOrWhiteSpace(libelle))
                    {
                        estSaisie = true;
                    }
                    break;
                case TypeAutreDonneeCpt.Date2:
                    libelle = ligneCompte.Field<string>(_interfCompte.LibelleDate2.InfosChamp.ColumnName);
                    if (!string.IsNullOrWhiteSpace(libelle))
                    {
                        estSaisie = true;
                    }
                    break;
                case TypeAutreDonneeCpt.Quantite1:
                    estSaisie = ligneCompte.Field<bool?>(_interfCompte.AffichageQuantite1.InfosChamp.ColumnName);
                    libelle = ligneCompte.Field<string>(_interfCompte.LibelleQuantite1.InfosChamp.ColumnName);
                    unite = ligneCompte.Field<string>(_interfCompte.UniteQuantite1.InfosChamp.ColumnName);
                    break;
                case TypeAutreDonneeCpt.Quantite2:
                    estSaisie = ligneCompte.Field<bool?>(_interfCompte.AffichageQuantite2.InfosChamp.ColumnName);
                    libelle = ligneCompte.Field<string>(_interfCompte.LibelleQuantite2.InfosChamp.ColumnName);
                    unite = ligneCompte.Field<string>(_interfCompte.UniteQuantite2.InfosChamp.ColumnName);
                    break;
            }
        }

        private void LigneCompteVersCompteInfosExoComp(IDataTransferContainerRow ligneCompte, CompteInfosExerciceCompl cptInfosExoCompl, TypeModification typeModif)
        {
            if (EstMiseAJourNecessaire(_interfCompte.CompteSurDebit, typeModif))
            {
                bool? cptSurDebit = ligneCompte.Field<bool?>(_interfCompte.CompteSurDebit.InfosChamp.ColumnName);
                if (cptSurDebit.HasValue)
                {
                    cptInfosExoCompl.EstTVADebit = cptSurDebit.Value;
                }
                else
                {
                    cptInfosExoCompl.EstTVADebit = false;
                }
            }

            if (EstMiseAJourNecessaire(_interfCompte.DetailAN, typeModif))
            {
                bool? detailAN = ligneCompte.Field<bool?>(_interfCompte.DetailAN.InfosChamp.ColumnName);
                if (detailAN.HasValue)
                {
                    cptInfosExoCompl.EstDetailANNonLettres = detailAN.Value;
                }
                else
                {
                    cptInfosExoCompl.EstDetailANNonLettres = false;
                }
            }

            if (EstMiseAJourNecessaire(_interfCompte.CompteLettrable, typeModif))
            {
                bool? estlettrable = ligneCompte.Field<bool?>(_interfCompte.CompteLettrable.InfosChamp.ColumnName);
                if (estlettrable.HasValue)
                {
                    cptInfosExoCompl.EstLettrable = estlettrable.Value;
                }
                else
                {
                    cptInfosExoCompl.EstLettrable = false;
                }
            }
            
            if (EstMiseAJourNecessaire(_interfCompte.CompteLettrableAuto, typeModif))
            {
                bool? estlettrableAuto = ligneCompte.Field<bool?>(_interfCompte.CompteLettrableAuto.InfosChamp.ColumnName);
                if (estlettrableAuto.HasValue)
                {
                    cptInfosExoCompl.EstLettrableAuto = estlettrableAuto.Value;
                }
                else
                {
                    cptInfosExoCompl.EstLettrableAuto = false;
                }
            }

            if (EstMiseAJourNecessaire(_interfCompte.ComptePointable, typeModif))
            {
                bool? comptePointable = ligneCompte.Field<bool?>(_interfCompte.ComptePointable.InfosChamp.ColumnName);
                if (comptePointable.HasValue)
                {
                    cptInfosExoCompl.EstPointable = comptePointable.Value;
                }
                else
                {
                    cptInfosExoCompl.EstPointable = false;
                }
            }

            if (EstMiseAJourNecessaire(_interfCompte.AccesAssistantRappro, typeModif))
            {
                bool? peuPointerAuto = ligneCompte.Field<bool?>(_interfCompte.AccesAssistantRappro.InfosChamp.ColumnName);
                if (peuPointerAuto.HasValue)
                {
                    cptInfosExoCompl.AccesAssistantRapprochement = peuPointerAuto.Value;
                }
                else
                {
                    cptInfosExoCompl.AccesAssistantRapprochement = false;
                }
            }
        }

        private void LigneCompteVersCompteInfosExo(IDataTransferContainerRow ligneCompte, CompteInfosExercice cptInfosExercice, TypeModification typeModif)
        {
            if (EstMiseAJourNecessaire(_interfCompte.Libelle, typeModif))
            {
                cptInfosExercice.Libelle = ligneCompte.Field<string>(_interfCompte.Libelle.InfosChamp.ColumnName);
            }
        }

        private BusinessResult ValoriserCompteLie(IDataTransferContainerRow ligneCompte, CompteInfosCompl cptInfosComp, IDataTransferContainer conteneur, Guid compteId)
        {
            BusinessResult result = new BusinessResult();

            string compteLie = ligneCompte.Field<string>(_interfCompte.CompteLie.InfosChamp.ColumnName);
            if (!string.IsNullOrWhiteSpace(compteLie))
            {
                BusinessResult<Guid?> resultIdCompte = Fournisseur.DonnerCompteId(
                    Definition.DossierId,
                    compteLie,
                    Definition.TailleNumeroCompte);
                result.Merge(resultIdCompte);
                if (resultIdCompte.IsSuccess)
                {
                    if (resultIdCompte.Value != null)
                    {
                        // A linked account equal to the account itself is ignored, so an account
                        // is never linked to itself.
                        if (!compteId.IsEqual(resultIdCompte.Value))
                        {
                            cptInfosComp.CompteLieId = resultIdCompte.Value.Value;
                        }
                    }
                    else
                    {
                        // A linked number that does not exist yet is queued with the account id so
                        // that it can be linked later, once it is created during the import.
                        conteneur.AddRow(_interfCompte.NomTableLien, compteId, compteLie);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Alimente les données de liaison du compte (Compte lié)
        /// </summary>
        /// <param name="ligneCompte">Ligne correspondant au compte</param>
        /// <param name="cptInfosComp">Compte info comp du compte avec seulement les info</param>
        /// <param name="typeModif">Type de modification (création/mise à jour)</param>
        private BusinessResult LigneCompteVersCompteInfoComp(IDataTransferContainerRow ligneCompte, CompteInfosCompl cptInfosComp, TypeModification typeModif, TypeCompte typeCompte, string noCompte)
        {
            BusinessResult result = new BusinessResult();

            // Only auxiliary accounts keep a centralising account. Any other type has the link
            // cleared, whatever the file says.
            if (typeCompte != TypeCompte.Auxiliaire)
            {
                cptInfosComp.CompteCentralisateurId = null;
            }

            if (EstMiseAJourNecessaire(_interfCompte.CentralisationMensuelleGL, typeModif))
            {
                bool? centralisationMensuelleGL = ligneCompte.Field<bool?>(_interfCompte.CentralisationMensuelleGL.InfosChamp.ColumnName);
                if (centralisationMensuelleGL.HasValue)
                {
                    cptInfosComp.EstCentralisationGL = centralisationMensuelleGL.Value;
                }
                else
                {
                    cptInfosComp.EstCentralisationGL = false;
                }
            }

            if (EstMiseAJourNecessaire(_interfCompte.CompteStructure, typeModif))
            {
                bool? compteStructure = ligneCompte.Field<bool?>(_interfCompte.CompteStructure.InfosChamp.ColumnName);
                if (compteStructure.HasValue)
                {
                    cptInfosComp.EstStructure = compteStructure.Value;
                }
                else
                {
                    cptInfosComp.EstStructure = false;
                }
            }

            if (EstMiseAJourNecessaire(_interfCompte.EstPrisEnDas2, typeModif))
            {
                bool? estPrisEnDas2 = ligneCompte.Field<bool?>(_interfCompte.EstPrisEnDas2.InfosChamp.ColumnName);
                if (estPrisEnDas2.HasValue)
                {
                    cptInfosComp.EstPrisEnDas2 = estPrisEnDas2.Value;
                }
                else
                {
                    cptInfosComp.EstPrisEnDas2 = false;
                }
            }
            result.Merge(TraiterLienCategorie(ligneCompte, cptInfosComp, typeModif, noCompte));

            return result;
        }

        /// <summary>
        /// Alimente l'id de la catégorie
        /// </summary>
        /// <param name="ligneCompte">Ligne de compte provenant du fichier</param>
        /// <param name="cptInfosComp">Paramètre compteInfosComp contenant l'id de la catégorie</param>
        /// <param name="typeModif">Type de modification</param>
        private BusinessResult TraiterLienCategorie(IDataTransferContainerRow ligneCompte, CompteInfosCompl cptInfosComp, TypeModification typeModif, string noCompte)
        {
            BusinessResult result = new BusinessResult();

            // Unlike the other fields, the category is never written on creation when the column
            // is absent. A new account then keeps a null CategorieId.
            if (EstColonnePresenteDansFichier(_interfCompte.LibelleCategorie))
            {
                string libelleCategorie = ligneCompte.Field<string>(_interfCompte.LibelleCategorie.InfosChamp.ColumnName);
                if (string.IsNullOrWhiteSpace(libelleCategorie))
                {
                    // An empty category cell clears the link only on update. On creation it leaves
                    // it unset.
                    if (typeModif == TypeModification.MiseAJour)
                    {
                        cptInfosComp.CategorieId = null;
                    }
                }
                else
                {
                    string libelleRubrique = ligneCompte.Field<string>(_interfCompte.LibelleRubrique.InfosChamp.ColumnName);
                    // A category label without a heading label is not resolved. The account keeps
                    // its previous category and a warning is raised.
                    if (string.IsNullOrWhiteSpace(libelleRubrique))
                    {
                        result.AddWarning(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPCErrors.RubriqueManquante", noCompte);
                    }
                    else
                    {
                        // The current file's categories are searched first. The reference set is
                        // used only on a miss, and only that path queues new headings and
                        // categories for creation.
                        Guid idCategorie = RechercherIdCategorieDossier(libelleCategorie, libelleRubrique);
                        //Si la catégorie est trouvée on valorise l'id
                        if (!idCategorie.IsNullOrEmpty())
                        {
                            cptInfosComp.CategorieId = idCategorie;
                        }
                        else
                        {
                            //On vérifie que le libellé soit valide et on récupère la catégorie que l'on va utiliser
                            BusinessResult<Guid> resultIdCategorie = RechercherIdCategorieDossierEtalon(libelleCategorie, libelleRubrique, noCompte);
                            result.Merge(resultIdCategorie);
                            //On affecte la catégorie sélectionnée à notre compte si son id n'est pas vide
                            if (!resultIdCategorie.Value.IsNullOrEmpty())
                            {
                                cptInfosComp.CategorieId = resultIdCategorie.Value;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Alimente les informations de Compte info base
        /// </summary>
        /// <param name="ligneCompte">Ligne de compte provenant du fichier</param>
        /// <param name="cptInfosBase">Infos de base du compte qu'il faut alimenter à partir des informations du fichier</param>
        /// <param name="typeModif">Type de modification</param>
        private void LigneCompteVersCompteInfoBase(IDataTransferContainerRow ligneCompte, CompteInfosBase cptInfosBase, TypeModification typeModif)
        {
            if (EstMiseAJourNecessaire(_interfCompte.Code, typeModif))
            {
                cptInfosBase.CodeAlpha = ligneCompte.Field<string>(_interfCompte.Code.InfosChamp.ColumnName);
            }

            // The type is resolved again here, in the same way as in DeterminerTypeCompte, and it
            // overwrites the stored type even on update.
            TypeCompte? typeCompte = ControleurCompteRules.ConvertirTypeCompte(ligneCompte.Field<string>(_interfCompte.TypeCompte.InfosChamp.ColumnName));
            string noCompte = ligneCompte.Field<string>(_interfCompte.Compte.InfosChamp.ColumnName);
            if (!typeCompte.HasValue)
            {
                typeCompte = ControleurCompteRules.DeterminerTypeCompteDefaut(noCompte, Definition.TailleNumeroCompte);
            }
            cptInfosBase.TypeCompte = typeCompte.Value;
            if (cptInfosBase.TypeCompte == TypeCompte.Auxiliaire)
            {
                // Auxiliary numbers go through the provider's number formatting. Other numbers go
                // through the reference-length rule, so the two kinds can end up with different
                // stored lengths.
                cptInfosBase.Compte = Fournisseur.FormaterToutNumeroCompte(noCompte);
            }
            else
            {
                cptInfosBase.Compte = CompteRules.MettreAJourLongueurCompteEtalon(noCompte);
            }
        }

        /// <summary>
        /// Permet de savoir si la colonne est dans le fichier
        /// </summary>
        /// <param name="description">Description de la colonne</param>
        /// <returns>Booléen qui permet de savoir si la colonne est dans le fichier et donc mise à jour</returns>
        private bool EstColonnePresenteDansFichier(DescriptionChampCSV description)
        {
            // Presence is judged by column number from the file header, not by whether the cell on
            // this row is empty. A present but empty cell on update clears or resets the field.
            return DiffuseurDonnee.ListeNumeroColonnePresenteFichier.Contains(description.NumeroColonne);
        }

        /// <summary>
        /// Permet de savoir si on doit mettre à jour ou non la valeur
        /// </summary>
        /// <param name="description">Description de la colonne</param>
        /// <param name="typeModif">Type de modification</param>
        /// <returns>Booléen qui permet de savoir si on doit mettre à jour ou non la valeur</returns>
        private bool EstMiseAJourNecessaire(DescriptionChampCSV description, TypeModification typeModif)
        {
            // A column is written only when the file has it or the account is new. On update, an
            // absent column keeps the stored value. On creation, an absent column still writes its
            // default, such as false, null or an empty label.
            return EstColonnePresenteDansFichier(description) || typeModif == TypeModification.Creation;
        }

        #endregion

        #region InterfacesPCNiveaux1et2 Ccompte
        private readonly InterfacesPCCSVCompte _interfCompte;
        private readonly InterfacesPCCSVCompteEtalon _interfCptEtalon;

        #endregion
    }
}
