using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Reporting.Data.ReportDescription.Graphic;
using LineStyle = Lanlavik.Windows.Media.LineStyle;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions
{
  /// <summary>
  /// Rules pour StyleImpression
  /// </summary>
  public static class StyleImpressionRules
  {
    #region Methodes Publiques

    /// <summary>
    /// Crée la liste des cadres
    /// </summary>
    /// <returns>La liste d'objets StyleImpressionCadre implemtant des règles métiers par défaut.</returns>
    public static List<StyleImpressionCadre> CreerListeStyleImpressionCadre()
    {
      // One default frame style is built per TypeCadre value, so adding an enum member adds a
      // default entry without touching this method.
      var resultat = new List<StyleImpressionCadre>();
      foreach (TypeCadre typeCadre in Enum.GetValues(typeof(TypeCadre)))
      {
        var styleImpCadre = new StyleImpressionCadre();
        styleImpCadre.EstParamForme = false;
        styleImpCadre.CouleurFond = Color.White.ToArgb();
        // The outline colour is the raw int 255, not an ARGB value built from Color, so it is not
        // converted like the background.
        styleImpCadre.CouleurContour = 255;
        styleImpCadre.StyleContour = default(LineStyle);
        styleImpCadre.EstAnglesArrondis = false;
        styleImpCadre.TypeCadreStyle = typeCadre;
        resultat.Add(styleImpCadre);
      }
      return resultat;
    }

    /// <summary>
    /// Vérifie si la valeur EstParamForme est cochée
    /// </summary>
    /// <param name="cadres">Cette entité contient les informations sur le type de cadre :</param>
    /// <returns>BusinessResult retournant Un booléen : EstParamForme</returns>
    public static BusinessResult<bool> EstStylePersonalise(CParac cadres)
    {
      BusinessResult<bool> resultat = new BusinessResult<bool>();
      // Stays true when parsing fails, so a memo that cannot be parsed is reported as
      // personalised.
      bool estForme = true;

      BusinessResult<List<string[]>> listeCadresParseResultat = ParserStyleImpCadre(cadres);
      resultat.Merge(listeCadresParseResultat);

      if (resultat.IsSuccess)
      {
        List<string[]> listeCadresParse = listeCadresParseResultat.Value;
        // True when at least one frame has field 1 read as false; a null parsed list gives false.
        estForme = listeCadresParse != null && listeCadresParse.Any(cadre => !(BooleanHelper.Convert(cadre[1])));
      }

      resultat.Value = estForme;
      return resultat;
    }

    /// <summary>
    /// Transforme un CParac en StyleImpression.
    /// </summary>
    /// <param name="cadres">Cparac de référence.</param>
    /// <returns>Retourne un StyleImpression avec une liste de styles impressions cadre ( TypeCadre, EstParamForme, CouleurFond, CouleurContour, StyleContour et AnglesArrondis).</returns>
    public static BusinessResult<StyleImpression> TransformerCParacEnStyleImp(CParac cadres)
    {
      BusinessResult<StyleImpression> resultat = new BusinessResult<StyleImpression>();
      StyleImpression styleImp = new StyleImpression();
      // Every converted memo yields the same code "STYLE_P"; only the frame list differs.
      styleImp.Code = "STYLE_P";
      styleImp.Libelle = ApplicationResources.Instance.GetString("Migration.UpgradeurDonnees1380.LibelleStyle_P");

      BusinessResult<List<string[]>> listeCadresParseResultat = ParserStyleImpCadre(cadres);
      resultat.Merge(listeCadresParseResultat);

      if (resultat.IsSuccess)
      {
        List<StyleImpressionCadre> listeStyleImp = new List<StyleImpressionCadre>();

        foreach (var cadre in listeCadresParseResultat.Value)
        {
          // An unknown frame name adds an error to resultat, and from then on IsSuccess is false,
          // so no later frame is added either.
          var dataCadre = ObtenirTypeCadre(cadre[0]);
          resultat.Merge(dataCadre);

          bool estAnglesArrondies = false;
          // Field 5 equal to 30 means rounded corners; any other number means square ones. A
          // non-numeric field throws FormatException instead of adding an error.
          if (int.Parse(cadre[5], CultureInfo.InvariantCulture) == 30)
          {
            estAnglesArrondies = true;
          }

          if (resultat.IsSuccess)
          {
            var styleImpCadre = new StyleImpressionCadre
            {
              TypeCadreStyle = dataCadre.Value,
              EstParamForme = BooleanHelper.Convert(cadre[1]),
              CouleurFond = ObtenirCodeArgbDepuisCodeNum(int.Parse(cadre[2], CultureInfo.InvariantCulture)),
              CouleurContour = ObtenirCodeArgbDepuisCodeNum(int.Parse(cadre[3], CultureInfo.InvariantCulture)),
              StyleContour = (LineStyle)int.Parse(cadre[4], CultureInfo.InvariantCulture),
              EstAnglesArrondis = estAnglesArrondies
            };
            listeStyleImp.Add(styleImpCadre);
          }
        }
        // ListeStyleCadre stays unset when the memo could not be parsed, while Value is still
        // returned with Code and Libelle filled.
        styleImp.ListeStyleCadre = listeStyleImp;
      }
      resultat.Value = styleImp;
      return resultat;
    }

    /// <summary>
    /// Parse le styleImp de TParac : "cadres " en objet grâce à des séparateurs utiliser lors de LARTFic11 est un des soft.
    /// </summary>
    /// <param name="cadres">String à parsé avec délimiteur indiquant qu'il s'agit bien d'un MemoFic</param>
    /// <returns>
    /// Liste de StyleImp
    /// </returns>
    private static BusinessResult<List<string[]>> ParserStyleImpCadre(CParac cadres)
    {
      BusinessResult<List<string[]>> resultat = new BusinessResult<List<string[]>>();
      string[] styleImpCadre;
      string[] listeSeparateur;
      var separateurResultat = DeterminerSeparateurCadre(cadres.Memo);
      resultat.Merge(separateurResultat);

      if (resultat.IsSuccess)
      {
        var listeStyleImpCadre = new List<string[]>();
        listeSeparateur = separateurResultat.Value;
        char[] separators = new char[] { ';' };
        // Empty lines, including a trailing line break, are dropped before each line is split on
        // ';'.
        string[] styleImps = cadres.Memo.Split(listeSeparateur, StringSplitOptions.RemoveEmptyEntries);

        foreach (var styleImp in styleImps)
        {
          styleImpCadre = styleImp.Split(separators);
          // Each line must hold exactly six ';'-separated fields: name, flag, background, outline,
          // line style, corner. A line with another count adds an error but parsing continues, so
          // every bad line is reported.
          if (styleImpCadre.Length == 6)
          {
            listeStyleImpCadre.Add(styleImpCadre);
          }
          else
          {
            resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("Migration.UpgradeurDonnees1380.ErreurParseCadre", styleImp.Split(separators).Length));
          }
        }
        resultat.Value = listeStyleImpCadre;
      }
      return resultat;
    }

    /// <summary>
    /// Détermine le séparateur du memo "cadres" dans la CParac.
    /// </summary>
    /// <param name="cadres">Le memo "cadres" à vérifier.</param>
    /// <returns>Un tableau contenant le séparateur du mémo.</returns>
    private static BusinessResult<string[]> DeterminerSeparateurCadre(string cadres)
    {
      BusinessResult<string[]> resultat = new BusinessResult<string[]>() { Value = new string[1] };

      // "\r\n" is checked first because a memo containing it also contains "\n"; checking "\n"
      // first would leave a stray '\r' on each line.
      if (cadres.Contains("\r\n"))
      {
        resultat.Value[0] = "\r\n";
      }
      else if (cadres.Contains("\n"))
      {
        resultat.Value[0] = "\n";
      }
      else
      {
        // A memo with no line break at all, even a single valid line, is rejected. Here the
        // resource key is passed as text, not looked up.
        resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Migration.UpgradeurDonnees1380.ErreurSeparateurCadres");
      }

      return resultat;
    }

    /// <summary>
    /// Retourne le type de cadre à partir d'un nom de cadre.
    /// </summary>
    /// <param name="nomCadre">Le nom du cadre.</param>
    /// <returns>Un result avec le type de cadre.</returns>
    private static BusinessResult<TypeCadre> ObtenirTypeCadre(string nomCadre)
    {
      BusinessResult<TypeCadre> resultat = new BusinessResult<TypeCadre>();
      // Entete is the fallback value on unknown names, so callers must check the errors before
      // trusting Value.
      TypeCadre typeCadre = TypeCadre.Entete;
      // Matching is case-sensitive and must follow the exact spellings stored in the memo.
      switch (nomCadre)
      {
        case "entete":
          typeCadre = TypeCadre.Entete;
          break;
        case "principal":
          typeCadre = TypeCadre.CadrePrincipal;
          break;
        case "comparatif1":
          typeCadre = TypeCadre.CadreComparatif1;
          break;
        case "comparatif2":
          typeCadre = TypeCadre.CadreComparatif2;
          break;
        case "hauttableau":
          typeCadre = TypeCadre.HautDeTableau;
          break;
        case "bastableau":
          typeCadre = TypeCadre.BasDeTableau;
          break;
        case "soustotal":
          typeCadre = TypeCadre.SousTotal;
          break;
        case "total":
          typeCadre = TypeCadre.Total;
          break;
        case "interligne":
          typeCadre = TypeCadre.Interligne;
          break;
        case "BProjetes_titre":
          typeCadre = TypeCadre.BProjeteTitre;
          break;
        case "BProjetes_interligne":
          typeCadre = TypeCadre.BProjeteInterligne;
          break;
        case "BProjetes_commentaires":
          typeCadre = TypeCadre.BProjeteCommentaire;
          break;
        case "Plaquette_2011":
          typeCadre = TypeCadre.Plaquette2011;
          break;
        case "Plaquette_2011_colonne":
          typeCadre = TypeCadre.Plaquette2011ColN;
          break;
        default:
          resultat.AddError(COBusinessErrorKinds.ErreurInattendue, ApplicationResources.Instance.GetString("Migration.UpgradeurDonnees1380.ErreurTypeCadre", nomCadre));
          break;
      }
      resultat.Value = typeCadre;

      return resultat;
    }

    /// <summary>
    /// Transforme un code depuis le type integer vers le type argb stockée en base.
    /// </summary>
    /// <param name="codeNum">Le code à transformer.</param>
    /// <returns>Le code argb.</returns>
    private static int ObtenirCodeArgbDepuisCodeNum(int codeNum)
    {
      // Bytes are taken in machine byte order; on little-endian the low three bytes of codeNum
      // become B, G, R of the result with alpha 0xFF in the low byte position. Example: codeNum
      // 0x0000FF gives bytes FF,FF,00,00, read back as 0x0000FFFF. The top byte of codeNum is
      // discarded.
      var tabBytes = BitConverter.GetBytes(codeNum);
      return BitConverter.ToInt32(new byte[]
                                    {
                                      0xFF,
                                      tabBytes[0],
                                      tabBytes[1],
                                      tabBytes[2],
                                    }, 0);
    }
    #endregion
  }
}
