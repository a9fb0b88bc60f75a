/*
 * Declares the rule contract for checking one accounting entry during a parameterised import.
 * Every operation takes the entry's lines as a List<ImportLigneInfoStructurees>, and most also
 * take the List<TypeCol> column types. CreeParamEtatCreationCompte returns a
 * ParamDonnerEtatControleCompteV1, and the other five methods return nothing.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IImportParametrable
{
   public interface IControlerEcritureComptableRules
   {
      void GenerationLigneContrepartie(List<ImportLigneInfoStructurees> listeLigneMemeEcriture, List<TypeRupture> listeRupture,
                                               IList<JournalIpaV1> listeJournalDossier, bool estCptContrepartieJournal,
                                               string cptContrepartieInterface, string cptContrepartieInterfaceDossier,
                                               int tailleCompteDossier);

      /// <summary>
      /// PeriodeV1 is qualified as External.Periodes, which resolves through the enclosing
      /// Lanlavik.Compta namespace to Lanlavik.Compta.External.Periodes.
      /// </summary>
      void ControlerDatePiece(List<ImportLigneInfoStructurees> listeLigneMemeEcriture, JournalIpaV1 journalEcriture,
                              List<External.Periodes.PeriodeV1> listePeriode, List<TypeCol> listeTypeColonne);

      void ControlesCommunsLigneParLigne(List<ImportLigneInfoStructurees> listeLigneMemeEcriture, InterfaceDossier interfaceDossier,
                                                 bool estCreeJournaux, ParamConstituerEtControlerEcriture paramConstituerEtControlerEcriture,
                                                 List<EtatControleCompteV1> listeEtatControleCompte, List<TypeCol> listeTypeColonne);

      /// <summary>
      /// Takes the same lines, account-control states and column types as
      /// ControlesCommunsLigneParLigne, but without the InterfaceDossier, the estCreeJournaux flag
      /// and the ParamConstituerEtControlerEcriture.
      /// </summary>
      void ControlesCommunsLigneParLigneBase(List<ImportLigneInfoStructurees> listeLigneMemeEcriture,
                                                     List<EtatControleCompteV1> listeEtatControleCompte,
                                                     List<TypeCol> listeTypeColonne);

      /// <summary>
      /// dossierId is nullable and exerciceId is not, so callers must always supply an exercise but
      /// may leave the dossier unset.
      /// </summary>
      ParamDonnerEtatControleCompteV1 CreeParamEtatCreationCompte(List<ImportLigneInfoStructurees> listeLigne,
                                                                   int tailleCompteDossier,
                                                                   Guid? dossierId,
                                                                   Guid exerciceId);

      void ControlerCorrespondanceJournal(List<ImportLigneInfoStructurees> listeLigne, List<TypeCol> listeTypeColonne);
   }
}
