using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Rules.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIRules
{
    /// <summary>
    /// Règles d'IHM pour le compte
    /// </summary>
    public static class CompteUIRules
    {
        #region Méthodes de classe

        /// <summary>
        /// Méthode permettant de vérifier si un compte appartient à un intervalle
        /// </summary>
        /// <param name="compte">Le compte</param>
        /// <param name="intervalle">L'intervalle</param>
        /// <param name="provider">Le provider</param>
        /// <returns>True si le compte appartient à l'intervalle, sinon False</returns>
        public static Boolean CompteAppartientIntervalle(Compte compte, short intervalle, Lanlavik.ComponentModel.IObjectProvider provider)
        {
            // Defaults to false, so a null account, a failed lookup or an unknown range code all
            // read as "outside the range" rather than as an error.
            Boolean estDansIntervalle = false;
            if (compte != null)
            {
                // The range is resolved per dossier from the account's own DossierId. The same
                // code can describe different bounds in different dossiers. The provider must be
                // non-null even when the account is not.
                BusinessResult<IntervalleCompte> businessResultIntervalle = provider.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description).CodeVersIntervalle(compte.DossierId, intervalle);
                // A failed result is dropped here; callers only see false and never the lookup
                // error.
                if (businessResultIntervalle.IsSuccess && businessResultIntervalle.Value != null)
                {
                    estDansIntervalle = IntervalleRules.EstDansIntervalle(compte, businessResultIntervalle.Value);
                }
            }
            return estDansIntervalle;
        }
        /// <summary>
        /// Détermine le rôle tiers à positionner dans le cas d'une création du tiers après un enregistrement du compte
        /// </summary>
        /// <param name="compte">Le compte.</param>
        /// <param name="provider">provider.</param>
        /// <returns>Le rôle tiers à positionner.</returns>
        public static EnumRoleTiers? DeterminerRoleTiers(Compte compte, Lanlavik.ComponentModel.IObjectProvider provider)
        {
            EnumRoleTiers? role = null;
            // The ranges are tested in this fixed order and the first match wins. An account lying
            // in several of these ranges gets the earlier role. Reordering the tests changes the
            // role picked.
            if (CompteAppartientIntervalle(compte, 15, provider))
            {
                role = EnumRoleTiers.Client;
            }
            else if (CompteAppartientIntervalle(compte, 16, provider))
            {
                role = EnumRoleTiers.Fournisseur;
            }
            else if (CompteAppartientIntervalle(compte, 114, provider))
            {
                role = EnumRoleTiers.Partenaire;
            }
            else if (CompteAppartientIntervalle(compte, 137, provider))
            {
                role = EnumRoleTiers.Salarie;
            }
            // Null means the account is in none of the four ranges, or the account is null, so no
            // third-party role should be set.
            return role;
        }

        /// <summary>
        /// Méthode permettant de mettre a jour la vue de l'onglet informations tiers à partir du modèle
        /// </summary>
        /// <param name="viewAMAJ">La vue à mettre à jour</param>
        /// <param name="infosTiers">Les informations tiers</param>
        public static void MAJSaisieCpteInfosTiersView(SaisieCompteInfosTiersView viewAMAJ,
            SaisieCompteInfosTiers infosTiers)
        {
            // SetValueWithoutEdit is used for every field so that copying the model into the view
            // does not count as a user edit.
            viewAMAJ.SetValueWithoutEdit(SaisieCompteInfosTiersView.AdresseProperty, infosTiers.Adresse);
            viewAMAJ.SetValueWithoutEdit(SaisieCompteInfosTiersView.CodeProperty, infosTiers.Code);
            viewAMAJ.SetValueWithoutEdit(SaisieCompteInfosTiersView.CoordonneesProperty, infosTiers.Coordonnees);
            viewAMAJ.SetValueWithoutEdit(SaisieCompteInfosTiersView.IdProperty, infosTiers.Id);
            viewAMAJ.SetValueWithoutEdit(SaisieCompteInfosTiersView.InfosIdentificationProperty, infosTiers.InfosIdentification);
            viewAMAJ.SetValueWithoutEdit(SaisieCompteInfosTiersView.PerimetreIdProperty, infosTiers.PerimetreId);
            viewAMAJ.SetValueWithoutEdit(SaisieCompteInfosTiersView.RoleTiersIdProperty, infosTiers.RoleTiersId);
        }

        /// <summary>
        /// Contrôle Cpte Début/Fin
        /// </summary>
        /// <param name="compteDebut">Le compte de début.</param>
        /// <param name="compteFin">Le compte de fin.</param>
        /// <returns>Le résultat du service métier</returns>
        public static BusinessResult ControlerCompteDebutFin(string compteDebut, string compteFin)
        {
            BusinessResult businessResult = new BusinessResult();
            // Only the order of the two bounds is checked here. An error is added when the start
            // account is not lower than the end account.
            if (!CompteRules.EstCompteDebutInfCompteFin(compteDebut, compteFin))
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.SaisieIntervallesComptesForm.CptDebutSupCptFin");
            }
            return businessResult;
        }

        /// <summary>
        /// Permet de vérifier d'un numero de compte peut être créé et de proposer à l'utilisateur de poursuivre avec la création du compte
        /// </summary>
        /// <param name="provider">L'objet pour la récuperation des données</param>
        /// <param name="dossierId">Le dossier</param>
        /// <param name="numeroCompteACreer">Le numero de compte peut être créé</param>
        /// <returns>Un BusinessResult sur un compte</returns>
        public static BusinessResult<Compte> CreationManuelleCompte(Lanlavik.ComponentModel.IObjectProvider provider, Guid dossierId, String numeroCompteACreer)
        {
            BusinessResult<Compte> businessResult = new BusinessResult<Compte>();

            BusinessResult<System.Collections.Generic.IEnumerable<CompteEtalon>> businessResultListeCompteEtalon = provider.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompteEtalon(dossierId);
            businessResult.Merge(businessResultListeCompteEtalon);

            // Sub-account creation is allowed only when the template account list loaded and the
            // number passes CompteRules.EstPossibleCreerSousCompte. A failed or empty load falls
            // to the else branch and reports a forbidden creation.
            if (businessResultListeCompteEtalon.IsSuccess && businessResultListeCompteEtalon.Value != null && CompteRules.EstPossibleCreerSousCompte(numeroCompteACreer, System.Linq.Enumerable.ToList(businessResultListeCompteEtalon.Value)))
            {
                // The user is asked before the modal form opens. Any answer other than OK leaves
                // Value null with no error, so callers must treat a null Value on success as
                // "cancelled".
                if (Windows.DialogBox.Confirm("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.Lookups.QuestionCreationCompte", numeroCompteACreer) == System.Windows.MessageBoxResult.OK)
                {
                    // Value is whatever the modal creation form returns. It is not checked here
                    // and may be null if the form is closed without saving.
                    businessResult.Value = (new SaisieParametragePCForm()).CreerCompteModale(numeroCompteACreer);
                }
            }
            else
            {
                // The error carries the rejected number so the message can quote it. Load errors
                // from the template list were already merged above, so both can appear together.
                businessResult.AddError(BusinessErrorKindsCompta.Comptes.CreationInterditeParamEtalon, ComptesErrorsCodes.CreationSousCompteNonAutorisee, numeroCompteACreer);
            }
            return businessResult;
        }


        /// <summary>
        /// Détermine si la catégorie juridique correspond à une coopérative.
        /// </summary>
        /// <param name="provider">Le provider.</param>
        /// <param name="entreprise">Description de l'entreprise.</param>
        /// <returns>False si la categ juridique ne correspond pas à une coopérative, sinon Vrai</returns>
        public static BusinessResult<Boolean> DeterminerCooperateurPeutEtreCree(Lanlavik.ComponentModel.IObjectProvider provider, Entreprise entreprise)
        {
            Boolean estCoopCree = false;
            BusinessResult<Boolean> businessResult = new BusinessResult<Boolean>();

            // A missing company or description gives an empty code, which skips the lookup
            // entirely and returns a successful result with Value false.
            String codeInseeCategJuridique = entreprise != null && entreprise.Description != null ? entreprise.Description.CategorieJuridique : String.Empty;
            if (!Lanlavik.StringHelper.IsNullOrEmpty(codeInseeCategJuridique))
            {
                var businessResultCategorieJuridique = provider.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireCategorieJuridique(new CategorieJuridique { CodeInsee = codeInseeCategJuridique });
                // Lookup errors are merged into the result, but Value is still set to false below.
                // Callers should check IsSuccess before trusting a false answer.
                businessResult.Merge(businessResultCategorieJuridique);
                if (businessResultCategorieJuridique.IsSuccess && businessResultCategorieJuridique.Value != null)
                {
                    // The cooperative test is made on the short label of the legal category, not
                    // on the INSEE code itself.
                    estCoopCree = Lanlavik.CFGIP.General.Rules.Parametres.Tiers.CategorieJuridiqueRules.DeterminerCategJuridiqueCorrespondCooperative(businessResultCategorieJuridique.Value.LibelleCourt);
                }
            }
            businessResult.Value = estCoopCree;
            return businessResult;
        }

        /// <summary>
        /// Méthode permettant d'indiquer que le compte d'administration est différent du compte gérance
        /// </summary>
        /// <param name="compte">Le nouveau numéro de compte</param>
        /// <param name="saisieParametragePCCompteUIView">La vue du compte</param>
        /// <returns>Un BusinessResult</returns>
        public static BusinessResult EstCompteAssocieDebitCreditIdentique(string compte, SaisieParametragePCCompteUIView saisieParametragePCCompteUIView)
        {
            BusinessResult businessResultLocal = new BusinessResult();
            // Each link in the chain is null-checked so a half-built view yields no error. The
            // comparison ignores case, so numbers differing only in letter case count as
            // identical.
            if (!String.IsNullOrEmpty(compte) && saisieParametragePCCompteUIView != null && saisieParametragePCCompteUIView.SaisieCompte != null && saisieParametragePCCompteUIView.SaisieCompte.Compte != null
                && saisieParametragePCCompteUIView.SaisieCompte.Compte.CompteInfosBase != null && String.Equals(compte, saisieParametragePCCompteUIView.SaisieCompte.Compte.CompteInfosBase.Compte, StringComparison.OrdinalIgnoreCase))
            {
                businessResultLocal.AddError(BusinessErrorKindsCompta.CptGeneral.ErreurControleCompte, ApplicationResources.Instance.GetString("//ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.CompteAssocieIdentique"));
            }
            return businessResultLocal;
        }
        /// <summary>
        /// Méthode permettant d'affecter la catégorie du compte détenu par ce numéro de compte.
        /// </summary>
        /// <param name="compteCentralisateurId">identifiant du compte </param>
        /// <param name="compte">Objet CompteUI .</param>
        /// <param name="dossierId">identifiant du dossier </param>
        /// <param name="exerciceId">identifiant de l'exercice</param>
        /// <param name="provider">objet ObjectProvider </param>
        /// <returns>Un BusinessResult</returns>
        public static BusinessResult AssocierCategorieCompteCentralisateur(Guid compteCentralisateurId, CompteView compte, Guid dossierId, Guid exerciceId, Lanlavik.ComponentModel.IObjectProvider provider)
        {
            var businessResult = new BusinessResult();

            // An empty or null id means no central account is chosen. Nothing is loaded and an
            // empty successful result is returned.
            if (!Lanlavik.GuidHelper.IsNullOrEmpty(compteCentralisateurId))
            {
                var businessResultCompte = provider.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(dossierId, exerciceId, compteCentralisateurId);
                businessResult.Merge(businessResultCompte);

                // IsSuccess here reflects the merged load result, so any load error skips both the
                // category copy and the reset.
                if (businessResult.IsSuccess)
                {
                    if (businessResultCompte.Value != null)
                    {
                        // A null category on the central account leaves the current category of
                        // the edited account unchanged rather than clearing it.
                        if (businessResultCompte.Value.CompteInfosCompl.CategorieId != null)
                        {
                            compte.CompteInfosCompl.CategorieId = businessResultCompte.Value.CompteInfosCompl.CategorieId.Value;
                        }
                    }
                    else
                    {
                        // When the id no longer matches any account, the link to the central
                        // account is cleared on the view so it does not keep pointing at nothing.
                        compte.CompteInfosCompl.CompteCentralisateurId = null;
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Méthode permettant d'affecter la catégorie du compte détenu par ce numéro de compte.
        /// </summary>
        /// <param name="compteCentralisateurId">identifiant du compte </param>
        /// <param name="compte">Objet Compte .</param>
        /// <param name="dossierId">identifiant du dossier </param>
        /// <param name="exerciceId">identifiant de l'exercice</param>
        /// <param name="provider">objet ObjectProvider </param>
        /// <returns>Un BusinessResult</returns>
        public static BusinessResult AssocierCategorieCompteCentralisateur(Guid compteCentralisateurId, Compte compte, Guid dossierId, Guid exerciceId, Lanlavik.ComponentModel.IObjectProvider provider)
        {
            var businessResult = new BusinessResult();

            // An empty or null id means no central account is chosen. Nothing is loaded and the
            // result is successful.
            if (!Lanlavik.GuidHelper.IsNullOrEmpty(compteCentralisateurId))
            {
                var businessResultCompte = provider.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(dossierId, exerciceId, compteCentralisateurId);
                businessResult.Merge(businessResultCompte);

                if (businessResult.IsSuccess)
                {
                    // This overload only copies the category. When the central account is not
                    // found, the link on the account is left as it is.
                    if (businessResultCompte.Value != null && businessResultCompte.Value.CompteInfosCompl.CategorieId != null)
                    {
                        compte.CompteInfosCompl.CategorieId = businessResultCompte.Value.CompteInfosCompl.CategorieId.Value;
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Méthode permettant de déterminer les droits d'accès du champ compte centralisateur
        /// </summary>
        /// <param name="typeCompte">Le type de compte du compte en cours de saisie</param>
        /// <returns>Le RightType</returns>
        public static RightType EstAccessibleCompteCentralisateur(TypeCompte typeCompte)
        {
            // Only collective accounts may choose a central account. Every other type gets the
            // field read-only.
            if (typeCompte != TypeCompte.Centralisateur)
            {
                return RightType.ReadOnly;
            }

            return RightType.Update;
        }

        /// <summary>
        /// Méthode permettant de déterminer les droits d'accès du champ cpte arrêt de colonne TVA
        /// </summary>
        /// <param name="compteView">Le modèle de la vue en cours de saisie</param>
        /// <param name="compte">Le compte en cours de controle</param>
        /// <param name="provider">Le provider</param>
        /// <returns>Le RightType</returns>
        public static RightType EstAccessibleArretColonneTVA(CompteView compteView, Compte compte, Lanlavik.ComponentModel.IObjectProvider provider)
        {
            // The field is editable only when an account number is typed and the account lies in
            // range 14. The helper turns "read-only = true" into the matching RightType.
            Boolean compteAccepteArretColonne = !string.IsNullOrEmpty(compteView.CompteInfosBase.Compte) && CompteAppartientIntervalle(compte, IntervalleRules.CodeInterv_14_CptesAdmettantCodeTVA, provider);
            return Windows.Rights.RightTypeHelper.ReadOnlyToRightType(!compteAccepteArretColonne);
        }

        /// <summary>
        /// Méthode permettant de déterminer les droits d'accès du champ code TVA défaut
        /// </summary>
        /// <param name="compteView">Le modèle de la vue en cours de saisie</param>
        /// <param name="compte">Le compte en cours de controle</param>
        /// <param name="provider">Le provider</param>
        /// <returns>Le RightType</returns>
        public static RightType EstAccessibleCodeTVADefaut(CompteView compteView, Compte compte, Lanlavik.ComponentModel.IObjectProvider provider)
        {
            // The range lookup runs before the emptiness checks, so it is paid even when the field
            // ends up read-only.
            Boolean compteTVADefaut = CompteAppartientIntervalle(compte, IntervalleRules.CodeInterv_14_CptesAdmettantCodeTVA, provider);
            RightType retour = RightType.ReadOnly;
            // Stays read-only until the account has a number and entry parameters. In range 14 it
            // opens only when PasArretColonneTVA is explicitly false. Outside range 14 it opens
            // only when EstAccesColonneTVA is explicitly true. A null flag keeps it read-only in
            // both cases.
            if (!string.IsNullOrEmpty(compte.CompteInfosBase.Compte) && compte.CompteParamSaisie != null)
            {
                if (compteTVADefaut
                    && compteView.CompteParamSaisie.PasArretColonneTVA != null
                    && !compteView.CompteParamSaisie.PasArretColonneTVA.Value)
                {
                    retour = RightType.Update;
                }
                else if (!compteTVADefaut && compteView.CompteParamSaisie.EstAccesColonneTVA != null && compteView.CompteParamSaisie.EstAccesColonneTVA.Value)
                {
                    retour = RightType.Update;
                }
            }
            return retour;
        }

        /// <summary>
        /// Méthode permettant de déterminer les droits d'accès du champ zone code TVA
        /// </summary>
        /// <param name="compteView">Le modèle de la vue en cours de saisie</param>
        /// <param name="compte">Le compte en cours de controle</param>
        /// <param name="provider">Le provider</param>
        /// <returns>Le RightType</returns>
        public static RightType EstAccessibleAccesZoneCodeTVA(CompteView compteView, Compte compte, Lanlavik.ComponentModel.IObjectProvider provider)
        {
            // This rule controls visibility, not editability. The zone is shown only for a
            // numbered account outside range 14, the mirror of the arrêt de colonne rule.
            return Windows.Rights.RightTypeHelper.VisibilityToRightType(!string.IsNullOrEmpty(compteView.CompteInfosBase.Compte) && !CompteAppartientIntervalle(compte, IntervalleRules.CodeInterv_14_CptesAdmettantCodeTVA, provider));
        }

        /// <summary>
        /// Méthode permettant de déterminer les droits d'accès du champ Est lettrable
        /// </summary>
        /// <param name="compteView">Le modèle de la vue en cours de saisie</param>
        /// <param name="compte">Le compte en cours de controle</param>
        /// <param name="provider">Le provider</param>
        /// <returns>Le RightType</returns>
        public static RightType EstAccessibleEstLettrable(CompteView compteView, Compte compte, Lanlavik.ComponentModel.IObjectProvider provider)
        {
            // Read-only when no number is typed or the account is outside range 17. The two
            // related lettering fields below use the same test so they switch together.
            return Lanlavik.Windows.Rights.RightTypeHelper.ReadOnlyToRightType(string.IsNullOrEmpty(compteView.CompteInfosBase.Compte) || !CompteAppartientIntervalle(compte, IntervalleRules.CodeInterv_17_ComptesAutorisesLettrage, provider));
        }

        /// <summary>
        /// Méthode permettant de déterminer les droits d'accès du champ Est lettrable Automatiquement
        /// </summary>
        /// <param name="compteView">Le modèle de la vue en cours de saisie</param>
        /// <param name="compte">Le compte en cours de controle</param>
        /// <param name="provider">Le provider</param>
        /// <returns>Le RightType</returns>
        public static RightType EstAccessibleEstLettrableAuto(CompteView compteView, Compte compte, Lanlavik.ComponentModel.IObjectProvider provider)
        {
            return Lanlavik.Windows.Rights.RightTypeHelper.ReadOnlyToRightType(string.IsNullOrEmpty(compteView.CompteInfosBase.Compte) || !CompteAppartientIntervalle(compte, IntervalleRules.CodeInterv_17_ComptesAutorisesLettrage, provider));
        }

        /// <summary>
        /// Méthode permettant de déterminer les droits d'accès du champ Est détail ANnonLetter
        /// </summary>
        /// <param name="compteView">Le modèle de la vue en cours de saisie</param>
        /// <param name="compte">Le compte en cours de controle</param>
        /// <param name="provider">Le provider</param>
        /// <returns>Le RightType</returns>
        public static RightType EstAccessibleEstDetailANNonLettres(CompteView compteView, Compte compte, Lanlavik.ComponentModel.IObjectProvider provider)
        {
            return Lanlavik.Windows.Rights.RightTypeHelper.ReadOnlyToRightType(string.IsNullOrEmpty(compteView.CompteInfosBase.Compte) || !CompteAppartientIntervalle(compte, IntervalleRules.CodeInterv_17_ComptesAutorisesLettrage, provider));
        }

        /// <summary>
        /// Méthode permettant de déterminer les droits d'accès du champ Est TVA Débit
        /// </summary>
        /// <param name="compteView">Le modèle de la vue en cours de saisie</param>
        /// <param name="compte">Le compte en cours de controle</param>
        /// <param name="provider">Le provider</param>
        /// <returns>Le RightType</returns>
        public static RightType EstAccessibleEstTVADebit(CompteView compteView, Compte compte, Lanlavik.ComponentModel.IObjectProvider provider)
        {
            // Editable only for a numbered account inside range 5. An empty number short-circuits
            // before the range lookup.
            return Lanlavik.Windows.Rights.RightTypeHelper.ReadOnlyToRightType(string.IsNullOrEmpty(compteView.CompteInfosBase.Compte) || !CompteAppartientIntervalle(compte, IntervalleRules.CodeInterv_5_ComptesDeTiers, provider));
        }

        /// <summary>
        /// Méthode permettant de déterminer les droits d'accès du champ Coordonnes bancaires
        /// </summary>
        /// <param name="compteView">Le modèle de la vue en cours de saisie</param>
        /// <param name="compte">Le compte en cours de controle</param>
        /// <param name="provider">Le provider</param>
        /// <returns>Le RightType</returns>
        public static RightType EstAccessibleCoordonneesBancaires(CompteView compteView, Compte compte, Lanlavik.ComponentModel.IObjectProvider provider)
        {
            RightType retour = RightType.ReadOnly;
            // Bank details stay read-only in the template dossier whatever the account, and
            // otherwise open only for numbered accounts in range 6.
            if (!provider.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon && !string.IsNullOrEmpty(compteView.CompteInfosBase.Compte) && CompteAppartientIntervalle(compte, IntervalleRules.CodeInterv_6_ComptesFinanciers, provider))
            {
                retour = RightType.Update;
            }
            return retour;
        }

        /// <summary>
        /// Méthode permettant de déterminer le cycle par défaut en fonction des droits de l'utilisateur
        /// </summary>
        /// <returns>Le RightType</returns>
        public static RightType EstAccessibleCycleParDefaut()
        {
            // Hidden unless the user holds the revision access right. There is no read-only middle
            // state.
            RightType retour = RightType.Hidden;
            if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Revision.RevisionAccesIsarevise))
            {
                retour = RightType.Update;
            }
            return retour;
        }

        /// <summary>
        /// Méthode permettant de déterminer les droits d'accès du champ estReglement
        /// </summary>
        /// <param name="compteView">Le modèle de la vue en cours de saisie</param>
        /// <returns>Le RightType</returns>
        public static RightType EstAccessibleEstReglementGC(CompteView compteView)
        {
            // Editable by default, including while no number is typed or the flag is unset. It is
            // hidden only when EstCompteGC is explicitly true.
            RightType retour = RightType.Update;
            if (!string.IsNullOrEmpty(compteView.CompteInfosBase.Compte) && compteView.CompteInfosBase.EstCompteGC != null)
            {
                if (compteView.CompteInfosBase.EstCompteGC.Value)
                {
                    retour = RightType.Hidden;
                }
            }
            return retour;
        }

        /// <summary>
        /// Méthode permettant de déterminer les droits d'accès de l'onglet des caractéristiques analytiques
        /// </summary>
        /// <param name="compte">Le compte en cours de controle</param>
        /// <param name="provider">Le provider</param>
        /// <returns>Le RightType</returns>
        public static RightType EstAccessibleOngletAnalytiqueRightType(Compte compte, Lanlavik.ComponentModel.IObjectProvider provider)
        {
            // The tab needs both the analytic collection function in read-write and the account in
            // range 11. Any other function right, including read-only, hides the tab.
            if (FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Modules.Analytique.CollecteAnalytique) == RightType.Update)
            {
                return CompteAppartientIntervalle(compte, IntervalleRules.CodeInterv_11_CptesAcceptantAnalytique, provider) ? RightType.Update : RightType.Hidden;
            }
            return RightType.Hidden;
        }

        #endregion
    }
}
