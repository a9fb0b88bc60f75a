using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences
{
    /// <summary>
    /// Supplier payment preferences. Each preference pairs a nullable value with an
    /// Est...Obligatoire flag that stays false by default.
    /// </summary>
    public class CO_PrefRgltFrs
    {
        //Preference du detail des Réglements Fournisseurs
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.DetailMvtTiers)]
        public bool? DetailMvtTiers { get; set; }
        /// <summary>
        /// Not tagged with the attribute, so preference loading that reads the attribute skips
        /// these flags.
        /// </summary>
        public bool EstDetailMvtTiersObligatoire { get; set; }

        //Preference de la générattion des Réglements Fournisseurs : un reglt par fournisseurs
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.GenererUnRgltParFrs)]
        public bool? GenererUnRgltParFrs { get; set; }
        public bool EstGenererUnRgltParFrsObligatoire { get; set; }

        //Preference de la génération d'une ecriture Réglement
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.GenererUneEcriRglt)]
        public bool? GenererUneEcriRglt { get; set; }
        public bool EstGenererUneEcriRgltObligatoire { get; set; }

        //Préférence de la globalisation des mouvements fournisseurs
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.GlobaliserMvtFrs)]
        public bool? GlobaliserMvtFrs { get; set; }
        public bool EstGlobaliserMvtFrsObligatoire { get; set; }

        // Préférence des écritures modifiables
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.EcriModifiable)]
        public bool? EcriModifiable { get; set; }
        public bool EstEcriModifiableObligatoire { get; set; }

        //Préférence du mode de génération du No de Pièce
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.ModeGenererNoPiece)]
        public ModeGenererNoPiece? ModeGenererNoPiece { get; set; }
        public bool EstModeGenererNoPieceObligatoire { get; set; }

        //Préférence du mode de génération de la Date de Pièce
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.ModeGenererDtPiece)]
        public ModeGenererDtPiece? ModeGenererDtPiece { get; set; }
        public bool EstModeGenererDtPieceObligatoire { get; set; }

        //Preference d'utilisation du compte transitoire
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.UtiliserCptTransitoire)]
        public bool? UtiliserCptTransitoire { get; set; }
        public bool EstUtiliserCptTransitoireObligatoire { get; set; }

        //Préférence du type de réglement dans le libellé du réglement
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.TypeRgltDansLibMvt)]
        public bool? TypeRgltDansLibMvt { get; set; }
        public bool EstTypeRgltDansLibMvtObligatoire { get; set; }

        //Préférence du libellé du compte dans le libellé du réglement
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.LibCptDansLibMvt)]
        public bool? LibCptDansLibMvt { get; set; }
        public bool EstLibCptDansLibMvtObligatoire { get; set; }

        //Préférence de la concaténation du numéro du réglement dans la référence de l'écriture
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.NoRgltDansNo)]
        public bool? NoRgltDansNo{ get; set; }
        public bool EstNoRgltDansNoObligatoire { get; set; }

        //Préférence du billet à ordre 403
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.BilletOrdre403)]
        public bool? BilletOrdre403 { get; set; }
        public bool EstBilletOrdre403Obligatoire { get; set; }

        //Préférence du chemin du fichier de télétransmission
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.CheminFichierVirt)]
        public string CheminFichierVirt { get; set; }
        public bool EstCheminFichierVirtObligatoire { get; set; }

        //Préférence du code dossier dans le nom du fichier de télétransmission
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.DossierDansNomFichier)]
        public bool? DossierDansNomFichier { get; set; }
        public bool EstDossierDansNomFichierObligatoire { get; set; }

        //Préférence du compte bancaire dans le nom du fichier de télétransmission
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.CptBancaireDansNomFichier)]
        public bool? CptBancaireDansNomFichier { get; set; }
        public bool EstCptBancaireDansNomFichierObligatoire { get; set; }

        //Préférence du numéro de lot (dans le SEPA)
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.LotMsgId)]
        public bool? LotMsgId { get; set; }
        public bool EstLotMsgIdObligatoire { get; set; }

        //Préférence du débit global (dans le SEPA)
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.DebitGlobalMvt)]
        public bool? DebitGlobalMvt { get; set; }
        public bool EstDebitGlobalMvtObligatoire { get; set; }

        //Préférence de la première ligne du libellé description (dans le SEPA)
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.Lib1Sepa)]
        public ModeAlimLibelleSepa? Lib1Sepa { get; set; }
        public bool EstLib1SepaObligatoire { get; set; }

        //Préférence de la deuxième ligne du libellé description (dans le SEPA)
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.Lib2Sepa)]
        public ModeAlimLibelleSepa? Lib2Sepa { get; set; }
        public bool EstLib2SepaObligatoire { get; set; }

        //Préférence du numéro de pièce dans le fichier (dans le SEPA)
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.LibPieceDansFichier)]
        public bool? LibPieceDansFichier { get; set; }
        public bool EstLibPieceDansFichierObligatoire { get; set; }

        //Préférence de la référence commerciale (dans le SEPA)
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.RefCommerciale)]
        public bool? RefCommerciale { get; set; }
        public bool EstRefCommercialeObligatoire { get; set; }

        //Préférence de la première ligne de la référence commerciale (dans le SEPA)
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.Lib1RefCommerciale)]
        public ModeAlimLibelleSepa? Lib1RefCommerciale { get; set; }
        public bool EstLib1RefCommercialeObligatoire { get; set; }

        //Préférence de la deuxième ligne de la référence commerciale (dans le SEPA)
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.Lib2RefCommerciale)]
        public ModeAlimLibelleSepa? Lib2RefCommerciale { get; set; }
        public bool EstLib2RefCommercialeObligatoire { get; set; }

        //Préférence de l'état de lettre d'accompagnement des réglements fournisseurs
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.EtatLettreAcc)]
        public string EtatLettreAcc { get; set; }
        public bool EstEtatLettreAccObligatoire { get; set; }

        //Préférence de l'état de récapitulatif des réglements fournisseurs
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.EtatRecap)]
        public string EtatRecap { get; set; }
        public bool EstEtatRecapObligatoire { get; set; }

        //Préférence de l'état de Chéque des réglements fournisseurs
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.EtatCheque)]
        public string EtatCheque { get; set; }
        public bool EstEtatChequeObligatoire { get; set; }

        //Préférence de l'état de Billet à Ordre des réglements fournisseurs
        [ParametrageRgltFrsPrefAttribute(EnumIdentifiant = Enumerations.TypeParametrageRgltFrs.EtatBilletOrdre)]
        public string EtatBilletOrdre { get; set; }
        public bool EstEtatBilletOrdreObligatoire { get; set; }
    }

    /// <summary>
    /// Marks a property with its TypeParametrageRgltFrs identifier. Each identifier should appear
    /// on only one property, or lookups by identifier become ambiguous.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class ParametrageRgltFrsPrefAttribute : PreferenceBaseAttribute, IPreferenceAttribut<Enumerations.TypeParametrageRgltFrs>
    {
        public Enumerations.TypeParametrageRgltFrs EnumIdentifiant { get; set; }
    }

}
