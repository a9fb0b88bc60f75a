/*
 * Builds the default column layouts for several entry consultation grids. Each column is an
 * ExtendedDataGridColumnFormatState holding a name, a width, visibility, a display order and
 * optional sort settings. Every column comes from the private AjouterColumnFormatState, which
 * picks the width from the column name in one switch and then copies only the settings the caller
 * supplied. As a result, widths stay the same across grids while visibility, order and sorting
 * differ per grid. Five public getters each return a freshly built list for one grid variant, and
 * two Definir methods append such a list to an existing ExtendedDataGridFormatState.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using global::Lanlavik.Compta.Common;
    using global::Lanlavik.Data.FormatState;

    /// <summary>
    /// Classe de gestion du format state pour la grille de consultation d'écritures générale,analytique,stock appro,rech par lib ecri,rech ecri par montant et document formalisé
    /// </summary>
    public static class ConsultationMvtFormatStateParDefautManager
    {
        /// <summary>
        /// Nom de la colonne Date
        /// </summary>
        internal const string COLUMNNAMEDate = "xColonneDate";

        /// <summary>
        /// Nom de la colonne Date d'origine
        /// </summary>
        internal const string COLUMNNAMEDateOrigine = "xColonneDateOrigine";

        /// <summary>
        /// Nom de la colonne Compte
        /// </summary>
        internal const string COLUMNNAMECompte = "xColonneCompte";

        /// <summary>
        /// Nom de la colonne Compte de contrepartie
        /// </summary>
        internal const string COLUMNNAMECompteContrepartie = "xColonneCompteContrepartie";

        /// <summary>
        /// Nom de la colonne Commentaire
        /// </summary>
        internal const string COLUMNNAMECommentaire = "xColonneCommentaire";

        /// <summary>
        /// Nom de la colonne Journal
        /// </summary>
        internal const string COLUMNNAMEJournal = "xColonneJournal";

        /// <summary>
        /// Nom de la colonne N° de pièce
        /// </summary>
        internal const string COLUMNNAMENoPiece = "xColonneNoPiece";

        /// <summary>
        /// Nom de la colonne Numero de ligne
        /// </summary>
        internal const string COLUMNNAMENumero = "xColonneNumero";

        /// <summary>
        /// Nom de la colonne Libellé pièce
        /// </summary>
        internal const string COLUMNNAMELibellePiece = "xColonneLibellePiece";

        /// <summary>
        /// Nom de la colonne N° de facture
        /// </summary>
        internal const string COLUMNNAMENoFacture = "xColonneNoFacture";

        /// <summary>
        /// Nom de la colonne Date de facture
        /// </summary>
        internal const string COLUMNNAMEDateFacture = "xColonneDateFacture";

        /// <summary>
        /// Nom de la colonne Date de lettrage
        /// </summary>
        internal const string COLUMNNAMEDateLettrage = "xColonneDateLettrage";

        /// <summary>
        /// Nom de la colonne Date de pointage
        /// </summary>
        internal const string COLUMNNAMEDatePointage = "xColonneDatePointage";

        /// <summary>
        /// Nom de la colonne Date de 1ere échéance
        /// </summary>
        internal const string COLUMNNAMEDate1erEcheance = "xColonneDate1erEcheance";

        /// <summary>
        /// Nom de la colonne Date1
        /// </summary>
        internal const string COLUMNNAMEDate1 = "xColonneDate1";

        /// <summary>
        /// Nom de la colonne Date2
        /// </summary>
        internal const string COLUMNNAMEDate2 = "xColonneDate2";

        /// <summary>
        /// Nom de la colonne Date de modification
        /// </summary>
        internal const string COLUMNNAMEDateModification = "xColonneDateModification";

        /// <summary>
        /// Nom de la colonne Date de création
        /// </summary>
        internal const string COLUMNNAMEDateCreation = "xColonneDateCreation";

        /// <summary>
        /// Nom de la colonne Date de validation
        /// </summary>
        internal const string COLUMNNAMEDateValidation = "xColonneDateValidation";

        /// <summary>
        /// Nom de la colonne Libelle Ecriture
        /// </summary>
        internal const string COLUMNNAMELibelle = "xColonneLibelle";

        /// <summary>
        /// Nom de la colonne Code TVA
        /// </summary>
        internal const string COLUMNNAMECodeTVA = "xColonneCodeTVA";

        /// <summary>
        /// Nom de la colonne Taux de TVA
        /// </summary>
        internal const string COLUMNNAMETauxTVA = "xColonneTauxTVA";

        /// <summary>
        /// Nom de la colonne Taux de TVA calculé
        /// </summary>
        internal const string COLUMNNAMETauxTVACalc = "xColonneTauxTVACalc";

        /// <summary>
        /// Nom de la colonne % en magasin
        /// </summary>
        internal const string COLUMNNAMEPourcentageEnMagasin = "xColonnePourcentageEnMagasin";

        /// <summary>
        /// Nom de la colonne % en cours
        /// </summary>
        internal const string COLUMNNAMEPourcentageEnCours = "xColonnePourcentageEnCours";

        /// <summary>
        /// Nom de la colonne % consommé
        /// </summary>
        internal const string COLUMNNAMEPourcentageConsomme = "xColonnePourcentageConsomme";

        /// <summary>
        /// Nom de la colonne Montant débit
        /// </summary>
        internal const string COLUMNNAMEMontantDebit = "xColonneMontantDebit";

        /// <summary>
        /// Nom de la colonne Montant Crédit
        /// </summary>
        internal const string COLUMNNAMEMontantCredit = "xColonneMontantCredit";

        /// <summary>
        /// Nom de la colonne État
        /// </summary>
        internal const string COLUMNNAMEPointage = "xColonnePointage";

        /// <summary>
        /// Nom de la colonne Solde progressif
        /// </summary>
        internal const string COLUMNNAMESoldeProgressif = "xColonneSoldeProgressif";

        /// <summary>
        /// Nom de la colonne Montant HT
        /// </summary>
        internal const string COLUMNNAMEMontantHT = "xColonneMontantHT";

        /// <summary>
        /// Nom de la colonne Montant unitaire
        /// </summary>
        internal const string COLUMNNAMEPU1 = "xColonnePU1";

        /// <summary>
        /// Nom de la colonne Montant unitaire 2
        /// </summary>
        internal const string COLUMNNAMEPU2 = "xColonnePU2";

        /// <summary>
        /// Nom de la colonne DateOperation
        /// </summary>
        internal const string COLUMNNAMEDateOperation = "xColonneDateOperation";

        /// <summary>
        /// Nom de la colonne Assiette en magasin
        /// </summary>
        internal const string COLUMNNAMEAssietteEnMagasin = "xColonneAssietteEnMagasin";

        /// <summary>
        /// Nom de la colonne Assiette en cours
        /// </summary>
        internal const string COLUMNNAMEAssietteEnCours = "xColonneAssietteEnCours";

        /// <summary>
        /// Nom de la colonne Assiette consommée
        /// </summary>
        internal const string COLUMNNAMEAssietteConsomme = "xColonneAssietteConsomme";

        /// <summary>
        /// Nom de la colonne Prix unitaire quantité de ventilation
        /// </summary>
        internal const string COLUMNNAMEPUVentilation = "xColonnePUVentilation";

        /// <summary>
        /// Nom de la colonne Code de lettrage
        /// </summary>
        internal const string COLUMNNAMECodeLettrage = "xColonneCodeLettrage";

        /// <summary>
        /// Nom de la colonne Indicateur de lettrage
        /// </summary>
        internal const string COLUMNNAMEIndicateurLettrage = "xColonneIndicateurLettrage";

        /// <summary>
        /// Nom de la colonne Code de collaborateur ayant lettré
        /// </summary>
        internal const string COLUMNNAMECodeCollaLettrage = "xColonneCodeCollaLettrage";

        /// <summary>
        /// Nom de la colonne Libellé du mode de lettrage associé
        /// </summary>
        internal const string COLUMNNAMEModeLettrageLibelle = "xColonneModeLettrageLibelle";

        /// <summary>
        /// Nom de la colonne Classe d'écriture
        /// </summary>
        internal const string COLUMNNAMEClasseEcriture = "xColonneClasseEcriture";

        /// <summary>
        /// Nom de la colonne Type de règlement
        /// </summary>
        internal const string COLUMNNAMETypeReglement = "xColonneTypeReglement";

        /// <summary>
        /// Nom de la colonne Type de document
        /// </summary>
        internal const string COLUMNNAMETypeDocument = "xColonneTypeDocument";

        /// <summary>
        /// Nom de la colonne Type qualifiant (pour les écritures Fiscales)
        /// </summary>
        internal const string COLUMNNAMETypeQualifiant = "xColonneTypeQualifiant";

        /// <summary>
        /// Nom de la colonne Indicateur de document GED
        /// </summary>
        internal const string COLUMNNAMEIndicateurDocumentGED = "xColonneIndicateurDocumentGED";

        /// <summary>
        /// Nom de la colonne Indicateur de commentaire sur écriture
        /// </summary>
        internal const string COLUMNNAMEIndicateurCommentaireEcriture = "xColonneIndicateurCommentaireEcriture";

        /// <summary>
        /// Nom de la colonne Indicateur de verouillage
        /// </summary>
        internal const string COLUMNNAMEIndicateurVerrouillage = "xColonneIndicateurVerrouillage";

        /// <summary>
        /// Nom de la colonne Quantité 1
        /// </summary>
        internal const string COLUMNNAMEQuantite1 = "xColonneQuantite1";

        /// <summary>
        /// Nom de la colonne Quantité 2
        /// </summary>
        internal const string COLUMNNAMEQuantite2 = "xColonneQuantite2";

        /// <summary>
        /// Nom de la colonne Quantité
        /// </summary>
        internal const string COLUMNNAMEQuantiteVentilation = "xColonneQuantiteVentilation";

        /// <summary>
        /// Nom de la colonne Site
        /// </summary>
        internal const string COLUMNNAMESite = "xColonneSite";

        /// <summary>
        /// Nom de la colonne Provenance de l'écriture
        /// </summary>
        internal const string COLUMNNAMEProvenanceEcriture = "xColonneProvenanceEcriture";

        /// <summary>
        /// Nom de la colonne Collaborateur
        /// </summary>
        internal const string COLUMNNAMECollaborateur = "xColonneCollaborateur";

        /// <summary>
        /// Nom de la colonne N° fiscal
        /// </summary>
        internal const string COLUMNNAMENoFiscal = "xColonneNoFiscal";

        /// <summary>
        /// Nom de la colonne Activité
        /// </summary>
        internal const string COLUMNNAMEActivite = "xColonneActiviteAnalytique";

        /// <summary>
        /// Nom de la colonne Activité en magasin
        /// </summary>
        internal const string COLUMNNAMEActiviteEnMagasin = "xColonneActiviteEnMagasin";

        /// <summary>
        /// Nom de la colonne Activité en cours
        /// </summary>
        internal const string COLUMNNAMEActiviteEnCours = "xColonneActiviteEnCours";

        /// <summary>
        /// Nom de la colonne Activité consommée
        /// </summary>
        internal const string COLUMNNAMEActiviteConsomme = "xColonneActiviteConsomme";

        /// <summary>
        /// Nom de la colonne État
        /// </summary>
        internal const string COLUMNNAMEEtat = "xColonneEtat";

        /// <summary>
        /// Nom de la colonne Code devise
        /// </summary>
        internal const string COLUMNNAMECodeDevise = "xColonneCodeDevise";

        /// <summary>
        /// Nom de la colonne Montant debit devise
        /// </summary>
        internal const string COLUMNNAMEMontantDebitDevise = "xColonneMontantDebitDevise";

        /// <summary>
        /// Nom de la colonne Montant credit devise
        /// </summary>
        internal const string COLUMNNAMEMontantCreditDevise = "xColonneMontantCreditDevise";

        /// <summary>
        /// Nom de la colonne Taux de change
        /// </summary>
        internal const string COLUMNNAMETauxChange = "xColonneTauxChange";

        /// <summary>
        /// Creates one column format state. The name is stored as given, the width comes from the
        /// switch below, and each nullable argument is applied only when it has a value; otherwise
        /// the constructor's default stays in place. Example: (COLUMNNAMENoPiece, true, 4, 3,
        /// Ascending) gives Name "xColonneNoPiece", Width 60 from the NoPiece case, IsVisible true,
        /// Order 4, SortOrder 3 and SortDirection Ascending. Each call returns a new instance, so
        /// the lists built by the getters never share column objects. A caller may therefore edit
        /// one list without touching another.
        /// </summary>
        private static ExtendedDataGridColumnFormatState AjouterColumnFormatState(string nomColonne, bool? estVisible, int? ordrePosition, int? ordreTri, ListSortDirection? sensTri)
        {
            // A new instance per call is what lets every getter hand out an independent list. If
            // this returned a cached instance instead, changing the width or visibility of a
            // column in one grid would silently change the same column in every other grid built
            // from this class.
            var columnFormatStateDefaut = new ExtendedDataGridColumnFormatState();
            // The name is the key that the switch below matches on, and it must equal one of the
            // constants exactly. A C# string switch compares ordinally and case-sensitively, so
            // "xcolonnedate" would match no case and receive no width. A null name is stored as
            // is; the switch also treats it as matching nothing and does not throw.
            columnFormatStateDefaut.Name = nomColonne;

            // Largeur par défaut
            switch (nomColonne)
            {
                // The switch only assigns Width. Names that match no case keep whatever width the
                // new instance started with; this includes COLUMNNAMEMontantDebitDevise,
                // COLUMNNAMEMontantCreditDevise and any unknown string. Every label is a
                // compile-time constant, so the compiler rejects two labels with the same value,
                // and each name therefore maps to exactly one width. COLUMNNAMEEtat gets a fixed
                // 30, the same as IndicateurLettrage and Pointage further down.
                case COLUMNNAMEEtat:
                    columnFormatStateDefaut.Width = 30;
                    // C# forbids falling through from a non-empty case into the next one, so each
                    // group ends with break. Stacking empty labels, as in the groups below, is the
                    // only way for several names to share one assignment.
                    break;

                // Date and DateOrigine take their width from the shared ComptaResources value
                // rather than a literal. The date group further down uses the same resource, so
                // changing that one value resizes all twelve date columns in every grid at once.
                case COLUMNNAMEDate:
                case COLUMNNAMEDateOrigine:
                    // The value is read from ComptaResources each time a column is built, not
                    // copied into this class. The resulting width is therefore whatever that
                    // resource holds when the getter runs.
                    columnFormatStateDefaut.Width = ComptaResources.DataGridWidthDate;
                    break;

                // The account column and its counterpart share
                // ComptaResources.DataGridWidthCompte, so both always start at the same width.
                // They are grouped under one assignment so that changing the resource keeps them
                // equal.
                case COLUMNNAMECompte:
                case COLUMNNAMECompteContrepartie:
                    columnFormatStateDefaut.Width = ComptaResources.DataGridWidthCompte;
                    break;

                // The journal column gets a fixed 35. That is narrower than the 60 given to the
                // piece, line-number, invoice and fiscal identifiers below.
                case COLUMNNAMEJournal:
                    columnFormatStateDefaut.Width = 35;
                    break;

                // NoPiece, Numero, NoFacture, CodeCollaLettrage, NoFiscal and the four activity
                // columns all get 60. They are written as separate cases or groups, so changing
                // one of them leaves the others at 60.
                case COLUMNNAMENoPiece:
                    columnFormatStateDefaut.Width = 60;
                    break;

                // Numero repeats the 60 of NoPiece as its own case. Putting both labels over a
                // single assignment would give the same widths, but it would tie them together for
                // future edits.
                case COLUMNNAMENumero:
                    columnFormatStateDefaut.Width = 60;
                    break;

                // LibellePiece gets 120. That is wider than the identifier columns but narrower
                // than the 200 given to Libelle, ModeLettrageLibelle and Commentaire.
                case COLUMNNAMELibellePiece:
                    columnFormatStateDefaut.Width = 120;
                    break;

                // NoFacture is fixed at 60, the same as NoPiece, in a case of its own.
                case COLUMNNAMENoFacture:
                    columnFormatStateDefaut.Width = 60;
                    break;

                // This label is a string literal rather than a constant of this class, and it
                // joins the date group. Any column created with exactly that name gets the
                // ComptaResources date width. The same applies to the ten date constants stacked
                // with it, and to Date and DateOrigine above.
                case "xColonneDateDeclarationTVA":
                case COLUMNNAMEDateFacture:
                case COLUMNNAMEDateLettrage:
                case COLUMNNAMEDatePointage:
                case COLUMNNAMEDate1erEcheance:
                case COLUMNNAMEDate1:
                case COLUMNNAMEDate2:
                case COLUMNNAMEDateModification:
                case COLUMNNAMEDateCreation:
                case COLUMNNAMEDateValidation:
                case COLUMNNAMEDateOperation:
                    // A single assignment serves all eleven labels above it. Adding a new date
                    // column name as another empty label here is enough to give it the shared date
                    // width.
                    columnFormatStateDefaut.Width = ComptaResources.DataGridWidthDate;
                    break;

                // Libelle gets 200, the widest literal width in the switch. ModeLettrageLibelle
                // and Commentaire share that width in their own cases.
                case COLUMNNAMELibelle:
                    columnFormatStateDefaut.Width = 200;
                    break;

                // CodeTVA is the only column given a literal width of 0. The GL list creates it
                // with IsVisible true, the journal and entry search lists create it with false,
                // and the two analytic lists do not include it.
                case COLUMNNAMECodeTVA:
                    columnFormatStateDefaut.Width = 0;
                    break;

                // The computed and the stored TVA rate columns share
                // ComptaResources.DataGridWidthTaux, so both rates start at the same width.
                case COLUMNNAMETauxTVACalc:
                case COLUMNNAMETauxTVA:
                    columnFormatStateDefaut.Width = ComptaResources.DataGridWidthTaux;
                    break;

                // The three percentage columns get 40. They appear only in the two analytic lists,
                // next to the matching Activite and Assiette columns for EnMagasin, EnCours and
                // Consomme.
                case COLUMNNAMEPourcentageEnCours:
                case COLUMNNAMEPourcentageConsomme:
                case COLUMNNAMEPourcentageEnMagasin:
                    columnFormatStateDefaut.Width = 40;
                    break;

                // Ten columns share ComptaResources.DataGridWidthMontant: debit, credit, HT, the
                // running balance, the three Assiette columns and the three unit price columns
                // PUVentilation, PU1 and PU2. Adding a new amount column as another label in this
                // group is enough to give it the same width.
                case COLUMNNAMEMontantDebit:
                case COLUMNNAMEMontantHT:
                case COLUMNNAMESoldeProgressif:
                case COLUMNNAMEAssietteEnCours:
                case COLUMNNAMEAssietteConsomme:
                case COLUMNNAMEMontantCredit:
                case COLUMNNAMEPUVentilation:
                case COLUMNNAMEPU1:
                case COLUMNNAMEPU2:
                case COLUMNNAMEAssietteEnMagasin:
                    // As with the date and account groups, the width comes from the resource value
                    // at call time, so all ten columns change together whenever that resource
                    // changes.
                    columnFormatStateDefaut.Width = ComptaResources.DataGridWidthMontant;
                    break;

                // CodeLettrage gets 40, the same literal as the percentage columns, but in a
                // separate case.
                case COLUMNNAMECodeLettrage:
                    columnFormatStateDefaut.Width = 40;
                    break;

                // IndicateurLettrage gets 30, matching Etat and Pointage. The three indicator
                // columns further down are narrower, at 25.
                case COLUMNNAMEIndicateurLettrage:
                    columnFormatStateDefaut.Width = 30;
                    break;

                // COLUMNNAMEPointage and COLUMNNAMEEtat carry the same summary text but hold
                // different strings, "xColonnePointage" and "xColonneEtat". They are therefore
                // distinct columns, and both can appear as case labels without a duplicate-label
                // error. Both get 30.
                case COLUMNNAMEPointage:
                    columnFormatStateDefaut.Width = 30;
                    break;

                // CodeCollaLettrage gets 60, like the other short code and number columns.
                case COLUMNNAMECodeCollaLettrage:
                    columnFormatStateDefaut.Width = 60;
                    break;

                // ModeLettrageLibelle gets 200, one of the three columns at that width.
                case COLUMNNAMEModeLettrageLibelle:
                    columnFormatStateDefaut.Width = 200;
                    break;

                // ClasseEcriture, TypeReglement, TypeDocument and TypeQualifiant each get 80 in
                // separate cases, as do Site, ProvenanceEcriture and Collaborateur further down.
                // Changing one case leaves the others at 80.
                case COLUMNNAMEClasseEcriture:
                    columnFormatStateDefaut.Width = 80;
                    break;

                case COLUMNNAMETypeReglement:
                    columnFormatStateDefaut.Width = 80;
                    break;

                case COLUMNNAMETypeDocument:
                    columnFormatStateDefaut.Width = 80;
                    break;

                case COLUMNNAMETypeQualifiant:
                    columnFormatStateDefaut.Width = 80;
                    break;

                // The three indicator columns, for the GED document, the entry comment and the
                // lock, each get 25. That is the smallest literal width in the switch other than
                // the 0 given to CodeTVA.
                case COLUMNNAMEIndicateurDocumentGED:
                    columnFormatStateDefaut.Width = 25;
                    break;

                case COLUMNNAMEIndicateurCommentaireEcriture:
                    columnFormatStateDefaut.Width = 25;
                    break;

                case COLUMNNAMEIndicateurVerrouillage:
                    columnFormatStateDefaut.Width = 25;
                    break;

                // Quantite1, Quantite2 and QuantiteVentilation share 65 through stacked labels, so
                // they always stay equal.
                case COLUMNNAMEQuantite1:
                case COLUMNNAMEQuantite2:
                case COLUMNNAMEQuantiteVentilation:
                    columnFormatStateDefaut.Width = 65;
                    break;

                // The four activity columns get 60. COLUMNNAMEActivite holds
                // "xColonneActiviteAnalytique", so a grid column must carry that exact name to
                // match this case and the lists below; "xColonneActivite" would match nothing.
                case COLUMNNAMEActivite:
                case COLUMNNAMEActiviteEnCours:
                case COLUMNNAMEActiviteConsomme:
                case COLUMNNAMEActiviteEnMagasin:
                    columnFormatStateDefaut.Width = 60;
                    break;

                // Site gets 80, like the classification columns above.
                case COLUMNNAMESite:
                    columnFormatStateDefaut.Width = 80;
                    break;

                case COLUMNNAMEProvenanceEcriture:
                    columnFormatStateDefaut.Width = 80;
                    break;

                case COLUMNNAMECollaborateur:
                    columnFormatStateDefaut.Width = 80;
                    break;

                // NoFiscal gets 60. The journal list gives it sort number 4 and the entry search
                // list gives it sort number 3, while keeping it hidden in both.
                case COLUMNNAMENoFiscal:
                    columnFormatStateDefaut.Width = 60;
                    break;

                // Commentaire gets 200. Of the five lists, only the GL list includes it, as the
                // last column with Order 50 and visible.
                case COLUMNNAMECommentaire:
                    columnFormatStateDefaut.Width = 200;
                    break;

                // CodeDevise and TauxChange have their own labels, but they only break. Like names
                // with no case at all, they keep the width the new instance started with.
                case COLUMNNAMECodeDevise:
                    break;

                case COLUMNNAMETauxChange:
                    break;
            }

            // Visibility is copied only when supplied. Every call in this class passes a value, so
            // each column's IsVisible is set explicitly; passing null would leave the
            // constructor's default in place.
            if (estVisible.HasValue)
            {
                // Reading Value after the HasValue test cannot throw, because the guard rules out
                // the empty case.
                columnFormatStateDefaut.IsVisible = estVisible.Value;
            }

            // Order is likewise set only when supplied, and all calls here pass a number. The
            // Order value is independent of the item's index in the returned list. In the
            // stock/appro list, for example, Activite with Order 26 is added before
            // ActiviteEnMagasin with Order 14.
            if (ordrePosition.HasValue)
            {
                columnFormatStateDefaut.Order = ordrePosition.Value;
            }

            // SortOrder and SortDirection are written together, and only when ordreTri has a
            // value. A direction passed without a sort number is therefore dropped, and a sort
            // number passed with a null direction stores a null SortDirection. In the lists here,
            // every column with a sort number is Ascending. Each list numbers its sorted columns
            // from 1 without gaps: 1 to 3, or 1 to 4 in the journal list.
            if (ordreTri.HasValue)
            {
                columnFormatStateDefaut.SortOrder = ordreTri.Value;
                // Unlike the other nullable arguments, sensTri is assigned without unwrapping. The
                // property must accept the nullable value for this to compile, and a null
                // direction is stored as null rather than skipped.
                columnFormatStateDefaut.SortDirection = sensTri;
            }

            // The instance is returned without being kept anywhere in this class, so the caller's
            // list becomes its only holder.
            return columnFormatStateDefaut;
        }

        /// <summary>
        /// Obtenir la liste des FormatState des colonnes pour la grille de consultation d'écritures - GL
        /// </summary>
        /// <returns>Liste des format states des colonnes</returns>
        public static List<ExtendedDataGridColumnFormatState> ObtenirColonnesFormaStateParDefautGL()
        {
            // Builds 51 columns with Order 0 to 50, each used once and matching its index in the
            // list. Twelve are visible: Date, Journal, NoPiece, LibellePiece, Libelle, CodeTVA,
            // TauxTVA, debit, credit, SoldeProgressif, DatePointage and Commentaire. Sorting is
            // Date 1, the hidden DateOrigine 2 and NoPiece 3, all ascending. This list has no
            // Etat, DateOperation, activity, Assiette, percentage or ventilation columns, and no
            // Definir method here wraps it. A new list and new columns are built on every call.
            return new List<ExtendedDataGridColumnFormatState>()
            {
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDate,
                        estVisible: true,
                        ordrePosition: 0,
                        ordreTri: 1,
                        sensTri: ListSortDirection.Ascending),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateOrigine,
                        estVisible: false,
                        ordrePosition: 1,
                        ordreTri: 2,
                        sensTri: ListSortDirection.Ascending),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECompte,
                        estVisible: false,
                        ordrePosition: 2,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEJournal,
                        estVisible: true,
                        ordrePosition: 3,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMENoPiece,
                        estVisible: true,
                        ordrePosition: 4,
                        ordreTri: 3,
                        sensTri: ListSortDirection.Ascending),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMENumero,
                        estVisible: false,
                        ordrePosition: 5,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMELibellePiece,
                        estVisible: true,
                        ordrePosition: 6,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMENoFacture,
                        estVisible: false,
                        ordrePosition: 7,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateFacture,
                        estVisible: false,
                        ordrePosition: 8,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECompteContrepartie,
                        estVisible: false,
                        ordrePosition: 9,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMELibelle,
                        estVisible: true,
                        ordrePosition: 10,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECodeTVA,
                        estVisible: true,
                        ordrePosition: 11,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMETauxTVA,
                        estVisible: true,
                        ordrePosition: 12,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantDebit,
                        estVisible: true,
                        ordrePosition: 13,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantCredit,
                        estVisible: true,
                        ordrePosition: 14,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMESoldeProgressif,
                        estVisible: true,
                        ordrePosition: 15,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECodeLettrage,
                        estVisible: false,
                        ordrePosition: 16,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEIndicateurLettrage,
                        estVisible: false,
                        ordrePosition: 17,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateLettrage,
                        estVisible: false,
                        ordrePosition: 18,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECodeCollaLettrage,
                        estVisible: false,
                        ordrePosition: 19,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEModeLettrageLibelle,
                        estVisible: false,
                        ordrePosition: 20,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDatePointage,
                        estVisible: true,
                        ordrePosition: 21,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEPointage,
                        estVisible: false,
                        ordrePosition: 22,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantHT,
                        estVisible: false,
                        ordrePosition: 23,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMETauxTVACalc,
                        estVisible: false,
                        ordrePosition: 24,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEClasseEcriture,
                        estVisible: false,
                        ordrePosition: 25,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMETypeReglement,
                        estVisible: false,
                        ordrePosition: 26,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDate1erEcheance,
                        estVisible: false,
                        ordrePosition: 27,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMETypeDocument,
                        estVisible: false,
                        ordrePosition: 28,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMETypeQualifiant,
                        estVisible: false,
                        ordrePosition: 29,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDate1,
                        estVisible: false,
                        ordrePosition: 30,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDate2,
                        estVisible: false,
                        ordrePosition: 31,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEIndicateurDocumentGED,
                        estVisible: false,
                        ordrePosition: 32,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEIndicateurCommentaireEcriture,
                        estVisible: false,
                        ordrePosition: 33,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEIndicateurVerrouillage,
                        estVisible: false,
                        ordrePosition: 34,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEQuantite1,
                        estVisible: false,
                        ordrePosition: 35,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEPU1,
                        estVisible: false,
                        ordrePosition: 36,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEQuantite2,
                        estVisible: false,
                        ordrePosition: 37,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEPU2,
                        estVisible: false,
                        ordrePosition: 38,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMESite,
                        estVisible: false,
                        ordrePosition: 39,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateModification,
                        estVisible: false,
                        ordrePosition: 40,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateCreation,
                        estVisible: false,
                        ordrePosition: 41,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEProvenanceEcriture,
                        estVisible: false,
                        ordrePosition: 42,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECollaborateur,
                        estVisible: false,
                        ordrePosition: 43,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMENoFiscal,
                        estVisible: false,
                        ordrePosition: 44,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateValidation,
                        estVisible: false,
                        ordrePosition: 45,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECodeDevise,
                        estVisible: false,
                        ordrePosition: 46,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantDebitDevise,
                        estVisible: false,
                        ordrePosition: 47,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantCreditDevise,
                        estVisible: false,
                        ordrePosition: 48,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMETauxChange,
                        estVisible: false,
                        ordrePosition: 49,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECommentaire,
                        estVisible: true,
                        ordrePosition: 50,
                        ordreTri: null,
                        sensTri: null),
            };
        }

        /// <summary>
        /// Definir les FormatState des colonnes par défaut pour la grille de consultation d'écritures analytique
        /// </summary>
        /// <param name="grilleMvtsFormatState">grilleMvtsFormatState</param>
        public static void DefinirColonnesFormatStateParDefautGLAnalytiqueStockAppro(ExtendedDataGridFormatState grilleMvtsFormatState)
        {
            // Fetches a new stock/appro analytic list and appends it to the given grid state.
            // grilleMvtsFormatState must not be null: reading ColumnFormatStates from a null
            // reference throws NullReferenceException before anything is added. Its
            // ColumnFormatStates collection must also exist for AddRange to run.
            List<ExtendedDataGridColumnFormatState> lstColonneDefaut = ObtenirColonnesFormatStateParDefautGLAnalytiqueStockAppro();
            // When the list is null, nothing is appended and the grid state is left as it was,
            // with no error or return value to report it.
            if (lstColonneDefaut != null)
            {
                // AddRange places the defaults after whatever entries the collection already
                // holds. Nothing here clears the collection or checks names, so calling this
                // twice, or on a state that already holds columns, leaves the same column name in
                // the collection more than once.
                grilleMvtsFormatState.ColumnFormatStates.AddRange(lstColonneDefaut);
            }
        }

        /// <summary>
        /// Obtenir la liste des FormatState des colonnes pour la grille de consultation d'écritures - analytique appro et stock
        /// </summary>
        /// <returns>Liste des format states des colonnes</returns>
        public static List<ExtendedDataGridColumnFormatState> ObtenirColonnesFormatStateParDefautGLAnalytiqueStockAppro()
        {
            // Builds 43 columns with Order 1 to 43, each used once but not in list order: Activite
            // (26) and DateOrigine (27) sit among lower positions, and Date1, Date2 and
            // DateFacture take 23 to 25. Eighteen are visible: Etat, DateOperation, NoPiece,
            // Libelle, QuantiteVentilation, PUVentilation, debit, credit, the nine EnMagasin,
            // EnCours and Consomme columns, and SoldeProgressif. Sorting is DateOperation 1,
            // NoPiece 2 and the hidden Compte 3, all ascending. Date itself is hidden and has no
            // sort number.
            return new List<ExtendedDataGridColumnFormatState>()
            {
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEEtat,
                        estVisible: true,
                        ordrePosition: 1,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDate,
                        estVisible: false,
                        ordrePosition: 2,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateOperation,
                        estVisible: true,
                        ordrePosition: 3,
                        ordreTri: 1,
                        sensTri: ListSortDirection.Ascending),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMENoPiece,
                        estVisible: true,
                        ordrePosition: 4,
                        ordreTri: 2,
                        sensTri: ListSortDirection.Ascending),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMELibelle,
                        estVisible: true,
                        ordrePosition: 5,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEQuantiteVentilation,
                        estVisible: true,
                        ordrePosition: 6,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEPUVentilation,
                        estVisible: true,
                        ordrePosition: 7,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEQuantite1,
                        estVisible: false,
                        ordrePosition: 8,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEPU1,
                        estVisible: false,
                        ordrePosition: 9,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEQuantite2,
                        estVisible: false,
                        ordrePosition: 10,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEPU2,
                        estVisible: false,
                        ordrePosition: 11,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantDebit,
                        estVisible: true,
                        ordrePosition: 12,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantCredit,
                        estVisible: true,
                        ordrePosition: 13,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEActivite,
                        estVisible: false,
                        ordrePosition: 26,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEActiviteEnMagasin,
                        estVisible: true,
                        ordrePosition: 14,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEAssietteEnMagasin,
                        estVisible: true,
                        ordrePosition: 15,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEPourcentageEnMagasin,
                        estVisible: true,
                        ordrePosition: 16,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEActiviteEnCours,
                        estVisible: true,
                        ordrePosition: 17,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEAssietteEnCours,
                        estVisible: true,
                        ordrePosition: 18,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEPourcentageEnCours,
                        estVisible: true,
                        ordrePosition: 19,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEActiviteConsomme,
                        estVisible: true,
                        ordrePosition: 20,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEAssietteConsomme,
                        estVisible: true,
                        ordrePosition: 21,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEPourcentageConsomme,
                        estVisible: true,
                        ordrePosition: 22,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateOrigine,
                        estVisible: false,
                        ordrePosition: 27,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDate1,
                        estVisible: false,
                        ordrePosition: 23,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDate2,
                        estVisible: false,
                        ordrePosition: 24,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateFacture,
                        estVisible: false,
                        ordrePosition: 25,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECompte,
                        estVisible: false,
                        ordrePosition: 28,
                        ordreTri: 3,
                        sensTri: ListSortDirection.Ascending),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEJournal,
                        estVisible: false,
                        ordrePosition: 29,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMELibellePiece,
                        estVisible: false,
                        ordrePosition: 30,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMENoFacture,
                        estVisible: false,
                        ordrePosition: 31,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMENumero,
                        estVisible: false,
                        ordrePosition: 32,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMESoldeProgressif,
                        estVisible: true,
                        ordrePosition: 33,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEClasseEcriture,
                        estVisible: false,
                        ordrePosition: 34,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateValidation,
                        estVisible: false,
                        ordrePosition: 35,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMESite,
                        estVisible: false,
                        ordrePosition: 36,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateModification,
                        estVisible: false,
                        ordrePosition: 37,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEIndicateurDocumentGED,
                        estVisible: false,
                        ordrePosition: 38,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEIndicateurVerrouillage,
                        estVisible: false,
                        ordrePosition: 39,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECodeDevise,
                        estVisible: false,
                        ordrePosition: 40,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantDebitDevise,
                        estVisible: false,
                        ordrePosition: 41,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantCreditDevise,
                        estVisible: false,
                        ordrePosition: 42,
                        ordreTri: null,
                        sensTri: null),
                    AjouterColumnFormatState(
                        nomColonne: COLUMNNAMETauxChange,
                        estVisible: false,
                        ordrePosition: 43,
                        ordreTri: null,
                        sensTri: null),
            };
        }

        /// <summary>
        /// Definir les FormatState des colonnes par défaut pour la grille de consultation d'écritures analytique
        /// </summary>
        /// <param name="grilleMvtsFormatState">grilleMvtsFormatState</param>
        public static void DefinirColonnesFormatStateParDefautGLAnalytique(ExtendedDataGridFormatState grilleMvtsFormatState)
        {
            // Follows the same steps as the stock/appro Definir method, but with the analytic
            // list. grilleMvtsFormatState and its ColumnFormatStates must exist, or the AddRange
            // line throws.
            List<ExtendedDataGridColumnFormatState> lstColonneDefaut = ObtenirColonnesFormatStateParDefautGLAnalytique();
            // A null list skips the append silently and leaves the grid state unchanged.
            if (lstColonneDefaut != null)
            {
                // The defaults are appended after any existing entries. Calling this after the
                // stock/appro Definir method on the same state leaves both sets in the collection,
                // with most column names appearing twice.
                grilleMvtsFormatState.ColumnFormatStates.AddRange(lstColonneDefaut);
            }
        }

        /// <summary>
        /// Obtenir la liste des FormatState des colonnes pour la grille de consultation d'écritures - analytique
        /// </summary>
        /// <returns>Liste des format states des colonnes</returns>
        public static List<ExtendedDataGridColumnFormatState> ObtenirColonnesFormatStateParDefautGLAnalytique()
        {
            // Builds 43 columns. Nine are visible: Date, NoPiece, Libelle, Quantite1, PU1, debit,
            // credit, Activite and SoldeProgressif. The Etat, DateOperation, ventilation and
            // EnMagasin, EnCours and Consomme columns shown by the stock/appro list are hidden
            // here. Sorting is Date 1, the hidden DateOrigine 2 and NoPiece 3, all ascending. The
            // sort numbers are those passed as ordreTri, not list positions: NoPiece is added
            // before DateOrigine but carries 3 against its 2. Order values range from 1 to 39 and
            // do not follow list order.
            return new List<ExtendedDataGridColumnFormatState>()
            {
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEEtat,
                        estVisible: false,
                        ordrePosition: 37,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDate,
                        estVisible: true,
                        ordrePosition: 1,
                        ordreTri: 1,
                        sensTri: ListSortDirection.Ascending),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateOperation,
                        estVisible: false,
                        ordrePosition: 36,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                    nomColonne: COLUMNNAMENoPiece,
                    estVisible: true,
                    ordrePosition: 2,
                    ordreTri: 3,
                    sensTri: ListSortDirection.Ascending),
                AjouterColumnFormatState(
                    nomColonne: COLUMNNAMELibelle,
                    estVisible: true,
                    ordrePosition: 3,
                    ordreTri: null,
                    sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEQuantiteVentilation,
                        estVisible: false,
                        ordrePosition: 38,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEPUVentilation,
                        estVisible: false,
                        ordrePosition: 39,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                    nomColonne: COLUMNNAMEQuantite1,
                    estVisible: true,
                    ordrePosition: 4,
                    ordreTri: null,
                    sensTri: null),
                AjouterColumnFormatState(
                    nomColonne: COLUMNNAMEPU1,
                    estVisible: true,
                    ordrePosition: 5,
                    ordreTri: null,
                    sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEQuantite2,
                        estVisible: false,
                        ordrePosition: 6,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEPU2,
                        estVisible: false,
                        ordrePosition: 7,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                    nomColonne: COLUMNNAMEMontantDebit,
                    estVisible: true,
                    ordrePosition: 8,
                    ordreTri: null,
                    sensTri: null),
                AjouterColumnFormatState(
                    nomColonne: COLUMNNAMEMontantCredit,
                    estVisible: true,
                    ordrePosition: 9,
                    ordreTri: null,
                    sensTri: null),
                AjouterColumnFormatState(
                    nomColonne: COLUMNNAMEActivite,
                    estVisible: true,
                    ordrePosition: 10,
                    ordreTri: null,
                    sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEActiviteEnMagasin,
                        estVisible: false,
                        ordrePosition: 27,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEAssietteEnMagasin,
                        estVisible: false,
                        ordrePosition: 28,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEPourcentageEnMagasin,
                        estVisible: false,
                        ordrePosition: 29,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEActiviteEnCours,
                        estVisible: false,
                        ordrePosition: 30,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEAssietteEnCours,
                        estVisible: false,
                        ordrePosition: 31,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEPourcentageEnCours,
                        estVisible: false,
                        ordrePosition: 32,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEActiviteConsomme,
                        estVisible: false,
                        ordrePosition: 33,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEAssietteConsomme,
                        estVisible: false,
                        ordrePosition: 34,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEPourcentageConsomme,
                        estVisible: false,
                        ordrePosition: 35,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateOrigine,
                        estVisible: false,
                        ordrePosition: 11,
                        ordreTri: 2,
                        sensTri: ListSortDirection.Ascending),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDate1,
                        estVisible: false,
                        ordrePosition: 17,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDate2,
                        estVisible: false,
                        ordrePosition: 18,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateFacture,
                        estVisible: false,
                        ordrePosition: 16,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECompte,
                        estVisible: false,
                        ordrePosition: 12,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEJournal,
                        estVisible: false,
                        ordrePosition: 13,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMELibellePiece,
                        estVisible: false,
                        ordrePosition: 14,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMENoFacture,
                        estVisible: false,
                        ordrePosition: 15,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMENumero,
                        estVisible: false,
                        ordrePosition: 19,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMESoldeProgressif,
                        estVisible: true,
                        ordrePosition: 20,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEClasseEcriture,
                        estVisible: false,
                        ordrePosition: 21,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMESite,
                        estVisible: false,
                        ordrePosition: 22,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateModification,
                        estVisible: false,
                        ordrePosition: 23,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateValidation,
                        estVisible: false,
                        ordrePosition: 24,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEIndicateurDocumentGED,
                        estVisible: false,
                        ordrePosition: 25,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEIndicateurVerrouillage,
                        estVisible: false,
                        ordrePosition: 26,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECodeDevise,
                        estVisible: false,
                        ordrePosition: 27,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantDebitDevise,
                        estVisible: false,
                        ordrePosition: 28,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantCreditDevise,
                        estVisible: false,
                        ordrePosition: 29,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMETauxChange,
                        estVisible: false,
                        ordrePosition: 30,
                        ordreTri: null,
                        sensTri: null),
            };
        }

        /// <summary>
        /// Obtenir les colonnes format state par défaut de la grille de consultation du journal
        /// </summary>
        /// <returns>Les colonnes format state par défaut</returns>
        public static List<ExtendedDataGridColumnFormatState> ObtenirColonnesFormaStateParDefautConsultationJournal()
        {
            // Builds 50 columns with Order 0 to 49, each used once and in list order. Only eight
            // are visible: Date, NoPiece, Numero, Compte, LibellePiece, Libelle, debit and credit;
            // the Journal column itself is hidden. This is the only list with four sort numbers:
            // Date 1, the hidden DateOrigine 2, NoPiece 3 and the hidden NoFiscal 4, all
            // ascending. Compared with the GL list, it has no Commentaire, hides SoldeProgressif
            // and DatePointage, and shows Numero and Compte, which the GL list hides.
            return new List<ExtendedDataGridColumnFormatState>()
            {
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDate,
                        estVisible: true,
                        ordrePosition: 0,
                        ordreTri: 1,
                        sensTri: ListSortDirection.Ascending),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEJournal,
                        estVisible: false,
                        ordrePosition: 1,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMENoPiece,
                        estVisible: true,
                        ordrePosition: 2,
                        ordreTri: 3,
                        sensTri: ListSortDirection.Ascending),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMENumero,
                        estVisible: true,
                        ordrePosition: 3,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECompte,
                        estVisible: true,
                        ordrePosition: 4,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMELibellePiece,
                        estVisible: true,
                        ordrePosition: 5,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMELibelle,
                        estVisible: true,
                        ordrePosition: 6,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECodeTVA,
                        estVisible: false,
                        ordrePosition: 7,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantDebit,
                        estVisible: true,
                        ordrePosition: 8,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantCredit,
                        estVisible: true,
                        ordrePosition: 9,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateOrigine,
                        estVisible: false,
                        ordrePosition: 10,
                        ordreTri: 2,
                        sensTri: ListSortDirection.Ascending),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMENoFacture,
                        estVisible: false,
                        ordrePosition: 11,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateFacture,
                        estVisible: false,
                        ordrePosition: 12,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECompteContrepartie,
                        estVisible: false,
                        ordrePosition: 13,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMETauxTVA,
                        estVisible: false,
                        ordrePosition: 14,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMESoldeProgressif,
                        estVisible: false,
                        ordrePosition: 15,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECodeLettrage,
                        estVisible: false,
                        ordrePosition: 16,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateLettrage,
                        estVisible: false,
                        ordrePosition: 17,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDatePointage,
                        estVisible: false,
                        ordrePosition: 18,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEPointage,
                        estVisible: false,
                        ordrePosition: 19,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantHT,
                        estVisible: false,
                        ordrePosition: 20,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMETauxTVACalc,
                        estVisible: false,
                        ordrePosition: 21,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEClasseEcriture,
                        estVisible: false,
                        ordrePosition: 22,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMETypeReglement,
                        estVisible: false,
                        ordrePosition: 23,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDate1erEcheance,
                        estVisible: false,
                        ordrePosition: 24,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMETypeDocument,
                        estVisible: false,
                        ordrePosition: 25,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMETypeQualifiant,
                        estVisible: false,
                        ordrePosition: 26,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDate1,
                        estVisible: false,
                        ordrePosition: 27,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDate2,
                        estVisible: false,
                        ordrePosition: 28,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEIndicateurDocumentGED,
                        estVisible: false,
                        ordrePosition: 29,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEIndicateurCommentaireEcriture,
                        estVisible: false,
                        ordrePosition: 30,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEIndicateurVerrouillage,
                        estVisible: false,
                        ordrePosition: 31,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEQuantite1,
                        estVisible: false,
                        ordrePosition: 32,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEPU1,
                        estVisible: false,
                        ordrePosition: 33,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEQuantite2,
                        estVisible: false,
                        ordrePosition: 34,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEPU2,
                        estVisible: false,
                        ordrePosition: 35,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMESite,
                        estVisible: false,
                        ordrePosition: 36,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateModification,
                        estVisible: false,
                        ordrePosition: 37,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateCreation,
                        estVisible: false,
                        ordrePosition: 38,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEProvenanceEcriture,
                        estVisible: false,
                        ordrePosition: 39,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECollaborateur,
                        estVisible: false,
                        ordrePosition: 40,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMENoFiscal,
                        estVisible: false,
                        ordrePosition: 41,
                        ordreTri: 4,
                        sensTri: ListSortDirection.Ascending),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateValidation,
                        estVisible: false,
                        ordrePosition: 42,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEIndicateurLettrage,
                        estVisible: false,
                        ordrePosition: 43,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECodeCollaLettrage,
                        estVisible: false,
                        ordrePosition: 44,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEModeLettrageLibelle,
                        estVisible: false,
                        ordrePosition: 45,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECodeDevise,
                        estVisible: false,
                        ordrePosition: 46,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantDebitDevise,
                        estVisible: false,
                        ordrePosition: 47,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantCreditDevise,
                        estVisible: false,
                        ordrePosition: 48,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMETauxChange,
                        estVisible: false,
                        ordrePosition: 49,
                        ordreTri: null,
                        sensTri: null),
            };
        }

        /// <summary>
        /// Obtenir les colonnes format state par défaut de la grille de consultation rechercher écriture
        /// </summary>
        /// <returns>Les colonnes format state par défaut</returns>
        public static List<ExtendedDataGridColumnFormatState> ObtenirColonnesFormaStateParDefautConsultationRechEcri()
        {
            // Builds 50 columns with Order 0 to 49 in list order, starting with the hidden
            // NoFiscal at position 0. Eleven are visible: Journal, Date, NoPiece, Numero, Compte,
            // LibellePiece, Libelle, debit, credit, CodeLettrage and DatePointage; SoldeProgressif
            // is hidden. Sorting is Date 1, NoPiece 2 and NoFiscal 3, all ascending. Unlike the
            // GL, analytic and journal lists, DateOrigine has no sort number here, so the second
            // sort column is NoPiece.
            return new List<ExtendedDataGridColumnFormatState>()
            {
                AjouterColumnFormatState(
                    nomColonne: COLUMNNAMENoFiscal,
                    estVisible: false,
                    ordrePosition: 0,
                    ordreTri: 3,
                    sensTri: ListSortDirection.Ascending),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEJournal,
                        estVisible: true,
                        ordrePosition: 1,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDate,
                        estVisible: true,
                        ordrePosition: 2,
                        ordreTri: 1,
                        sensTri: ListSortDirection.Ascending),
                AjouterColumnFormatState(
                    nomColonne: COLUMNNAMENoPiece,
                    estVisible: true,
                    ordrePosition: 3,
                    ordreTri: 2,
                    sensTri: ListSortDirection.Ascending),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMENumero,
                        estVisible: true,
                        ordrePosition: 4,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECompte,
                        estVisible: true,
                        ordrePosition: 5,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMELibellePiece,
                        estVisible: true,
                        ordrePosition: 6,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMELibelle,
                        estVisible: true,
                        ordrePosition: 7,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECodeTVA,
                        estVisible: false,
                        ordrePosition: 8,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantDebit,
                        estVisible: true,
                        ordrePosition: 9,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantCredit,
                        estVisible: true,
                        ordrePosition: 10,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECodeLettrage,
                        estVisible: true,
                        ordrePosition: 11,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDatePointage,
                        estVisible: true,
                        ordrePosition: 12,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateOrigine,
                        estVisible: false,
                        ordrePosition: 13,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMENoFacture,
                        estVisible: false,
                        ordrePosition: 14,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateFacture,
                        estVisible: false,
                        ordrePosition: 15,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECompteContrepartie,
                        estVisible: false,
                        ordrePosition: 16,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMETauxTVA,
                        estVisible: false,
                        ordrePosition: 17,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateLettrage,
                        estVisible: false,
                        ordrePosition: 18,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEPointage,
                        estVisible: false,
                        ordrePosition: 19,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantHT,
                        estVisible: false,
                        ordrePosition: 20,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMETauxTVACalc,
                        estVisible: false,
                        ordrePosition: 21,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEClasseEcriture,
                        estVisible: false,
                        ordrePosition: 22,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMETypeReglement,
                        estVisible: false,
                        ordrePosition: 23,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDate1erEcheance,
                        estVisible: false,
                        ordrePosition: 24,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMETypeDocument,
                        estVisible: false,
                        ordrePosition: 25,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMETypeQualifiant,
                        estVisible: false,
                        ordrePosition: 26,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDate1,
                        estVisible: false,
                        ordrePosition: 27,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDate2,
                        estVisible: false,
                        ordrePosition: 28,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEIndicateurDocumentGED,
                        estVisible: false,
                        ordrePosition: 29,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEIndicateurCommentaireEcriture,
                        estVisible: false,
                        ordrePosition: 30,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEIndicateurVerrouillage,
                        estVisible: false,
                        ordrePosition: 31,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEQuantite1,
                        estVisible: false,
                        ordrePosition: 32,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEPU1,
                        estVisible: false,
                        ordrePosition: 33,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEQuantite2,
                        estVisible: false,
                        ordrePosition: 34,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEPU2,
                        estVisible: false,
                        ordrePosition: 35,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMESite,
                        estVisible: false,
                        ordrePosition: 36,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateModification,
                        estVisible: false,
                        ordrePosition: 37,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateCreation,
                        estVisible: false,
                        ordrePosition: 38,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEProvenanceEcriture,
                        estVisible: false,
                        ordrePosition: 39,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECollaborateur,
                        estVisible: false,
                        ordrePosition: 40,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEDateValidation,
                        estVisible: false,
                        ordrePosition: 41,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMESoldeProgressif,
                        estVisible: false,
                        ordrePosition: 42,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEIndicateurLettrage,
                        estVisible: false,
                        ordrePosition: 43,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECodeCollaLettrage,
                        estVisible: false,
                        ordrePosition: 44,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEModeLettrageLibelle,
                        estVisible: false,
                        ordrePosition: 45,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMECodeDevise,
                        estVisible: false,
                        ordrePosition: 46,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantDebitDevise,
                        estVisible: false,
                        ordrePosition: 47,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMEMontantCreditDevise,
                        estVisible: false,
                        ordrePosition: 48,
                        ordreTri: null,
                        sensTri: null),
                AjouterColumnFormatState(
                        nomColonne: COLUMNNAMETauxChange,
                        estVisible: false,
                        ordrePosition: 49,
                        ordreTri: null,
                        sensTri: null),
            };
        }
    }
}
