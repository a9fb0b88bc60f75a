using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
  /// <summary>
  /// Classe qui contient les règles de gestion liées à la mise à niveau d'affectations analytiques de mouvements
  /// </summary>
  public static class MiseANiveauAffectationAnalytiqueRules
  {
    /// <summary>
    /// La date de dernière modification la plus récente entre celle du contenu du fichier écriture
    /// et celle contenue dans le conteneur de données des affectations analytiques des mouvements
    /// </summary>
    /// <param name="ligneAffMvt">Le conteneur de données contenant les informations d'affectation analytique des mouvements</param>
    /// <param name="derniereDtModifEcritureFichier">La date de dernière modification de l'écriture dans le fichier</param>
    public static DateTime? ValoriserDateDerniereModifEcri(IDataTransferContainerRow ligneAffMvt, DateTime? derniereDtModifEcritureFichier)
    {
      // The result starts from the file's date and is replaced only by a strictly later row date.
      // A null row date leaves it as is; a null file date is replaced by the row date.
      DateTime? derniereDtModifEcri = derniereDtModifEcritureFichier;

      // The row date is nullable, so a row without a modification date does not change the result.
      DateTime? dateModifiAffMvt = ligneAffMvt.Field<DateTime?>(new EchangeAnaLigneAffMvt().DtModif.ColumnName);
      if( dateModifiAffMvt.HasValue )
      {
        if( derniereDtModifEcritureFichier.HasValue )
        {
          if( dateModifiAffMvt > derniereDtModifEcritureFichier )
          {
            derniereDtModifEcri = dateModifiAffMvt;
          }
        }
        else
        {
          derniereDtModifEcri = dateModifiAffMvt;
        }
      }

      return derniereDtModifEcri;
    }

    /// <summary>
    /// Alimenter une entité <see cref="LigneAffectationAnalytique"/> depuis un conteneur de données d'affectation analytique de mouvement
    /// </summary>
    /// <param name="ligneAffMvt">Un conteneur de données d'affectation analytique de mouvement</param>
    /// <param name="dossierId">Guid du dossier</param>
    /// <param name="exerciceId">Guid de l'exercice</param>
    /// <param name="fournisseur">Le fournisseur de données</param>
    /// <returns>L'entité <see cref="LigneAffectationAnalytique"/></returns>
    public static LigneAffectationAnalytique ConteneurAffMvtVersEntiteLigneAffMvt(IDataTransferContainerRow ligneAffMvt, Guid dossierId, Guid exerciceId, IFournisseurDonneesEchangePrest fournisseur)
    {
      LigneAffectationAnalytique anaLigneAffMvt = new LigneAffectationAnalytique();
      EchangeAnaLigneAffMvtBase echangeAnaLigneAffMvt = new EchangeAnaLigneAffMvtBase();

      // Stays null unless both the axis and the activity within that axis are found.
      anaLigneAffMvt.ActiviteId = null;

      string codeAxe = ligneAffMvt.Field<string>(echangeAnaLigneAffMvt.CodeAxe.ColumnName);
      // A failed lookup or a missing axis leaves both the axis id and the activity unset. No error
      // is propagated from this method.
      var axeAnalytiqueRes = fournisseur.DonnerAxeAvecCache(dossierId, exerciceId, codeAxe);

      if (axeAnalytiqueRes.IsSuccess && axeAnalytiqueRes.Value != null)
      {
        anaLigneAffMvt.AxeAnalytiqueId = axeAnalytiqueRes.Value.Id;

        string codeActivite = ligneAffMvt.Field<string>(echangeAnaLigneAffMvt.CodeActi.ColumnName);
        string codeDecoupe = ligneAffMvt.Field<string>(echangeAnaLigneAffMvt.CodeDecoupe.ColumnName);

        // The activity is looked up by code and split within the resolved axis. The same code
        // under another axis is not matched.
        var activiteDsAxeRes = fournisseur.DonnerActiviteAnalytique(dossierId, exerciceId, axeAnalytiqueRes.Value.Id, new CodeActivite
        {
          Code = codeActivite,
          Decoupe = codeDecoupe
        });

        if (activiteDsAxeRes.IsSuccess && activiteDsAxeRes.Value != null)
        {
          anaLigneAffMvt.ActiviteId = activiteDsAxeRes.Value.Id;
        }
      }

      string codeQte = ligneAffMvt.Field<string>(echangeAnaLigneAffMvt.CodeQte.ColumnName);
      // Stays null when the code is empty, the lookup fails or it returns an empty id.
      anaLigneAffMvt.QteAnalytiqueId = null;

      if (!codeQte.IsNullOrEmpty())
      {
        var quantiteRes = fournisseur.DonnerQuantiteAnalytiqueId(dossierId, exerciceId, codeQte);

        if (quantiteRes.IsSuccess && !quantiteRes.Value.IsNullOrEmpty())
        {
          anaLigneAffMvt.QteAnalytiqueId = quantiteRes.Value;
        }
      }

      // The radical code and split are copied as read, without checking that they exist.
      anaLigneAffMvt.RadicalCodeActivite = new CodeActivite
      {
        Code = ligneAffMvt.Field<string>(echangeAnaLigneAffMvt.RadActivite.ColumnName),
        Decoupe = ligneAffMvt.Field<string>(echangeAnaLigneAffMvt.RadDecoupe.ColumnName),
      };
      // These columns are read as non-nullable types, so the row must hold values for them.
      anaLigneAffMvt.EstRepartitionProrata = ligneAffMvt.Field<bool>(echangeAnaLigneAffMvt.EstRepartitionProrata.ColumnName);
      anaLigneAffMvt.Pourcentage = ligneAffMvt.Field<decimal?>(echangeAnaLigneAffMvt.Prc.ColumnName);
      anaLigneAffMvt.Ordre = ligneAffMvt.Field<int>(echangeAnaLigneAffMvt.Ordre.ColumnName);

      return anaLigneAffMvt;
    }
  }
}
