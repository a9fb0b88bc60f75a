#region Usings

using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System.Collections.Generic;
using Lanlavik.Compta.Common;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules
{
    /// <summary>
    /// Builds display lines from stored balances. Account details come from the current year, or
    /// else from the import year.
    /// </summary>
    public static class SaisieBalanceUITransformation
    {        
        /// <summary>
        /// Transformation de l'objet balance en un objet ligne balance UI
        /// </summary>
        public static BusinessResult<LigneBalanceUI> BalanceVersLigneBalanceUI(Balance balance, CompteDataProvider compteDataProvider, System.Guid dossierId, System.Guid exerciceId, System.Guid exerciceIdImport)
        {
            BusinessResult<LigneBalanceUI> monRes = new BusinessResult<LigneBalanceUI>();

            // La ligne n'est créée que si le compte est trouvé dans l'un des deux exercices ; sinon
            // Value reste null et une erreur est ajoutée.
            BusinessResult<Compte> compteRes = compteDataProvider.ChargerCompteParId(dossierId, exerciceId, balance.CompteId);
            monRes.Merge(compteRes);
            if (compteRes.IsSuccess)
            {
                // The import year is tried only when the first lookup succeeded but found no
                // account. A failed lookup is not retried.
                if (compteRes.Value == null && !Lanlavik.GuidHelper.IsNullOrEmpty(exerciceIdImport))
                {
                    compteRes = compteDataProvider.ChargerCompteParId(dossierId, exerciceIdImport, balance.CompteId);
                    monRes.Merge(compteRes);
                }

                // Checks the second lookup too. Fields are copied only when one of the lookups
                // produced an account.
                if (compteRes.IsSuccess && compteRes.Value != null)
                {
                    monRes.Value = new LigneBalanceUI();
                    monRes.Value.CumulCredit = balance.CumulCredit;
                    monRes.Value.CumulDebit = balance.CumulDebit;
                    monRes.Value.LibelleCompte = compteRes.Value.CompteInfosExercice.Libelle;
                    monRes.Value.NumeroCompte = compteRes.Value.CompteInfosBase.Compte;
                    monRes.Value.CompteId = compteRes.Value.Id;
                    // Credit and debit quantities are added, not netted. For example, 3 on credit
                    // and 2 on debit give 5.
                    monRes.Value.Quantite1 = balance.CumulQte1Credit + balance.CumulQte1Debit;
                    monRes.Value.Quantite2 = balance.CumulQte2Credit + balance.CumulQte2Debit;
                    monRes.Value.ClasseEcriId = balance.ClasseEcriId;
                }
                else if (compteRes.IsSuccess)
                {
                    monRes.AddError(BusinessErrorKindsCompta.Comptes.CompteInexistant, "Common.Comptes.Erreurs.CompteInexistant");
                }
            }

            return monRes;
        }

        /// <summary>
        /// Transformation d'une liste de balances en liste de lignes balance UI
        /// </summary>
        public static BusinessResult<List<LigneBalanceUI>> ListeBalanceVersListeLigneBalanceUI(List<Balance> listeBalance, CompteDataProvider compteDataProvider, System.Guid dossierId, System.Guid exerciceId, System.Guid exerciceIdImport, ClasseEcriture classeEcriId)
        {
            BusinessResult<List<LigneBalanceUI>> monRes = new BusinessResult<List<LigneBalanceUI>>();

            monRes.Value = new List<LigneBalanceUI>();          
			BusinessResult<LigneBalanceUI> ligneBalanceUIRes;
            Dictionary<System.Guid, LigneBalanceUI> dicoRegroupeurComptes = new Dictionary<System.Guid, LigneBalanceUI>(); // Dico utilisé pour regrouper les comptes identiques dans le cas de la classe d'écriture Saisie
            foreach (Balance ligneBalance in listeBalance)
            {
                ligneBalanceUIRes = SaisieBalanceUITransformation.BalanceVersLigneBalanceUI(ligneBalance, compteDataProvider, dossierId, exerciceId, exerciceIdImport);
                monRes.Merge(ligneBalanceUIRes);
                if (!ligneBalanceUIRes.IsSuccess || ligneBalanceUIRes.Value == null)
                {
                    // Processing stops at the first failed line. Lines already built stay in the
                    // list, and the errors from every call are returned through Merge.
                    break;
                }
                else
                {
                    // Only the Saisie class merges lines by account. Order follows the first time
                    // each account appears.
                    if (classeEcriId == ClasseEcriture.Saisie)
                    {
                        // On regroupe les comptes identiques même s'ils sont présents dans des exercices différents
                        // Par exemple:
                        //     pour le compte 401000, cumul débit exerciceId = 200 et cumul débit exerciceIdImport = 300
                        //     dans ce cas là on regroupe ces 2 lignes dans une seule pour avoir un cumul débit = 500
                        if (!dicoRegroupeurComptes.ContainsKey(ligneBalanceUIRes.Value.CompteId))
                        {
                            dicoRegroupeurComptes.Add(ligneBalanceUIRes.Value.CompteId, ligneBalanceUIRes.Value);
                            // The same object is stored in the dictionary and in the result list,
                            // so later totals added through the dictionary entry also change the
                            // line already in the list.
                            monRes.Value.Add(ligneBalanceUIRes.Value);
                        }
                        else
                        {
                            LigneBalanceUI ligneBalanceUIDejaPresente = dicoRegroupeurComptes[ligneBalanceUIRes.Value.CompteId];
                            ligneBalanceUIDejaPresente.CumulCredit = ligneBalanceUIDejaPresente.CumulCredit + ligneBalanceUIRes.Value.CumulCredit;
                            ligneBalanceUIDejaPresente.CumulDebit = ligneBalanceUIDejaPresente.CumulDebit + ligneBalanceUIRes.Value.CumulDebit;
                            ligneBalanceUIDejaPresente.Quantite1 = ligneBalanceUIDejaPresente.Quantite1 + ligneBalanceUIRes.Value.Quantite1;
                            ligneBalanceUIDejaPresente.Quantite2 = ligneBalanceUIDejaPresente.Quantite2 + ligneBalanceUIRes.Value.Quantite2;
                        }
                    }
                    else
                    {
                        // For other classes, each balance keeps its own line, even when the
                        // account repeats.
                        monRes.Value.Add(ligneBalanceUIRes.Value);
                    }
                }
            }

            return monRes;
        }
    }
}
