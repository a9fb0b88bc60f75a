/*
 * Migrates dictionary variables for a set of forms by serializing their identifiers with
 * SoapFormater and sending them, with an operation name, to a native receiver through the base
 * class, then returning the native string wrapped in a BusinessResult. Before sending, an optional
 * check reads CSV correspondence sheets from the MIGENFOR_TEMP folder under the program path. It
 * takes one column from each sheet, deduplicates the values and has IUtiliserDonneesService verify
 * them. Any violations become warnings, so the migration runs even when the check fails.
 * MigrerTypeDeFormeVersBramerio first loads the forms of one type for the current domain's
 * perimeter and then sends them through the checking overload.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lanlavik.CFGIP.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.IO;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Interop
{
  public class MigrateurDicosServiceInteropSender : CONativeObjectBase
  {
    private const string MIGRER_VARIABLES_DICO_VERS_BRAMERIO = "MIGRER_VARIABLES_DICO_VERS_BRAMERIO";
    /// <summary>
    /// Resolved once per process, so both the INI file and the CSV sheets are read from this same
    /// folder.
    /// </summary>
    private static readonly string _cheminCorrespondanceExe = Path.Combine (ApplicationHelper.ProgramPath, "MIGENFOR_TEMP");

    /// <summary>
    /// Used by ObtenirPerimetreId to obtain the PerimetreDataProvider.
    /// </summary>
    public ObjectContext Contexte { get; set; } = new ObjectContext ();

    public MigrateurDicosServiceInteropSender () : base ("TMigrateurDicosServiceInteropReceiver") { }

    public BusinessResult<string> MigrerVariablesDicoVersBramerio (IdentifiantFormeCollectionContainer identifiantForme)
    {
      // This overload always runs the syntax check before migrating.
      return MigrerVariablesDicoVersBramerio (identifiantForme, true);
    }

    public BusinessResult<string> MigrerVariablesDicoVersBramerio (IdentifiantFormeCollectionContainer identifiantForme, bool verifierSyntaxe)
    {
      BusinessResult<string> result = new BusinessResult<string> ();
      BusinessResult operationResult;
      string identiforListeJson = SoapFormater.Serialize (identifiantForme);

      if (verifierSyntaxe)
      {
        BusinessResult resultatVerification = VerifierSyntaxeDoneeParam ();

        if (resultatVerification.HasViolations ())
        {
          foreach (var erreur in resultatVerification.AllViolations ())
          {
            // Violations are downgraded to warnings, so the native call below still happens.
            result.AddWarning (erreur.ErrorKind, erreur.Message, erreur.Arguments);
          }
        }
      }
      // operationResult always carries the native outcome, and Value is assigned only on success
      // with a non-null string, otherwise it keeps its default.
      string resultat = base.ExecuteToNativeWorld (MIGRER_VARIABLES_DICO_VERS_BRAMERIO, identiforListeJson, out operationResult);
      result.Merge (operationResult);
      if (operationResult.IsSuccess && resultat != null)
      {
        result.Value = resultat;
      }
      return result;
    }

    /// <summary>
    /// Vérifie les correspondances de données paramétrés par rapport aux données connues du producteur
    /// </summary>
    private static BusinessResult VerifierSyntaxeDoneeParam ()
    {
      var positionDonneeParam = ObtenirPositionDonneeParam ();      
      var dossierCorrespondanceExe = new DirectoryInfo (_cheminCorrespondanceExe);
      var listeExpression = new List<string> ();
      foreach (var feuilleCorrespondance in dossierCorrespondanceExe.EnumerateFiles ("*.CSV"))
      {
        listeExpression.AddRange (ObtenirListeExpression (feuilleCorrespondance, positionDonneeParam));
      }
      // Each expression is verified once, e.g. three sheets that all contain "X" send a single
      // "X".
      listeExpression = listeExpression.Distinct ().ToList ();
      return ServiceProviderHelper<IUtiliserDonneesService>.Instance.VerifierListeExpression (listeExpression, true);
    }

    private static List<string> ObtenirListeExpression (FileInfo feuilleCorrespondance, int positionDonneeParam)
    {
      var listeExpressionLanlavik = new List<string> ();
      using (var readerCorrespondance = feuilleCorrespondance.OpenText ())
      {
        // The first line of each sheet is a header and is discarded.
        readerCorrespondance.ReadLine ();
        while (!readerCorrespondance.EndOfStream)
        {
          var ligne = readerCorrespondance.ReadLine ();
          // The INI position is 1-based, e.g. DonneeParametree=3 takes "c" from "a;b;c;d".
          string valeurParam = ligne.Split (new[]{';'}) [positionDonneeParam - 1];
          listeExpressionLanlavik.Add (valeurParam);
        }
      }
      return listeExpressionLanlavik;
    }

    private static int ObtenirPositionDonneeParam ()
    {
      // Stays 0 when no DonneeParametree entry is read.
      int positionDonneeParam = 0;
      using (IniReader reader = new IniReader (Path.Combine (_cheminCorrespondanceExe, "Parametrage.ini")))
      {
        while (reader.Read ())
        {
          if (reader.Name.Equals ("DonneeParametree"))
          {
            // The loop keeps reading, so the last matching entry wins.
            positionDonneeParam = int.Parse (reader.Value);
          }
        }
      }
      return positionDonneeParam;
    }

    /// <summary>
    /// Migre les formes de type "pour état" ou "pour graphique" en fonction du <paramref name="typeForme"/>
    /// </summary>
    public BusinessResult<string> MigrerTypeDeFormeVersBramerio (TypeForme typeForme)
    {
      var result = new BusinessResult<string> ();
      IdentifiantFormeCollectionContainer identifiantForme = new IdentifiantFormeCollectionContainer ();
      var listeFormeAMigrer = new List<IdentifiantFormeInterop> ();
      var bResultForme = ObtenirListeForme (typeForme);
      result.Merge (bResultForme);
      // When loading fails, the error is kept in result and an empty identifier list is still sent
      // for migration.
      if (bResultForme.IsSuccess && bResultForme.Value != null)
      {
        foreach (var forme in bResultForme.Value)
        {
          // The enum is cast to its integer value for the interop payload.
          listeFormeAMigrer.Add (new IdentifiantFormeInterop {Code = forme.Code, TypeFormeId = (int)forme.TypeForme, PerimetreId = forme.PerimetreId});
        }
      }
      identifiantForme.Items = listeFormeAMigrer;
      var resultatMigration = MigrerVariablesDicoVersBramerio (identifiantForme);
      result.Merge (resultatMigration);
      // The messages are already merged, so only the string still has to be copied.
      result.Value = resultatMigration.Value;
      return result;
    }

    private BusinessResult<List<ParamForme>> ObtenirListeForme (TypeForme typeForme)
    {
      var result = new BusinessResult<List<ParamForme>> ();
      var perimetreId = ObtenirPerimetreId ();
      result.Merge (perimetreId);
      if (perimetreId.IsSuccess)
      {
        var id = perimetreId.Value.Id;
        // On success, result is replaced by the service's result, so the perimeter lookup's merged
        // messages are not carried into it.
        result = ServiceProviderHelper<IGEFormeService>.Instance.ChargerListeGEParamForme (new FiltreParamForme { Perimetre = id, TypeForme = typeForme });
      }
      return result;
    }

    private BusinessResult<Perimetre> ObtenirPerimetreId ()
    {
      // The perimeter is resolved from the domain of the current client context.
      return Contexte
            .InstanceFor<PerimetreDataProvider> (PerimetreDataProvider.DefaultDescription)
            .DonnerPerimetreParDomaineId (ClientContext.Current.DomainId);
    }
  }
}
