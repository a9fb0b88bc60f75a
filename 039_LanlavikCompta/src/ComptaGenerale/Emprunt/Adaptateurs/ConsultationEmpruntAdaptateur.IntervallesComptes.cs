using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.CumulMouvement.Interop;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders;
using Lanlavik.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs
{
    /// <summary>
    /// M??thodes de construction / conversions qui est utilis?? pour la consultation d'emprunt.
    /// </summary>
    public partial class ConsultationEmpruntAdaptateur : Adaptateur<ConsultationEmpruntAdaptateur>
    {
        #region Intervalles comptes Attente

        /// <summary>
        /// M?? factoris?? de determination des comptes d'attente.
        /// </summary>
        /// <param name="adapter">L'adaptateur ?? utiliser pour l'emprunt, metier ou visuel.</param>
        private ListeIntervallesComptes DetermineIntervallesComptesAttentes(IEmpruntAdapter adapter, IEnumerable emprunts)
        {
            var intervallesComptes = new ListeIntervallesComptes
            {
                Items = new List<IntervalleComptes>()
            };

            // A null sequence yields an empty list rather than null, so callers can always iterate
            // Items.
            if (emprunts != null)
            {
                foreach (var emprunt in emprunts)
                {
                    // The adapter is stateful and reused for every item: setting Entity rebinds
                    // it, so all reads below refer to the current loan only. The cast in the
                    // setter throws InvalidCastException if the sequence holds a type other than
                    // the one the adapter wraps.
                    adapter.Entity = emprunt;
                    var compteEmprunt = this.ProviderCompteEmprunt.GetCompteEmprunt(adapter.CompteEmpruntId, out var resultat);

                    // A failed lookup or a missing loan account skips the loan silently; no error
                    // is collected. EstRadicalAIgnorer is evaluated last, so
                    // CaracteristiqueCompteEmprunt is only dereferenced once the account is known
                    // to exist.
                    if (resultat.IsSuccess && compteEmprunt != null && !EstRadicalAIgnorer(compteEmprunt.CaracteristiqueCompteEmprunt.Compte))
                    {
                        // Pour les emprunts globaux, on prend le compte d'attente de l'emprunt, sinon celui du compte emprunt.
                        if (adapter.EstEmpruntGlobal())
                        {
                            // Only global loans (principal, interest, insurance and fees repaid
                            // together) contribute a suspense account; other loans add nothing
                            // here.
                            string compteAttente = adapter.CompteAttente;

                            if (!string.IsNullOrEmpty(compteAttente))
                            {
                                // The loan's own suspense account takes precedence. The loan
                                // account's suspense account is used only when the loan's value is
                                // null or empty.
                                AjouteIntervalCompteSiBesoin(compteAttente,
                                                             intervallesComptes);
                            }
                            else
                            {
                                AjouteIntervalCompteSiBesoin(compteEmprunt.CompteAttente,
                                                             intervallesComptes);
                            }
                        }
                    }
                }
            }

            return intervallesComptes;
        }

        /// <summary>
        /// Determines the intervalles comptes attentes.
        /// </summary>
        /// <param name="emprunts">The emprunts.</param>
        private ListeIntervallesComptes DetermineIntervallesComptesAttentes(
            IEnumerable<Emprunt> emprunts)
        {
            return this.DetermineIntervallesComptesAttentes(new EmpruntMetierAdapter(),
                                                              emprunts);
        }

        /// <summary>
        /// Determines the intervalles comptes attentes.
        /// </summary>
        /// <param name="emprunts">The emprunts.</param>
        private ListeIntervallesComptes DetermineIntervallesComptesAttentes(
            IEnumerable<EmpruntConsultationVisuel> emprunts)
        {
            return this.DetermineIntervallesComptesAttentes(new EmpruntVisuelAdapter(),
                                                              emprunts);
        }

        #endregion

        #region Intervalles comptes Charges

        /// <summary>
        /// M??thode factoris??e pour la determination des intervalles de comptes de charges.
        /// </summary>
        /// <param name="adapter">L'adaptateur ?? utiliser pour l'emprunt, metier ou visuel.</param>
        private static ListeIntervallesComptes DetermineIntervallesComptesCharges(IEmpruntAdapter adapter,
                                                                                  IEnumerable emprunts,
                                                                                  IEnumerable<CompteEmprunt> comptes)
        {
            var intervallesComptes = new ListeIntervallesComptes
            {
                Items = new List<IntervalleComptes>()
            };

            // A null loan list or a null account list gives an empty list, never null.
            if (emprunts != null && comptes != null)
            {
                foreach (var emprunt in emprunts)
                {
                    adapter.Entity = emprunt;

                    // Looked up in the supplied list rather than through the provider, so this
                    // overload makes no data-access call. A loan whose account id is absent from
                    // the list is skipped. If the list holds the same id twice, only the first
                    // match is used.
                    var compteEmprunt = comptes.FirstOrDefault(cpt => cpt.Id.IsEqual(adapter.CompteEmpruntId));

                    if (compteEmprunt != null && !EstRadicalAIgnorer(compteEmprunt.CaracteristiqueCompteEmprunt.Compte))
                    {
                        // The order interest, insurance, fees fixes the order of the intervals in
                        // the result. Any of the three is skipped when empty or already present
                        // from an earlier loan.
                        AjouteIntervalCompteSiBesoin(compteEmprunt.CompteChgeInteret, intervallesComptes);
                        AjouteIntervalCompteSiBesoin(compteEmprunt.CompteChgeAssurance, intervallesComptes);
                        AjouteIntervalCompteSiBesoin(compteEmprunt.CompteChgeFrais, intervallesComptes);
                    }
                }
            }

            return intervallesComptes;
        }

        /// <summary>
        /// Determines the intervalles comptes charges.
        /// </summary>
        /// <param name="emprunts">The emprunts.</param>
        /// <param name="comptes">The comptes.</param>
        private static ListeIntervallesComptes DetermineIntervallesComptesCharges(IEnumerable<Emprunt> emprunts,
                                                                                  IEnumerable<CompteEmprunt> comptes)
        {
            return ConsultationEmpruntAdaptateur.DetermineIntervallesComptesCharges(new EmpruntMetierAdapter(),
                                                                                    emprunts,
                                                                                    comptes);
        }

        /// <summary>
        /// Determines the intervalles comptes charges.
        /// </summary>
        /// <param name="emprunts">The emprunts.</param>
        /// <param name="comptes">The comptes.</param>
        private static ListeIntervallesComptes DetermineIntervallesComptesCharges(
            IEnumerable<EmpruntConsultationVisuel> emprunts,
            IEnumerable<CompteEmprunt> comptes)
        {
            return ConsultationEmpruntAdaptateur.DetermineIntervallesComptesCharges(new EmpruntVisuelAdapter(),
                                                                                    emprunts,
                                                                                    comptes);
        }

        #endregion

        #region Intervalles Comptes

        /// <summary>
        /// Ajoute l'intervalle du compte ?? la liste s'il n'y est pas d??j??.
        /// </summary>
        private static void AjouteIntervalCompteSiBesoin(string compte, ListeIntervallesComptes listeIntervallesComptes)
        {
            // Null or empty account numbers are ignored, so a loan account with no insurance
            // charge account simply contributes fewer intervals.
            if (!string.IsNullOrEmpty(compte))
            {
                // Duplicates are detected by exact, case-sensitive ordinal comparison on
                // CompteDebut only. For example, adding "471000" twice yields one interval, but
                // "471000" and "471000 " yield two.
                IntervalleComptes found = listeIntervallesComptes.Items.FirstOrDefault(interv => string.Equals(interv.CompteDebut, compte));

                if (found == null)
                {
                    // Each account becomes a single-account interval whose start and end are the
                    // same account, so "471000" gives the interval 471000–471000.
                    found = new IntervalleComptes
                    {
                        CompteDebut = compte,
                        CompteFin = compte
                    };
                    listeIntervallesComptes.Items.Add(found);
                }
            }
        }

        #endregion

        #region M??thodes de construction / conversions

        private static AnalytiqueEmprunt ValoriserAnalytiqueMetierAPartirEmpruntVisuel(AnalytiqueEmprunt analytique, EmpruntConsultationVisuel empruntVisuel)
        {
            // When no stored record exists yet, a new one is created, so the method never returns
            // null.
            if (analytique == null)
            {
                analytique = new AnalytiqueEmprunt();
            }

            // This overwrites any loan id already on the record with the displayed loan's id. The
            // method relies on empruntVisuel being non-null.
            analytique.EmpruntId = empruntVisuel.Id;
            if (!EnumerableHelper.IsNullOrEmpty(empruntVisuel.Affectations))
            {
                // The displayed loan's list instance is assigned directly, not copied element by
                // element, so the stored record and the displayed loan share it afterwards.
                analytique.Affectations = empruntVisuel.Affectations;
            }
            else
            {
                // A null or empty displayed list is replaced by a new empty list, so Affectations
                // is never null on the returned record.
                analytique.Affectations = new List<Compta.ComptaGenerale.ComptaGenerale.Analytiques.LigneAffectationAnalytique>();
            }
            return analytique;
        }

        #endregion

        #region IEmpruntResultat

        /// <summary>
        /// L'adaptateur d'emprunt metier.
        /// </summary>
        private class EmpruntMetierAdapter : IEmpruntAdapter
        {
            private Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt _objet;


            /// <summary>
            /// R??cup??ration de l'identifiant du compte d'attente, m??thode de construction propre au metier.
            /// </summary>
            public Guid? CompteAttenteId
            {
                get
                {
                    Guid? result = null;
                    // Returns null when the loan or its repayment criteria are absent, letting
                    // callers tell "no suspense account" apart from an empty Guid.
                    if (this.Emprunt != null && this.Emprunt.CriteresRemboursement != null)
                    {
                        result = this.Emprunt.CriteresRemboursement.CompteAttenteId;
                    }
                    return result;
                }
            }

            /// <summary>
            /// R??cup??ration du compte d'attente, m??thode de construction propre au metier.
            /// </summary>
            public string CompteAttente
            {
                get {
                    string result = null;
                    if (this.Emprunt != null && this.Emprunt.CriteresRemboursement != null)
                    {
                        result = this.Emprunt.CriteresRemboursement.CompteAttente;
                    }
                    return result;
                }
            }


            /// <summary>
            /// R??cup??ration du compte emprunt, m??thode de construction propre au m??tier.
            /// </summary>
            public Guid CompteEmpruntId
            {
                get
                {
                    // Guid.Empty stands for a loan without a description. The provider or list
                    // lookup is still attempted with that value.
                    var result = Guid.Empty;
                    if (this.Emprunt != null && this.Emprunt.Description != null)
                    {
                        result = this.Emprunt.Description.CompteEmpruntId;
                    }
                    return result;
                }
            }


            /// <summary>
            /// R??cup??ration de l'emprunt sous forme object.
            /// </summary>
            object IEmpruntAdapter.Entity
            {
                get { return this._objet; }
                set { this._objet = (Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt)value; }
            }

            /// <summary>
            /// Emprunt
            /// </summary>
            public Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt Emprunt
            {
                get { return this._objet; }
            }

            /// <summary>
            /// Permet de savoir si l'emprunt est global (emprunt + int??r??ts + assurance + frais).
            /// </summary>
            public bool EstEmpruntGlobal()
            {
                // A loan without repayment criteria is treated as not global.
                return this.Emprunt != null && this.Emprunt.CriteresRemboursement != null && this.Emprunt.CriteresRemboursement.ModeRemboursement == EnumModeRemboursementEmprunt.Global;
            }
        }

        /// <summary>
        /// L'adaptateur d'emprunt visuel.
        /// </summary>
        private class EmpruntVisuelAdapter : IEmpruntAdapter
        {
            private EmpruntConsultationVisuel _objet;


            /// <summary>
            /// R??cup??ration de l'identifiant du compte d'attente, m??thode de construction propre au visuel.
            /// </summary>
            public Guid? CompteAttenteId
            {
                get
                {
                    Guid? result = null;
                    if (this.Emprunt != null)
                    {
                        result = this.Emprunt.CompteAttenteId;
                    }
                    return result;
                }
            }

            /// <summary>
            /// R??cup??ration du compte d'attente, m??thode de construction propre au visuel.
            /// </summary>
            public string CompteAttente
            {
                get
                {
                    string result = null;
                    if (this.Emprunt != null)
                    {
                        result = this.Emprunt.CompteAttente;
                    }
                    return result;
                }
            }

            /// <summary>
            /// R??cup??ration du compte emprunt, m??thode de construction propre au visuel.
            /// </summary>
            public Guid CompteEmpruntId
            {
                get
                {
                    var result = Guid.Empty;
                    if (this.Emprunt != null)
                    {
                        // The displayed loan stores its loan account id in Compte, while the
                        // stored loan keeps it under Description.CompteEmpruntId.
                        result = this.Emprunt.Compte;
                    }
                    return result;
                }
            }


            /// <summary>
            /// R??cup??ration de l'emprunt sous forme object.
            /// </summary>
            object IEmpruntAdapter.Entity
            {
                get { return this._objet; }
                set { this._objet = (EmpruntConsultationVisuel)value; }
            }


            /// <summary>
            /// Emprunt
            /// </summary>
            public EmpruntConsultationVisuel Emprunt
            {
                get { return this._objet; }
            }


            /// <summary>
            /// Permet de savoir si l'emprunt est global (emprunt + int??r??ts + assurance + frais).
            /// </summary>
            public bool EstEmpruntGlobal()
            {
                return this.Emprunt != null && this.Emprunt.ModeRemboursement == EnumModeRemboursementEmprunt.Global;
            }
        }


        /// <summary>
        /// This interface lets one routine walk both stored loans and displayed loans. Entity
        /// accepts object because the sequences passed in are non-generic IEnumerable.
        /// </summary>
        private interface IEmpruntAdapter
        {
            /// <summary>
            /// Id du compte d'attente de l'emprunt.
            /// </summary>
            Guid? CompteAttenteId { get; }

            /// <summary>
            /// Compte d'attente de l'emprunt.
            /// </summary>
            string CompteAttente { get; }

            /// <summary>
            /// Id du compte de l'emprunt.
            /// </summary>
            Guid CompteEmpruntId { get; }

            /// <summary>
            /// Retourne l'emprunt.
            /// </summary>
            object Entity { get; set; }

            /// <summary>
            /// Permet de savoir si l'emprunt est global (emprunt + int??r??ts + assurance + frais).
            /// </summary>
            bool EstEmpruntGlobal();
        }

        #endregion
    }
}
