using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Factories;
using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Progiciel.Data.Treatment;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Classe pour les règles métiers du processus d'import de dossier
    /// </summary>
    public class ImportDossierRules : IImportParametrable.IImportDossierRules
    {
        /// <summary>
        /// Durée maximale d'un traitement en synchrone
        /// </summary>
        public static readonly int SEUILTRAITEMENTASYNCHRONE = 60000;

        /// <summary>
        /// Nombre maximal d'écriture d'un traitement en synchrone
        /// </summary>
        public static readonly int SEUILGENERATIONASYNCHRONE = 100;

        /// <summary>
        /// Limite de pagination d'un import
        /// </summary>
        public static readonly int LIMITEPAGINATION = 100;

        /// <summary>
        /// Field separator of every CSV cell; each Interpreter helper appends it after the value,
        /// so each row also ends with a trailing separator.
        /// </summary>
        public static readonly char SEPARATEUR = ';';

        /// <summary>
        /// Quote character used to wrap text cells; a quote inside a value is doubled, as CSV
        /// requires.
        /// </summary>
        public static readonly char QUOTE = '"';

        /// <summary>
        /// Used both to split incoming files into lines and as the row terminator of the generated
        /// CSV.
        /// </summary>
        private const char RETOURDECHARIOT = '\r';

        private const char LINEFEED = '\n';

        /// <summary>
        /// Vérifie la cohérence des dates
        /// </summary>
        /// <param name="dateDebut">Date de début</param>
        /// <param name="dateFin">Date de fin</param>
        /// <returns>Une BusinessResult avec les valeurs suivantes :
        /// DonneeIncorrecte : Si la date de DEBUT > date de FIN
        /// ou
        /// En succès si aucun cas n'est rencontrée</returns>
        public BusinessResult ControleCoherenceDates(DateTime dateDebut, DateTime dateFin)
        {
            BusinessResult br = new BusinessResult();

            if (DateHelper.IsLessThan(dateFin, dateDebut, DateComparisonType.DateOnly))
            {
                br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.ImportParametrable.ImportDossier.ErreurCoherenceDates");
            }

            return br;
        }

        /// <summary>
        /// Vérifie s'il est necessaire de modifier l'état de l'import
        /// </summary>
        /// <param name="importDossierEnBase">Nouvel import</param>
        /// <param name="importDossierCourant">Import courant</param>
        public void ModifierEtatImport(ImportDossier importDossierEnBase, ImportDossier importDossierCourant, TypeInterface typeInterface)
        {
            // Si un import a déjà été fait
            if (importDossierEnBase != null)
            {
                //Si l'on est sur une interface de type journaux
                if (typeInterface == TypeInterface.INTERFACEJOURNAUX)
                {
                    // On compare les données exercice, date début et date fin. Si au moins une des comparaison rend faux, on change l'état
                    if (!GuidHelper.IsEqual(importDossierEnBase.ExerciceId, importDossierCourant.ExerciceId) ||
                        !Object.Equals(importDossierEnBase.JnlDateDebut, importDossierCourant.JnlDateDebut) ||
                        !Object.Equals(importDossierEnBase.JnlDateFin, importDossierCourant.JnlDateFin))
                    {
                        // The state is reset to ACYCLE only when the key data changed and the
                        // stored import was INTERROMPU; any other stored state falls through and
                        // is copied below.
                        if (importDossierEnBase.IpaEtatImportDossierId == EtatImportDossier.INTERROMPU)
                        {
                            importDossierCourant.IpaEtatImportDossierId = EtatImportDossier.ACYCLE;
                            // The early return keeps the copy below from overwriting the ACYCLE
                            // state just set.
                            return;
                        }
                    }
                    // Sinon on met l'état courant à l'ancien
                    if (!importDossierCourant.IpaEtatImportDossierId.HasValue)
                    {
                        importDossierCourant.IpaEtatImportDossierId = importDossierEnBase.IpaEtatImportDossierId;
                    }
                }

                //Si l'on est sur une interface de type balance
                else if (typeInterface == TypeInterface.INTERFACEBALANCE)
                {
                    // On compare les données exercice, code journal et date de balance. Si au moins une des comparaison rend faux, on change l'état
                    if (!GuidHelper.IsEqual(importDossierEnBase.ExerciceId, importDossierCourant.ExerciceId) ||
                        !string.Equals(importDossierEnBase.CodeJournal, importDossierCourant.CodeJournal) ||
                        !Object.Equals(importDossierEnBase.BalanceDate, importDossierCourant.BalanceDate))
                    {
                        if (importDossierEnBase.IpaEtatImportDossierId == EtatImportDossier.INTERROMPU)
                        {
                            importDossierCourant.IpaEtatImportDossierId = EtatImportDossier.ACYCLE;
                            return;
                        }
                    }
                    // Sinon on met l'état courant à l'ancien
                    if (!importDossierCourant.IpaEtatImportDossierId.HasValue)
                    {
                        importDossierCourant.IpaEtatImportDossierId = importDossierEnBase.IpaEtatImportDossierId;
                    }
                }
                else
                {
                    // Sinon on met l'état courant à l'ancien
                    if (!importDossierCourant.IpaEtatImportDossierId.HasValue)
                    {
                        importDossierCourant.IpaEtatImportDossierId = importDossierEnBase.IpaEtatImportDossierId;
                    }
                }
            }
        }

        /// <summary>
        /// Vérifie qu'il soit possible de supprimer l'import dossier
        /// </summary>
        /// <param name="importDossier">Import dossier à vérifier</param>
        /// <returns>Retourne true si l'import peut être supprimé, sinon retourne false</returns>
        public bool EstImportSupprimable(ImportDossier importDossier)
        {
            // An import can be deleted only while no treatment is running on it.
            return !importDossier.EstTraitementEncours;
        }

        /// <summary>
        /// Vérifie si le nombre d'import dossier en base n'est pas supérieur ou égal à 3
        /// sinon erreur
        /// </summary>
        /// <param name="listImportDossier"></param>
        public BusinessResult VerifierNbImport(IList<ImportDossier> listImportDossier)
        {
            BusinessResult br = new BusinessResult();

            // At three or more existing imports an error is added, so a new import is allowed only
            // while the list holds at most two.
            if (listImportDossier.Count >= 3)
            {
                br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.ImportParametrable.ImportDossier.NbImprtSup3");
            }

            return br;
        }

        /// <summary>
        /// Si la date est supérieure de 10 min à la date de demande d'arrêt de traitement, 
        /// on sort le traitement de la boucle de génération des écritures
        /// </summary>
        /// <param name="importDossier">Import dossier en base</param>
        /// <param name="dateCourante">Date actuelle</param>
        /// <returns>Retourne true si on sort de la boucle de traitement</returns>
        public bool EstDateDemandeArretTraitSup10MinGenEcrEnCours(ImportDossier importDossier, DateTime dateCourante)
        {
            bool estSortieDeTraitement = false;
            // Both a stop request date and a running treatment are required; otherwise the method
            // changes nothing and returns false.
            if (importDossier.DateArretTraitement.HasValue && importDossier.EstTraitementEncours)
            {
                TimeSpan diff = new TimeSpan();
                diff = dateCourante - importDossier.DateArretTraitement.Value;

                // The 10-minute delay is measured from the stop request, e.g. a request at 10:00
                // lets the loop exit from 10:10 onward.
                if (importDossier.EstTraitementEncours && diff >= new TimeSpan(0, 10, 0))
                {
                    // Only imports already flagged INTERROMPU or GENERATIONINTERROMPUE leave the
                    // generation loop; other states keep running even after 10 minutes.
                    if (importDossier.IpaEtatImportDossierId == EtatImportDossier.INTERROMPU || importDossier.IpaEtatImportDossierId == EtatImportDossier.GENERATIONINTERROMPUE)
                    {
                        // The stop date is moved to now and the running flag cleared, so the
                        // checks above fail on the next call and the exit happens once.
                        importDossier.DateArretTraitement = dateCourante;
                        importDossier.EstTraitementEncours = false;
                        estSortieDeTraitement = true;
                    }
                }
            }
            return estSortieDeTraitement;
        }

        /// <summary>
        /// Si la date est supérieure de 120 min à la date de demande d'arrêt de traitement, 
        /// on sort le traitement de la boucle de traitement
        /// </summary>
        /// <param name="importDossier">Import dossier en base</param>
        /// <param name="dateCourante">Date actuelle</param>
        /// <returns>Retourne true si on sort de la boucle de traitement</returns>
        public bool EstDateDemandeArretTraitSup120MinTraitEnCours(ImportDossier importDossier, DateTime dateCourante)
        {
            bool estSortieDeTraitement = false;
            if (importDossier.DateArretTraitement.HasValue && importDossier.EstTraitementEncours)
            {
                TimeSpan diff = new TimeSpan();
                diff = dateCourante - importDossier.DateArretTraitement.Value;

                // Unlike the 10-minute rule, this 120-minute limit ends the treatment whatever its
                // state.
                if (importDossier.EstTraitementEncours && diff >= new TimeSpan(0, 120, 0))
                {
                    importDossier.DateArretTraitement = dateCourante;
                    importDossier.EstTraitementEncours = false;
                    estSortieDeTraitement = true;
                }
            }
            return estSortieDeTraitement;
        }

        /// <summary>
        /// Vérifie si le traitement est actuellement en cours pour savoir si on l'arrête ou non
        /// </summary>
        /// <param name="importDossierEnBase">Classe de l'importation du dossier</param>
        /// <returns>Retourne la BusinessResult avec l'erreur suivante :
        /// ErreurInattendue :
        /// Quand l'import n'est pas en cours de traitement</returns>
        public BusinessResult<bool> EstTraitementArretable(ImportDossier importDossierEnBase)
        {
            var bResult = new BusinessResult<bool>()
            {
                Value = false
            };

            // A stop is allowed only while a treatment is running; otherwise Value stays false and
            // an error is added.
            if (importDossierEnBase.EstTraitementEncours)
            {
                bResult.Value = true;
            }
            else
            {
                bResult.AddError(COBusinessErrorKinds.ErreurInattendue, "Collaboratif.ImportParametrable.ImportDossier.ErrArretTraitement");
            }
            return bResult;
        }

        /// <summary>
        /// Changement des attributs de l'import dossier qui concernent l'arrêt
        /// à cause du démon qui vérifie depuis la base si l'état est différent de "traitement encours"
        /// car on ne peut pas sauvegarder une date de demande d'arrêt sans frapper dans le "état import dossier = traitement encours"
        /// de ce fait on met la date de demande d'arrêt que si l'import dossier est dans l'état "traitement en cours", s'il n'est pas
        /// a null le démon pensera que le traitement n'est pas en cours et donnera l'état "interrompu" au dossier
        /// </summary>
        /// <param name="importDossier">import dossier à changer</param>
        public void ModifierEtatImportEtDateArretTraitement(ImportDossier importDossier)
        {
            // The stop date is written only while the treatment runs. The periodic check reads the
            // state from the database, and a stop date on an import that is not running would make
            // it look stopped and be marked interrupted.
            if (importDossier.EstTraitementEncours)
            {
                // A stop date that is already set is kept, so repeated stop requests do not push
                // back the 10- and 120-minute delays.
                if (!importDossier.DateArretTraitement.HasValue)
                {
                    importDossier.DateArretTraitement = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Modifie le statut de l'import dossier pour la relance du traitement si celui ci est interrompu
        /// </summary>
        /// <param name="importDossier">Instance de la classe ImportDossier</param>
        public void ModifierStatutImportDossier(ImportDossier importDossier)
        {
            // Only the two interrupted states are reset to ACYCLE for a relaunch;
            // EstTraitementRelancable accepts the same two states.
            if (importDossier.IpaEtatImportDossierId == EtatImportDossier.INTERROMPU || importDossier.IpaEtatImportDossierId == EtatImportDossier.CBLEINTERROMPU)
            {
                importDossier.IpaEtatImportDossierId = EtatImportDossier.ACYCLE;
            }
        }

        /// <summary>
        /// Combiner l'activité et le découpé avec le symbole "." devant le découpé
        /// </summary>
        /// <param name="activite">Activité à combiner</param>
        /// <param name="decoupe">Découpé à combiner</param>
        /// <returns>Combinaison d'activité (activité + "." + découpé)</returns>
        public string CombinaisonActiviteDecoupte(string activite, string decoupe)
        {
            string retour = activite;
            // With a null or empty découpé the activité is returned alone, without a trailing ".".
            if (!decoupe.IsNullOrEmpty())
            {
                retour = string.Concat(activite, ".", decoupe);
            }
            return retour;
        }

        /// <summary>
        /// Décompose un tableau de byte en liste de ligne selon une jeu de caractères renseigné
        /// </summary>
        /// <param name="flux">Tableau de byte à paginer</param>
        /// <param name="jeuCaractere">Jeu de caractère au traitement</param>
        /// <param name="nbLignes">Nombre de lignes à récupérer</param>
        /// <returns>Liste du nombre de lignes voulu en paramètre de chaîne de caractère</returns>
        public List<string> DecouperEnLignes(byte[] flux, TypeJeuCaractere? jeuCaractere, int nbLignes)
        {
            string strFlux = this.ConvertirTableauOctetEnStringSelonJeuCarac(flux, jeuCaractere);
            // A "\r\n" pair is listed first so it counts as one line break, before a lone "\r" or
            // "\n".
            return strFlux.Split(new[] { string.Concat(RETOURDECHARIOT, LINEFEED), RETOURDECHARIOT.ToString(), LINEFEED.ToString() }, StringSplitOptions.None).Take(nbLignes).ToList();
        }

        /// <summary>
        /// Convertir un tableau d'octet en string en fonction du jeu de caractère renseigné
        /// </summary>
        /// <param name="flux">Tableau de byte à convertir</param>
        /// <param name="jeuCaractere">Jeu de caractère au traitement</param>
        /// <returns>Tableau d'octet converti en chaîne de caractère selon le label de jeu de caractère</returns>
        public string ConvertirTableauOctetEnStringSelonJeuCarac(byte[] flux, TypeJeuCaractere? jeuCaractere)
        {
            Encoding currentEncoding;
            // A null or unrecognised character set falls back to UTF-8 (code page 65001), the same
            // as an explicit UTF_8.
            switch (jeuCaractere)
            {
                case TypeJeuCaractere.ANSI_1252:
                    // Code page 1252 is not built into every .NET runtime; GetEncoding(1252) can
                    // throw unless an encoding provider for it has been registered.
                    currentEncoding = System.Text.Encoding.GetEncoding(1252);
                    break;
                case TypeJeuCaractere.UTF_8:
                    currentEncoding = System.Text.Encoding.GetEncoding(65001);
                    break;
                default:
                    currentEncoding = System.Text.Encoding.GetEncoding(65001);
                    break;
            }

            return currentEncoding.GetString(flux);
        }

        /// <summary>
        /// Détecte si le traitement d'import dossier peut être relancé
        /// </summary>
        /// <param name="importDossier">Import dossier en base</param>
        public bool EstTraitementRelancable(ImportDossier importDossier)
        {
            return importDossier.IpaEtatImportDossierId == EtatImportDossier.INTERROMPU ||
                   importDossier.IpaEtatImportDossierId == EtatImportDossier.CBLEINTERROMPU;
        }

        /// <summary>
        /// Créer une liste avec des lignes résultats pour l'interface Journaux
        /// </summary>
        /// <param name="listeLigne">liste des lignes traitées</param>
        /// <param name="listeColonne">liste des colonnes dossiers </param>
        /// <param name="interfaceDossier">interface dossier en cours</param>
        /// <returns>liste de résultat d'import dossier ligne pour l'interface journaux</returns>
        public List<ImportLigneResultat> ConstruireListeImportDossierResultatJournal(List<ImportLigneInfoStructurees> listeLigne, List<InterfaceDossierColonne> listeColonne, InterfaceDossier interfaceDossier)
        {
            List<ImportLigneResultat> listeResultImportDossier = new List<ImportLigneResultat>();
            foreach (ImportLigneInfoStructurees currentInfoLigne in listeLigne)
            {
                // Initialisation des booleans pour les colonnes possédant une correspondance
                bool estCodeJnlPresent = false;
                bool estModeRgltPresent = false;
                bool estCodeTVAPresent = false;
                bool estCodeActivitePresent = false;
                bool estCompteGeneralPresent = false;
                bool estCptContrepartiePresent = false;

                // One result field is added per handled column. The CSV export reads
                // ListeChampResultat by column index, so the count and order must match
                // listeColonne.
                ImportLigneResultat import = ImportLigneResultatFactory.InitialiserImportLigneResultat(currentInfoLigne);

                foreach (InterfaceDossierColonne currentColonne in listeColonne)
                {
                    switch (currentColonne.TypeCol.EnumColonne)
                    {
                        case EnumTypeColonne.CODEJOURNAL:
                            if (!estCodeJnlPresent)
                            {
                                import.ListeChampResultat.Add(currentInfoLigne.CodeJnl);
                                estCodeJnlPresent = true;
                            }
                            else
                            {
                                import.ListeChampResultat.Add(currentInfoLigne.CodeJnlCorrespondance);
                            }
                            break;

                        case EnumTypeColonne.DatePiece:
                            import.ListeChampResultat.Add(ConvertDateAString(currentInfoLigne.DatePiece));
                            break;

                        case EnumTypeColonne.NUMEROPIECE:
                            import.ListeChampResultat.Add(currentInfoLigne.NoPiece);
                            break;

                        case EnumTypeColonne.CODECOMPTEGENERAL:
                            if (!estCompteGeneralPresent)
                            {
                                import.ListeChampResultat.Add(currentInfoLigne.Compte);
                                estCompteGeneralPresent = true;
                            }
                            else
                            {
                                import.ListeChampResultat.Add(currentInfoLigne.CptCorrespondance);
                            }
                            break;

                        case EnumTypeColonne.LIBELLE_ECRITURE:
                            import.ListeChampResultat.Add(currentInfoLigne.LibelleEcriture);
                            break;

                        case EnumTypeColonne.LIBELLEMOUVEMENT:
                            import.ListeChampResultat.Add(currentInfoLigne.LibelleMouvement);
                            break;

                        case EnumTypeColonne.MONTANT_DEBIT:
                            import.ListeChampResultat.Add(ConvertDecimalAString(currentInfoLigne.MontantDebit));
                            break;

                        case EnumTypeColonne.MONTANTCREDIT:
                            import.ListeChampResultat.Add(ConvertDecimalAString(currentInfoLigne.MontantCredit));
                            break;

                        case EnumTypeColonne.CodeTva:
                            if (!estCodeTVAPresent)
                            {
                                import.ListeChampResultat.Add(currentInfoLigne.CodeTva);
                                estCodeTVAPresent = true;
                            }
                            else
                            {
                                import.ListeChampResultat.Add(currentInfoLigne.CodeTvaCorrespondance);
                            }
                            break;

                        case EnumTypeColonne.TAUXTVA:
                            import.ListeChampResultat.Add(ConvertDecimalAString(currentInfoLigne.TauxTva));
                            break;

                        case EnumTypeColonne.MONTANTTVA:
                            import.ListeChampResultat.Add(ConvertDecimalAString(currentInfoLigne.MontantTva));
                            break;

                        case EnumTypeColonne.CODELETTRAGE:
                            import.ListeChampResultat.Add(currentInfoLigne.CodeLettrage);
                            break;

                        case EnumTypeColonne.DATEPOINTAGE:
                            import.ListeChampResultat.Add(ConvertDateAString(currentInfoLigne.DatePointage));
                            break;

                        case EnumTypeColonne.CODEACTIVITE:
                            if (!estCodeActivitePresent)
                            {
                                import.ListeChampResultat.Add(currentInfoLigne.CodeActivite);
                                estCodeActivitePresent = true;
                            }
                            else
                            {
                                import.ListeChampResultat.Add(currentInfoLigne.CodeActiviteCorrespondance);
                            }
                            break;

                        case EnumTypeColonne.CODEDECOUPE:
                            import.ListeChampResultat.Add(currentInfoLigne.Decoupe);
                            break;

                        case EnumTypeColonne.CPTCONTREPARTIE:
                            if (!estCptContrepartiePresent)
                            {
                                import.ListeChampResultat.Add(currentInfoLigne.CptContrepartie);
                                estCptContrepartiePresent = true;
                            }
                            else
                            {
                                import.ListeChampResultat.Add(currentInfoLigne.CptContrepartieCorrespondance);
                            }
                            break;

                        case EnumTypeColonne.DATE1:
                            import.ListeChampResultat.Add(ConvertDateAString(currentInfoLigne.Date1));
                            break;

                        case EnumTypeColonne.DATE2:
                            import.ListeChampResultat.Add(ConvertDateAString(currentInfoLigne.Date2));
                            break;

                        case EnumTypeColonne.DOCASSOCIE:
                            import.ListeChampResultat.Add(currentInfoLigne.DocumentAssocie);
                            break;

                        case EnumTypeColonne.DATEECHEANCE:
                            import.ListeChampResultat.Add(ConvertDateAString(currentInfoLigne.DateEcheance));
                            break;

                        case EnumTypeColonne.DATEFACTURE:
                            import.ListeChampResultat.Add(ConvertDateAString(currentInfoLigne.DateFacture));
                            break;

                        case EnumTypeColonne.NUMEROFACTURE:
                            import.ListeChampResultat.Add(currentInfoLigne.NoFacture);
                            break;

                        case EnumTypeColonne.LIBELLEACTIVITE:
                            import.ListeChampResultat.Add(currentInfoLigne.LibelleActivite);
                            break;

                        case EnumTypeColonne.LIBELLECPTCORRESPONDANCE:
                            import.ListeChampResultat.Add(currentInfoLigne.LibelleCptCorrespondance);
                            break;

                        case EnumTypeColonne.LIBELLECOMPTEGENERAL:
                            import.ListeChampResultat.Add(currentInfoLigne.LibelleCptCorrespondance);
                            break;

                        case EnumTypeColonne.LIBELLECOMPTECONTREPARTIE:
                            import.ListeChampResultat.Add(currentInfoLigne.LibelleCptCorrespondance);
                            break;

                        case EnumTypeColonne.LIBELLECPTCONTREPARTIE:
                            import.ListeChampResultat.Add(currentInfoLigne.LibelleCptContrepartie);
                            break;

                        case EnumTypeColonne.NULLE:
                            import.ListeChampResultat.Add(currentInfoLigne.Numero);
                            break;

                        case EnumTypeColonne.QTE1:
                            import.ListeChampResultat.Add(ConvertDecimalAString(currentInfoLigne.Qte1, 3));
                            break;

                        case EnumTypeColonne.QTE2:
                            import.ListeChampResultat.Add(ConvertDecimalAString(currentInfoLigne.Qte2, 3));
                            break;

                        case EnumTypeColonne.CODELIEUVENTE:
                            import.ListeChampResultat.Add(currentInfoLigne.CodeDevise);
                            break;

                        case EnumTypeColonne.MONTANTDEBITDEVISE:
                            import.ListeChampResultat.Add(ConvertDecimalAString(currentInfoLigne.MontantDebitDevise, 3));
                            break;

                        case EnumTypeColonne.MONTANTCREDITDEVISE:
                            import.ListeChampResultat.Add(ConvertDecimalAString(currentInfoLigne.MontantCreditDevise, 3));
                            break;

                        case EnumTypeColonne.TAUXCHANGEDEVISE:
                            import.ListeChampResultat.Add(ConvertDecimalAString(currentInfoLigne.TauxChangeDevise, 5));
                            break;

                        case EnumTypeColonne.MODEREGLEMENT:
                            if (!estModeRgltPresent)
                            {
                                import.ListeChampResultat.Add(currentInfoLigne.ModeReglement);
                                estModeRgltPresent = true;
                            }
                            else
                            {
                                import.ListeChampResultat.Add(currentInfoLigne.ModeRgltCorrespondance);
                            }
                            break;

                        case EnumTypeColonne.DATEREGLEMENT:
                            import.ListeChampResultat.Add(ConvertDateAString(currentInfoLigne.DateValidation));
                            break;

                        case EnumTypeColonne.NUMEROFISCAL:
                            import.ListeChampResultat.Add(currentInfoLigne.NoFiscal);
                            break;

                        // Column types not listed here add no field, which shifts the index match
                        // that the CSV export relies on.
                        default:
                            break;
                    }

                    // Si on ne gère pas la colonne mais qu'elle est requise sur l'interface dossier alors on la rajoute à la liste de colonne résultat pour garder un affichage correct
                    if (currentColonne.TypeCol.EnumColonne == null && currentColonne.TypeCol.LibelleGrille == "Code TVA dest." && interfaceDossier.EstAffectationCodesTVA)
                    {
                        import.ListeChampResultat.Add(currentInfoLigne.CodeTvaCorrespondance);
                    }
                }
                listeResultImportDossier.Add(import);
            }
            return listeResultImportDossier;
        }

        private static string ConvertDecimalAString(decimal? value, int numDecimals = 2)
        {
            if (value != null)
            {
                var result = "";
                // Only 2, 3 and 5 decimals are handled; any other count leaves the result empty
                // rather than null.
                switch (numDecimals)
                {
                    case 2:
                        result = string.Format(CultureInfo.InvariantCulture, "{0:#,##0.00}", value);
                        break;

                    case 3:
                        result = string.Format(CultureInfo.InvariantCulture, "{0:#,##0.000}", value);
                        break;

                    case 5:
                        result = string.Format(CultureInfo.InvariantCulture, "{0:#,##0.00000}", value);
                        break;
                }

                // The invariant format is changed to French style, e.g. 1234.5 gives "1,234.50"
                // and then "1 234,50". The thousands comma is replaced before the decimal point so
                // the two are not mixed up.
                result = result.Replace(",", " ").Replace(".", ",");
                return result;
            }

            return null;
        }

        private static string ConvertDateAString(DateTime? valueDecimal)
        {
            var retour = "dd/MM/yyyy";
            if (valueDecimal != null)
            {
                // The invariant culture keeps "/" as the separator whatever the server culture is;
                // a null date gives null.
                return valueDecimal.Value.ToString(retour, CultureInfo.InvariantCulture);
            }

            return null;
        }

        /// <summary>
        /// Créer une liste avec des lignes résultats pour l'interface plan comptable
        /// </summary>
        /// <param name="listeLigne">liste des lignes traitées</param>
        /// <param name="listeColonne">liste des colonnes dossiers</param>
        /// <returns>liste de résultat d'import dossier ligne pour le plan comptable</returns>
        public List<ImportLigneResultat> ConstruireListeImportDossierResultatPlanCompt(List<ImportLigneInfoStructurees> listeLigne, List<InterfaceDossierColonne> listeColonne)
        {
            List<ImportLigneResultat> listeResultImportDossier = new List<ImportLigneResultat>();
            foreach (ImportLigneInfoStructurees currentInfoLigne in listeLigne)
            {
                // Initialisation des booleans pour les colonnes possédant une correspondance
                bool estCptGenPresent = false;

                ImportLigneResultat import = ImportLigneResultatFactory.InitialiserImportLigneResultat(currentInfoLigne);

                foreach (InterfaceDossierColonne currentColonne in listeColonne)
                {
                    switch (currentColonne.TypeCol.EnumColonne)
                    {
                        case EnumTypeColonne.CODECOMPTEGENERAL:
                            if (!estCptGenPresent)
                            {
                                import.ListeChampResultat.Add(currentInfoLigne.Compte);
                                estCptGenPresent = true;
                            }
                            else
                            {
                                import.ListeChampResultat.Add(currentInfoLigne.CptCorrespondance);
                            }
                            break;

                        case EnumTypeColonne.LIBELLECOMPTEGENERAL:
                            import.ListeChampResultat.Add(currentInfoLigne.LibelleCpt);
                            break;
                    }
                }
                listeResultImportDossier.Add(import);
            }
            return listeResultImportDossier;
        }

        /// <summary>
        /// Créer une liste avec des lignes résultats pour l'interface balance
        /// </summary>
        /// <param name="listeLigne">liste des lignes traitées</param>
        /// <param name="listeColonne">liste des colonnes dossiers</param>
        /// <returns>liste de résultat d'import dossier ligne pour la balance</returns>
        public List<ImportLigneResultat> ConstruireListeImportDossierResultatBalance(List<ImportLigneInfoStructurees> listeLigne, List<InterfaceDossierColonne> listeColonne)
        {
            List<ImportLigneResultat> listeResultImportDossier = new List<ImportLigneResultat>();
            foreach (ImportLigneInfoStructurees currentInfoLigne in listeLigne)
            {
                // Initialisation des booleans pour les colonnes possédant une correspondance
                bool estCptGenPresent = false;

                ImportLigneResultat import = ImportLigneResultatFactory.InitialiserImportLigneResultat(currentInfoLigne);

                foreach (InterfaceDossierColonne currentColonne in listeColonne)
                {
                    switch (currentColonne.TypeCol.EnumColonne)
                    {
                        case EnumTypeColonne.CODECOMPTEGENERAL:
                            if (!estCptGenPresent)
                            {
                                import.ListeChampResultat.Add(currentInfoLigne.Compte);
                                estCptGenPresent = true;
                            }
                            else
                            {
                                import.ListeChampResultat.Add(currentInfoLigne.CptCorrespondance);
                            }
                            break;

                        case EnumTypeColonne.LIBELLECOMPTEGENERAL:
                            import.ListeChampResultat.Add(currentInfoLigne.LibelleCpt);
                            break;

                        case EnumTypeColonne.MONTANT_DEBIT:
                            import.ListeChampResultat.Add(ConvertDecimalAString(currentInfoLigne.MontantDebit));
                            break;

                        case EnumTypeColonne.MONTANTCREDIT:
                            import.ListeChampResultat.Add(ConvertDecimalAString(currentInfoLigne.MontantCredit));
                            break;

                        case EnumTypeColonne.QTE1:
                            import.ListeChampResultat.Add(ConvertDecimalAString(currentInfoLigne.Qte1));
                            break;

                        case EnumTypeColonne.QTE2:
                            import.ListeChampResultat.Add(ConvertDecimalAString(currentInfoLigne.Qte2));
                            break;
                    }
                }
                listeResultImportDossier.Add(import);
            }
            return listeResultImportDossier;
        }

        /// <summary>
        /// Génération du rapport en cas de succès ou d'erreurs de l'import des comptes
        /// </summary>        
        /// <param name="libelleInterface">libellé de l'interface</param>
        /// <param name="utilisateurCode">code de l'utilisateur</param>
        /// <param name="codeDossier">code du dossier concerné par le traitement</param>
        /// <param name="brImportCompteRetour">business result de l'import des comptes</param>
        /// <param name="importDossier">import dossier</param>
        /// <returns></returns>
        public TreatmentReport GenererRapportTraitementCreationCompte(string libelleInterface, string utilisateurCode, string codeDossier, BusinessResult<ImportComptesRetourV1> brImportCompteRetour, ImportDossier importDossier)
        {
            // récupération des données d'import
            var dateDebut = string.Empty;
            var dateFin = string.Empty;

            // A missing period date leaves an empty string in the report text instead of failing.
            if (importDossier.JnlDateDebut != null)
            {
                dateDebut = importDossier.JnlDateDebut.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            }

            if (importDossier.JnlDateFin != null)
            {
                dateFin = importDossier.JnlDateFin.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            }

            // Construction du commentaire du rapport
            var sb = new StringBuilder();

            sb.AppendFormatLine(ApplicationResources.Instance.GetString("Collaboratif.ImportParametrable.ImportDossier.RapportImportCompteLigne1"), libelleInterface);
            sb.AppendFormatLine(ApplicationResources.Instance.GetString("Collaboratif.ImportParametrable.ImportDossier.RapportImportCompteLigne2"), dateDebut, dateFin);
            TreatmentReport treatmentReport = InitialiserRapport(importDossier, utilisateurCode, codeDossier);
            treatmentReport.Title = ApplicationResources.Instance.GetString("Collaboratif.ImportParametrable.ImportDossier.RapportImportCompteTitre", libelleInterface);
            if (brImportCompteRetour.IsSuccess)
            {
                treatmentReport.TreatmentState = TreatmentState.Success;
            }
            else
            {
                // Every error of the import is written into the comment before the count lines, so
                // the counts come last in the report.
                foreach (var currentMessage in brImportCompteRetour.AllErrors())
                {
                    sb.AppendLine(currentMessage.Message);
                }

                treatmentReport.TreatmentState = TreatmentState.Error;
            }

            // Value is read on both the success and the error path, so it must be set even when
            // the import fails.
            sb.AppendFormatLine(ApplicationResources.Instance.GetString("Collaboratif.ImportParametrable.ImportDossier.RapportImportCompteLigne3"), brImportCompteRetour.Value.NbCompteCree, brImportCompteRetour.Value.NbTotalCompte);
            sb.AppendFormatLine(ApplicationResources.Instance.GetString("Collaboratif.ImportParametrable.ImportDossier.RapportImportCompteLigne4"), brImportCompteRetour.Value.NbCompteModifie);
            treatmentReport.Comment = sb.ToString().ToCharArray();
            return treatmentReport;
        }

        /// <summary>
        /// Génération du rapport d'erreur pour l'interface des comptes ou des écritures
        /// </summary>        
        /// <param name="codeUtilisateur">code de l'utilisateur ayant effectué l'anomalie</param>
        /// <param name="codeDossier">code du dossier concerné par le traitement</param>
        /// <param name="brTraitement">business result du traitement</param>
        /// <param name="importDossier">import dossier</param>
        /// <param name="interfaceDossier">interface dossier</param>
        /// <returns></returns>
        public TreatmentReport GenererRapportErreurTraitement(string codeUtilisateur, string codeDossier, BusinessResult brTraitement, ImportDossier importDossier, InterfaceDossier interfaceDossier)
        {
            TreatmentReport tr = null;

            if (interfaceDossier.InterfaceParametrage.IpaTypeInterfaceId == TypeInterface.INTERFACEPLANCOMPTABLE)
            {
                // The account report needs counts, so a result with zero created or modified
                // accounts and the line count as total is built around the treatment errors.
                BusinessResult<ImportComptesRetourV1> brReport = new BusinessResult<ImportComptesRetourV1>();
                brReport.Merge(brTraitement);
                brReport.Value = new External.ComptaGenerale.Interfaces.ImportsParametrables.ImportComptesRetourV1
                {
                    NbCompteCree = 0,
                    NbCompteModifie = 0,
                    NbTotalCompte = importDossier.ListeImportLigne.Count,
                    NumeroCptEnErreur = string.Empty
                };
                tr = GenererRapportTraitementCreationCompte(interfaceDossier.Libelle, codeUtilisateur, codeDossier, brReport, importDossier);
            }
            else
                tr = GenererRapportErreurTraitementEcriture(codeUtilisateur, codeDossier, brTraitement, importDossier, interfaceDossier);

            return tr;
        }

        /// <summary>
        /// Création d'un treatment report à partir de l'import dossier
        /// </summary>
        /// <param name="importDossier">import dossier à transformer en treatment report</param>
        /// <param name="codeUtilisateur">code de l'utilisateur ayant effectue le traitement</param>
        /// <param name="codeDossier">code du dossier concerné par le traitement</param>
        /// <returns></returns>
        private static TreatmentReport InitialiserRapport(ImportDossier importDossier, string codeUtilisateur, string codeDossier)
        {
            var treatmentReport = new TreatmentReport();
            treatmentReport.DomainId = importDossier.DomaineId;
            treatmentReport.Id = importDossier.ImportDossierId;
            // DateDebutTraitement and DateFinTraitement must both be set before a report is built,
            // since .Value throws on null.
            treatmentReport.StartDate = importDossier.DateDebutTraitement.Value;
            treatmentReport.EndDate = importDossier.DateFinTraitement.Value;
            // The treatment type is stored as a short built from the enum's numeric value.
            treatmentReport.TreatmentType = new TreatmentType { Id = (short)EnumHelper.GetNumericValue<EnumTreatmentType>(EnumTreatmentType.ImportParametrable) };
            treatmentReport.FunctionalId = importDossier.ImportDossierId;
            treatmentReport.ComputerName = System.Environment.MachineName;
            treatmentReport.VersionApplication = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            treatmentReport.UserCode = codeUtilisateur;
            treatmentReport.Grouping = codeDossier;

            return treatmentReport;
        }

        /// <summary>
        /// Génération du rapport d'erreur pour l'interface des écritures
        /// </summary>        
        /// <param name="codeUtilisateur">code de l'utilisateur ayant effectué l'anomalie</param>
        /// <param name="codeDossier">code du dossier</param>
        /// <param name="brTraitement">business result du traitement</param>
        /// <returns></returns>
        private static TreatmentReport GenererRapportErreurTraitementEcriture(string codeUtilisateur, string codeDossier, BusinessResult brTraitement, ImportDossier importDossier, InterfaceDossier interfaceDossier)
        {
            // récupération du nom complet des paramètres pour la recherche des bonnes clefs dans le fichier de ressources
            string nomModule = "ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.ImportsParametrablesRapport";

            StringBuilder sb = new StringBuilder();
            sb.AppendFormatLine(ApplicationResources.Instance.GetString(nomModule + ".LigneImportInterface", interfaceDossier.Libelle));

            if (interfaceDossier.InterfaceParametrage.IpaTypeInterfaceId == TypeInterface.INTERFACEJOURNAUX)
            {
                // Journal interfaces show the import period; every other type shows the balance
                // date.
                sb.AppendFormatLine(ApplicationResources.Instance.GetString(nomModule + ".LigneImportPeriode", importDossier.JnlDateDebut.ToShortDateString(), importDossier.JnlDateFin.ToShortDateString()));
            }
            else
            {
                sb.AppendFormatLine(ApplicationResources.Instance.GetString(nomModule + ".LigneImportDateBalance", importDossier.BalanceDate.ToShortDateString()));
            }

            sb.AppendFormatLine(ApplicationResources.Instance.GetString(nomModule + ".ErreurTraitementDebut"));
            TreatmentReport treatmentReport = InitialiserRapport(importDossier, codeUtilisateur, codeDossier);
            treatmentReport.Title = ApplicationResources.Instance.GetString(nomModule + ".TitreRapport", interfaceDossier.Libelle);

            // Récupération des erreurs
            foreach (BusinessViolation message in brTraitement.AllErrors())
            {
                sb.AppendLine(message.Message);
            }
            // This report is always marked WithError, whatever brTraitement holds.
            treatmentReport.TreatmentState = TreatmentState.Error;
            treatmentReport.Comment = sb.ToString().ToCharArray();

            return treatmentReport;
        }

        /// <summary>
        /// Transforme la liste des anomalies en csv
        /// </summary>
        /// <param name="listeAnomalies">liste des anomalies à transformer</param>
        /// <returns>csv formatté</returns>
        public StringBuilder TransformerListeAnomalieEnCsv(List<ImportDossierLigneAnomalie> listeAnomalies)
        {
            StringBuilder csvAnomalie = new StringBuilder();
            //Ajout des titres des colonnes
            csvAnomalie.Append(InterpreterChaine("Nº ligne"));
            csvAnomalie.Append(InterpreterChaine("Colonne"));
            csvAnomalie.Append(InterpreterChaine("Anomalie"));
            csvAnomalie.Append(InterpreterChaine("Gravité"));
            // Rows end with a carriage return only, without a line feed.
            csvAnomalie.Append(RETOURDECHARIOT);
            // Each anomaly gravity must have a description in this list, since Find returning null
            // would throw on .Description.
            List<EnumDescription<Collaboratif.Enumerations.AnomalieGravite>> listeEnumDescriptionAnomalieGravite = EnumTypeColonneMethodes.EnumProprietesAnomalieGravite;
            //Ajout des lignes
            foreach (var item in listeAnomalies)
            {
                csvAnomalie.Append(InterpreterEntier(item.NumeroLigne));
                csvAnomalie.Append(InterpreterChaine(item.Champ));
                csvAnomalie.Append(InterpreterChaine(item.MessageAnomalie));

                string libelleAnomalieGravite = listeEnumDescriptionAnomalieGravite.Find(e => e.EnumValeur == item.IpaAnomalieGravite).Description;
                csvAnomalie.Append(InterpreterChaine(libelleAnomalieGravite));

                csvAnomalie.Append(RETOURDECHARIOT);
            }

            return csvAnomalie;
        }

        /// <summary>
        /// Transforme la listeRésultat en entrée en CSV
        /// </summary>
        /// <param name="listeResultats">Liste des résultats</param>
        /// <param name="listeColonne">listes des colonnes</param>
        /// <returns>Le Csv correspondant à l'affichage du résultat</returns>
        public StringBuilder TransformerlisteResultatsEnCsv(List<ImportLigneResultat> listeResultats, List<InterfaceDossierColonne> listeColonne)
        {
            StringBuilder csvResultat = new StringBuilder();

            // Ajout des titres des colonnes
            // Numero de Ligne
            csvResultat.Append(InterpreterChaine("N° ligne"));
            foreach (var item in listeColonne)
            {
                csvResultat.Append(InterpreterChaine(item.TypeCol.LibelleGrille));
            }

            // Etat Ligne
            csvResultat.Append(InterpreterChaine("État ligne"));
            csvResultat.Append(InterpreterChaine("Description anomalie"));
            csvResultat.Append(InterpreterChaine("Code interne"));
            csvResultat.Append(RETOURDECHARIOT);

            // A null result list still produces the header row.
            if (listeResultats != null)
            {
                foreach (var item in listeResultats)
                {
                    // Numéro de ligne
                    csvResultat.Append(InterpreterEntier(item.NumeroLigneOrigine));

                    // ListeChampResultat must hold at least one field per column, in the same
                    // order as listeColonne.
                    for (int iColonne = 0; iColonne < listeColonne.Count; iColonne++)
                    {
                        // Only ALPHA columns go through InterpreterChaine; other values, already
                        // formatted, are written unquoted.
                        if (listeColonne[iColonne].TypeCol.TypeDonnee.HasValue && listeColonne[iColonne].TypeCol.TypeDonnee.Value == TypeDonnee.ALPHA)
                        {
                            csvResultat.Append(InterpreterChaine(item.ListeChampResultat[iColonne]));
                        }
                        else
                        {
                            csvResultat.Append(InterpreterDefault(item.ListeChampResultat[iColonne]));
                        }
                    }

                    // Etat ligne
                    csvResultat.Append(InterpreterDefault(item.EtatLigne?.GetEnumDescription()));
                    // Message Anomalie
                    csvResultat.Append(InterpreterDefault(item.DescriptionAnomalie));
                    // Clé de rupture
                    csvResultat.Append(InterpreterDefault(item.CleRupture));
                    csvResultat.Append(RETOURDECHARIOT);
                }
            }

            return csvResultat;
        }

        /// <summary>
        /// interprète l'entier dans l'objectif d'une csv
        /// </summary>
        /// <param name="lecture">entier à lire</param>
        /// <returns>La ligne correspondante formattée</returns>
        private static string InterpreterEntier(int? lecture)
        {
            return (lecture == null ? null : lecture.Value.ToString(CultureInfo.InvariantCulture)) + SEPARATEUR;
        }

        /// <summary>
        /// Interprète la chaine dans l'objectif d'une CSV
        /// </summary>
        /// <param name="lecture">La chaine à lire</param>
        /// <returns>La ligne correspondante formattée</returns>
        private static string InterpreterChaine(string lecture)
        {
            // Null or blank values are written as they are, untrimmed and unquoted, followed by
            // the separator.
            if (!string.IsNullOrWhiteSpace(lecture))
            {
                lecture = lecture.Trim();
                bool contieentQuote = false;
                // The check is made after trimming, so leading spaces do not hide a leading zero.
                bool commenceParZero = lecture.StartsWith("0", StringComparison.OrdinalIgnoreCase);
                var quoteTrouvee = QUOTE;
                for (int j = 0; j < lecture.Length; j++)
                {
                    if (!contieentQuote)
                    {
                        contieentQuote = lecture[j] == quoteTrouvee;
                    }

                    if (contieentQuote)
                    {
                        break;
                    }
                }

                if (contieentQuote)
                {
                    // Embedded quotes are doubled before wrapping, e.g. a"b becomes "a""b".
                    lecture = lecture.Replace("\"", "\"\"");
                }

                lecture = "\"" + lecture + "\"";

                if (commenceParZero)
                {
                    // A value starting with zero is written as a formula, e.g. 0123 gives
                    // ="0123";, so a spreadsheet keeps it as text and does not drop the zero.
                    lecture = "=" + lecture;
                }
            }

            return lecture + SEPARATEUR;
        }

        /// <summary>
        /// Interprète la chaîne sans modifications en cas de Null
        /// </summary>
        /// <param name="lecture">chaine a lire</param>
        /// <returns>la ligne correspondante formattée ou vide si null</returns>
        private static string InterpreterDefault(string lecture)
        {
            // No quoting or escaping is applied; null gives an empty cell.
            return lecture + SEPARATEUR;
        }

        /// <summary>
        /// Vérification de la valeur de la CheckBox d'affichage des lignes liées
        /// </summary>
        /// <param name="filtreResultatTraitement">Instance de la classe FiltreResultatTraitement</param>
        /// <param name="ipaTypeInterfaceId">le type d'interface de l'interface dossier</param>
        public void AffichageLignesLiees(Collaboratif.FiltreResultatTraitement filtreResultatTraitement, TypeInterface ipaTypeInterfaceId)
        {
            // When linked lines are shown on a journal interface with no line state filter, an
            // empty filter list is set instead of null.
            if (filtreResultatTraitement.EstAfficheLigneLiee && ipaTypeInterfaceId == TypeInterface.INTERFACEJOURNAUX && filtreResultatTraitement.EtatLigne == null)
            {
                filtreResultatTraitement.EtatLigne = new List<EtatLigne>();
            }
        }

        /// <summary>
        /// Méthode pour savoir si un numéro de mode de règlementb peut être généré automatiquement ou non en fonction des colonnes paramétrés
        /// </summary>
        /// <param name="interfaceDossier">Correspond à une interface dossier</param>
        public bool EstGenerationAutomatiquePossible(InterfaceDossier interfaceDossier)
        {
            // Automatic generation is ruled out when any segment maps a payment date column, or
            // when entries are to be deleted.
            bool estNumRglAParamTrouve = interfaceDossier.InterfaceParametrage.ListeSegment.Any(segment => segment.ListeColonne.Where(colonne => colonne.TypeCol.EnumColonne == EnumTypeColonne.DATEREGLEMENT).Any()); ;

            bool estSuppressionEcrituresDossier = interfaceDossier.EstSupprEcriture.HasValue && interfaceDossier.EstSupprEcriture.Value;

            return !estNumRglAParamTrouve && !estSuppressionEcrituresDossier;
        }

        /// <summary>
        /// Détermine le mode de lancement des traitements intensifs (synchrone ou asynchrone)
        /// </summary>
        /// <param name="paramCollaboratif">Paramètre utilisé pour les appels du facade</param>
        /// <param name="synthese">synthèse de l'import dossier</param>
        /// <param name="interfaceDossier">correspond à la classe interface dossier</param>
        /// <param name="chargerImportDossierParId">Fonction permettant de charger l'import dossier en fonction de son Id</param>    
        /// <returns>True - synchrone / False - asynchrone</returns>
        /// <remarks>Les paramètres de l'appel de la fonction sont les suivants :
        ///         paramCollaboratif,
        ///         Niveau de contenu souhaité
        /// </remarks>
        public BusinessResult<Tuple<bool, bool>> DeterminerSiLancementSynchrone(ParamCollaboratif paramCollaboratif, ImportDossierSynthese synthese, InterfaceDossier interfaceDossier, Func<ParamCollaboratif, NiveauContenuImportDossier, BusinessResult<ImportDossier>> chargerImportDossierParId)
        {
            BusinessResult<Tuple<bool, bool>> brRetour = new BusinessResult<Tuple<bool, bool>>();

            bool estSynchroneTraitement = false;
            bool estSynchroneGenerationEcriture = false;

            if (interfaceDossier.InterfaceParametrage.IpaTypeInterfaceId == TypeInterface.INTERFACEJOURNAUX)
            {
                BusinessResult<ImportDossier> brImportDossier = chargerImportDossierParId(paramCollaboratif, NiveauContenuImportDossier.ENTETE);
                brRetour.Merge(brImportDossier);

                // A successful load that returns no import is still treated as an error.
                if ((brRetour.IsSuccess) && (brImportDossier.Value == null))
                {
                    brRetour.AddError(COBusinessErrorKinds.DonneeIntrouvable, "Collaboratif.ImportParametrable.ImportDossier.ImportDossierIntrouvable");
                }

                if (brRetour.IsSuccess)
                {
                    // The flags are true when the estimate is above the threshold; a null estimate
                    // leaves them false.
                    estSynchroneTraitement = (synthese.NbLignesEstime > SEUILTRAITEMENTASYNCHRONE && synthese.NbLignesEstime != null);

                    // Deleting entries always sets this flag, whatever the estimated number of
                    // entries.
                    estSynchroneGenerationEcriture = (synthese.NbEcrituresEstime > SEUILGENERATIONASYNCHRONE && synthese.NbEcrituresEstime != null)
                        || interfaceDossier.EstSupprEcriture.GetValueOrDefault();
                }
            }

            // Both items are negated, so true means synchronous. For example, 70000 estimated
            // lines gives Item1 false, and an interface other than journals always gives (true,
            // true).
            brRetour.Value = new Tuple<bool, bool>(!estSynchroneTraitement, !estSynchroneGenerationEcriture);

            return brRetour;
        }

        /// <summary>
        /// Transition de l'ImportDosssier du Collaboratif en SuppressionEcrituresParamV1 du Framework Compta
        /// </summary>
        /// <param name="importDossier">Parametre pour le lancement</param>
        /// <param name="interfaceDossier">Correspond à une Interface Dossier</param>
        /// <param name="collaborateur">Nom du collaborateur qui a déclenché le traitement</param>
        /// <param name="estDemandeUtilisateurExterne">permet de savoir si la demande provient d'un utilisateur externe</param>
        /// <returns>Une instance de SuppressionEcrituresParamV1</returns>
        public static SuppressionEcrituresParamV1 ConvertirImportEnSuppressionParam(ImportDossier importDossier, InterfaceDossier interfaceDossier, string collaborateur, bool? estDemandeUtilisateurExterne)
        {
            var suppressionParam = new SuppressionEcrituresParamV1();

            // Without an exercise no parameter is built, so callers must handle a null return.
            if (importDossier.ExerciceId == null)
            {
                return null;
            }

            suppressionParam.DossierId = interfaceDossier.DossierId;
            suppressionParam.ExerciceId = importDossier.ExerciceId.Value;
            suppressionParam.InterfaceDossierId = importDossier.InterfaceDossierId;
            suppressionParam.ImportDossierId = importDossier.ImportDossierId; // Permet de récupérer le dossier collaboratif correspondant
            // When no external-user flag is given, the parameter's default value is kept.
            if (estDemandeUtilisateurExterne != null)
            {
                suppressionParam.estDemandeUtilisateurExterne = estDemandeUtilisateurExterne.Value;
            }

            suppressionParam.Collaborateur = collaborateur;
            suppressionParam.NomInterfacePourRapport = interfaceDossier.Libelle;

            return suppressionParam;
        }
    }
}
