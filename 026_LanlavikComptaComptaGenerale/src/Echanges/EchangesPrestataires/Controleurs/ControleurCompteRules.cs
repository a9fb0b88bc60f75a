using System;
using System.Collections.Generic;
using System.Globalization;
using BusinessErrorKindsCompta = Lanlavik.Compta.Common.BusinessErrorKindsCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Controleurs
{
    /// <summary>
    ///     Classe de contrôles propres aux comptes dans le cadre des id prestataires
    /// </summary>
    public static class ControleurCompteRules
    {
		#region Contrôles méthodes publiques

        /// <summary>
        /// Contrôle si le compte passé en paramètre est cohérent
        /// </summary>
        /// <param name="conteneur">Conteneur de données transmises à son format source</param>
        /// <param name="compte">compte à traiter</param>
        /// <param name="tailleNoCompte">Taille des comptes</param>
        /// <param name="tailleRadicalTiers">Taille des comptes auxiliaires</param>
        /// <returns>résultat des contrôles sur le compte</returns>
        public static BusinessResult<bool> ControlerCompte(IDataTransferContainer conteneur, Compte compte, short tailleNoCompte, short tailleRadicalTiers, string nomEntiteNonModifiable, IFournisseurDonneesEchanges fournisseur, IFournisseurDonneesParametresGeneraux fournisseurParamGen)
        {
            // Starts as success so that a non-auxiliary account goes straight to the lookup of the
            // stored account without a centralising check.
            BusinessResult<bool> result = new BusinessResult<bool> { Value = true };

            if (compte.CompteInfosBase.TypeCompte == TypeCompte.Auxiliaire)
            {
                // An auxiliary account must point to a centralising account sharing its first 3
                // characters; the radical length here is fixed at 3 rather than
                // tailleRadicalTiers.
                result = ControlerCptCentralisateur(compte.DossierId, compte.ExerciceId, compte.CompteInfosCompl.CompteCentralisateurId, compte.CompteInfosBase.Compte, 3, fournisseur);
            }

            // A failed centralising check stops here: the stored account is not looked up and
            // neither creation nor modification rules run.
            if (result.IsSuccess)
            {
                // The stored account is searched by number and by the incoming type, so the same
                // number under another type can come back null and be treated as a creation.
                BusinessResult<Compte> resultCompteOrigine = fournisseur.DonnerCompte(compte.DossierId, compte.ExerciceId, compte.CompteInfosBase.Compte, tailleNoCompte, NiveauContenuCompte.All, compte.CompteInfosBase.TypeCompte);
                result.Merge(resultCompteOrigine);
                // Merging the lookup carries its violations into this result, so a lookup failure
                // also skips both branches below.
                if (result.IsSuccess)
                {
                    // A null value after a successful lookup means the account does not exist yet
                    // in this fiscal year.
                    if (resultCompteOrigine.Value != null)
                    {
                        result = ControlerModificationCompte(conteneur, compte, resultCompteOrigine.Value, tailleNoCompte, nomEntiteNonModifiable, fournisseur);
                    }
                    else
                    {
                        result = ControlerCreationCompte(compte, tailleNoCompte, tailleRadicalTiers, fournisseur, fournisseurParamGen);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Contrôle si le compte passé en paramètre est cohérent
        /// </summary>
        /// <param name="conteneur">Conteneur de données transmises à son format source</param>
        /// <param name="compteEtalon">compte à traiter</param>
        /// <param name="tailleNoCompte">Taille des comptes</param>
        /// <param name="tailleRadicalTiers">Taille des comptes auxiliaires</param>
        /// <returns>résultat des contrôles sur le compte</returns>
        private static BusinessResult<bool> ControlerCompte(IDataTransferContainer conteneur, CompteEtalonInterfacesPC compteEtalon, short tailleNoCompte, short tailleRadicalTiers, string nomEntiteNonModifiable, IFournisseurDonneesEchanges fournisseur, IFournisseurDonneesParametresGeneraux fournisseurParamGen)
        {
            BusinessResult<bool> result = new BusinessResult<bool> { Value = true };

            // Same sequence as the public overload, but a modification passes the whole
            // CompteEtalonInterfacesPC so that a rejected row keeps its standard-chart data.
            if (compteEtalon.Compte.CompteInfosBase.TypeCompte == TypeCompte.Auxiliaire)
            {
                result = ControlerCptCentralisateur(compteEtalon.Compte.DossierId, compteEtalon.Compte.ExerciceId, compteEtalon.Compte.CompteInfosCompl.CompteCentralisateurId, compteEtalon.Compte.CompteInfosBase.Compte, 3, fournisseur);
            }

            if (result.IsSuccess)
            {
                BusinessResult<Compte> resultCompteOrigine = fournisseur.DonnerCompte(compteEtalon.Compte.DossierId, compteEtalon.Compte.ExerciceId, compteEtalon.Compte.CompteInfosBase.Compte, tailleNoCompte, NiveauContenuCompte.All, compteEtalon.Compte.CompteInfosBase.TypeCompte);
                result.Merge(resultCompteOrigine);
                if (result.IsSuccess)
                {
                    if (resultCompteOrigine.Value != null)
                    {
                        result = ControlerModificationCompte(conteneur, compteEtalon, resultCompteOrigine.Value, tailleNoCompte, nomEntiteNonModifiable, fournisseur);
                    }
                    else
                    {
                        result = ControlerCreationCompte(compteEtalon.Compte, tailleNoCompte, tailleRadicalTiers, fournisseur, fournisseurParamGen);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Contrôle si le compte passé en paramètre est cohérent avec les règles de création
        /// </summary>
        /// <param name="compte">compte à contrôler</param>
        /// <param name="tailleNoCompte">La taille des comptes</param>
        /// <param name="tailleRadicalTiers">Taille des comptes auxiliaires</param>
        /// <param name="fournisseurEchPrest">fournisseur de données</param>
        /// <param name="fournisseurParamGen">fournisseur de données</param>
        /// <returns>Résultat du contrôle de cohérence du compte</returns>
        public static BusinessResult<bool> ControlerCreationCompte(Compte compte, short tailleNoCompte, short tailleRadicalTiers, IFournisseurDonneesEchanges fournisseurEchPrest, IFournisseurDonneesParametresGeneraux fournisseurParamGen)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool> { Value = true };

            //Détermination du type de compte
            resultat.Merge(CompteRules.ValiderNumeroCompte(null, compte.DossierId, compte.CompteInfosBase.Compte, tailleNoCompte, tailleRadicalTiers, fournisseurParamGen, false));

            //Vérification que le numérico est obligatoire
            if (
                CompteRules.EstCompteAlpha(compte.CompteInfosBase.Compte) &&
                compte.CompteInfosBase.TypeCompte != TypeCompte.Auxiliaire
            )
            {
                resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CompteNumeriqueObligatoire", compte.CompteInfosBase.Compte);
            }

            // The standard chart is read only when the number itself passed, which avoids a
            // provider call for an account already rejected.
            if (resultat.IsSuccess)
            {
                //Récupération les comptes d'étalon pour vérifier que le compte n'est pas sur un numéro de compte déjà utilisé dans les émetteurs
                BusinessResult<List<CompteEtalon>> resultEtalon = fournisseurEchPrest.DonnerListeCompteEtalon(compte.DossierId, fournisseurParamGen);
                resultat.Merge(resultEtalon);

                // An empty or missing standard chart means no number is reserved, so creation is
                // allowed.
                if (resultEtalon.IsSuccess && !resultEtalon.Value.IsNullOrEmpty())
                {
                    BusinessResult<CompteEtalon> resultRechercheCompte = CompteRules.RechercherCompteEtalon(compte.CompteInfosBase.Compte, resultEtalon.Value, true, tailleNoCompte);

                    // A number reserved by the standard chart yields only a warning, so the
                    // account is still accepted; only errors set the value to false below.
                    if (resultRechercheCompte.HasViolations(BusinessErrorKindsCompta.Comptes.CreationInterditeParamEtalon))
                    {
                        resultat.AddWarning(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CreationCompteInterditEtalon", compte.CompteInfosBase.Compte);
                    }
                }
            }

            // Only errors fail the check here, unlike the modification checks where any violation,
            // warning included, sets the value to false.
            if (resultat.HasViolations(BusinessViolationLevel.Error))
            {
                resultat.Value = false;
            }

            return resultat;
        }

        /// <summary>
        /// Contrôle si le compte passé en paramètre est cohérent avec les règles de modification
        /// </summary>
        /// <param name="conteneur">Conteneur de données transmises à son format source</param>
        /// <param name="compteEtalon">compte à contrôler</param>
        /// <param name="compteOrigine">compte enregistré dans l'exercice pour lequelle on importe le PC</param>
        /// <param name="tailleNoCompte">La taille des comptes</param>
        /// <returns>Résultat du contrôle de cohérence du compte</returns>
        public static BusinessResult<bool> ControlerModificationCompte(IDataTransferContainer conteneur, CompteEtalonInterfacesPC compteEtalon, Compte compteOrigine, short tailleNoCompte, string nomEntiteNonModifiable, IFournisseurDonneesEchanges fournisseur)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool> { Value = true };

            // A centralising account may only change type when no auxiliary account hangs under
            // it; otherwise the auxiliaries would lose their parent.
            if (compteOrigine.CompteInfosBase.TypeCompte == TypeCompte.Centralisateur)
            {
                if (compteEtalon.Compte.CompteInfosBase.TypeCompte != TypeCompte.Centralisateur)
                {//Vérifier qu'un compte centralisateur n'a pas de comptes auxi dessous -> OBLIGATOIRE
                    // Looked up by the incoming account's Id, not the stored one, so both objects
                    // are expected to carry the same Id.
                    BusinessResult<bool> resultatCentralisateur = fournisseur.CompteCentralisateurAComptesAuxiliaires(compteEtalon.Compte.DossierId, compteEtalon.Compte.Id);
                    resultat.Merge(resultatCentralisateur);
                    if (resultatCentralisateur.IsSuccess && resultatCentralisateur.Value)
                    {
                        // A blocked type change is not an error: the row is set aside in the
                        // non-modifiable entity of the container and the value alone reports it.
                        resultat.Value = false;
                        conteneur.AddRow(nomEntiteNonModifiable, compteEtalon);
                    }
                }
            }
            else if (compteOrigine.CompteInfosBase.TypeCompte == TypeCompte.Auxiliaire && compteEtalon.Compte.CompteInfosBase.TypeCompte != TypeCompte.Auxiliaire)
            {
                // Vérifier que le compte est numérique et que sa taille soit celle de tailleNoCompte
                if (!CompteRules.EstCompteNumerique(compteEtalon.Compte.CompteInfosBase.Compte) || string.IsNullOrEmpty(compteEtalon.Compte.CompteInfosBase.Compte) || compteEtalon.Compte.CompteInfosBase.Compte.Length != tailleNoCompte)
                {
                    resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ImpossibleModifierCptTypeAux", compteEtalon.Compte.CompteInfosBase.Compte, tailleNoCompte);
                }
            }

            // Any violation, including a merged warning from the provider call, turns the value to
            // false.
            if (resultat.HasViolations())
            {
                resultat.Value = false;
            }

            return resultat;
        }

        public static BusinessResult<bool> ControlerModificationCompte(IDataTransferContainer conteneur, Compte compte, Compte compteOrigine, short tailleNoCompte, string nomEntiteNonModifiable, IFournisseurDonneesEchanges fournisseur)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool> { Value = true };

            // Same rules as the overload above; the rejected row added to the container is the
            // bare Compte instead of the standard-chart wrapper.
            if (compteOrigine.CompteInfosBase.TypeCompte == TypeCompte.Centralisateur && compte.CompteInfosBase.TypeCompte != TypeCompte.Centralisateur)
            {//Vérifier qu'un compte centralisateur n'a pas de comptes auxi dessous -> OBLIGATOIRE
                BusinessResult<bool> resultatCentralisateur = fournisseur.CompteCentralisateurAComptesAuxiliaires(compte.DossierId, compte.Id);
                resultat.Merge(resultatCentralisateur);
                if (resultatCentralisateur.IsSuccess && resultatCentralisateur.Value)
                {
                    resultat.Value = false;
                    conteneur.AddRow(nomEntiteNonModifiable, compte);
                }
            }
            else if (compteOrigine.CompteInfosBase.TypeCompte == TypeCompte.Auxiliaire && compte.CompteInfosBase.TypeCompte != TypeCompte.Auxiliaire)
            {
                // Vérifier que le compte est numérique et que sa taille soit celle de tailleNoCompte
                if (!(CompteRules.EstCompteNumerique(compte.CompteInfosBase.Compte) && !string.IsNullOrEmpty(compte.CompteInfosBase.Compte) && compte.CompteInfosBase.Compte.Length == tailleNoCompte))
                {
                    resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ImpossibleModifierCptTypeAux", compte.CompteInfosBase.Compte, tailleNoCompte);
                }
            }

            if (resultat.HasViolations())
            {
                resultat.Value = false;
            }

            return resultat;
        }

        /// <summary>
        /// Contrôles du compte centralisateur (si c'est bien un centralisateur)
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="cptCentralisateurId">id du compte centralisateur</param>
        /// <param name="noCompte">Numéro du compte</param>
        /// <param name="tailleRadicalTiers">Nombre de chiffres pour calculer le radical du compte</param>
        /// <param name="fournisseur">Fournisseur de donnée</param>
        public static BusinessResult<bool> ControlerCptCentralisateur(Guid dossierId, Guid exerciceId, Guid? cptCentralisateurId, string noCompte, int tailleRadicalTiers, IFournisseurDonneesEchanges fournisseur)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool> { Value = true };

            // A missing or empty centralising id is an error, because every auxiliary account must
            // be attached to one.
            if (!cptCentralisateurId.IsNullOrEmpty())
            {
                BusinessResult<Compte> resultCompteCentralisateur = fournisseur.DonnerCompte(dossierId, exerciceId, cptCentralisateurId.Value, NiveauContenuCompte.Base);
                resultat.Merge(resultCompteCentralisateur);

                if (resultCompteCentralisateur.IsSuccess && resultCompteCentralisateur.Value != null)
                {
                    if (resultCompteCentralisateur.Value.CompteInfosBase.TypeCompte != TypeCompte.Centralisateur)
                    {
                        resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CptTypeCentralisateurObligatoire", noCompte, resultCompteCentralisateur.Value.CompteInfosBase.Compte);
                    }
                    else if (noCompte.Length >= tailleRadicalTiers && resultCompteCentralisateur.Value.CompteInfosBase.Compte.Length >= tailleRadicalTiers && !string.Equals(noCompte.Substring(0, tailleRadicalTiers), resultCompteCentralisateur.Value.CompteInfosBase.Compte.Substring(0, tailleRadicalTiers)))
                    {//s'ils n'ont pas les mêmes N premiers chiffres
                        resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.NbCaracCptCentrDiff", noCompte, tailleRadicalTiers, resultCompteCentralisateur.Value.CompteInfosBase.Compte);
                    }
                }
                else
                {
                    resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, ComptesErrorsCodes.CompteCentralisateurCompteInexistant, new object[] { noCompte });
                }
            }
            else
            {
                resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CompteCentralisateurObligatoire", noCompte);
            }

            if (resultat.HasViolations())
            {
                resultat.Value = false;
            }

            return resultat;
        }

        /// <summary>
        /// Contrôle du compte d'étalon du PC
        /// </summary>
        /// <param name="conteneur">Conteneur de données transmises à son format source</param>
        /// <param name="compteEtalon">compte étalon à contrôler</param>
        /// <param name="tailleNoCompte">Taille des comptes</param>
        /// <param name="tailleRadicalTiers">Taille max autorisée d'un compte auxi</param>
        /// <param name="nomEntiteNonModifiable">le nom de l'entité</param>
        /// <param name="fournisseur">fournisseurs de données</param>
        /// <returns>résultat des controles du compte</returns>
        public static BusinessResult<bool> ControlerCompteEtalon(IDataTransferContainer conteneur, CompteEtalonInterfacesPC compteEtalon, short tailleNoCompte, short tailleRadicalTiers, string nomEntiteNonModifiable, IFournisseurDonneesEchanges fournisseur, IFournisseurDonneesParametresGeneraux fournisseurParamGen)
        {
            BusinessResult<bool> resultat;
            // A missing wrapper or account fails with no violation recorded, so the caller sees
            // only a false value.
            if (compteEtalon != null && compteEtalon.Compte != null)
            {
                resultat = ControlerCompte(conteneur, compteEtalon, tailleNoCompte, tailleRadicalTiers, nomEntiteNonModifiable, fournisseur, fournisseurParamGen);

                // The standard-chart specific rules run only when the base checks passed and
                // standard data exists.
                if (resultat.IsSuccess && compteEtalon.CompteInfosEtalon != null)
                {
                    // A non-auxiliary account that allows sub-accounts must end with "0", which
                    // leaves room for sub-account digits after it; "4010" passes, "4011" fails.
                    if (compteEtalon.Compte.CompteInfosBase.TypeCompte != TypeCompte.Auxiliaire && compteEtalon.CompteInfosEtalon.EstAutoriseCreerSousCpt && !compteEtalon.Compte.CompteInfosBase.Compte.EndsWith("0", StringComparison.OrdinalIgnoreCase))
                    {
                        resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPCErrors.CreationSousCompte", compteEtalon.Compte.CompteInfosBase.Compte);
                    }

                    if (compteEtalon.CompteInfosEtalon.NbChiffreCreationSousCpt.HasValue)
                    {
                        // The digit position given for sub-account creation cannot go past the
                        // account number length.
                        if (compteEtalon.CompteInfosEtalon.NbChiffreCreationSousCpt.Value > tailleNoCompte)
                        {
                            resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPCErrors.ChiffreMaxCreationSousCompte", compteEtalon.Compte.CompteInfosBase.Compte, tailleNoCompte.ToString(CultureInfo.InvariantCulture));
                        }

                        // Checked only if nothing failed so far, so a position beyond the length
                        // is not also reported as too low.
                        if (resultat.IsSuccess && compteEtalon.CompteInfosEtalon.EstAutoriseCreerSousCpt)
                        {
                            int positionMin = CompteRules.PositionPremiereValeurAutoriseeSousCompte(compteEtalon.Compte.CompteInfosBase.Compte);

                            // The position must be at least the first free position returned for
                            // the account number; a lower value would overwrite significant
                            // digits.
                            if (compteEtalon.CompteInfosEtalon.NbChiffreCreationSousCpt.Value < positionMin)
                            {
                                resultat.AddError(BusinessErrorKindsCompta.Comptes.SousCompteNonAutorise, "ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPCErrors.ErreurPositionSousCompte", compteEtalon.Compte.CompteInfosBase.Compte, positionMin);
                            }
                        }
                    }
                }
            }
            else
            {
                // A new result is built here because resultat has no value yet on this path.
                resultat = new BusinessResult<bool> { Value = false };
            }
            return resultat;
        }

        /// <summary>
        /// Cette méthode convertit le type COFTW en type générique de la façon suivante :
        /// au -> AuxiliaireDeTiers
        /// ce -> Centralisateur
        /// ge -> General
        /// </summary>
        /// <param name="typeCompteCOFTW">Le type de compte à convertir : au, ge, ce</param>
        /// <returns>Le type de compte converti</returns>
        public static TypeCompte? ConvertirTypeCompte(string typeCompteCOFTW)
        {
            // The codes are matched exactly and case-sensitively; "AU", a null or any other code
            // returns null, and the caller has to handle that.
            if (string.Equals(typeCompteCOFTW, "au", StringComparison.Ordinal))
            {
                return TypeCompte.Auxiliaire;
            }
            else if (string.Equals(typeCompteCOFTW, "ce", StringComparison.Ordinal))
            {
                return TypeCompte.Centralisateur;
            }
            else if (string.Equals(typeCompteCOFTW, "ge", StringComparison.Ordinal))
            {
                return TypeCompte.General;
            }
            return null;
        }

        /// <summary>
        /// Cette méthode permet de défnir le type de compte d'un compte en fonction de son numéro
        /// </summary>
        /// <param name="noCompte">Le numéro du compte</param>
        /// <param name="tailleNoCompte">La taille des numéros de compte</param>
        /// <returns>Le type du compte</returns>
        public static TypeCompte DeterminerTypeCompteDefaut(string noCompte, short tailleNoCompte)
        {
            // A null or empty number falls through to General.
            if (!StringHelper.IsNullOrEmpty(noCompte))
            {
                // S'il y a des lettres ou que la longueur du numéro de compte est supérieur a taille autorisée alors c'est un compte auxiliaire de tiers
                if (CompteRules.EstCompteAlpha(noCompte) || noCompte.Length > tailleNoCompte)
                {
                    return TypeCompte.Auxiliaire;
                }
            }

            // Par défaut on envoie un compte général
            return TypeCompte.General;
        }

        #endregion

    }
}
