/*
 * Performs the reverse of EcritureModeleVersEcriture, turning an existing entry into a new entry
 * model. Ids held by the entry are converted back into codes through the data provider. Each null
 * sub-object of the entry is skipped, so the matching model fields keep their defaults.
 */
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public static partial class EcritureModeleTransformation
    {


        /// <summary>
        /// Unlike the other direction, this builds a new model and leaves the entry untouched.
        /// Lookup messages are merged into the result rather than thrown.
        /// </summary>
        public static BusinessResult<EcritureModele> EcritureVersEcritureModele(Ecriture ecriture, IFournisseurDonneesEcritureModele fournisseurDonnees)
        {
            BusinessResult<EcritureModele> bResult = new BusinessResult<EcritureModele>();
            EcritureModele ecritureModele = new EcritureModele();

            // The model gets its own new id. That id is later passed to every converted movement,
            // which ties those movements to this model.
            ecritureModele.Id = Guid.NewGuid();
            ecritureModele.DossierId = ecriture.DossierId;
            if (ecriture.EcritureInfosComplementaire != null)
            {
                ecritureModele.MasqueSaisieEcriture = ecriture.EcritureInfosComplementaire.MasqueSaisieEcriture;
            }

            if (ecriture.EcritureInfosBase != null)
            {
                ecritureModele.DatePiece = ecriture.EcritureInfosBase.DatePiece;
                ecritureModele.Libelle = ecriture.EcritureInfosBase.Libelle;
                ecritureModele.MontantCredit = ecriture.EcritureInfosBase.MontantCredit;
                ecritureModele.MontantDebit = ecriture.EcritureInfosBase.MontantDebit;
                ecritureModele.NoPiece = ecriture.EcritureInfosBase.NoPiece;
                // The account is only looked up when the entry has a counterpart account id.
                // Otherwise CompteContrepartieCode stays unset.
                if (ecriture.EcritureInfosBase.CompteContrepartieId.HasValue)
                {
                    BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> businessResultCompte = fournisseurDonnees.DonnerCompteParId(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.CompteContrepartieId.Value, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.Base);
                    bResult.Merge(businessResultCompte);
                    if (businessResultCompte.IsSuccess && businessResultCompte.Value != null)
                    {
                        // The model stores the account number from CompteInfosBase, which
                        // EcritureModeleVersEcriture later resolves back with DonnerCompteParCode.
                        ecritureModele.CompteContrepartieCode = businessResultCompte.Value.CompteInfosBase.Compte;
                    }
                }

                // The journal is looked up unconditionally whenever base info exists. Its code is
                // copied only when the lookup returns a journal.
                BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> businessResultJournal = fournisseurDonnees.DonnerJournalParId(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.JournalId);
                bResult.Merge(businessResultJournal);
                if (bResult.IsSuccess && businessResultJournal.Value != null)
                {
                    ecritureModele.JournalCode = businessResultJournal.Value.Code;
                }
            }

            if (ecriture.EcritureInfosSaisie != null)
            {
                ecritureModele.NoFacture = ecriture.EcritureInfosSaisie.NoFacture;
                ecritureModele.TypeDocument = ecriture.EcritureInfosSaisie.TypeDocument;
            }

            // A null movement list becomes an empty list, so the model's list is never null after
            // this method.
            if (ecriture.ListeMouvement == null)
            {
                ecritureModele.ListeMouvementModele = new List<MouvementModele>();
            }
            else
            {
                BusinessResult<List<MouvementModele>> businessResultList = new BusinessResult<List<MouvementModele>>();
                List<MouvementModele> liste = new List<MouvementModele>();
                foreach (Mouvement mouvement in ecriture.ListeMouvement)
                {
                    // Passing ecritureModele.Id links each movement model to the new model rather
                    // than to the source entry.
                    BusinessResult<MouvementModele> businessResultMouvementModele = MouvementModeleTransformation.MouvementVersMouvementModele(ecritureModele.Id, mouvement, fournisseurDonnees);
                    liste.Add(businessResultMouvementModele.Value);
                    businessResultList.Merge(businessResultMouvementModele);
                }
                ecritureModele.ListeMouvementModele = liste ?? new List<MouvementModele>();
                bResult.Merge(businessResultList);
            }

            bResult.Value = ecritureModele;
            return bResult;
        }


    }
}
