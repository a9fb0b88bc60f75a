/*
 * Turns the account rows of the container back into the text lines of a COFTW file. For each row
 * of the EchangeCOFTWCompte table, it stores the number of EchangeCOFTWAnaCpt child rows and
 * writes the account line. Then, depending on the definition flags, it writes a remark block
 * between RMQDEB and RMQFIN and a text block between BALDEB and BALFIN. Finally it writes one
 * analytic line per child row. Lines come out in row order, each account followed by its own
 * blocks and children.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Integrateurs
{
    /// <summary>
    /// Integrateur du type Comptes pour les fichiers de format COFTW
    /// </summary>
    public class IntegrateurFichierFormatCOFTWCompte : IntegrateurFichierFormatCOFTWEchangePrest
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur principal
        /// </summary>
        /// <param name="destination">Destination</param>
        /// <param name="definition">définition de l'import</param>
        public IntegrateurFichierFormatCOFTWCompte(FournisseurSupportFichierDonneesEchangePrest destination,
                                                        DefinitionFormatCOFTWEchangePrest definition)
            : base(destination, definition)
        {
        }

        #endregion Constructeurs

        #region Surcharge de l'ancêtre

        /// <summary>
        /// Consstituer une liste de lignes à intégrer à partir du container
        /// </summary>
        /// <param name="container">Le container à interpréter</param>
        /// <returns>La liste de lignes correspondante</returns>
        public override IEnumerable<string> DonnerListeLigneAIntegrer(IDataTransferContainer container)
        {
            List<string> liste = new List<string>();
            EchangeCOFTWCompte proprieteEntite = new EchangeCOFTWCompte();
            EchangeCOFTWAnaCpt ligneChildAnalytique = new EchangeCOFTWAnaCpt();
            foreach (IDataTransferContainerRow ligneCompte in container[proprieteEntite.NomTable])
            {
                // The child count is written to NbActiCpt before the account line is built from
                // the row; an account with no analytic children gets 0.
                ligneCompte.SetField(proprieteEntite.NbActiCpt.InfosChamp.ColumnName, container.GetChildRows(ligneCompte, ligneChildAnalytique.NomTable).Count());
                liste.Add(InterpreteurFormatCOFTWHelper.CreerLigneCOFTW(ligneCompte, TypeLigneCOFTW.LigneCompte));
                if (Definition.EstCommentaireCoche)
                {
                    // A remark is written only when the comment option is checked and the row's
                    // PossedeCommentaire is true. The comment text goes out as one list entry
                    // between the two markers.
                    if (ligneCompte.Field<bool>(proprieteEntite.PossedeCommentaire.InfosChamp.ColumnName))
                    {
                        // présence d'un commentaire, il doit être injecté dans ...
                        liste.Add("RMQDEB");
                        liste.Add(ligneCompte.Field<string>(proprieteEntite.Commentaire.InfosChamp.ColumnName));
                        liste.Add("RMQFIN");
                    }
                    // This block sits inside the comment check, so it needs both flags set.
                    if (Definition.EstAutresDonneesCptSelectionne)
                    {
                        // The value is read as nullable, so a missing value counts as no comment.
                        bool? estCommentaireVisionneuse = ligneCompte.Field<bool?>(proprieteEntite.PossedeCommentaireVisa.InfosChamp.ColumnName);
                        if(estCommentaireVisionneuse.HasValue && estCommentaireVisionneuse.Value)
                        {
                            liste.Add("BALDEB");
                            string commentaireSansRtf = RTFHelper.RTFToTextWithLineTags(ligneCompte.Field<string>(proprieteEntite.CommentaireVisa.InfosChamp.ColumnName));
                            // After the RTF is converted to text, every trailing CR and LF is
                            // removed so the block does not end with empty lines: "abc\r\n\r\n"
                            // becomes "abc".
                            commentaireSansRtf = commentaireSansRtf.TrimEnd('\r', '\n');
                            liste.Add(commentaireSansRtf);
                            liste.Add("BALFIN");
                        }
                    }
                }
                // Analytic lines come after any comment block of the same account.
                foreach (IDataTransferContainerRow ligneAnalytiqueCompte in container.GetChildRows(ligneCompte, ligneChildAnalytique.NomTable))
                {
                    liste.Add(InterpreteurFormatCOFTWHelper.CreerLigneCOFTW(ligneAnalytiqueCompte, TypeLigneCOFTW.LigneAnalytiqueCompte));
                }
            }
            return liste;
        }

        #endregion Surcharge de l'ancêtre
    }
}
