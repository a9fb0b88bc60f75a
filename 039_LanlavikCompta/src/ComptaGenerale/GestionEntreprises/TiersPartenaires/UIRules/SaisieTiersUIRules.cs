/*
 * Static helpers behind the third-party (tiers) entry screen. They validate the entered data
 * (code, name, SIRET, VAT number), create or reuse the ledger account linked to the third party
 * after asking the user to confirm, split and rejoin SIRET/SIREN/NIC and VAT number parts on the
 * view, and refresh linked-account views from the account provider. Outcomes travel back as
 * BusinessResult objects that gather errors through Merge, so one call can report several problems
 * at once. VerifierTiers calls VerifierSIRET and VerifierNumTVA. RafraichirCompteCompta relies on
 * ObtenirLibelleCompte and MettreAJourInfoCompteComptable to fill an InfoComptaCOUIView.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIRules;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCO;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.UIRules
{
    /// <summary>
    /// Holds no state; every method works only on the views, providers and identifiers it is given.
    /// </summary>
    public static class SaisieTiersUIRules
    {
        /// <summary>
        /// A null or empty list comes back as the same reference. Otherwise a new list sorted by
        /// code, then by role, is returned, so the caller must use the return value. For example,
        /// (B,1),(A,2),(A,1) becomes (A,1),(A,2),(B,1).
        /// </summary>
        public static List<TiersInfosListe> TrierListeTiersInfos(List<TiersInfosListe> listeInfosTiers)
        {
            if (!EnumerableHelper.IsNullOrEmpty(listeInfosTiers))
            {
                listeInfosTiers = listeInfosTiers.OrderBy(t => t.CodeTiers).ThenBy(t => t.RoleTiers).ToList();
            }
            return listeInfosTiers;
        }

        /// <summary>
        /// Runs every check and gathers all failures instead of stopping at the first. Whether the
        /// code is a duplicate is decided by the caller and passed in as codeTiersExiste.
        /// </summary>
        public static BusinessResult VerifierTiers(TiersCOUIView tiersView, Compte compteCentralisateur, bool codeTiersExiste)
        {
            BusinessResult resultat = new BusinessResult();
            TiersCOUI tiers = tiersView.UpdatingEntity;

            // A duplicate code is reported even when the code is also blank, so both errors can
            // appear together.
            if (codeTiersExiste)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.CodeTiersUnique");
            }
            if (string.IsNullOrWhiteSpace(tiers.Code))
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.CodeObligatoire");
            }
            // The central account is mandatory only when adding; when modifying, a null central
            // account passes.
            if (tiersView.IsAdding && compteCentralisateur == null)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.CompteCentralisateurObligatoire");
            }
            // The required name depends on the naming type: company name for Societe, birth
            // name for every other type.
            if (((tiers.InfosIdentification.TypeDenomination == TypeDenomination.Societe) && string.IsNullOrEmpty(tiers.InfosEntreprise.Denomination)) ||
                ((tiers.InfosIdentification.TypeDenomination != TypeDenomination.Societe) && string.IsNullOrEmpty(tiers.InfosIdentification.NomNaissance)))
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.DenominationObligatoire");
            }

            // SIRET and VAT checks run only when the company-info sub-view exists, and the VAT
            // check runs only once a VAT start part has been typed.
            if (tiersView.InfosEntreprise != null)
            {
                resultat.Merge(VerifierSIRET(tiersView, tiersView.InfosEntreprise.UpdatingEntity.Siret));

                if (!string.IsNullOrEmpty(tiersView.UpdatingEntity.InfosEntreprise.NrTVADebut))
                {
                    resultat.Merge(VerifierNumTVA(tiersView));
                }
            }

            return resultat;
        }

        /// <summary>
        /// Links a ledger account to the third party. It first looks the account up by code alpha,
        /// then by account number. If the number already exists, the user is asked whether to reuse
        /// it, and resultat.Value is set only on that reuse path. If the number does not exist, a
        /// new account is built, saved through the account service and added to the provider's
        /// query cache. reponseUtilisateur carries the last dialog answer so the caller can tell a
        /// cancel from a plain failure.
        /// </summary>
        public static BusinessResult<Compte> CreerOuModifierCompteTiers(TiersCOUI infoTiers, Guid dossierId, Guid exerciceId, Guid compteCentralisateurId, string numCompteTiers, CompteDataProvider compteProvider, IObjectProvider provider, out MessageBoxResult reponseUtilisateur)
        {
            BusinessResult<Compte> resultat = new BusinessResult<Compte>();
            // Defaults to OK so that callers see OK when no dialog was shown.
            reponseUtilisateur = MessageBoxResult.OK;
            resultat.Value = null;

            string codeAlpha = infoTiers.Code;
            string compteTiers = numCompteTiers;

            //vérification que le code alpha n'existe pas déjà
            Lanlavik.Data.BusinessResult<Compte> compteTrouve = compteProvider.ChargerCompteParCodeAlpha(dossierId, exerciceId, codeAlpha);
            resultat.Merge(compteTrouve);
            // If the code-alpha lookup itself fails, nothing more is tried; its errors are already
            // merged and returned.
            if (compteTrouve.IsSuccess)
            {
                // For example, code "DUPONT" is already held by account 411DUP while
                // numCompteTiers is 411DUPONT: the user must confirm before going on.
                if (compteTrouve.Value != null && !compteTrouve.Value.CompteInfosBase.Compte.Equals(compteTiers))
                {
                    reponseUtilisateur = Lanlavik.Windows.DialogBox.Confirm("ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm.ConfCompteCodeAlphaExisteDeja", infoTiers.Code, compteTrouve.Value.CompteInfosBase.Compte, compteTrouve.Value.CompteInfosExercice.Libelle, compteTiers);
                    if (reponseUtilisateur == MessageBoxResult.OK)
                    {
                        // Blanking the code alpha keeps the new account from taking a code already
                        // held by another account.
                        codeAlpha = "";
                    }
                    else
                    {
                        // Cancelling stops before any number lookup or creation, with Value still
                        // null and the refusal in reponseUtilisateur.
                        return resultat;
                    }
                }
                //on vérifie si le numéro de compte existe déjà ne serait ce que pour obtenir son Id
                //(pour la modif - car la recherche précédente sur le code alpha a déjà obtenu l'Id s'il y avait eu un compte existant pour ce compte)
                if ((compteTrouve.Value == null) || (!compteTrouve.Value.CompteInfosBase.Compte.Equals(compteTiers)))
                {
                    // This overwrites compteTrouve, so the checks below concern the number lookup.
                    // When the code-alpha lookup already returned this very number, that result is
                    // kept and no second call is made.
                    compteTrouve = compteProvider.ChargerCompteParNumero(dossierId, exerciceId, compteTiers);
                    resultat.Merge(compteTrouve);
                }
                // A failed number lookup ends the method without creating anything.
                if (compteTrouve.IsSuccess)
                {
                    // string.Equals tolerates a null account number here.
                    if ((compteTrouve.Value != null) && (compteTrouve.Value.CompteInfosBase != null) && string.Equals(compteTrouve.Value.CompteInfosBase.Compte, compteTiers))
                    {
                        reponseUtilisateur = DialogBox.Confirm("ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm.ConfCompteExisteDeja", compteTrouve.Value.CompteInfosBase.Compte, compteTrouve.Value.CompteInfosExercice.Libelle);
                        // If the user declines reuse, nothing is created and Value stays null.
                        if (reponseUtilisateur == MessageBoxResult.OK)
                        {
                            resultat.Value = compteTrouve.Value;
                        }
                    }
                    else
                    {
                        // Builds a brand-new account with a fresh Guid, the code alpha (possibly
                        // blanked above), the requested number and a normal, non-GC type.
                        Compte compteTiersALier = new Compte();
                        compteTiersALier.DossierId = dossierId;
                        compteTiersALier.ExerciceId = exerciceId;
                        compteTiersALier.Id = Guid.NewGuid();
                        compteTiersALier.CompteInfosBase = new CompteInfosBase();
                        compteTiersALier.CompteInfosBase.CodeAlpha = codeAlpha;
                        compteTiersALier.CompteInfosBase.Compte = compteTiers;
                        compteTiersALier.CompteInfosBase.EstCompteGC = false;
                        compteTiersALier.CompteInfosBase.TypeCompte = TypeCompte.Normal;

                        compteTiersALier.CompteInfosCompl = new CompteInfosCompl();
                        // The central account id comes from the caller and is not checked here;
                        // VerifierCompteCentralisateur does that check.
                        compteTiersALier.CompteInfosCompl.CompteCentralisateurId = compteCentralisateurId;



                        //--------------
                        //Données d'exercice
                        //--------------
                        compteTiersALier.CompteInfosExercice = new CompteInfosExercice();

                        //on associe la catégorie du compte en fonction du sens normal du compte centralisateur
                        resultat.Merge(CompteUIRules.AssocierCategorieCompteCentralisateur(compteCentralisateurId, compteTiersALier, dossierId, exerciceId, provider));

                        // The label follows the same rule as the name check in VerifierTiers:
                        // company name for Societe, otherwise birth name followed by a space
                        // and the first name when one is given.
                        if (infoTiers.InfosIdentification.TypeDenomination == TypeDenomination.Societe)
                        {
                            compteTiersALier.CompteInfosExercice.Libelle = infoTiers.InfosEntreprise.Denomination;
                        }
                        else
                        {
                            compteTiersALier.CompteInfosExercice.Libelle = infoTiers.InfosIdentification.NomNaissance;
                            if (!EnumerableHelper.IsNullOrEmpty(infoTiers.InfosIdentification.Prenom))
                            {
                                // For example, NomNaissance "Martin" and Prenom "Paul" give the
                                // label "Martin Paul"; without a first name the label is just
                                // "Martin".
                                compteTiersALier.CompteInfosExercice.Libelle = compteTiersALier.CompteInfosExercice.Libelle + " " + infoTiers.InfosIdentification.Prenom;
                            }
                        }

                        //--------------
                        //Données de saisie
                        //--------------
                        compteTiersALier.CompteInfosExerciceCompl = new CompteInfosExerciceCompl();
                        // A new third-party account starts letterable, auto-letterable and with
                        // EstDetailANNonLettres set; every other parameter keeps its default from
                        // a fresh CompteParamSaisie.
                        compteTiersALier.CompteInfosExerciceCompl.EstLettrable = true;  
                        compteTiersALier.CompteInfosExerciceCompl.EstLettrableAuto = true;
                        compteTiersALier.CompteInfosExerciceCompl.EstDetailANNonLettres = true;  
                        compteTiersALier.CompteParamSaisie = new CompteParamSaisie();


                        //--> vérification des obligations de saisie
                        SaisieCompte saisieCompteTiersALier = new SaisieCompte();
                        saisieCompteTiersALier.Compte = compteTiersALier;

                        // The save goes through ICompteService at the full level from CompteRules,
                        // and its result is merged, so a rejected save shows up as errors in
                        // resultat.
                        resultat.Merge(
                            ServiceProviderHelper<ICompteService>.Instance.EnregistrerSaisieCompte(
                            
                                CompteRules.DonnerNiveauComplet(), saisieCompteTiersALier, true, false, exerciceId
                                )
                            );

                        // resultat.IsSuccess here covers every merged step: both lookups, the
                        // category association and the save. Any earlier error keeps the account
                        // out of the cache.
                        if (resultat.IsSuccess)
                        {
                            // The cache filter takes domain and dossier from the default UI
                            // context but uses the exerciceId passed in, so the cached account
                            // lands in the list for that exercise.
                            FiltreVisuelCompte filtreVisuelCompte = new FiltreVisuelCompte() { FiltreCompte = new FiltreCompte() { DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine, DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, ExerciceId = exerciceId } };
                            resultat.Merge(compteProvider.AjouterCompteDansQueryCache(compteTiersALier, filtreVisuelCompte));
                        }
                    }
                }
            }
            // Reached on every path except a cancel on the code-alpha dialog.
            return resultat;
        }

        /// <summary>
        /// The title is shown in the two Ged operating modes or for a GCGI dossier. Otherwise it is
        /// Collapsed, so it takes no layout space at all.
        /// </summary>
        public static Visibility ObtenirVisibiliteTitre(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier)
        {
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.SageGed || ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.SageGedDemat || DossierRules.EstDossierGCGI(dossier))
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }

        /// <summary>
        /// Only GCGI dossiers show the warning; any answer other than OK returns false. Every other
        /// dossier gets true without a dialog.
        /// </summary>
        public static bool ConfirmerCreationTiers(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier)
        {
            if (DossierRules.EstDossierGCGI(dossier))
            {
                return Lanlavik.Windows.DialogBox.Confirm("ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm.AvertissementCreationTiersGCGI") == MessageBoxResult.OK;
            }
            return true;
        }

        /// <summary>
        /// Blocks any change between Particulier and Societe or EntrepriseIndividuelle, in either
        /// direction. Switching between Societe and EntrepriseIndividuelle, or keeping the same
        /// type, passes.
        /// </summary>
        public static BusinessResult VerifierModificationTypeDenomination(TypeDenomination valeurPrec, TypeDenomination valeur)
        {
            BusinessResult resultat = new BusinessResult();
            //-------------------------------------------------------------------------
            // Passage d'un NON au OUI / OUI au non : Erreur
            //-------------------------------------------------------------------------
            if ((valeurPrec == TypeDenomination.Societe && valeur == TypeDenomination.Particulier) ||
                (valeurPrec == TypeDenomination.EntrepriseIndividuelle && valeur == TypeDenomination.Particulier) ||
                (valeurPrec == TypeDenomination.Particulier && valeur == TypeDenomination.Societe) ||
                (valeurPrec == TypeDenomination.Particulier && valeur == TypeDenomination.EntrepriseIndividuelle))
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.MajTypeDenoNonAutorisee");
            }
            return resultat;
        }

        /// <summary>
        /// Hands the country and SIRET to TiersRules.VerifierSIRET, then re-raises each violation
        /// on the Siret property so the error is tied to that field. If the updating entity has no
        /// address or no company info, the result is empty and successful.
        /// </summary>
        public static BusinessResult VerifierSIRET(TiersCOUIView tiers, string nouveauSiret)
        {
            BusinessResult resultat = new BusinessResult();
            if (tiers.UpdatingEntity.Adresse != null && tiers.UpdatingEntity.InfosEntreprise != null)
            {
                BusinessResult resultatVerifSiret = TiersRules.VerifierSIRET(tiers.Adresse.UpdatingEntity.Pays, nouveauSiret);
                if (!resultatVerifSiret.IsSuccess)
                {
                    foreach (BusinessViolation erreurVerification in resultatVerifSiret.Violations)
                    {
                        resultat.AddError(() => tiers.InfosEntreprise.UpdatingEntity.Siret, erreurVerification.ErrorKind, erreurVerification.Message);
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Only a string longer than 9 characters is cut. For example, "12345678900012" gives
        /// "123456789". Null, blank or shorter input is returned unchanged.
        /// </summary>
        public static string ObtenirSIREN(string siret)
        {
            if (!string.IsNullOrWhiteSpace(siret) && siret.Length > 9)
            {
                return siret.Substring(0, 9);
            }
            return siret;

        }

        /// <summary>
        /// Counterpart of ObtenirSIREN: "12345678900012" gives "00012", and anything 9 characters
        /// or shorter, null or blank gives "". InitialiserImmatriculation rejoins the two parts as
        /// Siren + NIC.
        /// </summary>
        public static string ObtenirNIC(string siret)
        {
            if (!string.IsNullOrWhiteSpace(siret) && siret.Length > 9)
            {
                return siret.Substring(9);
            }
            return "";
        }

        /// <summary>
        /// Copies a Compte into a linked-account view. A null source leaves the view untouched. The
        /// method reads CompteInfosBase, CompteInfosCompl, CompteInfosExercice,
        /// CompteInfosExerciceCompl and CompteParamSaisie without null checks, which is why
        /// RafraichirCompteCompta builds a placeholder account with every part filled in.
        /// </summary>
        public static void MettreAJourInfoCompteComptable(Compte compteSource, string libelleCompteCentralisateurSource, InfoComptaCOUIView viewAMAJ)
        {
            if (compteSource == null)
            {
                return;
            }
            viewAMAJ.CompteId = compteSource.Id;

            viewAMAJ.CodeAlpha = compteSource.CompteInfosBase.CodeAlpha;
            viewAMAJ.CompteCentralisateurId = compteSource.CompteInfosCompl.CompteCentralisateurId;
            viewAMAJ.LibelleCompteCentralisateur = libelleCompteCentralisateurSource;
            viewAMAJ.LibelleCompte = compteSource.CompteInfosExercice.Libelle;

            viewAMAJ.EstDetailANNonLettres = compteSource.CompteInfosExerciceCompl.EstDetailANNonLettres;
            viewAMAJ.EstLettrable = compteSource.CompteInfosExerciceCompl.EstLettrable;
            viewAMAJ.EstTVAPayeeSurDebit = compteSource.CompteInfosExerciceCompl.EstTVADebit;
            viewAMAJ.LibelleReprisEnSaisie = compteSource.CompteParamSaisie.Libelle;
            viewAMAJ.CompteAssocieDebit = compteSource.CompteParamSaisie.CompteAssocieDebit;
            viewAMAJ.CompteAssocieCredit = compteSource.CompteParamSaisie.CompteAssocieCredit;
            viewAMAJ.ModeReglementId = compteSource.CompteParamSaisie.ModeReglementId;
            viewAMAJ.TypeDelaiReglementId = compteSource.CompteParamSaisie.TypeDelaiRgltId;
            viewAMAJ.DelaiApresDateFacture = compteSource.CompteParamSaisie.DelaiApresDtFacture;
            viewAMAJ.DelaiApresFinDecadeOuMois = compteSource.CompteParamSaisie.DelaiApresFinDecade;
            viewAMAJ.UniteDelaiApresDateFactureId = compteSource.CompteParamSaisie.UniteDelaiApresDtFactureId;
            viewAMAJ.UniteDelaiApresFinDecadeOuMoisId = compteSource.CompteParamSaisie.UniteDelaiApresFinDecadeId;

            // An absent or empty list clears the numbering fields. Otherwise only
            // NumerotationCliFou entries change them: if none match, the view keeps its previous
            // values, and if several match, the last one wins.
            if (compteSource.ListeDonneeExtraCompta == null || compteSource.ListeDonneeExtraCompta.Count == 0)
            {
                viewAMAJ.EstSaisieNumero = false;
                viewAMAJ.LibelleSaisieNumero = null;
            }
            else
            {
                foreach (CompteDonneeExtraCompta donneeExtraCompta in compteSource.ListeDonneeExtraCompta)
                {
                    if (donneeExtraCompta.TypeAutreDonneeCpt == TypeAutreDonneeCpt.NumerotationCliFou)
                    {
                        viewAMAJ.EstSaisieNumero = donneeExtraCompta.EstSaisie;
                        viewAMAJ.LibelleSaisieNumero = donneeExtraCompta.Libelle;
                    }
                }
            }

            // When the account has no free-zone block, the view keeps whatever free-zone values it
            // already had.
            if (compteSource.CompteZonesLibres != null)
            {
                viewAMAJ.ZoneLibre1 = compteSource.CompteZonesLibres.ZoneLibre1;
                viewAMAJ.ZoneLibre2 = compteSource.CompteZonesLibres.ZoneLibre2;
                viewAMAJ.ZoneLibre3 = compteSource.CompteZonesLibres.ZoneLibre3;
            }
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison, so "411a" and "411A" count as different links; the
        /// scan stops at the first match.
        /// </summary>
        public static bool LienCompteExisteDeja(string numeroCompteLienAAjouter, ListView<InfoComptaCOUIView> listeViewLiensCompte)
        {
            bool lienCompteExisteDeja = false;

            foreach (InfoComptaCOUIView viewLienCompte in listeViewLiensCompte)
            {
                if (viewLienCompte.NumeroCompte.Equals(numeroCompteLienAAjouter, StringComparison.Ordinal))
                {
                    lienCompteExisteDeja = true;
                    break;
                }
            }

            return lienCompteExisteDeja;
        }

        /// <summary>
        /// An error is raised only when a first name is given without a last name. A null contact,
        /// or one with both names blank, passes.
        /// </summary>
        public static BusinessResult VerifierContact(ContactCOUIView contact)
        {
            BusinessResult resultat = new BusinessResult();
            if (contact != null && string.IsNullOrWhiteSpace(contact.Nom) && !string.IsNullOrWhiteSpace(contact.Prenom))
            {
                resultat.AddError(() => contact.Nom, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.NomContactObligatoire");
            }
            return resultat;
        }

        /// <summary>
        /// Checks the joined start and end parts. For France or a blank country their total length
        /// must be exactly 13, for example "FR12" + "123456789". Other countries, or a missing
        /// address view, get no length check. The error is tied to NrTVAIntracommunautaire.
        /// </summary>
        public static BusinessResult VerifierNumTVA(TiersCOUIView tiers)
        {
            BusinessResult resultat = new BusinessResult();

            if (tiers.InfosEntreprise != null && !string.IsNullOrWhiteSpace(tiers.InfosEntreprise.UpdatingEntity.NrTVADebut + tiers.InfosEntreprise.UpdatingEntity.NrTVAFin))
            {
                if (tiers.Adresse != null && (string.Equals(tiers.Adresse.Pays, "FR", StringComparison.Ordinal) || string.IsNullOrWhiteSpace(tiers.Adresse.Pays)))
                {

                    if (((tiers.InfosEntreprise.UpdatingEntity.NrTVADebut + tiers.InfosEntreprise.UpdatingEntity.NrTVAFin).Length) != 13)
                    {
                        resultat.AddError(() => tiers.InfosEntreprise.NrTVAIntracommunautaire, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.ErreurNumTVA");
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Keeps the split and combined forms of the registration numbers in step. With
        /// aPartirVisuel true, SIREN and NIC are cut out of the stored Siret; with false, Siret is
        /// rebuilt as Siren + NIC. The VAT end part is then set to the entity's Siren. For French
        /// or blank-country tiers, the full VAT number and its 4-character start part are derived
        /// from each other; for others they simply mirror one another.
        /// </summary>
        public static void InitialiserImmatriculation(TiersCOUIView tiers, bool aPartirVisuel)
        {

            //init des champs de la view TiersInfoEntrepriseCOUI
            if (tiers.UpdatingEntity.InfosEntreprise != null)
            {
                if (aPartirVisuel)
                {
                    tiers.InfosEntreprise.SetValueWithoutEdit(TiersIdentificationEntrepriseCOUIView.NICProperty, ObtenirNIC(tiers.UpdatingEntity.InfosEntreprise.Siret));
                    tiers.InfosEntreprise.SetValueWithoutEdit(TiersIdentificationEntrepriseCOUIView.SirenProperty, ObtenirSIREN(tiers.UpdatingEntity.InfosEntreprise.Siret));

                }
                else
                {
                    tiers.InfosEntreprise.SetValueWithoutEdit(TiersIdentificationEntrepriseCOUIView.SiretProperty, tiers.UpdatingEntity.InfosEntreprise.Siren + tiers.UpdatingEntity.InfosEntreprise.NIC);
                }
                tiers.InfosEntreprise.SetValueWithoutEdit(TiersIdentificationEntrepriseCOUIView.NrTVAFinProperty, tiers.UpdatingEntity.InfosEntreprise.Siren);

                //Pour les tiers français :
                //Numéro de TVA intracommunautaire auto-généré
                if (tiers.UpdatingEntity.Adresse != null && (string.Equals(tiers.UpdatingEntity.Adresse.Pays, "FR", StringComparison.Ordinal) || string.IsNullOrWhiteSpace(tiers.UpdatingEntity.Adresse.Pays)))
                {
                    if (aPartirVisuel)
                    {
                        // For example, start "FR12" and Siren "123456789" give "FR12123456789", 13
                        // characters, as VerifierNumTVA expects. A start part of 4 characters or
                        // fewer, or null, is used whole.
                        if (tiers.UpdatingEntity.InfosEntreprise.NrTVADebut != null && tiers.UpdatingEntity.InfosEntreprise.NrTVADebut.Length > 4)
                        {
                            tiers.InfosEntreprise.SetValueWithoutEdit(TiersIdentificationEntrepriseCOUIView.NrTVAIntracommunautaireProperty, tiers.UpdatingEntity.InfosEntreprise.NrTVADebut.Substring(0, 4) + tiers.UpdatingEntity.InfosEntreprise.Siren);

                        }
                        else
                        {
                            tiers.InfosEntreprise.SetValueWithoutEdit(TiersIdentificationEntrepriseCOUIView.NrTVAIntracommunautaireProperty, tiers.UpdatingEntity.InfosEntreprise.NrTVADebut + tiers.UpdatingEntity.InfosEntreprise.Siren);
                        }
                    }
                    else
                    {
                        // The reverse direction keeps only the first 4 characters of the full
                        // number as the start part; a shorter or null number is copied as is.
                        if (tiers.UpdatingEntity.InfosEntreprise.NrTVAIntracommunautaire != null && tiers.UpdatingEntity.InfosEntreprise.NrTVAIntracommunautaire.Length > 4)
                        {
                            tiers.InfosEntreprise.SetValueWithoutEdit(TiersIdentificationEntrepriseCOUIView.NrTVADebutProperty, tiers.UpdatingEntity.InfosEntreprise.NrTVAIntracommunautaire.Substring(0, 4));
                        }
                        else
                        {
                            tiers.InfosEntreprise.SetValueWithoutEdit(TiersIdentificationEntrepriseCOUIView.NrTVADebutProperty, tiers.UpdatingEntity.InfosEntreprise.NrTVAIntracommunautaire);
                        }
                    }
                }
                else //Pour les tiers étrangers :  numéro de TVA intracommunautaire saisi idem entité
                {
                    if (aPartirVisuel)
                    {
                        tiers.InfosEntreprise.SetValueWithoutEdit(TiersIdentificationEntrepriseCOUIView.NrTVAIntracommunautaireProperty, tiers.UpdatingEntity.InfosEntreprise.NrTVADebut);
                    }
                    else
                    {
                        tiers.InfosEntreprise.SetValueWithoutEdit(TiersIdentificationEntrepriseCOUIView.NrTVADebutProperty, tiers.UpdatingEntity.InfosEntreprise.NrTVAIntracommunautaire);
                    }
                    // The end part is cleared because a foreign VAT number is held entirely in the
                    // start part, so VerifierNumTVA's join reads just that part.
                    tiers.InfosEntreprise.SetValueWithoutEdit(TiersIdentificationEntrepriseCOUIView.NrTVAFinProperty, "");

                }
            }
        }


        /// <summary>
        /// An empty id returns an empty, successful result. Otherwise the account is loaded, and an
        /// error is added only when it exists and is not of type Centralisateur; an id that matches
        /// no account passes. Load errors come back as part of the returned result.
        /// </summary>
        public static BusinessResult VerifierCompteCentralisateur(Guid compteCentralisateurId, CompteDataProvider compteProvider, Guid dossierId, Guid exerciceId)
        {
            Lanlavik.Data.BusinessResult<Compte> resultat = new Lanlavik.Data.BusinessResult<Compte>();
            if (!GuidHelper.IsNullOrEmpty(compteCentralisateurId))
            {
                resultat = compteProvider.ChargerCompteParId(dossierId, exerciceId, compteCentralisateurId);
                if (resultat.IsSuccess)
                {
                    if (resultat.Value != null && resultat.Value.CompteInfosBase.TypeCompte != TypeCompte.Centralisateur)
                    {
                        resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersErreurs.ErreurSaisieCompteNonCentralisateur");
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Refreshes a linked-account view from the account with the view's number in the display
        /// exercise and sets EstPresentSurExoAffichageLien. When the account is missing there, the
        /// view gets a placeholder label and its fields reset from a blank account. When it is
        /// found, the central account's label is fetched and shown as well.
        /// </summary>
        public static BusinessResult RafraichirCompteCompta(InfoComptaCOUIView compteView, Guid dossierId, Guid exerciceIdAffichageInfoLienCompte, CompteDataProvider compteProvider)
        {
            BusinessResult resultat = new BusinessResult();

            Lanlavik.Data.BusinessResult<Compte> compteTrouve = compteProvider.ChargerCompteParNumero(dossierId, exerciceIdAffichageInfoLienCompte, compteView.NumeroCompte);
            resultat.Merge(compteTrouve);
            // At this point resultat holds only the number lookup, so a failed lookup leaves the
            // view untouched.
            if (resultat.IsSuccess)
            {
                string libelleCompteCentralisateurSource = string.Empty;
                Compte compteSource = compteTrouve.Value;
                if (compteSource == null)
                {
                    compteView.EstPresentSurExoAffichageLien = false;
                    // Every sub-object is created because MettreAJourInfoCompteComptable reads
                    // them without null checks; the blank values reset the view's fields.
                    compteSource = new Compte() { CompteCommentaire = new CompteCommentaire(), CompteInfosBase = new CompteInfosBase(), CompteInfosCompl = new CompteInfosCompl(), CompteInfosExercice = new CompteInfosExercice(), CompteInfosExerciceCompl = new CompteInfosExerciceCompl(), CompteParamSaisie = new CompteParamSaisie(), CompteZonesLibres = new CompteZonesLibres() };

                    compteSource.CompteInfosExercice.Libelle = ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm.IndicateurCompteComptaAbsentDansExoParDefaut");
                    //on vérifie s'il n'est pas présent dans un autre exo à la recherche de son Id (qui peut servir pour l'enregistrement)
                    Lanlavik.Data.BusinessResult<Guid?> compteId = ServiceProviderHelper<ICompteService>.Instance.ChargerCompteIdParNumero(dossierId, compteView.NumeroCompte);
                    resultat.Merge(compteId);
                    if (compteId.IsSuccess && !GuidHelper.IsNullOrEmpty(compteId.Value))
                    {
                        compteSource.Id = compteId.Value.Value;
                    }
                    SaisieTiersUIRules.MettreAJourInfoCompteComptable(compteSource, libelleCompteCentralisateurSource, compteView);
                }
                else
                {
                    compteView.EstPresentSurExoAffichageLien = true;
                    if (compteSource.CompteInfosCompl.CompteCentralisateurId.HasValue)
                    {
                        // The label is read in the account's own exercise, which is the display
                        // exercise here since the account was loaded from it.
                        Lanlavik.Data.BusinessResult<string> libelleCompte = ObtenirLibelleCompte(compteSource.ExerciceId, compteSource.CompteInfosCompl.CompteCentralisateurId.Value, dossierId, compteProvider);
                        resultat.Merge(libelleCompte);
                        if (libelleCompte.IsSuccess)
                        {
                            libelleCompteCentralisateurSource = libelleCompte.Value;
                        }
                    }
                    //mise à jour du visuel pour la création
                    SaisieTiersUIRules.MettreAJourInfoCompteComptable(compteSource, libelleCompteCentralisateurSource, compteView);
                }
            }
            return resultat;
        }

        /// <summary>
        /// Returns the exercise label of the account. Value stays null when the load fails or the
        /// account does not exist, with any load errors merged into the result.
        /// </summary>
        public static Lanlavik.Data.BusinessResult<string> ObtenirLibelleCompte(Guid exerciceId, Guid compteId, Guid dossierId, CompteDataProvider compteProvider)
        {
            Lanlavik.Data.BusinessResult<string> resultat = new Lanlavik.Data.BusinessResult<string>();
            resultat.Value = null;

            Lanlavik.Data.BusinessResult<Compte> resultatChargementCompte = compteProvider.ChargerCompteParId(dossierId, exerciceId, compteId);
            resultat.Merge(resultatChargementCompte);
            if (resultatChargementCompte.IsSuccess)
            {
                if (resultatChargementCompte.Value != null)
                {
                    resultat.Value = resultatChargementCompte.Value.CompteInfosExercice.Libelle;
                }
            }


            return resultat;
        }



    }
}
