using Lanlavik.Data;
using Lanlavik.Compta.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import
{
  /// <summary>
  /// Class InterpreteurFormatReleveBancaireBase. Classe de base pour les formats de relevés.
  /// </summary>
  public abstract class InterpreteurFormatReleveBancaireBase
  {
    #region Protected
    /// <summary>
    /// Interprétation d'un context d'import Format Standard.
    /// </summary>
    /// <param name="flux">Le flux de fichier.</param>
    /// <returns>The ReleveBancaireImportStandard.</returns>
    protected abstract IEnumerable<IReleveBancaire> InterpreterFichierInterne(StreamReader flux);

    /// <summary>
    /// Flag pour dire si le flux à intérpreter est du bon format
    /// </summary>
    /// <param name="flux"></param>
    /// <returns>True si le flux est du bon Format </returns>
    protected abstract bool EstDuFormatInterne(StreamReader flux);

    /// <summary>
    /// Checker si le flux fournit est correct avec le format spécifié.
    /// </summary>
    /// <param name="flux">Le flux de fichier.</param>
    /// <returns>True si le fichier est correct.</returns>
    protected abstract bool EstContenuFichierCorrectInterne(StreamReader flux);

    /// <summary>
    /// Renvoie la ressource qui décrit l'erreur quand le fichier si le format n'est pas reconnu
    /// </summary>
    protected virtual string RessourceFormatFichierIncorrect
    {
      // Overridden by readers that report their own error message for an unrecognised format.
      get { return BusinessErrorResCompta.ImportReleveBancaire.FichierFormatIncorrect; }
    }
    protected virtual string RessourceFormatFichierIncorrectMultiReleves
    {
      get { return BusinessErrorResCompta.ImportReleveBancaire.FichierFormatIncorrectComplement; }
    }

    #region Utilitaires

    /// <summary>
    /// Méthode permettant de déplacer le curseur au début du flux (fin move and set)
    /// </summary>
    /// <param name="flux"></param>
    private static void ResetFlux(StreamReader flux)
    {
      flux.BaseStream.Seek(0, SeekOrigin.Begin);
      flux.DiscardBufferedData();
    }

    /// <param name="chaineDate">The chaine date.</param>
    /// <returns>DateTime?.</returns>
    protected virtual DateTime? TransformerDate(string chaineDate)
    {
      // Accepts DDMMYY (century forced to 20) or a ten-character form split on '/'; the parse uses
      // the current culture.
      if (chaineDate.Length == 6 || chaineDate.Length == 10)
      {
        DateTime dateSortie;
        if (chaineDate.Length == 6)
        {
          if (DateTime.TryParse(chaineDate.Substring(0, 2) + "/" + chaineDate.Substring(2, 2) + "/20" + chaineDate.Substring(4, 2), out dateSortie))
          {
            return dateSortie;
          }
        }
        else if (chaineDate.Length == 10)
        {
          string[] datePart = chaineDate.Split('/');
          // Throws IndexOutOfRange if a ten-character value contains fewer than two '/'.
          if (DateTime.TryParse(datePart[0] + "/" + datePart[1] + "/" + datePart[2], out dateSortie))
          {
            return dateSortie;
          }
        }
        // A parse failure is recorded only once, but a wrong length adds an error every time.
        if (!BrInterpreteur.HasViolations(BusinessErrorKindsCompta.Ecriture.FormatDateIncorrect))
        {
          BrInterpreteur.AddError(BusinessErrorKindsCompta.Ecriture.FormatDateIncorrect,
            BusinessErrorResCompta.ImportReleveBancaire.FormatDateIncorrect);
        }
      }
      else
      {
        BrInterpreteur.AddError(BusinessErrorKindsCompta.Ecriture.FormatDateIncorrect,
          BusinessErrorResCompta.ImportReleveBancaire.FormatDateIncorrect);
      }
      return default(DateTime?);
    }

    /// <summary>
    /// Méthode de transformation d'un montant EBCDIC en décimal.
    /// </summary>
    /// <param name="montant">The montant.</param>
    /// <param name="signe">The signe.</param>
    /// <returns>Montant converti.</returns>
    protected virtual BusinessResult<decimal> TransformerMontantEBCDIC(string montant, out int signe)
    {
      // Sign is carried by the last character; an empty string would throw here, but
      // CalculerMontant only passes non-empty values.
      int chaineLength = montant.Length - 1;
      signe = 1;
      var t = montant.ToCharArray();
      //Définir le signe, si c'est une lettre (de JtoR pour le négatif).
      if (t[chaineLength] < '0' || t[chaineLength] > '9')
      {
        if (t[chaineLength] >= 'J' && t[chaineLength] <= 'R')
        {
          signe = -1;
          // 'J' to 'R' stand for digits 1 to 9 with a negative sign: 'J' minus 25 gives '1'.
          t[chaineLength] = (char)(t[chaineLength] - 25);
        }
        else if (t[chaineLength] == '}' || t[chaineLength] == '^')
        {
          t[chaineLength] = '0';
          signe = -1;
        }
        else if (t[chaineLength] == '{')
        {
          t[chaineLength] = '0';
        }
        else
        {
          // 'A' to 'I' become '1' to '9' with a positive sign.
          t[chaineLength] = (char)(t[chaineLength] - 16);
        }
      }

      decimal montantRetour;

      // protection contre les chaînes nulles, vides ou à blanc ("" ou espace)
      var businessResult = new BusinessResult<decimal>();
      // Invariant culture keeps the parse independent of the server's decimal separator.
      if (decimal.TryParse(new string(t), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out montantRetour))
      {
        businessResult.Value = montantRetour;
      }
      else
      {
        businessResult.AddError(BusinessErrorKindsCompta.Ecriture.FormatNumeriqueIncorrect, BusinessErrorResCompta.ImportReleveBancaire.FormatNumeriqueIncorrect);
      }

      return businessResult;
    }

    #endregion Utilitaires

    #endregion Protected

    #region Public

    #region Constructeur
    /// <summary>
    /// Initializes a new instance of the <see cref="InterpreteurFormatReleveBancaireBase"/> class.
    /// </summary>
    protected InterpreteurFormatReleveBancaireBase()
    {
      BrInterpreteur = new BusinessResult();
    }
    #endregion Constructeur

    #region Propriétés

    private  BusinessResult _brInterpreteur;
    /// <summary>
    /// Gets or sets the br interpreteur.
    /// </summary>
    /// <value>The br interpreteur.</value>
    public BusinessResult BrInterpreteur { get { return _brInterpreteur; } set { _brInterpreteur = value; } }

    /// <summary>
    /// Gets a value indicating whether [effectuer nettoyage liste operations].
    /// </summary>
    /// <value><c>true</c> if [effectuer nettoyage liste operations]; otherwise, <c>false</c>.</value>
    public virtual bool DoitEffectuerNettoyageListeOperations
    {
      get { return false; }
    }

    #endregion Propriétés

    #region Méthodes

    /// <summary>
    /// Méthode déterminant si le flux est bien du bon format
    /// </summary>
    /// <param name="flux"></param>
    public bool EstDuFormat(StreamReader flux)
    {
      // Reads one line to reject empty streams before rewinding and delegating to the format test.
      if (flux != null && !string.IsNullOrEmpty(flux.ReadLine()))
      {
        ResetFlux(flux);

        bool estDuFormat = EstDuFormatInterne(flux);

        // Rewound again so the content check and interpretation start at the first line.
        ResetFlux(flux);

        return estDuFormat;
      }
      return false;
    }

    private bool EstContenuFichierCorrect(StreamReader flux)
    {
      return EstContenuFichierCorrectInterne(flux);
    }

    /// <param name="flux">Flux pour interpréter le releve.</param>
    /// <returns>From bancaire.</returns>
    public IEnumerable<IReleveBancaire> InterpreterFichier(StreamReader flux)
    {
      return InterpreterFluxFichier(flux);
    }

    private IEnumerable<IReleveBancaire> InterpreterFluxFichier(StreamReader flux)
    {
      if (EstDuFormat(flux))
      {
        if (EstContenuFichierCorrect(flux))
        {
          // InterpreterFichierInterne is an iterator: nothing is parsed until the caller
          // enumerates, and BrInterpreteur is filled during enumeration.
          return InterpreterFichierInterne(flux);
        }
        else
        {
          BrInterpreteur.AddError(BusinessErrorKindsCompta.Ecriture.ImportFichierIncorrect,
                                  "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.FichierContenuIncorrect");
          return Enumerable.Empty<IReleveBancaire>();
        }
      }
      else
      {
        BrInterpreteur.AddError(BusinessErrorKindsCompta.Ecriture.ImportFichierIncorrect,
             RessourceFormatFichierIncorrect);
        return Enumerable.Empty<IReleveBancaire>();
      }
    }
    /// <summary>
    /// Méthode d'interprétation d'un flux pouvant contenir un ou plusieurs relevés.
    /// Chacun de ces relevés peut être associé à un compte bancaire différent
    /// </summary>
    /// <param name="flux"></param>
    /// <returns>Les relevés contenus dans le flux</returns>
    public IEnumerable<IReleveBancaire> InterpreterFichierMultiReleves(StreamReader flux)
    {
      // Same path as InterpreterFichier; splitting into statements is done by the format reader
      // itself.
      return InterpreterFluxFichier(flux);
    }

    #endregion Méthodes
    #endregion Public
  }
}
