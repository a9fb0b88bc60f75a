namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules
{
    using Enumerations;
    using System.Windows;
    using System.Windows.Media;
    using Lanlavik.Compta.ComptaGenerale.Transverses;

    public static class CalculDeclarationTVAUIRules
    {
        /// <summary>
        /// Resource keys are built as this context plus a suffix, so renaming the namespace part or
        /// the class changes the keys looked up.
        /// </summary>
        private const string Cst_ResourcesContext =
            nameof(ComptaGenerale) + ".ComptaGenerale.TVAs.UIRules."
            + nameof(CalculDeclarationTVAUIRules);
        private const string Cst_EnVotreFaveur = ".EnVotreFaveur";
        private const string Cst_EnFaveurEtat = ".EnFaveurEtat";

        /// <summary>
        /// Renvoi une classe filtre ConsultationTVAEcartsUI pour l'apparence
        /// </summary>
        /// <returns>La classe ConsultationTVAEcartsUI</returns>
        public static FiltreConsultationTVAEcartsUI ApparenceCodeSection()
        {
            FiltreConsultationTVAEcartsUI consultationTVAEcarts = new FiltreConsultationTVAEcartsUI();
            consultationTVAEcarts.AfficherEcartsSignificatifs = true;

            return consultationTVAEcarts;
        }

        /// <summary>
        /// Renvoi la couleur de fond associée à l'état d'écart TVA
        /// </summary>
        /// <param name="estEcartSignificatif">Booléen écart significatif</param>
        /// <returns>Le brush pour l'affichage en erreur si écart significatif en erreur</returns>
        public static SolidColorBrush ApparenceEcartSignificatif(bool estEcartSignificatif)
        {
            if (estEcartSignificatif)
            {
                // The brush comes from the application resources, so this needs a running WPF
                // application with that key defined.
                return (SolidColorBrush)Application.Current.FindResource("xKeyBrushForegroundConsultationEcartLigne");
            }

            return Brushes.Black;
        }

        /// <summary>
        /// Autorise la prise en charge du détail journal
        /// </summary>
        /// <param name="modeCalculDeclarationTVA">Mode de calcul</param>
        /// <returns>Bool</returns>
        public static bool AccederDetailJournal(ModeCalculDeclarationTVA modeCalculDeclarationTVA)
        {
            // Journal detail can only be opened in the VAT category and account-grouping modes.
            return modeCalculDeclarationTVA == ModeCalculDeclarationTVA.CategorieTVA
                || modeCalculDeclarationTVA == ModeCalculDeclarationTVA.RegroupementComptes;
        }

        /// <summary>
        /// Renvoi la phrase en fonction de la récup
        /// </summary>
        /// <param name="solde">Le solde</param>
        /// <returns>String</returns>
        public static string PhraseSoldeRecap(decimal solde)
        {
            // A zero balance is worded as in favour of the State, the same as a positive one.
            if (solde >= 0)
            {
                return ApplicationResources.Instance.GetString(Cst_ResourcesContext + Cst_EnFaveurEtat);
            }
            else
            {
                return ApplicationResources.Instance.GetString(Cst_ResourcesContext + Cst_EnVotreFaveur);
            }
        }
        /// <summary>
        /// Renvoi le montant suivant le type TVA sélectionné
        /// </summary>
        /// <param name="tvaVente">Sur vente</param>
        /// <param name="mtCredit">MtCredit</param>
        /// <param name="mtDebit">MtDebit</param>
        /// <returns>Part</returns>
        public static decimal CalculMontantSuivantTypeTVA(bool tvaVente, decimal mtCredit, decimal mtDebit)
        {
            // Purchase VAT is read as debit minus credit and sales VAT as credit minus debit; for
            // example credit 100 and debit 30 give 70 on sales and -70 on purchases.
            if (!tvaVente)
            {
                return mtDebit - mtCredit;
            }
            else
            {
                return mtCredit - mtDebit;
            }
        }

        /// <summary>
        /// Indique si la modification d'une déclaration antérieure est possible
        /// L'état de la déclaration doit être EnCours ou AModifier et ne doit pas être la dernière déclaration
        /// </summary>
        /// <param name="declarationTVA">Déclaration TVA</param>
        /// <returns>Si la déclaration est accédé</returns>
        public static bool EstModificationAnterieurDeclarationAccessible(DeclarationTVA declarationTVA)
        {
            // The return must be independent of the latest return and be either in progress or to
            // be modified.
            return declarationTVA.EstIndependanteDerniereDecl &&
                   (declarationTVA.EtatDecl == EtatDeclarationTVA.AModifier || declarationTVA.EtatDecl == EtatDeclarationTVA.Ouverte);
        }
    }
}
