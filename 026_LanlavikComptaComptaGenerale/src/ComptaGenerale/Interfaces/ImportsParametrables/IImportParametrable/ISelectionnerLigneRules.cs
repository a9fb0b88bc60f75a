/*
 * Declares the rule contract that turns raw import content into structured lines. It decodes bytes
 * or a Stream into text under a TypeJeuCaractere, splits text by configured line separators, and
 * computes the start and end of the kept line range. It also tests a line against
 * IgnorerLigneSelonRadical entries, assigns segments and columns to each ImportLigne, and checks
 * mandatory columns and counterpart settings. SegmentationFichierImport takes the already split
 * lines and returns them as a List<ImportLigneInfoStructurees> inside a BusinessResult.
 */
using System.Collections.Generic;
using System.IO;

using Lanlavik.Data;
using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables;
using External = Lanlavik.Compta.External.ComptaGenerale.Interfaces;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IImportParametrable
{
   public interface ISelectionnerLigneRules
   {
      External.ComptaGenerale.Interfaces.ImportsParametrables.CompteAControlerV1 CreerEntiteCompteAControler(ImportLigneInfoStructurees ligne);
      /// <summary>
      /// The ParamConstituerEtControlerEcriture type also goes to ControlesCommunsLigneParLigne and
      /// StockeLesComptePourFaireAppelAuServiceDeControleDesComptes, so one instance can be passed
      /// through both segmentation and entry checks.
      /// </summary>
      BusinessResult<List<ImportLigneInfoStructurees>> SegmentationFichierImport(InterfaceDossier interfaceDossier
                                                                                    , List<string> listeLignes
                                                                                    , ImportDossier importDossier
                                                                                    , bool estDecoupeRecuperee
                                                                                    , ParamConstituerEtControlerEcriture paramConstituerEtControlerEcr
                                                                                    , List<TypeCol> listeTypeColonne);
      /// <summary>
      /// estPressePapier is a nullable bool, giving three cases (true, false, null) that
      /// implementations must tell apart.
      /// </summary>
      string ConvertirCaracteresDonnees(byte[] contenu, TypeJeuCaractere typeJeuCaractere, bool? estPressePapier);
      /// <summary>
      /// Receives the line's segmentAssocie together with the full listeSegment, so the
      /// implementation can see every segment and not only the matched one.
      /// </summary>
      BusinessResult<ImportLigneInfoStructurees> RattacherLigneDetailALigneMaitre(Collaboratif.Segment segmentAssocie
                                                                                       , ImportLigne importLigne
                                                                                       , List<Collaboratif.Segment> listeSegment
                                                                                       , InterfaceDossier interfaceDossier
                                                                                       , ImportDossier importDossier
                                                                                       , List<TypeCol> listeTypeColonne);
      bool AttribuerSegment(Collaboratif.Segment segment, StructureFichier structureFichier, ImportLigne importLigne);
      BusinessResult<ImportLigneInfoStructurees> IdentifierEtAttribuerColonnesALigneDetail(InterfaceDossier interfaceDossier
                                                                                              , ImportLigne importLigne
                                                                                              , Collaboratif.Segment segmentAssocie
                                                                                              , bool estFichierSegmente
                                                                                              , List<Collaboratif.Segment> listeSegment
                                                                                              , ImportDossier importDossier
                                                                                              , List<TypeCol> listeTypeColonne);
      /// <summary>
      /// The start position is nullable, so a missing setting must still map to some start index.
      /// </summary>
      int ObtenirLigneDebut(int? ignorerLignePositionDebut);
      /// <summary>
      /// Unlike ObtenirLigneDebut, it also takes tailleListeLignes, so the end index can be bounded
      /// by the actual list size.
      /// </summary>
      int ObtenirLigneFin(int? ignorerLignePositionFin, int tailleListeLignes);
      bool CommenceParRadical(string ligne, List<Collaboratif.IgnorerLigneSelonRadical> radicaux);
      BusinessResult VerifierColonnesObligatoires(InterfaceDossier interfaceDossier, List<TypeCol> listeTypeColonne);
      BusinessResult VerfierCptContrePartie(InterfaceDossier interfaceDossier);
      List<string> SeparerLignes(string contenu, List<Collaboratif.SeparateurLigne> listeSeparateurParametrage);
      List<List<string>> ChargerListeDonneePretraiteSegmente(List<string> listeLigne, InterfaceDossier interfaceDossier);
      string ConvertirStreamToString(Stream stream, TypeJeuCaractere typeJeuCaractere, bool? estPressePapier);
      /// <summary>
      /// The byte overload needs estPressePapier for decoding, while the string overload below
      /// takes text that is already decoded and so has no such flag.
      /// </summary>
      IEnumerable<string> ObtenirNPremieresLignesFormatees(byte[] contenu, InterfaceDossier interfaceDossier, int nbLignes, bool? estPressePapier);
      IEnumerable<string> ObtenirNPremieresLignesFormatees(string chaineFichier, InterfaceDossier interfaceDossier, int nbLignes);
      /// <summary>
      /// Takes the Collaboratif.InterfaceParametrage rather than the InterfaceDossier used by the
      /// line-reading overloads above, and returns an int estimate.
      /// </summary>
      int EstimerNombreLignes(string chaineFichier, Collaboratif.InterfaceParametrage interfaceParametrage);

      void StockeLesComptePourFaireAppelAuServiceDeControleDesComptes(ImportLigneInfoStructurees ligne,
                                                                     ParamConstituerEtControlerEcriture paramConstituerEtControlerEcriture);
   }
}
