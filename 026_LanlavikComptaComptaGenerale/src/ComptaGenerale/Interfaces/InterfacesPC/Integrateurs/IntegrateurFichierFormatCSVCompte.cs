/*
 * Converts the account table of a transfer container into CSV text lines, which the base class's
 * Integrate then appends to the exchange file. For the first row, two header lines are emitted:
 * the column names, then the labels, of every described field present in that row, in
 * NumeroColonne order. After that, each row yields one line of 40 values, plus 8 étalon values
 * when Definition.EstDossierEtalon is set, joined with CstInterfacesPC.SEPARATEUR. Type-specific
 * helpers turn each value into text: strings are trimmed and quoted, booleans become 1 or 0,
 * integers use invariant culture, and nulls stay null. The _lignesEntete flag is instance state,
 * so headers are produced at most once per instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Constantes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.Executable.Enumeration;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Integrateurs
{
  /// <summary>
  /// Intégrateur du format CSV pour les comptes
  /// </summary>
  public class IntegrateurFichierFormatCSVCompte : IntegrateurFichierFormatCSVInterfacesPC
  {
    #region Properties

    /// <summary>
    /// Starts true in the constructor and is set to false after the first header pair is written.
    /// Nothing resets it, so a second call to DonnerListeLigneAIntegrer on the same instance
    /// produces value lines only.
    /// </summary>
    private bool _lignesEntete;
    #endregion
    #region Constructors

    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="destination">doit contenir le repertoire temporaire où mettre les fichiers d'échange. Ce fournisseur donne le chemin des fichiers en sortie</param>
    /// <param name="definition">Définition de l'interface utilisée</param>
    public IntegrateurFichierFormatCSVCompte(FournisseurSupportFichierDonneesInterfacesPC destination, DefinitionInterfacesPC definition) : base(destination, definition)
    {
      _lignesEntete = true;
    }
    #endregion

    #region Methods

    /// <summary>Permet de définir la liste de lignes CSV à intégrer</summary>
    /// <param name="container">conteneur de données d'intégration</param>
    /// <returns>Liste des lignes CSV à intégrer</returns>
    public override IEnumerable<string> DonnerListeLigneAIntegrer(IDataTransferContainer container)
    {
      List<string> listeLignes = new List<string>();

      // These instances are used only to read each field's column name; the étalon one is read
      // only when EstDossierEtalon is true.
      InterfacesPCCSVCompte definitionCpt = new InterfacesPCCSVCompte();
      InterfacesPCCSVCompteEtalon definitionCptEtalon = new InterfacesPCCSVCompteEtalon();

      // The sorted descriptions are enumerated only while building headers. The value lines below
      // do not use them and follow their own fixed sequence.
      IEnumerable<DescriptionChampCSV> listeDescriptionChampsOrdered = InitialiseurLigneFormatCSVInterfacesPC.DefinirDescriptionLigne(Definition.EstDossierEtalon).OrderBy(description => description.NumeroColonne);

      char separateurCsv = CstInterfacesPC.SEPARATEUR;

      // One buffer is reused for every row and cleared after each line is added. Without that
      // Clear, each line would also repeat the values of all earlier rows.
      List<string> listeValeursColonnes = new List<string>();

      // Rows come from the table named by the account definition. An empty table gives an empty
      // result with no header and leaves _lignesEntete true.
      foreach (IDataTransferContainerRow ligneCpt in container[definitionCpt.NomTable])
      {
        // Headers are built from the first row only, so a field counts as present if its column
        // exists in that row.
        if (_lignesEntete)
        {
          List<string> listeNomsChampsPresentsCsv = new List<string>();
          List<string> listeLibellesChampsPresentsCsv = new List<string>();
          foreach (DescriptionChampCSV description in listeDescriptionChampsOrdered)
          {
            // Si le champ est présent dans une des tables en entrée on l'ajoute à la ligne d'entête
            if (ligneCpt.ExistsColumn(description.InfosChamp.ColumnName))
            {
              listeNomsChampsPresentsCsv.Add(description.InfosChamp.ColumnName);
              listeLibellesChampsPresentsCsv.Add(description.Libelle);
            }
          }

          // The first header line holds column names and the second holds labels, both in the same
          // filtered order.
          listeLignes.Add(string.Join(separateurCsv.ToString(), listeNomsChampsPresentsCsv));
          listeLignes.Add(string.Join(separateurCsv.ToString(), listeLibellesChampsPresentsCsv));
          _lignesEntete = false;
        }

        // Each value keeps its column position even when null, because string.Join writes null as
        // an empty field. For example, a row with Compte 401 and no Libelle starts with "401" in
        // quotes, then a separator with nothing before the next one.
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.Compte.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.Libelle.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.Code.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterBooleen(ligneCpt, definitionCpt.AffichageQuantite1.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.UniteQuantite1.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.LibelleQuantite1.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterBooleen(ligneCpt, definitionCpt.AffichageQuantite2.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.UniteQuantite2.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.LibelleQuantite2.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterBooleen(ligneCpt, definitionCpt.SaisieNumero.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.LibelleNumero.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.LibelleDate1.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.LibelleDate2.InfosChamp.ColumnName));
        // TypeCompte is written as raw text, without trimming, quoting or the zero prefix.
        listeValeursColonnes.Add(ligneCpt.Field<string>(definitionCpt.TypeCompte.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.CompteCentralisateur.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.CompteAssocieDebiteur.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.CompteAssocieCrediteur.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterBooleen(ligneCpt, definitionCpt.CentralisationMensuelleGL.InfosChamp.ColumnName));
        // SensSaisie, like TypeCompte, is written as raw text.
        listeValeursColonnes.Add(ligneCpt.Field<string>(definitionCpt.SensSaisie.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.CodeTVAAssocie.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterBooleen(ligneCpt, definitionCpt.PasArretColonneTVA.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterBooleen(ligneCpt, definitionCpt.AccesTVA.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterBooleen(ligneCpt, definitionCpt.CompteSurDebit.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.CompteLie.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterBooleen(ligneCpt, definitionCpt.CompteLettrable.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterBooleen(ligneCpt, definitionCpt.CompteLettrableAuto.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterBooleen(ligneCpt, definitionCpt.DetailAN.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterBooleen(ligneCpt, definitionCpt.ComptePointable.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterBooleen(ligneCpt, definitionCpt.AccesAssistantRappro.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.CodeActivite.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.DecoupeActivite.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterBooleen(ligneCpt, definitionCpt.AffectationLigneObligatoire.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterBooleen(ligneCpt, definitionCpt.CompteStructure.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterBooleen(ligneCpt, definitionCpt.ArretColonneActivite.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.LibelleMouvement.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.Commentaire.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.CodeDevise.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.LibelleRubrique.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCpt.LibelleCategorie.InfosChamp.ColumnName));
        listeValeursColonnes.Add(InterpreterBooleen(ligneCpt, definitionCpt.EstPrisEnDas2.InfosChamp.ColumnName));

        // The étalon block follows the 40 base values, making 48 values per line in that case.
        if (Definition.EstDossierEtalon)
        {
          listeValeursColonnes.Add(InterpreterBooleen(ligneCpt, definitionCptEtalon.CreationSousCompteAutorisee.InfosChamp.ColumnName));
          // Integer fields go through InterpreterEntier, so a null count leaves an empty field.
          listeValeursColonnes.Add(InterpreterEntier(ligneCpt, definitionCptEtalon.ChiffreCreationSousCompte.InfosChamp.ColumnName));
          listeValeursColonnes.Add(InterpreterBooleen(ligneCpt, definitionCptEtalon.CompteAutoriseSaisieDebit.InfosChamp.ColumnName));
          listeValeursColonnes.Add(InterpreterBooleen(ligneCpt, definitionCptEtalon.CompteAutoriseSaisieCredit.InfosChamp.ColumnName));
          // TypeJournauxAutorises is written as raw text, without quoting.
          listeValeursColonnes.Add(ligneCpt.Field<string>(definitionCptEtalon.TypeJournauxAutorises.InfosChamp.ColumnName));
          listeValeursColonnes.Add(InterpreterBooleen(ligneCpt, definitionCptEtalon.Favori.InfosChamp.ColumnName));
          listeValeursColonnes.Add(InterpreterEntier(ligneCpt, definitionCptEtalon.OrdreFavori.InfosChamp.ColumnName));
          listeValeursColonnes.Add(InterpreterChaine(ligneCpt, definitionCptEtalon.TiersAssocies.InfosChamp.ColumnName));
        }

        // Nulls are rendered as empty strings, so missing values leave consecutive separators.
        listeLignes.Add(string.Join(separateurCsv.ToString(), listeValeursColonnes));

        listeValeursColonnes.Clear();
      }

      // Progress is reported once, at 66, after all rows are converted, not once per row.
      Notifiable.OnProgress(66, EtatTraitement.EnCours, EtatIntegration.TransfertLigne.Libelle);

      return listeLignes;
    }

    /// <summary>
    /// Null gives null. Otherwise the value is written as invariant-culture digits, so -12 becomes
    /// "-12" whatever the current culture.
    /// </summary>
    private static string InterpreterEntier(IDataTransferContainerRow ligneCpt, string nomColonne)
    {
      return ligneCpt.Field<int?>(nomColonne)?.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Null and whitespace-only values are returned unchanged; a whitespace string is not trimmed.
    /// Other values are trimmed, wrapped in double quotes with inner quotes doubled, and prefixed
    /// with = when they start with 0.
    /// </summary>
    private static string InterpreterChaine(IDataTransferContainerRow ligneCpt, string nomColonne)
    {
      string valeur = ligneCpt.Field<string>(nomColonne);
      if (!string.IsNullOrWhiteSpace(valeur))
      {
        valeur = valeur.Trim();
        bool ensGuillemets = false;
        // Tested on the trimmed value, so " 012" counts as starting with zero.
        bool commenceparZero = valeur.StartsWith("0", StringComparison.OrdinalIgnoreCase);

        // L'import en CSV échoue si nous avons un guillemets non doublé : il faut vérifier que le texte envoyé n'en contient pas avant de le doubler.
        char quote = CstInterfacesPC.QUOTE;
        // ensGuillemets becomes true at the first character equal to CstInterfacesPC.QUOTE, and
        // the loop stops there. It stays false when no such character is found.
        for (int i = 0; i < valeur.Length; i++)
        {
          if (!ensGuillemets)
          {
            ensGuillemets = valeur[i] == quote;
          }
          if (ensGuillemets)
          {
            break;
          }
        }
        if (ensGuillemets)
        {
          // Every double quote is doubled: ab"c becomes ab""c, then "ab""c" after wrapping.
          valeur = valeur.Replace("\"", "\"\"");
        }
        valeur = "\"" + valeur + "\"";
        // The prefix goes in front of the quoted form, so 0123 becomes ="0123".
        if (commenceparZero)
        {
          valeur = "=" + valeur;
        }
      }
      return valeur;
    }

    /// <summary>
    /// Null stays null, which ends up as an empty field; true gives "1" and false gives "0".
    /// </summary>
    private static string InterpreterBooleen(IDataTransferContainerRow ligneCpt, string nomColonne)
    {
      bool? valeurBool = ligneCpt.Field<bool?>(nomColonne);
      return valeurBool == null ? null : valeurBool.Value ? "1" : "0";
    }
    #endregion
  }
}
