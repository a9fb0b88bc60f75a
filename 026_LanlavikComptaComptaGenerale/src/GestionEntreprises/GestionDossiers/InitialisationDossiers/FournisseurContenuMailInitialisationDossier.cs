namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    using System.Collections.Generic;

    /// <summary>
    /// Fournisseur des informations du contenu des mails de facturation des dossiers initialisés.
    /// </summary>
    public class FournisseurContenuMailInitialisationDossier
    {
        /// <summary>
        /// Séparateur des codes article quand plusieurs applications sont facturées.
        /// </summary>
        private const string SeparateurCodesArticle = "+";

        /// <summary>
        /// Code article de la comptabilité.
        /// </summary>
        private const string CodeArticleComptabilite = "CO";

        /// <summary>
        /// Donner le code article à facturer en fonction des fonctionnalités facturées et de l'activité de la licence GC.
        /// </summary>
        /// <param name="parametre">Les paramètres du contenu du mail</param>
        /// <returns>Le code article (vide si aucune fonctionnalité n'est facturée)</returns>
        public virtual string DonnerCodeArticlePourFacturation(ParamContenuMailInitialisationDossier parametre)
        {
            Lanlavik.Requires.NotNull(parametre, "parametre");

            List<string> codesArticle = new List<string>();

            // Tous porte les deux drapeaux : la comptabilité puis la facturation sont citées.
            if (parametre.TypeFonctionnaliteEntreprise.HasFlag(TypeFonctionnaliteEntreprise.Comptabilite))
            {
                codesArticle.Add(CodeArticleComptabilite);
            }

            if (parametre.TypeFonctionnaliteEntreprise.HasFlag(TypeFonctionnaliteEntreprise.Facturation))
            {
                codesArticle.Add(DonnerCodeActiviteLicenceGC(parametre.TypeActiviteLicenceGC));
            }

            return string.Join(SeparateurCodesArticle, codesArticle);
        }

        /// <summary>
        /// Donner le code de l'activité de la licence GC (inverse de InitialisationDossierFahUIRules.ConvertirStringEnTypeActiviteLicenceGC).
        /// </summary>
        /// <param name="typeActivite">Le type d'activité de la licence GC</param>
        /// <returns>Le code de l'activité (ETA, VITI, GENE ou BACO)</returns>
        private static string DonnerCodeActiviteLicenceGC(TypeActiviteLicenceGC typeActivite)
        {
            string result;
            switch (typeActivite)
            {
                case TypeActiviteLicenceGC.BellatroETA:
                    result = "ETA";
                    break;
                case TypeActiviteLicenceGC.BellatroVigne:
                    result = "VITI";
                    break;
                case TypeActiviteLicenceGC.BellatroFact:
                    result = "GENE";
                    break;
                default:
                    // Hors Tortalia Live l'activité n'est pas lue : c'est le code de licence par défaut.
                    result = "BACO";
                    break;
            }

            return result;
        }
    }
}
