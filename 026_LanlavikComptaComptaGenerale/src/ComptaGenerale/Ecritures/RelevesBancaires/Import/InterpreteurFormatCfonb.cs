using Lanlavik.Data;
using Lanlavik.Compta.Common;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import
{
  /// <summary>
  /// Class of FormatCfonb.
  /// </summary>
  public class InterpreteurFormatCfonb : InterpreteurFormatReleveBancaireBase
  {
    #region Constantes privées
    // Contenu obligatoire du relevé bancaire.
    private const string LIGNETYPE01 = "01"; // identifiant enregistrement : en-tête pour identifier un relevé bancaire
    /// <summary>
    /// Record types are matched on the first two characters of each 120-character record, offset by
    /// _indiceDepartReleve when several records share one physical line.
    /// </summary>
    private const string LIGNETYPE04 = "04"; // identifiant enregistrement : détail des opérations
    private const string LIGNETYPE05 = "05"; // identifiant enregistrement : suite du libellé des opérations
    private const string LIGNETYPE07 = "07"; // identifiant enregistrement : ancien solde
    /// <summary>
    /// Same code as LIGNETYPE01: a file is recognised as this format only when its first record is
    /// a header.
    /// </summary>
    private const string TYPE_CFONB = "01";
    /// <summary>
    /// Kept between calls and between statements: it holds the current physical line, and in
    /// back-to-back mode the whole line that all records are cut from.
    /// </summary>
    private string _ligneCourante;
    /// <summary>
    /// Start offset of the current record inside _ligneCourante; stays 0 in line-per-record mode
    /// and grows by TAILLE_INSTRUCTION in back-to-back mode.
    /// </summary>
    private int _indiceDepartReleve;
    private const int TAILLE_INSTRUCTION = 120;
    private const int _noOrdrePremierLibelle = 1;
    /// <summary>
    /// Set by CompleterLigneType04 when the 04 record carries text at offset 104; reset to false
    /// for each 04 without it.
    /// </summary>
    private bool _estLibelleComplementaire;
    #endregion Constantes privées

    public bool EstLibelleComplementaire { get { return _estLibelleComplementaire; } set { _estLibelleComplementaire = value; } }

    #region Gestion des libellés

    /// <summary>
    /// Qualifiers accepted on 05 records; "LIB" is also the qualifier given to labels built from 04
    /// records, so it must stay in this list or First() throws.
    /// </summary>
    private static readonly List<string> QualifiantsLibelleImportes = new List<string> 
    {
      "LIB",
      "NPY",
      "NBE",
      "LCC",
      "LC2",
      "RCN",
      "DBL"
    };


    #endregion Gestion des libellés

    #region Privé

    #region Vérification du fichier
    /// <summary>
    /// Vérifier si le flux fournit est du format Cfonb.
    /// </summary>
    /// <param name="flux">Le flux de fichier</param>
    /// <returns>Résultat positif ou négatif</returns>
    protected override bool EstDuFormatInterne(StreamReader flux)
    {
      //Vérifier le format Cfonb
      bool estFormatCorrect = false;
      // EstDuFormat has already rewound the stream, so this is the first line; ReadLine returns
      // null on an empty stream, which is then not of this format.
      string ligne = flux.ReadLine();
      if (ligne != null && ligne.Length >= 2 && TYPE_CFONB.Equals(ligne.Substring(0, 2)))
      {
        estFormatCorrect = true;
      }
      return estFormatCorrect;
    }

    /// <param name="flux">Flux du fichier.</param>
    /// <returns>Vrai si le fichier est correct</returns>
    protected override bool EstContenuFichierCorrectInterne(StreamReader flux)
    {
      if (flux != null)
      {
        // The reader may already have been advanced by format detection, so scanning starts from
        // the beginning.
        ResetFlux(flux);

        string ligneEnCours;
        bool finLigne = false; 
        // Never reset between physical lines, so after a back-to-back line the next lines are
        // tested at that offset rather than at 0.
        int indice = 0;
        while ((ligneEnCours = flux.ReadLine()) != null)
        {
          // Trailing blanks are removed first so that padding alone does not push a line over 122
          // characters.
          ligneEnCours = ligneEnCours.TrimEnd();
          // Une ligne de plus de 122 caractères contient plusieurs enregistrements bout à bout
          if (ligneEnCours.Length > 122)
          {
            // Supprimer les caractères à blanc en trop en fin de ligne
            ligneEnCours= TraiterTailleLigneBoutABout(ligneEnCours); 
            
            // On cherche un enregistrement de type 04 dans la ligne
            while (!finLigne)
            {
              string lireTypeLigne = ExtraireChaine(ligneEnCours, indice, 2);
              if (string.Equals(lireTypeLigne, LIGNETYPE04))
              {
                // The stream is rewound before each return so the interpretation step reads from
                // the first line.
                ResetFlux(flux);
                return true;
              }

              // Example: records at offsets 0, 120, 240 in a 360-character line; the loop stops
              // once the offset reaches the length.
              indice = indice + TAILLE_INSTRUCTION;
              // Si ça dépasse la taille d'une ligne c'est une nouvelle ligne qui doit commencer
              finLigne = indice >= ligneEnCours.Length;
            }   
          }
          else if (string.Equals(ExtraireChaine(ligneEnCours, indice, 2), LIGNETYPE04))
          {
            ResetFlux(flux);
            return true;
          }
        }
        ResetFlux(flux);

      }
      // Also returned when no line contains an 04 record, so a file with only header and balance
      // records is rejected.
      return false;
    }
    private static void ResetFlux(StreamReader flux)
    {
      // Seeking the base stream alone is not enough: DiscardBufferedData drops characters the
      // reader has already buffered, otherwise they would be returned again.
      flux.BaseStream.Seek(0, SeekOrigin.Begin);
      flux.DiscardBufferedData();
    }

    #endregion Vérification du fichier

    #region Interprétation

    /// <param name="flux">Flux du fichier.</param>
    /// <returns>Releve Bancaire.</returns>
    protected override IEnumerable<IReleveBancaire> InterpreterFichierInterne(StreamReader flux)
    {
      // Also used for the final yield when the loop stops before any 07 record.
      var releveBancaire = new ReleveBancaireImportCfonb();
      releveBancaire.ListeOperationRB = new List<OperationReleveBancaireImportCfonb>();

      OperationReleveBancaireImportCfonb operation = null;
      bool estNouveauReleve = true;
      LibelleReleveBancaireImportCfonb libelleReleveBancaire;
      bool finFichier = false;
      // Switches to false once a line over 122 characters is found; from then on records are taken
      // from that single line by offset and the stream is no longer read.
      bool ModeClassique = true;

      // Numbers the labels of the current operation; 05 labels continue after the labels taken
      // from the 04 record.
      int noOrdreLibelle = _noOrdrePremierLibelle;
      
      // Type of the last record handled; it decides whether the previous operation still needs its
      // end-of-operation processing.
      var typePrecedent = "";

      int numLigne = 0;
      do
      {
        numLigne++;

        // cas particulier : si c'est la première fois ou qu'on vient de finir un releve on lit une nouvelle ligne
        if (estNouveauReleve)
        {
          // _ligneCourante is empty here only at the start or after a 07 in line-per-record mode;
          // in back-to-back mode the same long line is reused.
          if (ModeClassique && string.IsNullOrEmpty(_ligneCourante))
          {
            _ligneCourante = flux.ReadLine();
            if (!string.IsNullOrEmpty(_ligneCourante))
            {
              _ligneCourante = _ligneCourante.TrimEnd();
              if (_ligneCourante.Length > 122)
              {
                _ligneCourante = TraiterTailleLigneBoutABout(_ligneCourante);
                ModeClassique = false;
              }
            }
          }
        
          // A statement must open with a 01 record; anything else on a non-empty line stops the
          // import with the line number.
          if (string.Equals(ExtraireChaine(_ligneCourante, _indiceDepartReleve, 2), TYPE_CFONB))
          {
            releveBancaire = new ReleveBancaireImportCfonb();
            releveBancaire.ListeOperationRB = new List<OperationReleveBancaireImportCfonb>();
            CompleterLigneType01(_ligneCourante, releveBancaire);
            estNouveauReleve = false;
            typePrecedent = LIGNETYPE01;
          }
          else
          {
            // An empty or null line (blank line or end of stream) is passed over without an error.
            if (!string.IsNullOrEmpty(_ligneCourante))
            {
              // Le 1er enregistrement n'était pas du bon type
              BrInterpreteur.AddError(BusinessErrorKindsCompta.Ecriture.ImportFichierIncorrect,
                ApplicationResources.Instance.GetString(BusinessErrorResCompta.ImportReleveBancaire.FichierNonValide, numLigne));
              // Leaving here skips the final yield check only if releveBancaire is null; otherwise
              // the empty statement created at the start is still returned.
              break;
            }
          }
        }
        else
        {
          // cas d'apparition de l'enregistrement 01 en cours de fichier => soit le fichier est corrompu soit il comporte plusieurs releves bancaires
          if (string.Equals(ExtraireChaine(_ligneCourante, _indiceDepartReleve, 2), TYPE_CFONB))
          {
            // On fini le releve Bancaire concerné
            yield return releveBancaire;

            releveBancaire = new ReleveBancaireImportCfonb();
            releveBancaire.ListeOperationRB = new List<OperationReleveBancaireImportCfonb>();
            CompleterLigneType01(_ligneCourante, releveBancaire);
            estNouveauReleve = false;
            typePrecedent = LIGNETYPE01;
          }
        }

        // On vérifie si la ligne courante est du type opérations
        if (string.Equals(ExtraireChaine(_ligneCourante, _indiceDepartReleve, 2), LIGNETYPE04))
        {
          //Exécuter les traitements  sur l'opération précédente (suppression sauts lignes de fin et mise à jour d'un libellé)
          ExecuterTraitementOperationReleveBancairePrecedente(operation, releveBancaire.CodeEtablissement, typePrecedent);

          operation = new OperationReleveBancaireImportCfonb();
          operation.ListeLibelleRB = new List<LibelleReleveBancaireImportCfonb>();

          // Returns how many labels the 04 record produced (0 to 2); the increment below gives the
          // order for the next 05 label.
          noOrdreLibelle = CompleterLigneType04(_ligneCourante, operation);
          ExecuterTraitementApresLigneType04(releveBancaire.ListeOperationRB, operation);

          releveBancaire.ListeOperationRB.Add(operation);
          noOrdreLibelle++;
          typePrecedent = LIGNETYPE04;
        }

        //On vérifie si la ligne courante est du type libellé
        if (string.Equals(ExtraireChaine(_ligneCourante, _indiceDepartReleve, 2), LIGNETYPE05))
        {
          // Si on n'a jamais pris d'enregistrement couramment, il n'y a pas de libellé a associee
          if (operation == null)
          {
            // A 05 before any 04 cannot be attached to an operation and stops the import.
            BrInterpreteur.AddError(BusinessErrorKindsCompta.Ecriture.ImportFichierIncorrect, 
              BusinessErrorResCompta.ImportReleveBancaire.FichierIncorrect);
            break;
          }
          else
          {
            libelleReleveBancaire = new LibelleReleveBancaireImportCfonb();
            if (CompleterLigneType05(_ligneCourante, libelleReleveBancaire, noOrdreLibelle,
                                        releveBancaire.CodeEtablissement) &&
                libelleReleveBancaire != null)
            {
              libelleReleveBancaire.OperationReleveBancaireId = operation.Id;

              // Empty labels or labels rejected by the settings do not consume an order number.
              if (AjouterLibelleDansListe(operation.ListeLibelleRB, libelleReleveBancaire))
              {
                noOrdreLibelle++;
              }
            }
            typePrecedent = LIGNETYPE05;
          }
        }

        // On commence la fin de releve, on sait que c'est la fin d'un relevé
        if (string.Equals(ExtraireChaine(_ligneCourante, _indiceDepartReleve, 2), LIGNETYPE07))
        {
          // On doit exécuter le traitement sur la dernière opération
          ExecuterTraitementOperationReleveBancairePrecedente(operation, releveBancaire.CodeEtablissement, typePrecedent);
          CompleterLigneType07(_ligneCourante, releveBancaire);

          // On arrive à la fin d'un relevé, la dernière ligne doit être remise à zéro dans le cas d'un fichier Cfonb pour être lu dans InterpreterFichierInterne
          if (ModeClassique)
          {
            // Cleared so the next loop pass reads a fresh line for the next header; in
            // back-to-back mode the long line must be kept.
            _ligneCourante = string.Empty;
          }
          estNouveauReleve = true;

          yield return releveBancaire;
          // Set to null so the statement is not returned a second time after the loop.
          releveBancaire = null;

          typePrecedent = LIGNETYPE07;
        }

        // Lecture de la ligne suivante
        if (ModeClassique)
        {
          _ligneCourante = flux.ReadLine();
          finFichier = _ligneCourante == null; // la ligne suivante est vide c'est la fin du fichier
        }
        else 
        {
          _indiceDepartReleve = _indiceDepartReleve + TAILLE_INSTRUCTION;
          // Example: a 480-character line holds four records; the loop ends once the offset
          // reaches 480.
          finFichier = _indiceDepartReleve >= _ligneCourante.Length;
        }

      } while (BrInterpreteur.IsSuccess && !finFichier);

      // S'il reste un releve une fois qu'on est sortis de la boucle
      if (releveBancaire != null)
      {
        yield return releveBancaire;
      }
    }

    private void ExecuterTraitementOperationReleveBancairePrecedente(OperationReleveBancaireImportCfonb operationPrecedente,
                                                                     string codeEtablissement, string typeDerniereLigne)
    {
      // Runs after an 04 or 05 only; after a 01 or 07 nothing is pending. With an 04,
      // operationPrecedente is assumed not null.
      if (string.Equals(typeDerniereLigne, LIGNETYPE04) ||
          (string.Equals(typeDerniereLigne, LIGNETYPE05) && operationPrecedente != null))
      {
        ExecuterTraitementFinOperationReleveBancaire(operationPrecedente, codeEtablissement);

        if (string.Equals(typeDerniereLigne, LIGNETYPE05))
        {
          ExecuterTraitementApresLigneType05(operationPrecedente, codeEtablissement);
        }

        // On met à jour le libellé du mouvement de l'opération avec le 1er libellé
        LibelleReleveBancaireImportCfonb libelle = operationPrecedente.ListeLibelleRB.FirstOrDefault(libelles => libelles.Ordre == 1);
        if (libelle != null)
        {
          // ListeMouvement always holds exactly one movement, created in CompleterLigneType04.
          operationPrecedente.ListeMouvement[0].Libelle = libelle.Libelle;
        }
      }
    }
    /// <summary>
    /// Traiter le cas où la ligne est supérieure à 120 caractères mais il y a des caractères à blanc de trop en fin de ligne
    /// </summary>
    /// <param name="ligneCourante"></param>
    /// <returns>Ligne traitée</returns>
    private static string TraiterTailleLigneBoutABout(string ligneCourante)
    {
      string retourLigne = ligneCourante;

      // Example: 245 characters gives a remainder of 5; if those 5 are blank the line is cut to
      // 240, otherwise it is kept whole.
      int reste = ligneCourante.Length % TAILLE_INSTRUCTION;
      // Il reste des caractères en fin de ligne => on les coupe s'ils sont à blanc
      if(reste != 0)
      {
        string charFin = ExtraireChaine(ligneCourante, (ligneCourante.Length - reste), reste);

        if (string.IsNullOrWhiteSpace(charFin))
        {
          retourLigne = ExtraireChaine(ligneCourante, 0, ligneCourante.Length - reste);
        }
      }

      return retourLigne;
    }

    /// <summary>
    /// Complète la ligne type = "01".
    /// </summary>
    /// <param name="ligne">ligne courante lue dans le flux de fichier.</param>
    /// <param name="releve">relevé bancaire remplacé.</param>
    private void CompleterLigneType01(string ligne, ReleveBancaireImportCfonb releve)
    {
      // départ = position + le décalage de l'enregistrement dans la ligne
      releve.CodeEtablissement = ExtraireChaine(ligne, 2 + _indiceDepartReleve, 5).Trim();
      releve.CodeGuichet = ExtraireChaine(ligne, 11 + _indiceDepartReleve, 5).Trim();
      releve.NumeroCompte = ExtraireChaine(ligne, 21 + _indiceDepartReleve, 11).Trim();

      // Récupération de la date de l'ancien solde
      string dateAncienSoldeBrut = ExtraireChaine(ligne, 34 + _indiceDepartReleve, 6).Trim();
      if (!string.IsNullOrWhiteSpace(dateAncienSoldeBrut))
        releve.DateAncienSolde = TransformerDate(dateAncienSoldeBrut);

      //Récupérer le montant de l'ancien solde et l'attribuer au champ débit/crédit correspondant.
      decimal? montant;
      int numDecimal;
      // For the opening balance only one of the debit or credit fields is set, according to the
      // sign.
      if (CalculerMontant(ligne, out montant, out numDecimal))
      {
        releve.AncienSoldeDebit = montant;
      }
      else
      {
        releve.AncienSoldeCredit = montant;
      }
      releve.NbDecimalAncienSolde = numDecimal;
    }

    /// <summary>
    /// Complète la ligne type = "04" dans l'objet fonctionnel releve.
    /// </summary>
    /// <param name="ligne">ligne courante lue dans le flux de fichier.</param>
    /// <param name="operation">Operation liée au releve.</param>
    /// <returns>Retourne le nombre de libellé complémentaires crées</returns>
    public int CompleterLigneType04(string ligne, OperationReleveBancaireImportCfonb operation)
    {
      int noOrdreDernierLibAjoute = 0;
      // A record of 90 characters or less cannot reach the amount field at offset 90, so it is
      // reported and no operation fields are filled.
      if (ligne.Length > 90)
      {
        operation.Id = Guid.NewGuid();
        
        //Récupérer la date valeur.
        string sDateValeur = ExtraireChaine(ligne, 42 + _indiceDepartReleve, 6).Trim();
        if (!string.IsNullOrWhiteSpace(sDateValeur))
          operation.DateValeur = TransformerDate(sDateValeur);

        //Récupérer la date d'opération.
        DateTime? dateOperation = TransformerDate(ExtraireChaine(ligne, 34 + _indiceDepartReleve, 6).Trim());
        if (dateOperation != null)
        {
          operation.DateOperation = dateOperation.Value;
        }

        //Récupérer le code opération.
        operation.CodeOperation = ExtraireChaine(ligne, 32 + _indiceDepartReleve, 2).Trim();
        operation.DeviseId = ExtraireChaine(ligne, 16 + _indiceDepartReleve, 3);
        var mouvementCfonb = new MouvementReleveBancaireImportCfonb();
        operation.ListeMouvement = new List<MouvementReleveBancaireImportCfonb> { mouvementCfonb };

        // Libellé d'opération
        if (!string.IsNullOrEmpty(ExtraireChaine(ligne, 48 + _indiceDepartReleve, 31).Trim()))
        {
          // The order counter is 0 here, so this label always gets order 1.
          noOrdreDernierLibAjoute = CreerLibelle(ligne, operation, noOrdreDernierLibAjoute, mouvementCfonb);
        }

        string numMouvement = ExtraireChaine(ligne, 81 + _indiceDepartReleve, 7);
        if (!string.IsNullOrWhiteSpace(numMouvement))
        {
          // A number made only of zeros is stored as empty.
          mouvementCfonb.Numero = DonnerNumeroMouvement(numMouvement);
        }

        //Récupérer le montant de l'opération et l'attribuer au champ débit/crédit, 
        // en fonction du signe.
        operation.DateFacture = null;
        decimal? montant = null;
        int numDecimal;
        if (CalculerMontant(ligne, out montant, out numDecimal))
        {
          operation.MontantDebit = montant;
        }
        else
        {
          operation.MontantCredit = montant;
        }

        operation.NbDecimalMontant = numDecimal;

        string libComplementaire = ExtraireChaine(ligne, 104 + _indiceDepartReleve, 16);
        if (!string.IsNullOrEmpty(libComplementaire.Trim()))
        {
          _estLibelleComplementaire = true;
          var libelleReleveBancaire = new LibelleReleveBancaireImportCfonb();
          libelleReleveBancaire.Libelle = libComplementaire;
          libelleReleveBancaire.OperationReleveBancaireId = operation.Id;
          // Follows the label from offset 48 when there was one, otherwise takes order 1.
          libelleReleveBancaire.Ordre = noOrdreDernierLibAjoute + 1;
          libelleReleveBancaire.QualifiantLibelleReleveCode = QualifiantsLibelleImportes.First(qualifiant => qualifiant.Equals("LIB", StringComparison.InvariantCultureIgnoreCase));
          if (AjouterLibelleDansListe(operation.ListeLibelleRB, libelleReleveBancaire))
          {
            noOrdreDernierLibAjoute++;
          }
        }
        else
        {
          _estLibelleComplementaire = false;
        }

        AppliquerParametrageLigneType04(operation);
      }
      else
      {
        //Ignorer la ligne.
        BrInterpreteur.AddError(BusinessErrorKindsCompta.Ecriture.ImportFichierIncorrect,
              BusinessErrorResCompta.ImportReleveBancaire.LigneType04Incorrect);
      }

      return noOrdreDernierLibAjoute;
    }

    private static string DonnerNumeroMouvement(string numero)
    {
      string numMouvement = numero.Trim();
      string pattern = @"[^0]";
      // The pattern matches any character other than '0'; no match means the value is all zeros.
      if (!Regex.IsMatch(numMouvement, pattern, RegexOptions.None, Lanlavik.Constants.RegexDefaultMatchTimeout))
      {
        numMouvement = "";
      }
      return numMouvement;
    }

    private int CreerLibelle(string ligne, OperationReleveBancaireImportCfonb operation, int noOrdreDernierLibAjoute, MouvementReleveBancaireImportCfonb mouvementCfonb)
    {
      //Reprendre le libellé sur la taille du libellé de mouvement.
      var libelle = new LibelleReleveBancaireImportCfonb();
      libelle.Libelle = ExtraireChaine(ligne, 48 + _indiceDepartReleve, ReleveBancaireRules.TailleLibelleMouvementReleve);
      libelle.OperationReleveBancaireId = operation.Id;
      libelle.Ordre = noOrdreDernierLibAjoute + 1; // Si c'est le premier noOrdreDernierLibAjoute vaudra 0
      libelle.QualifiantLibelleReleveCode = QualifiantsLibelleImportes.First(qualifiant => qualifiant.Equals("LIB", StringComparison.InvariantCultureIgnoreCase));

      if (operation.ListeLibelleRB == null)
      {
        operation.ListeLibelleRB = new List<LibelleReleveBancaireImportCfonb>();
      }
      if (AjouterLibelleDansListe(operation.ListeLibelleRB, libelle))
      {
        mouvementCfonb.Libelle = libelle.Libelle;
        noOrdreDernierLibAjoute++;
      }
      return noOrdreDernierLibAjoute;
    }

    /// <summary>
    /// Complète la ligne type = "05" dans l'objet fonctionnel libelleReleveBancaire.
    /// </summary>
    /// <param name="ligne">ligne courante lue dans le flux de fichier.</param>
    /// <param name="libelleReleve">Libellé du relevé.</param>
    /// <param name="noOrdre">Numéro à attribuer à l'ordre du libellé.</param>
    /// <param name="codeEtablissement">le code établissement du moteur</param>
    /// <returns>Résultat d'action - vrai/faux</returns>
    private bool CompleterLigneType05(string ligne, LibelleReleveBancaireImportCfonb libelleReleve, int noOrdre, string codeEtablissement)
    {
      bool resultat = true;
      // Shorter lines return true with the label left empty, so AjouterLibelleDansListe drops it.
      if (!string.IsNullOrEmpty(ligne) && ligne.Length >= 49)
      {
        libelleReleve.CodeOperation = ExtraireChaine(ligne, 32 + _indiceDepartReleve, 2);
        libelleReleve.QualifiantLibelleReleveCode = ExtraireChaine(ligne, 45 + _indiceDepartReleve, 3);
        if (EstQualifiantLibelleValide(libelleReleve.QualifiantLibelleReleveCode))
        {
          libelleReleve.Libelle = ExtraireChaine(ligne, 48 + _indiceDepartReleve, 70);// On prend toute la longueur du libelle
        }
        else if (StringHelper.KeepOnlyNumericCharacters(libelleReleve.QualifiantLibelleReleveCode).Length == 3)
        {
          // Les qualifiants libelles CFONB ne sont pas des chiffres.
          libelleReleve.QualifiantLibelleReleveCode = string.Empty;
          libelleReleve.Libelle = ExtraireChaine(ligne, 41 + _indiceDepartReleve, 41);
        }
        else
        {
          // Any other unknown qualifier drops the label.
          resultat = false;
        }
        libelleReleve.Ordre = noOrdre;

        //Application du paramétrage CRV des banques pour ignorer des lignes si elles contiennent certains codes
        if (resultat && AppliquerParametrageLigneType05(libelleReleve, codeEtablissement))
        {
          resultat = false;
        }
      }
      return resultat;
    }

    /// <summary>
    /// Vérifie si le qualifiant libellé est présent dans la liste officielle
    /// </summary>
    /// <param name="qualifiantLibelle">Le qualifiant du libellé spécifié</param>
    /// <returns></returns>
    private static bool EstQualifiantLibelleValide(string qualifiantLibelle)
    {
      return QualifiantsLibelleImportes.Contains(qualifiantLibelle, StringComparer.InvariantCultureIgnoreCase);
    }

    /// <summary>
    /// Complète la ligne type = "07" dans l'objet fonctionnel releve.
    /// </summary>
    /// <param name="ligne">ligne courante lue dans le flux de fichier.</param>
    /// <param name="releve">Relevé bancaire remplacé.</param>
    private void CompleterLigneType07(string ligne, ReleveBancaireImportCfonb releve)
    {
      //Récupérer la date du nouveau solde.
      string dateNouveauSoldeBrut = ExtraireChaine(ligne, 34 + _indiceDepartReleve, 6).Trim();
      if (!string.IsNullOrWhiteSpace(dateNouveauSoldeBrut))
        releve.DateNouveauSolde = TransformerDate(dateNouveauSoldeBrut);

      //Récupérer le montant du nouveau solde et l'attribuer au champ débit/crédit correspondant.
      decimal? montant;
      int numDecimal;
      if (CalculerMontant(ligne, out montant, out numDecimal))
      {
        releve.NouveauSoldeDebit = montant;
      }
      else
      {
        releve.NouveauSoldeCredit = montant;
      }
      releve.NbDecimalNouveauSolde = numDecimal;
    }
    #endregion

    #region Méthodes Utilitaires

    /// <summary>
    /// Effectue le calcul du montant donné sur la ligne du relevé bancaire.
    /// </summary>
    /// <param name="ligne">La ligne courante à manipuler.</param>
    /// <param name="montantSortie">Montant en sortie.</param>
    /// <param name="nombreDecimal">The nb decimal.</param>
    /// <returns>
    /// True si le montant est un débit
    /// False si le montant est un crédit.
    /// </returns>
    private bool CalculerMontant(string ligne, out decimal? montantSortie, out int nombreDecimal)
    {
      // Two decimals are used when the decimals field is blank.
      nombreDecimal = 2;
      
      //Récupérer l'info sur nombre de décimales. Note : fixé à 2 décimales si pas spécifié.
      string infoDecimale = ExtraireChaine(ligne, 19 + _indiceDepartReleve, 1);
      if (!string.IsNullOrEmpty(infoDecimale) && !infoDecimale.Equals(" ", StringComparison.Ordinal))
      {
        // Throws FormatException if the character is not a digit.
        nombreDecimal = Convert.ToInt16(infoDecimale, CultureInfo.InvariantCulture);
      }

      montantSortie = null;
      string montant = ExtraireChaine(ligne, 90 + _indiceDepartReleve, 14);
      if (!string.IsNullOrEmpty(montant))
      {
        int signe;
        //Transformer le montant de format EBCDIC en décimal
        BusinessResult<decimal> brMontant = TransformerMontantEBCDIC(montant, out signe);
        BrInterpreteur.Merge(brMontant);
        if (brMontant.IsSuccess)
        {
          // Example: raw value 12345 with 2 decimals gives 123.45.
          int diviser = Convert.ToInt32(System.Math.Pow(10, nombreDecimal));
          montantSortie = brMontant.Value / diviser;

          // A positive sign is reported as debit, a negative one as credit.
          return signe > 0;
        }
      }
      // When the field is empty or cannot be parsed, the amount stays null and is stored as a
      // debit.
      return true;
    }

    private static bool AjouterLibelleDansListe(List<LibelleReleveBancaireImportCfonb> listeLibelleReleveBancaire, LibelleReleveBancaireImportCfonb libelle)
    {
      bool retour = false;

      // Blank labels are never added, so callers rely on the return value to advance the order
      // counter.
      if (listeLibelleReleveBancaire != null && libelle != null && !string.IsNullOrWhiteSpace(libelle.Libelle))
      {
        listeLibelleReleveBancaire.Add(libelle);
        retour = true;
      }

      return retour;
    }

    /// <summary>
    /// Méthode permettant d'extraire une sous chaine à partir d'une chaine de caractères donnée.
    /// </summary>
    /// <param name="chaineDepart">Chaine de départ.</param>
    /// <param name="indiceDepart">Indice de départ dans la chaine.</param>
    /// <param name="taille">Longueur de la sous chaine.</param>
    /// <returns>Chaine retournée.</returns>
    private static string ExtraireChaine(string chaineDepart, int indiceDepart, int taille)
    {
      /*** Attention à l'ordre ***/

      string resultat = string.Empty;
      // Test null ou null.Length=0
      if (!EnumerableHelper.IsNullOrEmpty(chaineDepart))
      {
        // Test trop long
        if (chaineDepart.Length >= indiceDepart + taille)
        {
          resultat = chaineDepart.Substring(indiceDepart, taille);
        }
        else if (chaineDepart.Length > indiceDepart)
        {
          resultat = chaineDepart.Substring(indiceDepart, chaineDepart.Length - indiceDepart);
          /* Le test 'chaineDepart.Length > indiceDepart' protège contre le cas "01"[20...] = '[20...]' => retourne string.Empty */
        }
        // Sinon rien ou string.Empty
      }
      return resultat;
    }
    /// <summary>
    /// L'opération en cours, peut être traitée spécifiquement
    /// </summary>
    /// <param name="listeOperationReleveBancaire">La liste des opérations en cours de création</param>
    /// <param name="operationEnCours">L'opération issue de la ligne de 04 qui vient de se créer</param>
    protected virtual void ExecuterTraitementApresLigneType04(List<OperationReleveBancaireImportCfonb> listeOperationReleveBancaire, OperationReleveBancaireImportCfonb operationEnCours)
    { }

    /// <summary>
    /// Méthode permettant d'exécuter un traitement spécifique après l'interprétation d'une ligne de 05 pour une opération
    /// </summary>
    /// <param name="operation">L'opération à laquelle appartient le libellé après le 05 en cours d'interprétation</param>
    /// <param name="codeEtablissement"></param>
    protected virtual void ExecuterTraitementApresLigneType05(OperationReleveBancaireImportCfonb operation, string codeEtablissement)
    { }

    /// <summary>
    /// Méthode permettant d'exécuter un traitement de fin pour une opération dans le cadre d'un releve importé.
    /// </summary>
    /// <param name="operation"></param>
    /// <param name="codeEtablissement"></param>
    protected virtual void ExecuterTraitementFinOperationReleveBancaire(OperationReleveBancaireImportCfonb operation, string codeEtablissement)
    { }

    /// <summary>
    /// Méthode permettant de faire du traitement approfondi dans un ligne de 04 pour une opération,
    /// à appeler à la sortie de l'execution de traitement courant pour une ligne de 04
    /// </summary>
    /// <param name="operationReleveBancaire">L'opération du relevé, issue d'une ligne de 04</param>
    protected virtual void AppliquerParametrageLigneType04(OperationReleveBancaireImportCfonb operationReleveBancaire)
    { }
    
    /// <summary>
    /// Méthode permettant de faire du traitement approfondi dans un ligne de 05 pour un libellé,
    /// à appeler à la sortie de l'execution de traitement courant pour une ligne de 05
    /// </summary>
    /// <returns>True si on ne doit pas rajouter la ligne de libellé aux opérations car parametrage sur le libellé d'opération</returns>
    protected virtual bool AppliquerParametrageLigneType05(LibelleReleveBancaireImportCfonb libelleReleveBancaire, string codeEtablissement)
    { return false; }

    #endregion Méthodes Utilitaires
    #endregion Privé
  }
}
