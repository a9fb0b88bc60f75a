/*
 * Builds one VAT control line per account and checks whether the account's balance after the VAT
 * regularization entry matches a theoretical balance. The constructor only stores its inputs.
 * CalculerDeclarationTVAControleSolde then runs a fixed chain of private steps for each account,
 * and these steps share the current account and the current line through two fields. The order of
 * the steps matters: declared VAT is summed before movements are read, because the before/after
 * balances use MontantTvaDeclare, and the theoretical balance is computed before the gap.
 * Afterwards, all-zero lines are dropped and amounts are rounded, and static helpers total single
 * columns of the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// An instance keeps state between calls: the result list is created once in the constructor,
    /// so a second call to CalculerDeclarationTVAControleSolde appends to the same list.
    /// </summary>
    public class RapprochementTVARules
    {
        #region Membres privés

        private DeclarationTVA _declarationTVA;

        private decimal _seuilMontant;

        private List<ResultatCalculCptBalance> _listResultatCalculCptBalance;

        private List<Compte> _listCompte;

        /// <summary>
        /// Keyed by account id; index 0 of each array is passed as the credit amount and index 1 as
        /// the debit amount, so every array must hold at least two values.
        /// </summary>
        private Dictionary<Guid, decimal[]> _listSoldeNonPointe;

        /// <summary>
        /// Accounts inside this interval are signed debit minus credit; all other accounts are
        /// signed credit minus debit.
        /// </summary>
        private IntervalleCompte _intervalle71;

        /// <summary>
        /// Set at the start of each loop pass and read by every calculation step, including the
        /// sign choice in CalculerSoldeMontant.
        /// </summary>
        private Compte _compteEnCoursDeTraitement;

        /// <summary>
        /// The line being filled for the current account; each step adds to or overwrites its
        /// nullable amounts.
        /// </summary>
        private DeclarationTVAControleSolde _declarationTVAControleSoldeEnCours;

        private List<DeclarationTVAControleSolde> _listDeclarationTVAControleSolde;

        private List<TVA> _listTVA;

        private Guid _exerciceId;

        #endregion

        #region Constructeur

        public RapprochementTVARules(DeclarationTVA declarationTVA, decimal seuilMontant,
            List<ResultatCalculCptBalance> listResultatCalculCptBalance, List<Compte> listCompte,
            Dictionary<Guid, decimal[]> listSoldeNonPointe, IntervalleCompte intervalle71, List<TVA> listTVA, Guid exerciceId)
        {

            _declarationTVA = declarationTVA;
            _seuilMontant = seuilMontant;
            _listResultatCalculCptBalance = listResultatCalculCptBalance;
            _listCompte = listCompte;
            _listSoldeNonPointe = listSoldeNonPointe;
            _intervalle71 = intervalle71;
            _listTVA = listTVA;
            _exerciceId = exerciceId;


            _listDeclarationTVAControleSolde = new List<DeclarationTVAControleSolde>();
        }

        #endregion

        #region CalculerDeclarationTVAControleSolde
        /// <summary>
        /// nbDecimales is used only for the final rounding, after every line has been computed at
        /// full precision.
        /// </summary>
        public List<DeclarationTVAControleSolde> CalculerDeclarationTVAControleSolde(int nbDecimales)
        {
            foreach (Compte cpt in _listCompte)
            {
                _compteEnCoursDeTraitement = cpt;
                _declarationTVAControleSoldeEnCours = new DeclarationTVAControleSolde()
                {
                    CompteId = cpt.Id
                };

                // Must come first: it fills MontantTvaDeclare, MontantNonRegle and
                // MontantTvaExclu, which the following steps read.
                CalculerSoldeDepuisDeclarationTVA();
                CalculerSoldeDepuisMouvements();
                CalculerSoldeNonPointe();
                CalculerSoldeTheorique();
                CalculerEcart();

                // Compares the after-regularization balance with the theoretical balance against
                // the amount threshold; the other criteria are passed as null.
                _declarationTVAControleSoldeEnCours.EstEcartSignificatif =
                    CalculDeclarationTVARules.EstEcartSignificatif(_declarationTVAControleSoldeEnCours.SoldeApresODTva, _declarationTVAControleSoldeEnCours.SoldeTheorique, null, null, _seuilMontant, null);

                _listDeclarationTVAControleSolde.Add(_declarationTVAControleSoldeEnCours);
            }

            // Runs once after the loop, so filtering and rounding apply to the whole list.
            SupprimerLignesListeDeclarationTVACOntroleSolde(nbDecimales);

            return _listDeclarationTVAControleSolde;
        }


        /// <summary>
        /// Example: credit 100 and debit 30 give 70 for an account outside _intervalle71 and -70
        /// for one inside it.
        /// </summary>
        private decimal CalculerSoldeMontant(decimal montantCredit, decimal montantDebit)
        {

            if (!IntervalleRules.EstDansIntervalle(_compteEnCoursDeTraitement, _intervalle71))
            {
                return montantCredit - montantDebit;
            }
            else
            {
                return montantDebit - montantCredit;
            }
        }

        private void CalculerSoldeDepuisMouvements()
        {

            //on calcul pour chaque compte le solde disponible
            //mais sas les ODTVA
            if (_listResultatCalculCptBalance != null)
            {

                // Takes the first balance result for the account; if none is found, the
                // before/after balances stay null.
                ResultatCalculCptBalance resultatCurrenCpt = _listResultatCalculCptBalance.Find(result => result.CompteId.IsEqual(_compteEnCoursDeTraitement.Id));

                if (resultatCurrenCpt != null)
                {
                    decimal solde = 0;

                    // A zero balance skips the signing and leaves solde at 0.
                    if (resultatCurrenCpt.SoldeMontant != 0)
                    {
                        // TypeSoldeMontant decides which side receives the amount; any other type
                        // puts zero on both sides.
                        solde = CalculerSoldeMontant(resultatCurrenCpt.TypeSoldeMontant == TypeSoldeAttendu.Credit ? resultatCurrenCpt.SoldeMontant : 0,
                                                     resultatCurrenCpt.TypeSoldeMontant == TypeSoldeAttendu.Debit ? resultatCurrenCpt.SoldeMontant : 0);
                    }

                    // With a regularization entry, the movements already include it, so the before
                    // balance is rebuilt by adding declared VAT. Example: solde 20, declared 150
                    // gives before 170 and after 20.
                    if (_declarationTVA.EcriRegulId != null)
                    {
                        _declarationTVAControleSoldeEnCours.SoldeAvantODTva = solde + _declarationTVAControleSoldeEnCours.MontantTvaDeclare.GetValueOrDefault();

                        if (resultatCurrenCpt.SoldeMontant != 0)
                        {
                            _declarationTVAControleSoldeEnCours.SoldeApresODTva = solde;
                        }
                    }
                    else
                    {
                        if (resultatCurrenCpt.SoldeMontant != 0)
                        {
                            _declarationTVAControleSoldeEnCours.SoldeAvantODTva = solde;
                        }

                        // Without a regularization entry, the after balance is simulated. Example:
                        // solde 170, declared 150 gives before 170 and after 20.
                        _declarationTVAControleSoldeEnCours.SoldeApresODTva = solde - _declarationTVAControleSoldeEnCours.MontantTvaDeclare.GetValueOrDefault();
                    }
                }
            }
        }

        private void CalculerSoldeDepuisDeclarationTVA()
        {
            List<TVA> listTVAAFiltrer = new List<TVA>();
            List<TVA> listTVAExclus = new List<TVA>();

            // A VAT rate counts for the account only if it has an exoneration entry for both this
            // account and this fiscal year; its operation type then decides whether it is declared
            // or excluded.
            foreach (TVA tva in _listTVA)
            {
                if (tva.ListeTvaExo.FirstOrDefault(t => t.CompteId.IsEqual(_compteEnCoursDeTraitement.Id) && t.ExerciceId.IsEqual(_exerciceId)) != null)
                {
                    if (!tva.TypeOperationTVA.EstExcluDeclaration)
                    {
                        listTVAAFiltrer.Add(tva);
                    }
                    else
                    {
                        listTVAExclus.Add(tva);
                    }
                }
            }

            // Each declaration code whose rate matches adds its synthesis credit and debit totals,
            // signed for the account; the first addition starts from null, hence
            // GetValueOrDefault.
            foreach (DeclarationTVACode declTVACode in _declarationTVA.ListeTVACode)
            {
                if (listTVAAFiltrer.Exists(tva => tva.Id.IsEqual(declTVACode.TVAId)))
                {
                    // Several codes can map to the same account, so the amounts accumulate instead
                    // of overwriting.
                    _declarationTVAControleSoldeEnCours.MontantTvaDeclare = _declarationTVAControleSoldeEnCours.MontantTvaDeclare.GetValueOrDefault() + CalculerSoldeMontant(declTVACode.ListeTVASynthese.Sum(declSynt => declSynt.MontantTVARecapCredit.GetValueOrDefault()), declTVACode.ListeTVASynthese.Sum(declSynt => declSynt.MontantTVARecapDebit.GetValueOrDefault()));
                    _declarationTVAControleSoldeEnCours.MontantNonRegle = _declarationTVAControleSoldeEnCours.MontantNonRegle.GetValueOrDefault() + CalculerSoldeMontant(declTVACode.ListeTVASynthese.Sum(declSynt => declSynt.MontantTVANonRegleCredit.GetValueOrDefault()), declTVACode.ListeTVASynthese.Sum(declSynt => declSynt.MontantTVANonRegleDebit.GetValueOrDefault()));
                }

                if (listTVAExclus.Exists(tva => tva.Id.IsEqual(declTVACode.TVAId)))
                {
                    _declarationTVAControleSoldeEnCours.MontantTvaExclu = _declarationTVAControleSoldeEnCours.MontantTvaExclu.GetValueOrDefault() + CalculerSoldeMontant(declTVACode.ListeTVASynthese.Sum(declSynt => declSynt.MontantTVARecapCredit.GetValueOrDefault()), declTVACode.ListeTVASynthese.Sum(declSynt => declSynt.MontantTVARecapDebit.GetValueOrDefault()));
                }
            }
        }


        private void CalculerSoldeNonPointe()
        {

            if (_listSoldeNonPointe != null)
            {
                // When no key matches, FirstOrDefault yields the default pair, which the key test
                // below rejects.
                var soldeNonPointeCurrenCpt = _listSoldeNonPointe.FirstOrDefault(dico => dico.Key.IsEqual(_compteEnCoursDeTraitement.Id));

                if (!soldeNonPointeCurrenCpt.Key.IsNullOrEmpty())
                {
                    // Replaces any earlier value, since each account has at most one dictionary
                    // entry.
                    _declarationTVAControleSoldeEnCours.MontantNonPointe = CalculerSoldeMontant(soldeNonPointeCurrenCpt.Value[0], soldeNonPointeCurrenCpt.Value[1]);
                }
            }
        }



        private void CalculerSoldeTheorique()
        {
            // Example: unsettled 50 plus unpointed 10 plus excluded 5 gives a theoretical balance
            // of 65.
            _declarationTVAControleSoldeEnCours.SoldeTheorique = _declarationTVAControleSoldeEnCours.MontantNonRegle.GetValueOrDefault() + _declarationTVAControleSoldeEnCours.MontantNonPointe.GetValueOrDefault() + _declarationTVAControleSoldeEnCours.MontantTvaExclu.GetValueOrDefault();
        }

        private void CalculerEcart()
        {
            // Missing values count as zero. Example: after balance 70 minus theoretical 65 gives a
            // gap of 5.
            _declarationTVAControleSoldeEnCours.Ecart = _declarationTVAControleSoldeEnCours.SoldeApresODTva.GetValueOrDefault() - _declarationTVAControleSoldeEnCours.SoldeTheorique.GetValueOrDefault();
        }

        private void SupprimerLignesListeDeclarationTVACOntroleSolde(int nbDecimales)
        {
            // A line is dropped only when every listed amount is null or zero; Ecart is not
            // tested, but it derives from these amounts.
            _listDeclarationTVAControleSolde.RemoveWhere(declCtrl => declCtrl.MontantNonPointe.GetValueOrDefault() == 0
                                                                     && declCtrl.MontantNonRegle.GetValueOrDefault() == 0
                                                                     && declCtrl.MontantTvaDeclare.GetValueOrDefault() == 0
                                                                     && declCtrl.SoldeApresODTva.GetValueOrDefault() == 0
                                                                     && declCtrl.SoldeAvantODTva.GetValueOrDefault() == 0
                                                                     && declCtrl.SoldeTheorique.GetValueOrDefault() == 0
                                                                     && declCtrl.MontantTvaExclu.GetValueOrDefault() == 0);

            // Rounding runs after filtering, so a line kept for a tiny amount can still show empty
            // columns after rounding.
            _listDeclarationTVAControleSolde.ForEach(declCtrl => FormaterLigneControle(declCtrl, nbDecimales));
        }

        private static void FormaterLigneControle(DeclarationTVAControleSolde declCtrl, int nbDecimales)
        {
            declCtrl.MontantNonPointe = FormaterMontant(declCtrl.MontantNonPointe, nbDecimales);
            declCtrl.MontantNonRegle = FormaterMontant(declCtrl.MontantNonRegle, nbDecimales);
            declCtrl.MontantTvaDeclare = FormaterMontant(declCtrl.MontantTvaDeclare, nbDecimales);
            declCtrl.SoldeApresODTva = FormaterMontant(declCtrl.SoldeApresODTva, nbDecimales);
            declCtrl.SoldeAvantODTva = FormaterMontant(declCtrl.SoldeAvantODTva, nbDecimales);
            declCtrl.SoldeTheorique = FormaterMontant(declCtrl.SoldeTheorique, nbDecimales);
            declCtrl.Ecart = FormaterMontant(declCtrl.Ecart, nbDecimales);
            declCtrl.MontantTvaExclu = FormaterMontant(declCtrl.MontantTvaExclu, nbDecimales);
        }

        private static decimal? FormaterMontant(decimal? montantAFormater, int nbDecimales)
        {
            decimal? montantFormate = null;
            // Null and zero inputs both come out as null, so the output never contains a 0 amount.
            if (montantAFormater != null && montantAFormater != 0)
            {
                montantFormate = montantAFormater.ArrondirMontant(nbDecimales);
            }

            // An amount that rounds to zero is also turned into null.
            if (montantFormate == 0)
            {
                montantFormate = null;
            }

            return montantFormate;
        }

        /// <summary>
        /// Nulls are skipped by Sum; a null or empty list gives 0.
        /// </summary>
        public static decimal CumulerMontantNonRegle(List<DeclarationTVAControleSolde> listeDeclCtrl)
        {
            if (listeDeclCtrl != null)
            {
                return listeDeclCtrl.Sum(declCtrl => declCtrl.MontantNonRegle).GetValueOrDefault();
            }

            return 0;
        }

        /// <summary>
        /// Same totalling rule as CumulerMontantNonRegle, applied to the unpointed column.
        /// </summary>
        public static decimal CumulerMontantNonPointe(List<DeclarationTVAControleSolde> listeDeclCtrl)
        {            
            if (listeDeclCtrl != null)
            {
                return listeDeclCtrl.Sum(declCtrl => declCtrl.MontantNonPointe).GetValueOrDefault();
            }

            return 0;
        }

        /// <summary>
        /// Same totalling rule, applied to the excluded VAT column.
        /// </summary>
        public static decimal CumulMontantTvaExclu(List<DeclarationTVAControleSolde> listeDeclCtrl)
        {
            if (listeDeclCtrl != null)
            {
                return listeDeclCtrl.Sum(declCtrl => declCtrl.MontantTvaExclu).GetValueOrDefault();
            }

            return 0;
        }

        #endregion

    }
}
