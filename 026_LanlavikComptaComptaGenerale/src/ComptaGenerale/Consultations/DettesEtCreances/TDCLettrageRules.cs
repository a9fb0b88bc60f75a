/*
 * Helpers for manual lettering from the debts and credits view. Two checks scan movements and
 * return a BusinessResult holding at most one error, because each stops at its first hit.
 * AlimenterNumeroFacture chooses the invoice number for the new lettering.
 * AjouterListeMouvementDansNouveauLettrage creates the lettering from the first movement and adds
 * the others in list order, taking each movement's entry from a dictionary keyed by movement id.
 * ModifierEcrOdEcart then attaches the gap entry and marks the lettering as complete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances;

public static class TDCLettrageRules
{
    #region Public methods

    /// <summary>
    /// An empty list returns a result with no error; the loop stops at the first foreign-currency
    /// movement.
    /// </summary>
    public static BusinessResult ControlerMouvementDevise(List<Mouvement> listeMouvement)
    {
        BusinessResult result = new BusinessResult();
        foreach (Mouvement mvt in listeMouvement)
        {
            // Only the currency fields are copied, since they are all EstMvtEnDevise is given to
            // test.
            TDCMouvement mouvement = new TDCMouvement {
                MontantCreditDevise = mvt.MvtInfosComplementaire.MontantCreditDevise,
                MontantDebitDevise = mvt.MvtInfosComplementaire.MontantDebitDevise,
                TauxChange = mvt.MvtInfosComplementaire.TauxChange
            };
            if (TDCEcheanceRules.EstMvtEnDevise(mouvement))
            {
                result.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.TDCErrors.ErrLEttrageMvtDevise");
                break;
            }
        }
        return result;
    }

    public static BusinessResult VerifierClotureProvisoireExo(List<Mouvement> listeMvt, List<Exercice> listeExo)
    {
        BusinessResult result = new BusinessResult();

        foreach (Mouvement mouvement in listeMvt)
        {
            // First throws InvalidOperationException if a movement's ExerciceId is missing from
            // listeExo, so every year referenced by the movements must be supplied.
            if (listeExo.First(p => p.Id.Equals(mouvement.MvtInfosBase.ExerciceId)).EstClosProvisoire)
            {
                result.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.TDCErrors.ErrLEttrMvtANouveau");
                break;
            }
        }
        return result;
    }

    public static void AlimenterNumeroFacture(List<Ecriture> listeEcriture, TDCParamCreationLettrage paramCreationLettrage)
    {
        // The number is kept only if every non-empty invoice number agrees, and empty ones are
        // ignored. For example, "F1", "", "F1" gives "F1", while "F1", "F2", "F1" gives "" because
        // unique turns false and blocks any later match.
        string noFacture = string.Empty;
        bool unique = true;
        foreach (Ecriture ecriture in listeEcriture)
        {
            if (!string.IsNullOrEmpty(ecriture.EcritureInfosSaisie.NoFacture) && unique)
            {
                if (string.IsNullOrEmpty(noFacture))
                {
                    noFacture = ecriture.EcritureInfosSaisie.NoFacture;
                }
                else
                {
                    // string.Equals here is ordinal and case-sensitive, so "f1" and "F1" count as
                    // different.
                    if (!string.Equals(noFacture, ecriture.EcritureInfosSaisie.NoFacture))
                    {
                        unique = false;
                        noFacture = "";
                    }
                }
            }
        }
        paramCreationLettrage.NoFacture = noFacture;
    }

    public static LettrageManuel? AjouterListeMouvementDansNouveauLettrage(List<Mouvement> listeMouvement, Dictionary<Guid, Ecriture> listeEcritureMouvementALettrer, TDCParamCreationLettrage paramCreationLettrage, string collaborateur)
    {
        LettrageManuel? lettrageManuel = null;
        // A null or empty list creates nothing and returns null.
        if (!listeMouvement.IsNullOrEmpty())
        {
            // l'ordre des mouvements doit être le même que pour le tiers, l'ordre est donnée par la collectioninputpullparameters qui est trié comme il faut.
            for (int i = 0; i < listeMouvement.Count; i++)
            {
                Mouvement mouvement = listeMouvement[i];
                // The first movement creates the lettering and every later one is added to it. The
                // indexer throws KeyNotFoundException if a movement id has no entry, and
                // DatePiece.Value throws if the piece date is unset.
                if (i == 0)
                {
                    Ecriture ecriture = listeEcritureMouvementALettrer[mouvement.Id];
                    lettrageManuel = LettrageManuelRules.CreerNouveauLettrage(mouvement.DossierId, paramCreationLettrage.ExerciceId,
                                                                              mouvement.Id, paramCreationLettrage.CompteId, paramCreationLettrage.CodeLettrage,
                                                                              collaborateur, ecriture.EcritureInfosBase.DatePiece.Value, CalculerSolde(mouvement),
                                                                              ecriture.EcritureInfosComplementaire.DateDerniereModif);
                }
                else
                {
                    Ecriture ecriture = listeEcritureMouvementALettrer[mouvement.Id];
                    LettrageManuelRules.AjouterMvtLettrage(lettrageManuel, mouvement.Id, ecriture.EcritureInfosBase.DatePiece.Value,
                                                           CalculerSolde(mouvement), ecriture.EcritureInfosComplementaire.DateDerniereModif);
                }
            }
        }
        return lettrageManuel;
    }

    public static void ModifierEcrOdEcart(Ecriture ecritureEcart, LettrageManuel lettrageManuel, string commentaireEcriture, List<TDCMouvementLettrage> listeMouvementEcrEcart)
    {
        // A null comment is stored as an empty string.
        ecritureEcart.EcritureCommentaire = new EcritureCommentaire { Commentaire = commentaireEcriture ?? "" };
        if (listeMouvementEcrEcart.IsNotNullOrEmpty())
        {
            foreach (Mouvement mvt in ecritureEcart.ListeMouvement)
            {
                // Only the first line matching the movement's account is used; movements with no
                // match keep their label.
                TDCMouvementLettrage? mouvementLettrage = listeMouvementEcrEcart.FirstOrDefault(p => p.IdCompte.Equals(mvt.MvtInfosBase.CompteId));
                if (mouvementLettrage != default)
                {
                    mvt.MvtInfosSaisie.Libelle = mouvementLettrage.LibelleMouvement;
                }
            }
        }

        // Any gap entries already on the lettering are replaced by this single entry.
        lettrageManuel.ListeEcritureEcart = new List<Ecriture>() {ecritureEcart};
        lettrageManuel.Lettrage.EstPartiel = false;
    }
    #endregion

    #region Privates Methods

    /// <summary>
    /// The signed balance is debit minus credit, e.g. 120 debit and 20 credit give 100.
    /// </summary>
    private static decimal? CalculerSolde(Mouvement mouvement)
    {
        return DecimalHelper.Subtract(mouvement.MvtInfosBase.MontantDebit, mouvement.MvtInfosBase.MontantCredit);
    }
    #endregion
}
