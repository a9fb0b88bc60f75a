/*
 * Turns an entry model into a real accounting entry by filling a caller-supplied Ecriture in place
 * and reporting problems through a BusinessResult instead of exceptions. The single method copies
 * the model's scalar fields into three sub-objects of the entry, creating any that are missing. It
 * then resolves the model's counterpart account code and journal code to ids through the data
 * provider. Finally it hands each movement model to MouvementModeleTransformation with the same
 * provider and settings. Every lookup result is merged into the returned result, so its messages
 * reach the caller.
 */
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public static partial class EcritureModeleTransformation
    {


        /// <summary>
        /// Mutates and returns the passed ecriture itself rather than a copy. A failed account or
        /// journal lookup adds a warning but does not stop the conversion, so the caller always
        /// gets an entry back.
        /// </summary>
        public static BusinessResult<Ecriture> EcritureModeleVersEcriture(EcritureModele ecritureModele, Ecriture ecriture, IFournisseurDonneesEcritureModele fournisseurDonnees, short tailleNoCompte, bool depuisEtalon)
        {
            BusinessResult<Ecriture> bResult = new BusinessResult<Ecriture>();

            if (ecriture.EcritureInfosComplementaire == null)
            {
                ecriture.EcritureInfosComplementaire = new EcritureInfosComplementaire();
            }
            // A fresh Guid is assigned even when the sub-object already existed, so any earlier id
            // on it is replaced.
            ecriture.EcritureInfosComplementaire.Id = Guid.NewGuid();
            ecriture.EcritureInfosComplementaire.MasqueSaisieEcriture = ecritureModele.MasqueSaisieEcriture;

            if (ecriture.EcritureInfosBase == null)
            {
                ecriture.EcritureInfosBase = new EcritureInfosBase();
            }
            ecriture.EcritureInfosBase.Id = Guid.NewGuid();
            ecriture.EcritureInfosBase.MontantDebit = ecritureModele.MontantDebit;
            ecriture.EcritureInfosBase.MontantCredit = ecritureModele.MontantCredit;
            ecriture.EcritureInfosBase.Libelle = ecritureModele.Libelle;
            ecriture.EcritureInfosBase.NoPiece = ecritureModele.NoPiece;
            ecriture.EcritureInfosBase.DatePiece = ecritureModele.DatePiece;

            if (ecriture.EcritureInfosSaisie == null)
            {
                ecriture.EcritureInfosSaisie = new EcritureInfosSaisie();
            }
            ecriture.EcritureInfosSaisie.Id = Guid.NewGuid();
            ecriture.EcritureInfosSaisie.NoFacture = ecritureModele.NoFacture;
            ecriture.EcritureInfosSaisie.TypeDocument = ecritureModele.TypeDocument;


            // The lookup only runs when the model names a code. With no code, CompteContrepartieId
            // keeps whatever value the entry already had.
            if (!ecritureModele.CompteContrepartieCode.IsNullOrEmpty())
            {
                // The dossier and exercice ids come from the target entry, not from the model,
                // because the copy above does not touch them.
                BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> businessResultCompte = fournisseurDonnees.DonnerCompteParCode(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecritureModele.CompteContrepartieCode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.Base, tailleNoCompte, depuisEtalon);
                bResult.Merge(businessResultCompte);
                // A successful result with a null value counts as "not found" and takes the
                // warning branch. The code is passed as the message parameter.
                if (businessResultCompte.IsSuccess && businessResultCompte.Value != null)
                {
                    ecriture.EcritureInfosBase.CompteContrepartieId = businessResultCompte.Value.Id;
                }
                else
                {
                    // compte ni correct ni crée (suite à un pb d'interface ou de droits)
                    bResult.AddWarning(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Ecriture.ModeleEcriParamsIncorrects, "ComptaGenerale.Ecritures.ModelesEcritureErrors.CompteNecessaire", ecritureModele.CompteContrepartieCode);
                }
            }

            // Same pattern as the account: the lookup and the warning only happen when the model
            // has a journal code.
            if (!ecritureModele.JournalCode.IsNullOrEmpty())
            {
                BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> businessResultJournal = fournisseurDonnees.DonnerJournalParCode(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecritureModele.JournalCode, tailleNoCompte, depuisEtalon);
                bResult.Merge(businessResultJournal);
                if (businessResultJournal.IsSuccess && businessResultJournal.Value != null)
                {
                    ecriture.EcritureInfosBase.JournalId = businessResultJournal.Value.Id;
                }
                else
                {
                    // journal ni correct ni crée (erreur interne de création de journal ou de droits administrateur)
                    bResult.AddWarning(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Ecriture.ModeleEcriParamsIncorrects, "ComptaGenerale.Ecritures.ModelesEcritureErrors.JournalNecessaire", ecritureModele.JournalCode);
                }
            }

            // This writes an empty list back onto the model itself, so a null list on the input is
            // changed by this call.
            if (ecritureModele.ListeMouvementModele == null)
            {
                ecritureModele.ListeMouvementModele = new List<MouvementModele>();
            }

            BusinessResult<List<Mouvement>> bListeMouvement = new BusinessResult<List<Mouvement>>();
            List<Mouvement> liste = new List<Mouvement>();
            // The movements are rebuilt from scratch in model order, and any movements already on
            // the entry are discarded. With an empty model list, the entry ends up with an empty
            // list.
            foreach (MouvementModele mouvement in ecritureModele.ListeMouvementModele)
            {
                BusinessResult<Mouvement> bMouvement = MouvementModeleTransformation.MouvementModeleVersMouvement(mouvement, ecriture, fournisseurDonnees, tailleNoCompte, depuisEtalon);
                // The value is added whatever the sub-result says, so the entry keeps one movement
                // per movement model.
                liste.Add(bMouvement.Value);
                bListeMouvement.Merge(bMouvement);
            }
            ecriture.ListeMouvement = liste;
            bResult.Merge(bListeMouvement);

            bResult.Value = ecriture;
            return bResult;
        }


    }
}
