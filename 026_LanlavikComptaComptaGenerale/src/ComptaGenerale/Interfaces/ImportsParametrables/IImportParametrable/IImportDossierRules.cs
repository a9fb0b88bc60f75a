/*
 * Declares the rule contract for an import dossier. It covers decoding raw bytes into text or
 * lines under an optional character set, and date and count checks that return BusinessResult. It
 * also covers operations that take stored and current ImportDossier instances, export of results
 * and anomalies to StringBuilder, and report building as TreatmentReport. Each method receives the
 * objects it works on as arguments, and the contract fixes no call order between them.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IImportParametrable
{
   public interface IImportDossierRules
   {
      /// <summary>
      /// jeuCaractere is nullable, so implementations must handle a call made with no character
      /// set.
      /// </summary>
      string ConvertirTableauOctetEnStringSelonJeuCarac(byte[] flux, TypeJeuCaractere? jeuCaractere);
      BusinessResult ControleCoherenceDates(DateTime dateDebut, DateTime dateFin);
      bool EstImportSupprimable(ImportDossier importDossier);
      BusinessResult VerifierNbImport(IList<ImportDossier> listImportDossier);
      /// <summary>
      /// dateCourante is passed in rather than read from the clock, so the reference time comes
      /// from the caller, here and in the next method.
      /// </summary>
      bool EstDateDemandeArretTraitSup10MinGenEcrEnCours(ImportDossier importDossier, DateTime dateCourante);
      bool EstDateDemandeArretTraitSup120MinTraitEnCours(ImportDossier importDossier, DateTime dateCourante);
      BusinessResult<bool> EstTraitementArretable(ImportDossier importDossierEnBase);
      /// <summary>
      /// Takes both the stored ImportDossier and the current one, plus the TypeInterface, so an
      /// update can draw on both copies.
      /// </summary>
      void ModifierEtatImport(ImportDossier importDossierEnBase, ImportDossier importDossierCourant,
                                     TypeInterface typeInterface);
      string CombinaisonActiviteDecoupte(string activite, string decoupe);
      void ModifierEtatImportEtDateArretTraitement(ImportDossier importDossier);
      void ModifierStatutImportDossier(ImportDossier importDossier);
      /// <summary>
      /// Takes the same byte content and optional character set as
      /// ConvertirTableauOctetEnStringSelonJeuCarac, plus nbLignes, and returns a list of strings
      /// instead of one string.
      /// </summary>
      List<string> DecouperEnLignes(byte[] flux, TypeJeuCaractere? jeuCaractere, int nbLignes);
      List<ImportLigneResultat> ConstruireListeImportDossierResultatJournal(List<ImportLigneInfoStructurees> listeLigne, List<InterfaceDossierColonne> listeColonne, InterfaceDossier interfaceDossier);
      List<ImportLigneResultat> ConstruireListeImportDossierResultatPlanCompt(List<ImportLigneInfoStructurees> listeLigne, List<InterfaceDossierColonne> listeColonne);
      List<ImportLigneResultat> ConstruireListeImportDossierResultatBalance(List<ImportLigneInfoStructurees> listeLigne
                                                                        , List<InterfaceDossierColonne> listeColonne);
      /// <summary>
      /// Returning a StringBuilder lets callers keep appending before calling ToString, and the
      /// same holds for the results export below.
      /// </summary>
      StringBuilder TransformerListeAnomalieEnCsv(List<ImportDossierLigneAnomalie> listeAnomalies);
      StringBuilder TransformerlisteResultatsEnCsv(List<ImportLigneResultat> listeResultats
                                                        , List<InterfaceDossierColonne> listeColonne);
      bool EstTraitementRelancable(ImportDossier importDossier);
      TreatmentReport GenererRapportTraitementCreationCompte(string libelleInterface
                                                            , string utilisateurCode
                                                            , string codeDossier
                                                            , BusinessResult<External.ComptaGenerale.Interfaces.ImportsParametrables.ImportComptesRetourV1> brImportCompteRetour
                                                            , ImportDossier importDossier);

      void AffichageLignesLiees(FiltreResultatTraitement filtreResultatTraitement, TypeInterface ipaTypeInterfaceId);
      bool EstGenerationAutomatiquePossible(InterfaceDossier interfaceDossier);
      /// <summary>
      /// The import loader is passed in as a delegate from ParamCollaboratif and
      /// NiveauContenuImportDossier to BusinessResult&lt;ImportDossier&gt;, so the caller supplies
      /// how an ImportDossier is loaded. The answer is a pair of booleans wrapped in a
      /// BusinessResult.
      /// </summary>
      BusinessResult<Tuple<bool, bool>> DeterminerSiLancementSynchrone(ParamCollaboratif paramCollaboratif
                                                                        , ImportDossierSynthese synthese
                                                                        , InterfaceDossier interfaceDossier
                                                                        , Func<ParamCollaboratif, NiveauContenuImportDossier, BusinessResult<ImportDossier>> chargerImportDossierParId);
      TreatmentReport GenererRapportErreurTraitement(string codeUtilisateur
                                                       , string codeDossier
                                                       , BusinessResult brTraitement
                                                       , ImportDossier importDossier
                                                       , InterfaceDossier interfaceDossier);
   }
}
