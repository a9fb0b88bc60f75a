using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Imports.Classes;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.Contrat.Import;
using Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Import;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Common.Imports;
using Lanlavik.Compta.MoteurComptable.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ImportEmprunt
{
    public class ImportModuleEmprunt : ImportModuleGenerique<EnumTypeEmpruntImport>
    {
        private const string EMPRUNT = "EMPRUNT";
        private const string ANAEMPRUNT = "ANAEMPRUNT";
        private const string ECHEANCEEMPRUNT = "ECHEANCEEMPRUNT";
        private const string DEBLOCAGECAPITALEMPRUNT = "DEBLOCAGECAPITALEMPRUNT";
        private const string TAUXASSEMPRUNT = "TAUXASSEMPRUNT";
        private const string TAUXFRAISEMPRUNT = "TAUXFRAISEMPRUNT";
        private const string TAUXINTERETEMPRUNT = "TAUXINTERETEMPRUNT";
        private const string CHARGESDEBUT = "CHARGESDEBUT";
        private Dictionary<DateTime, bool> _dicoVisaExercice;
        private IObjectProvider _contexte;
        private ImportEmpruntDataProvider _importEmpruntDataProvider;

        /// <summary>
        /// Dictionnaire qui contient les emprunts importés.
        /// </summary>
        private Dictionary<ImportGroupeLignes, EmpruntImport> DicoEmpruntsImport { get; set; }

        /// <summary>
        /// dictionnaire exercice, visa qui permet de connaitre le visa de chaque exercice du dossier
        /// </summary>
        private Dictionary<DateTime, bool> DicoVisaExercice
        {
            get
            {
                //  'Algo: Si le dictionnaire est nul, on fait un new du dico
                if (_dicoVisaExercice == null)
                {
                    _dicoVisaExercice = new Dictionary<DateTime, bool>();
                }
                //'Renvoi de la valeur
                return _dicoVisaExercice;
            }
        }

        /// <summary>
        /// Message résumant les actions du module d'import.
        /// </summary>
        protected override string MessageResumeImportModule
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.ImportEmpruntResultat",
                                                 NbEntiteValide,
                                                 NbEntiteInValide);
            }
        }

        private ImportEmpruntDataProvider ImportEmpruntDataProvider
        {
            get
            {
                if (_importEmpruntDataProvider == null)
                {
                    _importEmpruntDataProvider = new ImportEmpruntDataProvider();
                }

                return _importEmpruntDataProvider;
            }
        }

        /// <summary>
        /// Constructeur du module d'import pour les emprunts.
        /// </summary>
        /// <param name="sFichier">Chemin du fichier à importer.</param>
        /// <param name="isSupprimerModule">Indique si toutes les données doivent être supprimées avant l'import.</param>
        public ImportModuleEmprunt(string sFichier, bool isSupprimerModule, IObjectProvider contexte)
            : base(sFichier, isSupprimerModule)
        {
            _contexte = contexte;

            DicoEmpruntsImport = new Dictionary<ImportGroupeLignes, EmpruntImport>();


            TypeLignes.Add(new ImportTypeLigne<ExerciceImport>(StockerExercice) {
                Cle = EnumTypeEmpruntImport.Exercice.ToString(),
                NombreEntiteParLot = 1
            });
            // Loans are checked and saved in batches of 100. Child lines reach their loan through
            // the same group.
            TypeLignes.Add(new ImportTypeLigne<EmpruntImport>(StockerEmprunt) {
                Cle = EMPRUNT, IsRepetable = true, Obligatoire = true,
                NombreEntiteParLot = 100
            });
            TypeLignes.Add(new ImportTypeLigne<AnalytiqueImport>(StockerAnalytique) {Cle = ANAEMPRUNT, CleParent = EMPRUNT, IsRepetable = true});
            TypeLignes.Add(new ImportTypeLigne<EcheanceEmpruntImport>(StockerEcheance) {Cle = ECHEANCEEMPRUNT, CleParent = EMPRUNT, IsRepetable = true});
            TypeLignes.Add(new ImportTypeLigne<DeblocageEmpruntImport>(StockerDeblocage) {Cle = DEBLOCAGECAPITALEMPRUNT, CleParent = EMPRUNT, IsRepetable = true});
            TypeLignes.Add(new ImportTypeLigne<TauxAssuranceEmpruntImport>(StockerTauxAssurance) {Cle = TAUXASSEMPRUNT, CleParent = EMPRUNT, IsRepetable = true});
            TypeLignes.Add(new ImportTypeLigne<TauxFraisEmpruntImport>(StockerTauxFrais) {Cle = TAUXFRAISEMPRUNT, CleParent = EMPRUNT, IsRepetable = true});
            TypeLignes.Add(new ImportTypeLigne<TauxInteretEmpruntImport>(StockerTauxInteret) {Cle = TAUXINTERETEMPRUNT, CleParent = EMPRUNT, IsRepetable = true});
            // Not repeatable: a single opening-charges line per loan, and StockerChargeDebut keeps
            // the last one.
            TypeLignes.Add(new ImportTypeLigne<ChargeDebutEmpruntImport>(StockerChargeDebut) {Cle = CHARGESDEBUT, CleParent = EMPRUNT, IsRepetable = false});
            TypeLignes.Add(new ImportTypeLigne<PieceJointeImport>(StockerPieceJointe) {Cle = EnumTypeEmpruntImport.PieceJointe.ToString(), CleParent = EnumTypeEmpruntImport.EmpruntImport.ToString(), IsRepetable = true});
        }

        /// <summary>
        /// Initialiser l'objet concerné par le lot en fonction de sa clé de rupture passé en paramètre, dès la détection d'une rupture.
        /// </summary>
        /// <param name="cleRupture">Clé de rupture permettant d'identifier l'objet.</param>
        public override void InitialiserObjet(EnumTypeEmpruntImport cleRupture)
        {
            // Any break clears the loans held for the current batch.
            DicoEmpruntsImport.Clear();
        }

        /// <summary>
        /// Nom du module d'import en cours d'utilisation.
        /// </summary>
        public override string NomModule
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.ImportEmpruntNomModule"); }
        }

        /// <summary>
        /// Stocke les emprunts présents dans le fichier à importer.
        /// </summary>
        /// <param name="grappe">Entité représentant le contenu d'une ligne du fichier à importer.</param>
        /// <param name="emprunt">Emprunt importée.</param>
        private void StockerEmprunt(ImportGroupeLignes grappe, EmpruntImport emprunt)
        {
            DicoEmpruntsImport.Add(grappe, emprunt);
        }

        /// <summary>
        /// Stocke les taux d'intérêts de l'emprunt dans lequel sont liés ceux ci
        /// </summary>
        /// <param name="grappe">la ligne concernée</param>
        /// <param name="taux">le taux d'intéret</param>
        private void StockerTauxInteret(ImportGroupeLignes grappe, TauxInteretEmpruntImport taux)
        {
            EmpruntImport emprunt;
            // A child line is expected only after its parent EMPRUNT line has been stored for the
            // same group; the lists are created on first use.
            DicoEmpruntsImport.TryGetValue(grappe, out emprunt);
            if (emprunt.TauxInterets == null) {
                emprunt.TauxInterets = new List<TauxInteretEmpruntImport>();
            }

            emprunt.TauxInterets.Add(taux);
        }

        /// <summary>
        /// Stocke les taux d'assurances de l'emprunt dans lequel sont liés ceux ci
        /// </summary>
        /// <param name="grappe">la ligne concernée</param>
        /// <param name="taux">le taux d'assurance</param>
        private void StockerTauxAssurance(ImportGroupeLignes grappe, TauxAssuranceEmpruntImport taux)
        {
            EmpruntImport emprunt;
            DicoEmpruntsImport.TryGetValue(grappe, out emprunt);
            if (emprunt.TauxAssurances == null) {
                emprunt.TauxAssurances = new List<TauxAssuranceEmpruntImport>();
            }

            emprunt.TauxAssurances.Add(taux);
        }

        /// <summary>
        /// Stocke les taux des frais de l'emprunt dans lequel sont liés ceux ci
        /// </summary>
        /// <param name="grappe">la ligne concernée</param>
        /// <param name="taux">le taux des frais</param>
        private void StockerTauxFrais(ImportGroupeLignes grappe, TauxFraisEmpruntImport taux)
        {
            EmpruntImport emprunt;
            DicoEmpruntsImport.TryGetValue(grappe, out emprunt);
            if (emprunt.TauxFrais == null) {
                emprunt.TauxFrais = new List<TauxFraisEmpruntImport>();
            }

            emprunt.TauxFrais.Add(taux);
        }

        /// <summary>
        /// Stocke les echenaces de l'emprunt dans lequel sont liés ceux ci
        /// </summary>
        /// <param name="grappe">la ligne concernée</param>
        /// <param name="echeance">l'échéance</param>
        private void StockerEcheance(ImportGroupeLignes grappe, EcheanceEmpruntImport echeance)
        {
            EmpruntImport emprunt;
            DicoEmpruntsImport.TryGetValue(grappe, out emprunt);
            if (emprunt.Echeances == null) {
                emprunt.Echeances = new List<EcheanceEmpruntImport>();
            }

            emprunt.Echeances.Add(echeance);
        }

        /// <summary>
        /// Stocke les analytiques de l'emprunt dans lequel sont liés ceux ci
        /// </summary>
        /// <param name="grappe">la ligne concernée</param>
        /// <param name="analytique">l'analytique</param>
        private void StockerAnalytique(ImportGroupeLignes grappe, AnalytiqueImport analytique)
        {
            EmpruntImport emprunt;
            DicoEmpruntsImport.TryGetValue(grappe, out emprunt);
            if (emprunt.Analytiques == null) {
                emprunt.Analytiques = new List<AnalytiqueImport>();
            }

            emprunt.Analytiques.Add(analytique);
        }

        /// <summary>
        /// Stocke les déblocages capitales de l'emprunt dans lequel sont liés ceux ci
        /// </summary>
        /// <param name="grappe">la ligne concernée</param>
        /// <param name="deblocage">le déblocage</param>
        private void StockerDeblocage(ImportGroupeLignes grappe, DeblocageEmpruntImport deblocage)
        {
            EmpruntImport emprunt;
            DicoEmpruntsImport.TryGetValue(grappe, out emprunt);
            if (emprunt.Deblocages == null) {
                emprunt.Deblocages = new List<DeblocageEmpruntImport>();
            }

            emprunt.Deblocages.Add(deblocage);
        }

        /// <summary>
        /// Stocke les pieces jointes de l'emprunt dans lequel sont liés ceux ci
        /// </summary>
        /// <param name="grappe">la ligne concernée</param>
        /// <param name="pieceJointe">le pieces jointes</param>
        private void StockerPieceJointe(ImportGroupeLignes grappe, PieceJointeImport pieceJointe)
        {
            EmpruntImport emprunt;
            DicoEmpruntsImport.TryGetValue(grappe, out emprunt);
            if (emprunt.PiecesJointes == null)
            {
                emprunt.PiecesJointes = new List<PieceJointeImport>();
            }

            emprunt.PiecesJointes.Add(pieceJointe);
        }

        private void StockerChargeDebut(ImportGroupeLignes grappe, ChargeDebutEmpruntImport chargeDebut)
        {
            EmpruntImport emprunt;
            DicoEmpruntsImport.TryGetValue(grappe, out emprunt);
            // The value is replaced, not added to, matching the non-repeatable CHARGESDEBUT line
            // type.
            emprunt.ChargesDebut = chargeDebut;
        }

        /// <summary>
        /// Initialiser l'objet concerné par le lot en fonction de sa clé de rupture passé en paramétre, dès la détection d'une rupture.<br />
        /// Controle les données importées puis enregistrer les en base
        /// </summary>        
        public override Boolean ControlerEtEnregistrerLot(EnumTypeEmpruntImport cleRupture)
        {
            //''-----
            //'' Algo: S'assurer que les données de l'empruntImport sont correctes
            //''       S'assurer que l'intégrité de l'empruntMetier transformée à partir de l'empruntImport soit ok
            //''       Enregistrer l'entité le cas échéant
            //''-----

            //'Algo: On instancie un objet règle métier avant tout, à partir duquel on fera nos contrôles
            Lanlavik.Data.BusinessResult br = new Lanlavik.Data.BusinessResult();
            Boolean resultat = true;
            // Only the exercise branch writes to br. Loan errors are reported through each line's
            // group, not through these violations.
            if (cleRupture == EnumTypeEmpruntImport.Exercice) {
                resultat = ControlerEtEnregistrerLotExerciceImport(br);
            }
            else if (cleRupture == EnumTypeEmpruntImport.EmpruntImport) {
                resultat = ControlerEtEnregistrerLotEmpruntImport(_contexte);
            }
            //'Algo: Ajouter les violations de br au rapport   
            foreach (Lanlavik.Data.Internal.BusinessViolation bv in br.Violations)
            {
                Rapport.Add(bv);
            }    
            return resultat;

        }

        /// <summary>
        /// recherche et stocke que le visa exercice modulePaie est bien OK.
        /// </summary>
        /// <param name="dateFinExo">date butoir de définition du jeu visa</param>
        /// <param name="br">gardois</param>
        /// <returns>visa en place ?</returns>
        protected override bool VerifierVisaModulePose(DateTime dateFinExo, BusinessResult br)
        {
            bool isVisa = false;
            //'Algo: On charge le dico s'il a été chargé auparavant sinon on le charge

            //'Algo: On cherche le visa dans la grille de visa exercice et on voit si celui ci est bon correcte
            // s'il a été trouvé en grille
            if (DicoVisaExercice.ContainsKey(dateFinExo))
            {
                isVisa = DicoVisaExercice[dateFinExo];
            }
            else
            {
                //'On vientde changer d'exercice, on cherche le visa dans BDD
                BusinessResult brVisaModulePose;
                VisaModule visa;
                visa = ServiceProviderHelper<IVisaEmpruntService>.Instance.ChargerVisaModuleEmprunt(dateFinExo,
                                                                                                    UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                                                                                                    out brVisaModulePose);
                br.Merge(brVisaModulePose);
                // The result is cached only when loading succeeded. A failed load returns false
                // and is tried again for the next line of that exercise. br accumulates, so an
                // earlier error in br also prevents caching.
                if (br.IsSuccess)
                {
                    isVisa = VisaRules.VerifierVisaModulePose(visa);
                    //'On merge dans le dico si le check visa est correcte
                    DicoVisaExercice.Add(dateFinExo, isVisa);
                }
            }
            return isVisa;
        }


        /// <summary>
        /// Controle et enregistrement de l'exercice
        /// </summary>
        /// <returns></returns>
        protected override bool ControlerEtEnregistrerLotExerciceModuleImport(BusinessResult br)
        {
            // Exercise lines need no checking or saving in this module, so the batch always
            // succeeds.
            return true;
        }


        private bool ControlerEtEnregistrerLotEmpruntImport(IObjectProvider contexte)
        {
            bool resultat = true;
            // Preference functions are allocated for the whole batch and released in the finally
            // block, even when an exception stops the import.
            ManagerPreferenceEmprunt.AllouerFonctions();
            try
            {
                List<Emprunt> emprunts = new List<Emprunt>();
                List<InfoClotureEmprunt> infosCloture = new List<InfoClotureEmprunt>();
                List<GedPieceJointeImport> listePieceJointeEmprunt = new List<GedPieceJointeImport>();
                Dictionary<Guid, KeyValuePair<ImportGroupeLignes, EmpruntImport>> listeGrilleEmprunt = new Dictionary<Guid, KeyValuePair<ImportGroupeLignes, EmpruntImport>>();

                foreach (var item in DicoEmpruntsImport)
                {
                    ImportGroupeLignes grappe = item.Key;
                    // Groups already flagged in error while the file was read are skipped, so they
                    // are never converted or saved.
                    if (grappe.IsObjetEnErreur)
                    {
                        continue;
                    }
                    EmpruntImport importEmprunt;
                    DicoEmpruntsImport.TryGetValue(grappe, out importEmprunt);
                    BusinessResult br = new BusinessResult();
                    // The exercise is found from the import's end-of-exercise date and realisation
                    // date. Problems are recorded in br, which the next Actualiser call checks.
                    Exercice exercice = GetExercicePourEntite(importEmprunt.DateFinExercice, importEmprunt.DateRealisation, br);
                    // The line is checked three times: after the exercise is resolved, after
                    // conversion to the business entity, and after the business rules. Each
                    // failure rejects the line through the same br and stops its processing.
                    if (!grappe.Actualiser(br, GetDescriptionEmprunt(importEmprunt))) continue;

                    //extraction emprunt décision comptable
                    Emprunt empruntMetier = CreerEmpruntMetierDepuisEmpruntImport(importEmprunt, exercice, contexte, br);

                    //'Algo: Controle sur l'entité métier résultante
                    if (!grappe.Actualiser(br, GetDescriptionEmprunt(empruntMetier))) continue;
                    Controler(empruntMetier, br);

                    //'Algo: Controle une seconde fois l'entité, vérif si ok , en cas de KO on rejete la ligne     
                    if (!grappe.Actualiser(br, GetDescriptionEmprunt(empruntMetier))) continue;
                    //'Algo: mise a jour du grappe (rappel que le grappe est utilisé pour stocker l'entité export en localité
                    grappe.IdObjet = empruntMetier.Id.ToString();
                    emprunts.Add(empruntMetier);
                    // Keyed by the new loan id so that save results in listeBr can be traced back
                    // to the file line and the import entity.
                    listeGrilleEmprunt.Add(empruntMetier.Id, item);
                    // Opening charges produce a closing record only for loans that had a
                    // CHARGESDEBUT line.
                    if (importEmprunt.ChargesDebut != null)
                    {
                        infosCloture.Add(CreerInfoClotureEmpruntDepuisEmpruntImport(importEmprunt, empruntMetier, exercice));
                    }

                    if (importEmprunt.PiecesJointes != null)
                    {
                        foreach (var pieceImport in importEmprunt.PiecesJointes)
                        {
                            // The exercise code for document storage is fetched for each
                            // attachment from the realisation date. An attachment is silently
                            // skipped when the code cannot be obtained.
                            BusinessResult<int> brGedExoCod = ExerciceDataProvider.ObtenirCodeExercicePourGED(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, importEmprunt.DateRealisation);
                            if (brGedExoCod.IsSuccess)
                            {
                                GedPieceJointeImport gedPieceImport = GedInteropServiceSender.InitialiserPieceJointeEmpruntContrat(brGedExoCod.Value, empruntMetier.Id, pieceImport,
                                                                                                                                   GedInteropServiceSender.CST_PROVENANCE_EMPRUNT);
                                listePieceJointeEmprunt.Add(gedPieceImport);
                            }
                        }
                    }
                }

                Dictionary<Guid, BusinessResult> listeBr;
                Persister(emprunts, infosCloture, listePieceJointeEmprunt, out listeBr);

                // Each result is mapped back to its source line through the loan id, so saving and
                // attachment errors mark the right group as rejected before Rejeter runs.
                foreach (var item in listeBr)
                {
                    KeyValuePair<ImportGroupeLignes, EmpruntImport> grilleEmprunt;
                    // The lookup assumes every key in listeBr is a loan id that was added to
                    // listeGrilleEmprunt in the loop above.
                    listeGrilleEmprunt.TryGetValue(item.Key, out grilleEmprunt);

                    grilleEmprunt.Key.Actualiser(item.Value, GetDescriptionEmprunt(grilleEmprunt.Value));
                }



                // Rejeter must run after the persistence results have been written into the
                // groups; otherwise loans that failed to save would not be rejected.
                Rejeter(DicoEmpruntsImport); //'Algo: on rejette les enregistrements qui ne sont pas OK
                // The dictionary is emptied after each batch so that the next batch of up to 100
                // loans starts clean.
                ViderDictionnaire(DicoEmpruntsImport); //' on vide le dico
            }
            finally
            {
                // This always runs, matching the AllouerFonctions call above.
                ManagerPreferenceEmprunt.DesallouerFonctions();
            }

            return resultat;
        }

        private static void Persister(List<Emprunt> emprunts, List<InfoClotureEmprunt> infosCloture, List<GedPieceJointeImport> listePieceJointeEmprunt, out Dictionary<Guid, BusinessResult> listeBr)
        {
            // listeBr is filled by the service and holds one result per loan id. The identifiers
            // are the GUIDs created in CreerEmpruntMetierDepuisEmpruntImport.
            ServiceProviderHelper<IEmpruntService>.Instance.EnregistrerEmpruntsImport(emprunts, infosCloture, out listeBr);

            using (GedInteropServiceSender serviceGed = new GedInteropServiceSender())
            {
                foreach (GedPieceJointeImport pieceJointe in listePieceJointeEmprunt)
                {
                    // A key already present in listeBr means the loan save returned a result for
                    // that loan, so its attachments are not sent. An attachment that fails to save
                    // is added under the same identifier, so its error is reported on the loan's
                    // line.
                    if (!listeBr.ContainsKey(pieceJointe.Identifiant))
                    {
                        BusinessResult brPieceJointe;
                        serviceGed.Enregistrer(pieceJointe, out brPieceJointe);
                        if (!brPieceJointe.IsSuccess)
                        {
                            listeBr.Add(pieceJointe.Identifiant, brPieceJointe);
                        }
                    }
                }
            }
        }


        private static void Controler(Emprunt empruntMetier, BusinessResult br)
        {
            /*-----
            ' Algo: On contrôle que l'emprunt métier est cohérent
            '       Vérifier qu'Emprunt.CheckBusiness ne verse aucun warning et erreur
            '       Controler contraintes donnees
            '       Controler contraintes coherence entre entites (grille de paiement)
            '       Publier le résultat du controle=cumul des violations
          -----*/
            //'Algo: On appelle ici toutes les règles métiers
            ImportEmpruntRules.VerifierCoherenceEmprunt(empruntMetier, br);
        }

        /// <summary>
        /// Renvoi la description "classique" d'un emprunt : Numéro - Libellé... ou compte emprunt - libellé
        /// </summary>
        /// <param name="empruntMetier"></param>
        /// <returns></returns>
        public string GetDescriptionEmprunt(Emprunt empruntMetier)
        {
            BusinessResult br;
            CompteEmprunt compteEmprunt = ImportEmpruntDataProvider.CompteEmpruntDataProvider.GetCompteEmprunt(empruntMetier.Description.CompteEmpruntId, out br);
            string description = String.Empty;

            // The loan account number is preferred over the label. Example: account "164100" with
            // number "E12" gives "164100 - E12"; no account and label " Prêt " with no number
            // gives "Prêt".
            if (compteEmprunt != null
                && compteEmprunt.CaracteristiqueCompteEmprunt != null
                && !String.IsNullOrEmpty(compteEmprunt.CaracteristiqueCompteEmprunt.Compte))
            {
                description = String.IsNullOrEmpty(compteEmprunt.CaracteristiqueCompteEmprunt.Compte) ? String.Empty : compteEmprunt.CaracteristiqueCompteEmprunt.Compte;
            }
            else
            {
                description = String.IsNullOrEmpty(empruntMetier.Description.Libelle) ? String.Empty : empruntMetier.Description.Libelle.Trim();
            }

            if (!String.IsNullOrEmpty(description) && !String.IsNullOrEmpty(empruntMetier.Description.Numero))
            {
                description +=" - ";
            }
            description += empruntMetier.Description.Numero;

            return description;
        }

        
        /// <summary>
        /// Renvoi la description "classique" d'un emprunt : Numéro - Libellé... ou compte emprunt - libellé
        /// </summary>
        /// <param name="empruntImport"></param>
        /// <returns></returns>
        private static string GetDescriptionEmprunt(EmpruntImport empruntImport)
        {
            string description = String.Empty;

            // Same rule as the Emprunt overload, applied to raw import data: account first, else
            // the trimmed label, then " - " and the trimmed number.
            if (String.IsNullOrEmpty(empruntImport.CompteEmprunt))
            {
                description = String.IsNullOrEmpty(empruntImport.Libelle) ? String.Empty : empruntImport.Libelle.Trim();
            }
            else
            {
                description = empruntImport.CompteEmprunt;
            }

            if (!String.IsNullOrEmpty(description) && !String.IsNullOrEmpty(empruntImport.Numero))
            {
                description += " - ";
            }
            description += String.IsNullOrEmpty(empruntImport.Numero) ? String.Empty : empruntImport.Numero.Trim();

            return description;
        }

        /// <summary>
        /// Initialiser l'objet concerné par le lot en fonction de sa clé de rupture passé en paramétre, dès la détection d'une rupture.<br />
        /// Pas de télorémace au montant ou au libellé dans cette méthode
        /// </summary>
        /// <param name="numLigneCourante"></param>
        /// <param name="grappe"></param>
        /// <param name="objetPrec"></param>
        /// <param name="objetSuivant"></param>
        /// <param name="cleSuivante"></param>
        /// <returns></returns>
        public override Boolean InternalTraiterInCoherence(int numLigneCourante, ImportGroupeLignes grappe, ImportTypeLigne objetPrec, ImportTypeLigne objetSuivant, string cleSuivante)
        {
            // No inconsistency handling in this module; every sequence of lines is accepted.
            return true;
        }


        /// <summary>
        /// Initialiser l'objet concerné par le lot en fonction de sa clé de rupture passé en paramétre, dès la détection d'une rupture.<br />
        /// Pas de rupture quelconque dans cette méthode donc retourne true
        /// </summary>
        /// <param name="objetPrec"></param>
        /// <param name="objetCourant"></param>
        /// <returns></returns>
        public override Boolean InternalDetecterRupture(ImportTypeLigne objetPrec, ImportTypeLigne objetCourant)
        {
            // Always reports a break.
            return true;
        }


        /// <summary>
        /// Fait une suppression physique de toutes les données (utilisé avant un import si besoin)
        /// </summary>
        /// <param name="br"></param>
        public override void SupprimerModule(BusinessResult br)
        {
            // Physical deletion of all loan data for the folder; the caches are then cleared so
            // that no deleted account or loan is read back.
            BusinessResult br1 = ServiceProviderHelper<ISuppressionEntrepriseService>.Instance.SuppressionModuleEntreprise(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId
                                                                            , false, EnumTypeModule.Emprunt);
            br.Merge(br1);
            CacheHelper.ClearAllCache();
        }


        #region Fonctions utilitaires

        private Emprunt CreerEmpruntMetierDepuisEmpruntImport(EmpruntImport empruntImport, Exercice exercice, IObjectProvider contexte, BusinessResult br)
        {
            //''-----
            //'' Algo: Créer l'entité Emprunt à partir de l'entité de transfert
            //-----
            Emprunt empruntMetier = new Emprunt();

            // The GUID is created here because the loan is new. Every child row, closing record
            // and attachment refers to it, and it keys the save results.
            empruntMetier.Id = Guid.NewGuid(); //'Algo: Nouveau GUID car l'emprunt n'est pas encore crée	
            empruntMetier.DomaineId = ClientContext.Current.DomainId;
            empruntMetier.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            empruntMetier.Provenance = EnumProvenanceEmprunt.Import;
            // One timestamp is shared by all four modification dates so that they are identical.
            empruntMetier.DateModifDescription = DateTime.Now;

            empruntMetier.DateModifCriteresEcheancier = empruntMetier.DateModifDescription;
            empruntMetier.DateModifEcheancier = empruntMetier.DateModifDescription;
            empruntMetier.DateModifAnalytique = empruntMetier.DateModifDescription;

            empruntMetier.ExerciceId = exercice.Id; 

            //''-----
            //'' Algo: Transfert à partir de l'entité de transfert des emprunts vers l'entité métier Emprunt :
            //''       Description 
            //''       Analytique
            //''       Critères de calcul
            //''       Echéancier
            //''       Critères remboursement
            //'-----
            CopierEmpruntImportVersEntiteDescription(empruntImport, empruntMetier, exercice, contexte,br);
            // The order matters: the description runs first so that ExerciceId and DossierId are
            // set before the analytic copy reads them, and the accounts created in description and
            // repayment use the same exercise.
            CopierEmpruntImportVersEntiteAnalytique(empruntImport, empruntMetier,br);
            CopierEmpruntImportVersEntiteCriteresCalculEcheancier(empruntImport, empruntMetier);
            CopierEmpruntImportVersEntiteEcheancier(empruntImport, empruntMetier, exercice);
            CopierEmpruntImportVersEntiteCriteresRemboursement(empruntImport, empruntMetier, exercice, contexte, br);
            return empruntMetier;
        }

        /// <summary>
        /// Méthode qui mappe les paramètres du charge debut de l'emprunt vers le conteneur d'objet métier
        /// </summary>
        /// <param name="empruntImport"></param>
        /// <param name="empruntMetier"></param>
        /// <param name="exercice"></param>
        /// <returns></returns>
        private static InfoClotureEmprunt CreerInfoClotureEmpruntDepuisEmpruntImport(EmpruntImport empruntImport, Emprunt empruntMetier, Exercice exercice)
        {
            InfoClotureEmprunt infoCloture = new InfoClotureEmprunt
            {
                DomaineId = ClientContext.Current.DomainId,
                DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                EmpruntId = empruntMetier.Id,
                DateReference = exercice.DtFin,
                MontantChgeDebutInt = empruntImport.ChargesDebut.MontantInteret,
                MontantChgeDebutAss = empruntImport.ChargesDebut.MontantAssurance,
                MontantChgeDebutFrais = empruntImport.ChargesDebut.MontantFrais
            };
            return infoCloture;
        }

        private void CopierEmpruntImportVersEntiteDescription(EmpruntImport empruntImport,
                                                                 Emprunt empruntMetier,
                                                                 Exercice exercice,
                                                                 IObjectProvider contexte,
            BusinessResult br)
        {
            // The account number is formatted before it is looked up or created, so the lookup
            // uses the folder's number format. The import entity is overwritten, so
            // GetDescriptionEmprunt later shows the formatted number.
            empruntImport.CompteEmprunt = FormateCompteComptable(empruntImport.CompteEmprunt, contexte);

            empruntMetier.Description = new DescriptionEmprunt
                {
                    Categorie = empruntImport.CategorieEmprunt,
                    Commentaire = empruntImport.Commentaire,
                    FraisDossier = empruntImport.FraisDossier,
                    GestionEngagements = empruntImport.GestionEngagement,
                    Groupe = empruntImport.Groupe,
                    InteretsFiscalementNonDeductibles = false,
                    Libelle = empruntImport.Libelle,
                    Numero = empruntImport.Numero,
                    NumeroOrdre = empruntImport.NumeroOrdre,
                    OrganismePreteur = empruntImport.OrganismePreteur,
                    Simulation = empruntImport.Simulation,
                    TypeAutresFrais = empruntImport.TypeFrais,
                    TypeTaux = empruntImport.TypeTaux
                };
            CompteEmprunt compteEmprunt = null;
            //'Algo: Si exercice non nul on recherche le compte emprunt
            if (exercice != null)
            {
                compteEmprunt = GetCompteEmprunt(empruntImport.CompteEmprunt, empruntImport.Libelle, exercice.Id, br);
            }
            if (compteEmprunt != null)
            {
                empruntMetier.Description.CompteEmpruntId = compteEmprunt.Id;
            }
        }

        private static void CopierEmpruntImportVersEntiteCriteresCalculEcheancier(EmpruntImport empruntImport, Emprunt empruntMetier)
        {
            empruntMetier.CriteresCalculEcheancier = new CriteresCalculEcheancierEmprunt
            {
                GestionAssurances = empruntImport.GestionAssurance,
                GestionAutresFrais = empruntImport.GestionFrais,
                GestionDetailsInterets = empruntImport.GestionDetailInteret,
                GestionDiffere = empruntImport.GestionDiffere,
                GestionInteretsMultiples = empruntImport.GestionInteretMultiple,
                GestionPaliers = empruntImport.GestionPalier,
                NombrePeriodesDiffere = empruntImport.NbPeriodeDiffere,
                VersementForce = empruntImport.VersementForce
            };

            #region Critères simples

             empruntMetier.CriteresCalculEcheancier.CriteresSimples = new CriteresSimplesCalculEcheancierComptable
             {
                 CapitalisationFinDiffere = empruntImport.CapitalisationFinDiffere,
                 DatePremiereEcheanceCapital = empruntImport.Date1ereEcheanceCapital,
                 DatePremiereEcheanceInterets = empruntImport.Date1ereEcheanceInteret,
                 DateRealisation = empruntImport.DateRealisation,
                 GestionDeblocages = empruntImport.GestionDeblocage,
                 ModeAmortissement = empruntImport.ModeAmortissement,
                 MontantEmprunte = empruntImport.MontantEmprunte,
                 MontantVersementForce = empruntImport.MontantVersementForce,
                 NombreJours =360, //'Algo: Pour le moment toujours 360
                 NombrePeriodes = empruntImport.NbPeriode,
                 PaiementDernierJourMois = empruntImport.PaiementInteretFinMois,
                 PeriodiciteCapital = empruntImport.Periodicite,
                 TypeDiffere = empruntImport.TypeDiffere,
                 TypePaiementInterets = empruntImport.TypePaiementInteret
             };

            CopierEmpruntImportVersEntiteTauxInteretEmprunt(empruntImport, empruntMetier);
            CopierEmpruntImportVersEntiteAsuranceEmprunt(empruntImport, empruntMetier);
            CopierEmpruntImportVersEntiteAutresFraisEmprunt(empruntImport, empruntMetier);
            CopierEmpruntImportVersEntiteDeblocageEmprunt(empruntImport, empruntMetier);

            #endregion Critères simples
        }

        /// <summary>
        /// Méthode sensée mappé les paramètres des taux d'intérêts de l'emprunt vers le conteneur d'objet métier
        /// </summary>
        /// <param name="empruntImport"></param>
        /// <param name="empruntMetier"></param>
        private static void CopierEmpruntImportVersEntiteTauxInteretEmprunt(EmpruntImport empruntImport, Emprunt empruntMetier)
        {
            empruntMetier.CriteresCalculEcheancier.TauxInterets = new List<TauxSimpleEmprunt>();
            //'Algo : On regarde si le conteneur d'étendu n'est pas renseigné
            if (empruntImport.TauxInterets != null && empruntImport.TauxInterets.Count>0)
            {
                foreach (TauxInteretEmpruntImport tauxImport in empruntImport.TauxInterets)
                {
                    empruntMetier.CriteresCalculEcheancier.TauxInterets.Add( CreerTauxSimple(empruntMetier.Id,tauxImport.DateTauxInteret, tauxImport.Taux.GetValueOrDefault() ));
                }
            }
            //'Algo : Sinon on fait le transfert depuis les lignes de déf. de taux
            else
            {
                //'Algo : Première valeur
                if (empruntImport.DateTauxInteret1.HasValue && !DateHelper.IsEqualTo(empruntImport.DateTauxInteret1, DateTime.MinValue))
                {
                    //'On crée un TauxInteret dans la collection destinée
                    empruntMetier.CriteresCalculEcheancier.TauxInterets.Add(CreerTauxSimple(empruntMetier.Id, empruntImport.DateTauxInteret1.Value, empruntImport.TauxInteret1.GetValueOrDefault()));
                }
                //'Algo : Deuxième valeur
                if (empruntImport.DateTauxInteret2 .HasValue && !DateHelper.IsEqualTo(empruntImport.DateTauxInteret2, DateTime.MinValue))
                {
                    //'On crée un TauxInteret dans la collection destinée
                    empruntMetier.CriteresCalculEcheancier.TauxInterets.Add(CreerTauxSimple(empruntMetier.Id, empruntImport.DateTauxInteret2.Value, empruntImport.TauxInteret2.GetValueOrDefault()));
                }
                //'Algo : Troisième valeur
                if (empruntImport.DateTauxInteret3.HasValue  && !DateHelper.IsEqualTo(empruntImport.DateTauxInteret3, DateTime.MinValue))
                {
                    //'On crée un TauxInteret dans la collection destinée
                    empruntMetier.CriteresCalculEcheancier.TauxInterets.Add(CreerTauxSimple(empruntMetier.Id, empruntImport.DateTauxInteret3.Value, empruntImport.TauxInteret3.GetValueOrDefault()));
                }
            }
        }

        /// <summary>
        /// Méthode sensée mappé les paramètres des assurances d'un emprunt vers le conteneur d'objet métier
        /// </summary>
        /// <param name="empruntImport"></param>
        /// <param name="empruntMetier"></param>
        private static void CopierEmpruntImportVersEntiteAsuranceEmprunt(EmpruntImport empruntImport, Emprunt empruntMetier)
        {
            empruntMetier.CriteresCalculEcheancier.Assurance = new AssuranceEmprunt();
            #region Criteres simples

            empruntMetier.CriteresCalculEcheancier.Assurance.CriteresSimples = new CriteresSimplesAssuranceEmpruntComptable
                      {
                          BaseCalcul = empruntImport.BaseCalculAssurance,
                          DatePremiereEcheance = empruntImport.Date1ereEcheanceAssurance,
                          InclusionVersementConstant = empruntImport.AssuranceCompriseDansVerstConstant,
                          JourPaiement = empruntImport.JourPaiementAssurance,
                          Periodicite = empruntImport.PeriodiciteAssurance,
                          TypePaiement = empruntImport.TypePaiementAssurance
                      };

            #endregion Criteres simples
            //Taux assurance
            
            empruntMetier.CriteresCalculEcheancier.Assurance.Taux = new List<TauxEtenduEmprunt>();
            //'Algo : On regarde si le conteneur d'étendu n'est pas renseigné
            if (empruntImport.TauxAssurances != null && empruntImport.TauxAssurances.Count > 0)
            {
                foreach (TauxAssuranceEmpruntImport tauxImport in empruntImport.TauxAssurances)
                {
                    empruntMetier.CriteresCalculEcheancier.Assurance.Taux.Add(CreerTauxEtendu(empruntMetier.Id, tauxImport.DateTauxAssurance, tauxImport.Montant,tauxImport.Taux ));
                }
            }
            //'Algo : Sinon on fait le transfert depuis les lignes de déf. de taux
            else
            {
                if (empruntImport.DateTauxAssurance1.HasValue && !DateHelper.IsEqualTo(empruntImport.DateTauxAssurance1, DateTime.MinValue))
                {
                    //'On crée un TauxInteret dans la collection destinée
                    empruntMetier.CriteresCalculEcheancier.Assurance.Taux.Add(CreerTauxEtendu(empruntMetier.Id, empruntImport.DateTauxAssurance1.Value, empruntImport.MontantAssurance1, empruntImport.TauxAssurance1));
                }

                if (empruntImport.DateTauxAssurance2.HasValue && !DateHelper.IsEqualTo(empruntImport.DateTauxAssurance2, DateTime.MinValue))
                {
                    //'On crée un TauxInteret dans la collection destinée
                    empruntMetier.CriteresCalculEcheancier.Assurance.Taux.Add(CreerTauxEtendu(empruntMetier.Id, empruntImport.DateTauxAssurance2.Value, empruntImport.MontantAssurance2, empruntImport.TauxAssurance2));
                }

                if (empruntImport.DateTauxAssurance3.HasValue && !DateHelper.IsEqualTo(empruntImport.DateTauxAssurance3, DateTime.MinValue))
                {
                    //'On crée un TauxInteret dans la collection destinée
                    empruntMetier.CriteresCalculEcheancier.Assurance.Taux.Add(CreerTauxEtendu(empruntMetier.Id, empruntImport.DateTauxAssurance3.Value, empruntImport.MontantAssurance3, empruntImport.TauxAssurance3));
                }
            }
        }

        /// <summary>
        /// Méthode sensée mappé les paramètres des autres frais d'emprunts vers le conteneur d'objet métier
        /// </summary>
        /// <param name="empruntImport"></param>
        /// <param name="empruntMetier"></param>
        private static void CopierEmpruntImportVersEntiteAutresFraisEmprunt(EmpruntImport empruntImport, Emprunt empruntMetier)
        {

            empruntMetier.CriteresCalculEcheancier.AutresFrais = new AutresFraisEmprunt();
            #region Criteres simples

            empruntMetier.CriteresCalculEcheancier.AutresFrais.CriteresSimples = new CriteresSimplesAutresFraisEmpruntComptable
            {
                BaseCalcul = empruntImport.BaseCalculFrais,
                DatePremiereEcheance = empruntImport.Date1ereEcheanceFrais,
                InclusionVersementConstant = empruntImport.FraisComprisDansVerstConstant,
                JourPaiement = empruntImport.JourPaiementFrais,
                Periodicite = empruntImport.PeriodiciteFrais,
                TypePaiement = empruntImport.TypePaiementFrais
            };

            #endregion Criteres simples
            //Taux frais

            empruntMetier.CriteresCalculEcheancier.AutresFrais.Taux = new List<TauxEtenduEmprunt>();
            //'Algo : On regarde si le conteneur d'étendu n'est pas renseigné
            if (empruntImport.TauxFrais != null && empruntImport.TauxFrais.Count > 0)
            {
                foreach (TauxFraisEmpruntImport tauxImport in empruntImport.TauxFrais)
                {
                    empruntMetier.CriteresCalculEcheancier.AutresFrais.Taux.Add(CreerTauxEtendu(empruntMetier.Id, tauxImport.DateTauxFrais, tauxImport.Montant, tauxImport.Taux));
                }
            }
            //'Algo : Sinon on fait le transfert depuis les lignes de déf. de taux
            else
            {
                //'Algo : Première valeur
                if (empruntImport.DateTauxFrais1.HasValue && !DateHelper.IsEqualTo(empruntImport.DateTauxFrais1.Value, DateTime.MinValue))
                {
                    //'On crée un TauxInteret dans la collection destinée
                    empruntMetier.CriteresCalculEcheancier.AutresFrais.Taux.Add(CreerTauxEtendu(empruntMetier.Id, empruntImport.DateTauxFrais1.Value, empruntImport.MontantFrais1, empruntImport.TauxFrais1));
                }

                //'Algo : Deuxième valeur
                if (empruntImport.DateTauxFrais2.HasValue && !DateHelper.IsEqualTo(empruntImport.DateTauxFrais2, DateTime.MinValue))
                {
                    //'On crée un TauxInteret dans la collection destinée
                    empruntMetier.CriteresCalculEcheancier.AutresFrais.Taux.Add(CreerTauxEtendu(empruntMetier.Id, empruntImport.DateTauxFrais2.Value, empruntImport.MontantFrais2, empruntImport.TauxFrais2));
                }
                //'Algo : Troisième valeur
                if (empruntImport.DateTauxFrais3.HasValue && !DateHelper.IsEqualTo(empruntImport.DateTauxFrais3, DateTime.MinValue))
                {
                    //'On crée un TauxInteret dans la collection destinée
                    empruntMetier.CriteresCalculEcheancier.AutresFrais.Taux.Add(CreerTauxEtendu(empruntMetier.Id, empruntImport.DateTauxFrais3.Value, empruntImport.MontantFrais3, empruntImport.TauxFrais3));
                }
            }
        }

        /// <summary>
        /// Méthode sensée mappé les paramètres des déblocages capitaux d'emprunts vers le conteneur d'objet métier
        /// </summary>
        /// <param name="empruntImport"></param>
        /// <param name="empruntMetier"></param>
        private static void CopierEmpruntImportVersEntiteDeblocageEmprunt(EmpruntImport empruntImport, Emprunt empruntMetier)
        {
            // Without DEBLOCAGECAPITALEMPRUNT lines, DeblocagesCapital is left unset rather than
            // an empty list.
            if (empruntImport.Deblocages != null)
            {
                empruntMetier.CriteresCalculEcheancier.DeblocagesCapital = new List<DeblocageCapitalEmprunt>();
                foreach (DeblocageEmpruntImport deblocageImport in empruntImport.Deblocages)
                {
                    DeblocageCapitalEmprunt deblocageCapitalEmprunt = new DeblocageCapitalEmprunt
                        {
                            Id = Guid.NewGuid(),
                            DomaineId = ClientContext.Current.DomainId,
                            DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                            EmpruntId = empruntMetier.Id,
                            DeblocageCapitalComptable = new DeblocageCapitalEmpruntComptable
                                {
                                    Date = deblocageImport.DateDeblocage,
                                    Montant = deblocageImport.Montant
                                }
                        };

                    empruntMetier.CriteresCalculEcheancier.DeblocagesCapital.Add(deblocageCapitalEmprunt);
                }
            }
        }

        /// <summary>
        /// Méthode sensée mappé les paramètres des Echéances d'emprunt vers le conteneur d'objet métier
        /// </summary>
        /// <param name="empruntImport"></param>
        /// <param name="empruntMetier"></param>
        /// <param name="exercice"></param>
        private static void CopierEmpruntImportVersEntiteEcheancier(EmpruntImport empruntImport, Emprunt empruntMetier, Exercice exercice)
        {

            empruntMetier.Echeancier = new List<EcheanceEmprunt>();
            //'Algo: Le conteneur de grille de données de l'emprunt est il renseigné
            if (empruntImport.Echeances!=null)
            {
                foreach (EcheanceEmpruntImport echeanceImport in empruntImport.Echeances)
                {

                    //'Algo: Si la date d'échéance est antérieure à l'exercice courant, le statut de l'échéance vaut 'réalisé'

                    EnumStatutEcheanceEmprunt statut = echeanceImport.Statut;
                    // A due date earlier than the exercise start forces the status to Realisee,
                    // whatever status the file gave. When the exercise is null, the file status is
                    // kept.
                    if (exercice !=null && DateHelper.IsLessThan(echeanceImport.DateEcheance, exercice.DtDeb))
                    {
                        statut = EnumStatutEcheanceEmprunt.Realisee;
                    }

                    EcheanceEmprunt echeanceMetier = new EcheanceEmprunt
                        {
                            Id = Guid.NewGuid(),
                            DomaineId = ClientContext.Current.DomainId,
                            EmpruntId = empruntMetier.Id,
                            DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                            EcheanceComptable = new EcheanceEmpruntComptable
                                {
                                    DateOrigine = echeanceImport.DateOrigine,
                                    MontantAssurance = echeanceImport.MontantAssurance,
                                    MontantAutresFrais = echeanceImport.MontantFrais,
                                    MontantCapital =echeanceImport.MontantCapital,
                                    MontantCapitalInitial=echeanceImport.MontantCapitalInitial,
                                    MontantCapitalVerse=echeanceImport.MontantCapitalVerse,
                                    MontantInterets=echeanceImport.MontantInteret,
                                    MontantInteretsCapitalises=echeanceImport.MontantInteretCapitalise,
                                    MontantVersementConstant=echeanceImport.MontantVersementConstant,
                                    NumeroOrdre = empruntMetier.Echeancier.Count,
                                    Taux=echeanceImport.Taux
                                },
                            ComplementsEcheances = new ComplementsEcheanceEmprunt
                                {
                                    DateEcheance= echeanceImport.DateEcheance,
                                    Statut=statut
                                }
                        };

                    empruntMetier.Echeancier.Add(echeanceMetier);
                }
                //'Algo: Le tri et la renumérorataion de la liste des données est demandé
                EcheancierComptaRules.TrierEtRenumeroterEcheancier(empruntMetier.Echeancier);
            }
            //'Algo : sinon on génère au moins la première échéance de capital
            else
            {
                // With no schedule lines, a single capital due date is created for the full
                // borrowed amount. Its status is the enum's default value, and every other amount
                // is zero.
                EnumStatutEcheanceEmprunt statut = default(EnumStatutEcheanceEmprunt);

                //Algo: création d'une grappe d'échéance
                EcheanceEmprunt echeanceMetier = new EcheanceEmprunt
                    {
                        Id = Guid.NewGuid(),
                        DomaineId = ClientContext.Current.DomainId,
                        DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                        EmpruntId = empruntMetier.Id,
                        EcheanceComptable = new EcheanceEmpruntComptable
                            {
                                DateOrigine = empruntImport.Date1ereEcheanceCapital,
                                MontantAssurance =0,
                                MontantAutresFrais =0,
                                MontantCapital=empruntImport.MontantEmprunte,
                                MontantCapitalInitial = empruntImport.MontantEmprunte,
                                MontantCapitalVerse = 0,
                                MontantInterets = 0,
                                MontantInteretsCapitalises = 0,
                                MontantVersementConstant = 0,
                                NumeroOrdre = 1,
                                Taux = 0,
                            },
                        ComplementsEcheances = new ComplementsEcheanceEmprunt
                            {
                            DateEcheance = empruntImport.Date1ereEcheanceCapital,
                            Statut = statut
                            }
                };

                empruntMetier.Echeancier.Add(echeanceMetier);
            }
            //'Algo: Fin de copie de la grille de données
        }

        private void CopierEmpruntImportVersEntiteCriteresRemboursement(EmpruntImport empruntImport, Emprunt empruntMetier, Exercice exercice, IObjectProvider contexte, BusinessResult br)
        {
            // Both accounts are formatted the same way before lookup. ChargerCreerCompteParNumero
            // may create the general account when it is missing.
            empruntImport.CompteAttente = FormateCompteComptable(empruntImport.CompteAttente, contexte);
            empruntImport.CompteBanque = FormateCompteComptable(empruntImport.CompteBanque, contexte);

            empruntMetier.CriteresRemboursement = new CriteresRemboursementEmprunt
            {
                ModeRemboursement  = empruntImport.ModeRemboursement
            };

            // The holding account is used only in Attente mode. In that mode an empty account
            // number raises no violation.
            if (empruntMetier.CriteresRemboursement.ModeRemboursement == EnumModeRemboursementEmprunt.Attente)
            {
                if (!String.IsNullOrEmpty(empruntImport.CompteAttente))
                {
                    BusinessResult<Compte> brCompte = ImportEmpruntDataProvider.CptGeneDataProvider.ChargerCreerCompteParNumero(
                        UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, exercice.Id, 
                        empruntImport.CompteAttente, ContextDossierCourantHelper.Instance.TailleNumeroCompte);

                    if (brCompte.IsSuccess && brCompte.Value != null)
                    {
                        empruntMetier.CriteresRemboursement.CompteAttente = brCompte.Value.CompteInfosBase.Compte;
                    }
                    else
                    {
                        br.Violations.Add(BusinessErrorKindsCompta.Common.ImportsCompteAttenteInexistant,
                                          BusinessViolationLevel.Error,
                                          ImportErrorsCodes.CompteAttenteInconnu,
                                          empruntImport.CompteAttente);
                    }
                }
                // The individualised flag is copied in Attente mode even when no holding account
                // is given.
                empruntMetier.CriteresRemboursement.CompteAttenteIndividualise = empruntImport.CompteAttenteIndividualise;
            }

            // The bank account is resolved whatever the repayment mode. An unknown number adds an
            // Error violation that rejects the loan.
            if (!String.IsNullOrEmpty(empruntImport.CompteBanque))
            {
                BusinessResult<Compte> brCompte = ImportEmpruntDataProvider.CptGeneDataProvider.ChargerCreerCompteParNumero(
                    UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,exercice.Id, empruntImport.CompteBanque, 
                    ContextDossierCourantHelper.Instance.TailleNumeroCompte);

                if (brCompte.IsSuccess && brCompte.Value != null)
                {
                    empruntMetier.CriteresRemboursement.CompteBanque = brCompte.Value.CompteInfosBase.Compte;
                }
                else
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Common.ImportsCompteBanqueInexistant,
                                      BusinessViolationLevel.Error,
                                      ImportErrorsCodes.CompteBanqueInconnu,
                                      empruntImport.CompteBanque);
                }
            }
        }


        private void CopierEmpruntImportVersEntiteAnalytique(EmpruntImport empruntImport, Emprunt empruntMetier, BusinessResult br)
        {
            // When no ANAEMPRUNT line exists, the single activity on the loan line gets the whole
            // allocation, 100 %, on the default axis.
            decimal AnalytiqueTxParDaut = Convert.ToDecimal(100);
            empruntMetier.Analytique = new AnalytiqueEmprunt
            {
                EmpruntId = empruntMetier.Id
            };
            // Explicit ANAEMPRUNT lines win over the activity field. With neither, the loan gets
            // an empty allocation list.
            if (empruntImport.Analytiques != null && empruntImport.Analytiques.Count != 0)
            {
                empruntMetier.Analytique.Affectations = CopierAnalytiqueImportVersEntiteAnalytique(empruntMetier.DossierId, empruntMetier.ExerciceId, empruntImport.Analytiques, br);
            }
            else
            {
                if (!String.IsNullOrEmpty(empruntImport.Activite))
                {
                    List<AnalytiqueImport> listeAnalytique = new List<AnalytiqueImport>();
                    listeAnalytique.Add(new AnalytiqueImport
                                      {
                                          Activite = empruntImport.Activite,
                                          Axe = AxeDefaut,
                                          Taux = AnalytiqueTxParDaut
                                      });
                    empruntMetier.Analytique.Affectations = CopierAnalytiqueImportVersEntiteAnalytique(empruntMetier.DossierId, empruntMetier.ExerciceId, listeAnalytique, br);
                }
                else
                {
                    empruntMetier.Analytique.Affectations = new List<Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique>();
                }
            }
        }



        /// <summary>
        /// Création d'une entité métier des taux simples pour un emprunt.
        /// </summary>
        /// <param name="idEmprunt">emprunt lié</param>
        /// <param name="date">date du taux</param>
        /// <param name="taux">taux</param>
        /// <returns></returns>
        private static TauxSimpleEmprunt CreerTauxSimple(Guid idEmprunt, DateTime date, decimal? taux)
        {
            var tauxEmpruntMetier = new TauxSimpleEmprunt
            {
                DomaineId = ClientContext.Current.DomainId,
                EmpruntId = idEmprunt,
                DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                Id = Guid.NewGuid(),
                TauxSimpleComptable  = new TauxSimpleEmpruntComptable
                    {
                        Date = date,
                        Taux=taux
                    }
            };
            return tauxEmpruntMetier;
        }

        /// <summary>
        /// Création d'une entité métier des taux étendus pour un emprunt.
        /// </summary>
        /// <param name="idEmprunt">emprunt lié</param>
        /// <param name="date">date du taux</param>
        /// <param name="montant">montant</param>
        /// <param name="taux">taux</param>
        /// <returns></returns>
        private static TauxEtenduEmprunt CreerTauxEtendu(Guid idEmprunt, DateTime date, decimal? montant , decimal? taux)
        {
            var tauxEmpruntMetier = new TauxEtenduEmprunt
            {
                DomaineId = ClientContext.Current.DomainId,
                EmpruntId = idEmprunt,
                DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                Id = Guid.NewGuid(),
                TauxComptable = new TauxEtenduEmpruntComptable
                {
                    Date = date,
                    Montant=montant,
                    Taux = taux
                }
            };
            return tauxEmpruntMetier;
        }

        private CompteEmprunt GetCompteEmprunt(string numeroCpt, string libelle, Guid exerciceId, BusinessResult br)
        {
            BusinessResult brGetKey;
            CompteEmprunt compteEmprunt = ImportEmpruntDataProvider.CompteEmpruntDataProvider.KeyToEntity(numeroCpt,out brGetKey);
             br.Merge(brGetKey);
            //'Algo: Compte non trouvé : on l'initialise à partir de son numéro puis on l'enregistre
            if (compteEmprunt == null)
            {
                // When the loan account is not found, it is built from its number with the account
                // roots returned here, then saved. A later loan in the same file that uses the
                // same number will then find it through KeyToEntity.
                string[] racinesCompteFactices = ManagerPreferenceEmprunt.ObtenirRadicauxNonControles();
                BusinessResult brInit = new BusinessResult();
                compteEmprunt = ImportEmpruntDataProvider.CompteEmpruntDataProvider.InitialiserCompteEmpruntAPartirNumero(
                    numeroCpt, libelle, ClientContext.Current.DomainId, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, exerciceId,
                    _contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, 
                    racinesCompteFactices, ref brInit);
                br.Merge(brInit);
                // The account is saved only when initialisation returned one. Otherwise the loan
                // keeps no CompteEmpruntId and the violations merged from brInit reject it.
                if (compteEmprunt != null)
                {
                    ServiceProviderHelper<ICompteEmpruntService>.Instance.EnregistrerCompteEmprunt(compteEmprunt, EnumCriteresEtendueCompteEmprunt.Comptabilite, out brInit);
                    br.Merge(brInit);
                    // The cache is cleared after the save so the next KeyToEntity or
                    // GetCompteEmprunt call reads the account just created instead of a stale
                    // miss.
                    CompteEmpruntDataProvider.InvaliderCache();
                }
            }
            return compteEmprunt;
        }

        #endregion
    }
}
