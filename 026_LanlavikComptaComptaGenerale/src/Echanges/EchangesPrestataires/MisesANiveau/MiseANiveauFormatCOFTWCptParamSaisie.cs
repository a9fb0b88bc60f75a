using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Controleurs;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Gère la mise à niveau du format entrée Compta Générale interfaçage logiciel COFTW
    /// version COCOMPTA de la structure CPT_PARAM_SAISIE
    /// </summary>
    public class MiseANiveauFormatCOFTWCptParamSaisie : MiseANiveauFormatCOFTWEchangePrestBase
    {
        /// <summary>
        /// Représente la classe interne contenant le mapping des champs du conteneur CPT_PARAM_SAISIE
        /// </summary>
        private readonly EchangeCOFTWCptParamSaisie _echangeCOFTWCptParamSaisie;

        /// <summary>
        /// Représente la classe interne contenant le mapping des champs du conteneur CPT_PARAM_SAISIE
        /// </summary>
        private readonly EchangeCptParamSaisie _echangeCptParamSaisie;

        /// <summary>
        /// Représente les modes de règlement du dossier
        /// </summary>
        private List<ModeReglementCO> _modesReglementDossier;

        /// <summary>
        /// Initialise une nouvelle instance
        /// </summary>
        /// <param name="fournisseur">Représente le fournisseur de données pour la plateforme des échanges prestataires</param>
        /// <param name="definition">Représente l'instance de la classe <see cref="DefinitionFormatCOFTWEchangePrest"/> qui contient
        /// les informations sur la réception de données en provenance de Compta Générale</param>
        /// <param name="entrepotDonnees">Représente l'instance de la classe <see cref="EntrepotDonneesEchangePrest"/> qui contient
        /// les données à recevoir depuis le fichier</param>
        /// <param name="fournisseurParamGen">Représente le fournisseur des données pour paramètres généraux</param>
        public MiseANiveauFormatCOFTWCptParamSaisie(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatCOFTWEchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees, IFournisseurDonneesParametresGeneraux fournisseurParamGen) :
            base(fournisseur, definition, entrepotDonnees)
        {
            // Payment modes are loaded once per instance and reused for every line; a failed or
            // null result leaves an empty list, so no payment mode is ever matched rather than the
            // import failing.
            Lanlavik.Data.BusinessResult<List<ModeReglementCO>> brModeReglementDossier = Fournisseur.DonnerListeModeReglement(Definition.DossierId, Definition.EstVersionPrestataire);
            _modesReglementDossier = brModeReglementDossier.IsSuccess && (brModeReglementDossier.Value != null) ? brModeReglementDossier.Value : new List<ModeReglementCO>();

            _echangeCOFTWCptParamSaisie = new EchangeCOFTWCptParamSaisie();
            _echangeCptParamSaisie = new EchangeCptParamSaisie();
            FournisseurParamGen = fournisseurParamGen;
        }

        /// <summary>
        /// Accède au fournisseur de données pour paramètres généraux
        /// </summary>
        protected IFournisseurDonneesParametresGeneraux FournisseurParamGen { get; private set; }

        /// <summary>
        /// Applique la mise à niveau du format Compta Générale interfaçage logiciel COFTW sur un conteneur de données
        /// </summary>
        /// <param name="conteneur">Représente un conteneur de données au format Compta Générale interfaçage logiciel COFTW à mettre à niveau</param>
        /// <returns>Résultat du traitement (les informations d'erreurs éventuelles sont renseignés)</returns>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            // The whole container is handled in a single pass; the base class decides what to do
            // with the returned errors.
            return ConteneurCptParamSaisieVersEntiteCptParamSaisie(conteneur);
        }

        /// <summary>
        /// Mets à niveau le conteneur de données CptParamSaisie au format des Echanges de Compta Générale prestataire
        /// </summary>
        /// <param name="conteneur">Représente le conteneur de données à mettre à niveau</param>
        /// <returns>Résultat du traitement</returns>
        private BusinessResult ConteneurCptParamSaisieVersEntiteCptParamSaisie(IDataTransferContainer conteneur)
        {
            BusinessResult br = new BusinessResult();

            if (conteneur != null)
            {
                Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte compte;
                List<Guid> listId = new List<Guid>();

                // Each input line names one account; lines whose account is missing, was created
                // during this import, or is read-only are skipped silently and never counted as
                // rejected.
                foreach (IDataTransferContainerRow lignePhysiqueEcriture in conteneur[_echangeCOFTWCptParamSaisie.NomTable])
                {
                    compte = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte() { DossierId = Definition.DossierId };
                    string numeroCompte = lignePhysiqueEcriture.Field<string>(_echangeCOFTWCptParamSaisie.Compte.InfosChamp.ColumnName).ToUpper(CultureInfo.InvariantCulture);

                    // An unrecognised type code falls back to a type derived from the account
                    // number and the file's account length, so typeCompte always has a value
                    // below.
                    TypeCompte? typeCompte = ControleurCompteRules.ConvertirTypeCompte(lignePhysiqueEcriture.Field<string>(_echangeCOFTWCptParamSaisie.TypeCompte.InfosChamp.ColumnName));
                    if (!typeCompte.HasValue)
                    {
                        typeCompte = ControleurCompteRules.DeterminerTypeCompteDefaut(numeroCompte, Definition.TailleNumeroCompte);
                    }

                    // Divers accounts keep their number as read; every other type is padded with
                    // zeros to the file's account length before the lookup, otherwise it would not
                    // match the stored number.
                    if (typeCompte.Value != TypeCompte.Divers)
                    {
                        // mise à jour de la longueur du compte
                        numeroCompte = CompteRules.MettreAJourLongueurCompte(numeroCompte, CaractereCompletionCompte.Zero, Definition.TailleNumeroCompte);
                    }

                    // The lookup always targets the first exercise of the definition.
                    compte.ExerciceId = Definition.Exercice1Id;
                    Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> brCompte = Fournisseur.DonnerCompte(compte.DossierId, compte.ExerciceId, numeroCompte, Definition.TailleNumeroCompte, NiveauContenuCompte.All, typeCompte);
                    br.Merge(brCompte);
                    // Accounts created during this import from an existing account are excluded so
                    // their entry settings are not overwritten a second time.
                    if (brCompte.IsSuccess && brCompte.Value != null && !EntrepotDonnees.ListeCptCreesDepuisCompteExistant.Exists(id => GuidHelper.IsEqual(id, brCompte.Value.Id)) && Definition.EstComptesModifiable)
                    {
                        compte = brCompte.Value;
                        // The Id column only links the line to the account for the later rejection
                        // report; a constraint clash when it is written is ignored so the line is
                        // still processed.
                        try
                        {
                            lignePhysiqueEcriture.SetField(_echangeCOFTWCptParamSaisie.Id.ColumnName, compte.Id);
                        }
                        catch(ConstraintException) { /* Id est à null, mais l'identifiant est déjà présent dans la table */ }
                        Lanlavik.Data.BusinessResult brSaveCpt = LigneCompteCOFTWVersCompteParamSaisie(lignePhysiqueEcriture, compte.CompteParamSaisie);
                        br.Merge(brSaveCpt);
                        // Only fully successful lines are added as entities; a failed line keeps
                        // its account Id in listId so that its position is reported as rejected
                        // after the loop.
                        if (brSaveCpt.IsSuccess)
                        {
                            conteneur.AddRow(_echangeCptParamSaisie.NomEntite, compte);
                        }
                        else
                        {
                            listId.Add(compte.Id);
                        }
                    }
                }
                // Rejected positions are computed once over the whole container, after every line
                // has been processed.
                EntrepotDonnees.ListePositionElements.AddRange(ReceptionFormatCOFTWHelper.DonnerListePositionLignesRejeteesCptParamSaisie(conteneur, listId));
            }
            return br;
        }

        /// <summary>
        /// Mets à niveau une ligne de compte interfaçage logiciel COFTW en une entité CompteParamSaisie
        /// </summary>
        /// <param name="ligneCompteCOFTW">Représente la ligne du buffer récupérée</param>
        /// <param name="cptParamSaisie">Représente l'entité du compte à paramètrer à saisie</param>
        /// <returns>Résultat du traitement</returns>
        private Lanlavik.Data.BusinessResult LigneCompteCOFTWVersCompteParamSaisie(IDataTransferContainerRow ligneCompteCOFTW, CompteParamSaisie cptParamSaisie)
        {
            BusinessResult br = new BusinessResult();

            // Payment delays are imported only when the definition selects the other account data;
            // otherwise the existing values are left unchanged.
            if (Definition.EstAutresDonneesCptSelectionne)
            {
                // A missing delay is stored as 0 and does not keep the previous value.
                int? delaiApresDtFacture = ligneCompteCOFTW.Field<int?>(_echangeCOFTWCptParamSaisie.DelaiApresDtFacture.InfosChamp.ColumnName);
                int? delaiApresFinDecade = ligneCompteCOFTW.Field<int?>(_echangeCOFTWCptParamSaisie.DelaiApresFinDecade.InfosChamp.ColumnName);
                if (delaiApresDtFacture.HasValue)
                {
                    cptParamSaisie.DelaiApresDtFacture = delaiApresDtFacture.Value;
                }
                else
                {
                    cptParamSaisie.DelaiApresDtFacture = 0;
                }
                if (delaiApresFinDecade.HasValue)
                {
                    cptParamSaisie.DelaiApresFinDecade = delaiApresFinDecade.Value;
                }
                else
                {
                    cptParamSaisie.DelaiApresFinDecade = 0;
                }
                // Unknown or missing codes become null, which clears the type and units.
                cptParamSaisie.TypeDelaiRgltId = ConvertirTypeDelaiRglt(ligneCompteCOFTW.Field<string>(_echangeCOFTWCptParamSaisie.TypeDelaiRglt.InfosChamp.ColumnName));
                cptParamSaisie.UniteDelaiApresDtFactureId = ConvertirUniteDelaiRglt(ligneCompteCOFTW.Field<string>(_echangeCOFTWCptParamSaisie.UniteDelaiApresDtFacture.InfosChamp.ColumnName));
                cptParamSaisie.UniteDelaiApresFinDecadeId = ConvertirUniteDelaiRglt(ligneCompteCOFTW.Field<string>(_echangeCOFTWCptParamSaisie.UniteDelaiApresFinDecade.InfosChamp.ColumnName));
            }

            // An empty associated account is not an error and leaves the current value; an invalid
            // one merges its errors into the result, which makes the whole line rejected.
            string numeroCpt = ligneCompteCOFTW.Field<string>(_echangeCOFTWCptParamSaisie.CptAssocieDebit.InfosChamp.ColumnName);
            BusinessResult<string> brNumeroCpt = ValiderNumeroCompte(numeroCpt);
            br.Merge(brNumeroCpt);
            if (brNumeroCpt.IsSuccess && !string.IsNullOrWhiteSpace(brNumeroCpt.Value))
            {
                cptParamSaisie.CompteAssocieDebit = brNumeroCpt.Value;
            }
            numeroCpt = ligneCompteCOFTW.Field<string>(_echangeCOFTWCptParamSaisie.CptAssocieCredit.InfosChamp.ColumnName);
            brNumeroCpt = ValiderNumeroCompte(numeroCpt);
            br.Merge(brNumeroCpt);
            if (brNumeroCpt.IsSuccess && !string.IsNullOrWhiteSpace(brNumeroCpt.Value))
            {
                cptParamSaisie.CompteAssocieCredit = brNumeroCpt.Value;
            }

            // The file's stop flag has the inverse meaning: true in the file gives false here, and
            // false or missing gives true. A missing stop flag also forces column access off,
            // whatever the access field says.
            cptParamSaisie.EstAccesColonneTVA = ligneCompteCOFTW.Field<bool>(_echangeCOFTWCptParamSaisie.EstAccesColonneTva.InfosChamp.ColumnName);
            bool? estArretColTva = ligneCompteCOFTW.Field<bool?>(_echangeCOFTWCptParamSaisie.EstArretColonneTVA.InfosChamp.ColumnName);
            if (estArretColTva.HasValue && estArretColTva.Value)
            {
                cptParamSaisie.EstArretColonneTVA = false;
            }
            else
            {
                cptParamSaisie.EstArretColonneTVA = true;
            }
            if (!estArretColTva.HasValue)
            {
                cptParamSaisie.EstAccesColonneTVA = false;
            }
            // Label and entry direction are always overwritten, even when the file leaves them
            // empty.
            cptParamSaisie.Libelle = ligneCompteCOFTW.Field<string>(_echangeCOFTWCptParamSaisie.LibMvt.InfosChamp.ColumnName);
            cptParamSaisie.SensSaisieCpt = ConvertirSensSaisie(ligneCompteCOFTW.Field<string>(_echangeCOFTWCptParamSaisie.SensSaisieCpt.InfosChamp.ColumnName));

            string codeTypeReglement = ligneCompteCOFTW.Field<string>(_echangeCOFTWCptParamSaisie.ModeReglement.InfosChamp.ColumnName);
            // An unknown payment mode code is ignored without a warning and keeps the existing
            // mode.
            ModeReglementCO typeReglement = DonnerTypeReglement(codeTypeReglement, _modesReglementDossier);
            if (typeReglement != null)
            {
                cptParamSaisie.ModeReglementId = typeReglement.Id;
            }

            string codeTVA = ligneCompteCOFTW.Field<string>(_echangeCOFTWCptParamSaisie.TVADefautCode.InfosChamp.ColumnName);
            // The code is trimmed only for the lookup; the warning keeps it as read. An unknown
            // VAT code is only a warning, so the line can still be accepted.
            if (!string.IsNullOrEmpty(codeTVA))
            {
                Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA> brTvaNormale = Fournisseur.DonnerTVA(Definition.DossierId, Definition.Exercice1Id, codeTVA.Trim());
                br.Merge(brTvaNormale);
                if (brTvaNormale.IsSuccess)
                {
                    if (brTvaNormale.Value != null)
                    {
                        cptParamSaisie.TVADefautId = brTvaNormale.Value.Id;
                    }
                    else
                    {
                        br.AddWarning(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.EchangeErrorsBase, TVAErrorsCodes.TVAInexistant, codeTVA);
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Valide un numéro de compte associé
        /// </summary>
        /// <param name="numeroCompte">Représente le numéro de compte à valider</param>
        /// <returns>Résultat du traitement</returns>
        private Lanlavik.Data.BusinessResult<string> ValiderNumeroCompte(string numeroCompte)
        {
            Lanlavik.Data.BusinessResult<string> br;
            if (!string.IsNullOrWhiteSpace(numeroCompte))
            {
                numeroCompte = numeroCompte.ToUpperInvariant();
                // The number is upper-cased so that it is validated the same way as the main
                // account number.
                br = CompteRules.ValiderNumeroCompteAssocie(Definition.DossierId, numeroCompte, Definition.TailleNumeroCompte, Definition.TailleRadicalTiers, FournisseurParamGen);
            }
            else
            {
                // An empty number gives an empty successful result, which the caller treats as
                // "nothing to set".
                br = new Lanlavik.Data.BusinessResult<string>();
            }

            return br;
        }

        /// <summary>
        /// Convertit le code délai du règlement compta générale en code délai de mise à jour de saisie Féline
        /// </summary>
        /// <param name="typeDelaiRgltCOFTW">Représente le code délai du règlement</param>
        /// <returns>Code délai de mise à jour de saisie Féline</returns>
        private static TypeDelaiRglt? ConvertirTypeDelaiRglt(string typeDelaiRgltCOFTW)
        {
            // Codes are compared ordinally and are case-sensitive: "FD" is not recognised and
            // gives null.
            if (string.Equals(typeDelaiRgltCOFTW, "fd", StringComparison.Ordinal))
            {
                return TypeDelaiRglt.TrancheRglt;
            }
            else if (string.Equals(typeDelaiRgltCOFTW, "fm", StringComparison.Ordinal))
            {
                return TypeDelaiRglt.DestinationDesRegles;
            }
            else if (string.Equals(typeDelaiRgltCOFTW, "nt", StringComparison.Ordinal))
            {
                return TypeDelaiRglt.Nature;
            }

            return null;
        }


        /// <summary>
        /// Convertit le code unité du délai du règlement compta générale en code unité de mise à jour des délais de saisie compta générale
        /// </summary>
        /// <param name="uniteDelaiRgltCOFTW">Représente le code unité du délai du règlement</param>
        /// <returns>Code délai de mise à jour de saisie Féline</returns>
        private static UniteDelaiRglt? ConvertirUniteDelaiRglt(string uniteDelaiRgltCOFTW)
        {
            // Case-sensitive; anything other than "jr" or "ms", including null, gives null.
            if (string.Equals(uniteDelaiRgltCOFTW, "jr", StringComparison.Ordinal))
            {
                return UniteDelaiRglt.Jour;
            }
            else if (string.Equals(uniteDelaiRgltCOFTW, "ms", StringComparison.Ordinal))
            {
                return UniteDelaiRglt.Mois;
            }

            return null;
        }


        /// <summary>
        /// Convertit le sens de saisie du compta générale en entier
        /// </summary>
        /// <param name="sensSaisieCOFTW">Représente le sens de saisie compta générale</param>
        /// <returns>Sens de saisie entier</returns>
        private static SensSaisieCpt ConvertirSensSaisie(string sensSaisieCOFTW)
        {
            // Anything else, including null, gives Aucun rather than an error.
            if (string.Equals(sensSaisieCOFTW, "de", StringComparison.Ordinal))
            {
                return SensSaisieCpt.Debit;
            }
            else if (string.Equals(sensSaisieCOFTW, "cr", StringComparison.Ordinal))
            {
                return SensSaisieCpt.Credit;
            }

            return SensSaisieCpt.Aucun;
        }
    }
}
