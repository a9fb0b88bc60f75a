using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Constantes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Stocks;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
    /// <summary>
    /// Les rules spécifiques à la vue de consultation des analytiques
    /// </summary>
    public partial class ConsultationGLAnalytiqueUIRules
    {

        readonly int _nbDecimalesMontant;
        readonly int _nbDecimalesQuantite;
        readonly int _nbDecimalesPourcentage;


        #region Constantes
        /// <summary>
        /// Resource du écran consultation GL.
        /// </summary>
        private const string CONSULTATIONGLANA_RESX =
            "ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytiqueForm";

        /// <summary>
        /// Resource du écran consultation GL.
        /// </summary>
        private const string CONSULTATIONGL_RESX =
            "ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm";

        /// <summary>
        /// Resource de la consultation mouvement.
        /// </summary>
        private const string CONSULTATION_RESX =
            "ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt";

        /// <summary>
        /// Intervalles de comptes dont le sens de vente est débiteur
        /// </summary>
        private static List<short> INTERVALLES_CPTNORMALEMENTDEBITEURS
        {
            get
            {
                // A new list is built on every access, so callers may modify it without affecting
                // later reads.
                return new List<short>()
                           {
                               IntervalleRules.CodeInterv_71_CptesNormalDebiteurs
                           };
            }
        }
        #endregion



        public ConsultationGLAnalytiqueUIRules(int nbDecimalesMontant, int nbDecimalesQuantite, int nbDecimalesPourcentage)
        {
            _nbDecimalesMontant = nbDecimalesMontant;
            _nbDecimalesQuantite = nbDecimalesQuantite;
            _nbDecimalesPourcentage = nbDecimalesPourcentage;
        }


        #region Label resources

        /// <summary>
        /// Méthode permettant de récuperer un libelle du fichier de resource spécifiques aux analytiques.
        /// </summary>
        /// <param name="nomRessourceCourt">le libelle</param>
        /// <returns>la valeur de la resource correcpondante</returns>
        public static string ObtenirResourceAnalytique(string nomRessourceCourt)
        {
            return ApplicationResources.Instance.GetString(CONSULTATIONGLANA_RESX + "." + nomRessourceCourt);
        }

        /// <summary>
        /// Méthode permettant de récuperer un libelle du fichier de resource spécifiques aux consultations
        /// </summary>
        /// <param name="nomRessourceCourt">le libelle</param>
        /// <returns>la valeur de la resource correcpondante</returns>
        public static string ObtenirResourceConsultation(string nomRessourceCourt)
        {
            return ApplicationResources.Instance.GetString(CONSULTATION_RESX + "." + nomRessourceCourt);
        }

        /// <summary>
        /// Méthode permettant de récuperer un libelle du fichier de resource spécifiques aux GL
        /// </summary>
        /// <param name="nomRessourceCourt">le libelle</param>
        /// <returns>la valeur de la resource correcpondante</returns>
        public static string ObtenirResourceGL(string nomRessourceCourt)
        {
            return ApplicationResources.Instance.GetString(CONSULTATIONGL_RESX + "." + nomRessourceCourt);
        }

        #endregion Label resources


        #region Filtre

        /// <summary>
        /// Charge les valeur dans un filtre de consultation pour l'épurer avant de lancer l'execution du calcul
        /// </summary>
        /// <param name="filtres">Le filtre a compléter</param>
        /// <param name="dictionnaireDonneesVue">Dictionnaire des paramètres de consultation</param>
        /// <param name="possedeDroitStockAppro"><see langword="true"/> sur l'utilisateur a le droit aux stocks appro</param>
        /// <param name="paramStocksApproGL">Parametre générique stock appro</param>
        /// <param name="etatAffectationAnalytique">Out, et actualisé si ce n'est pas la première valorisation du filtre.
        /// Etat d'affectation des lignes analytiques retenues</param>
        /// <param name="inclusionAnalytique">Out, et actualisé si ce n'est pas la première valorisation du filtre.
        /// Inclusion ou non des comptes en écriture analytique seule</param>
        public static void ChargerValeursFiltre(FiltreConsultationMvt filtres,
            Dictionary<string, string> dictionnaireDonneesVue, bool possedeDroitStockAppro, ParamStocksApproGL paramStocksApproGL, 
            out EtatAffectationAnalytique etatAffectationAnalytique, out bool inclusionAnalytique)
        {
            // Always replaces the analytic sub-filter, so the activity bounds start empty each
            // time and are not restored from saved values.
            filtres.FiltresGrandLivre.FiltresGLAnalytique = new FiltresConsultationMvtGLAnalytique
            {
                FiltreEtatCompteStockAppro = VueHelper.ValeurFiltreEnumNumericValue(CstVueFiltreGL.ZoneSvgEtatCompteStockAppros, dictionnaireDonneesVue,
                        Ecritures.Enumerations.EtatCompteStockAppro.Tous),
                RegrouperParActivite = VueHelper.ValeurFiltre(CstVueFiltreGL.ZoneSvgRegrouperParActivite, dictionnaireDonneesVue, false),
                VentilerParActivite = VueHelper.ValeurFiltre(CstVueFiltreGL.ZoneSvgVentilerParActivite, dictionnaireDonneesVue, false),
                FiltreCodeActiviteDebut = new CodeActivite(),
                FiltreCodeActiviteFin = new CodeActivite()
            };

            // Stock-allocation handling is forced off when the user lacks the right or no stock
            // parameter exists, whatever was saved.
            if (possedeDroitStockAppro && paramStocksApproGL != null)
            {
                filtres.FiltresGrandLivre.FiltresGLAnalytique.EstGestionStockApproActivee =
                    VueHelper.ValeurFiltre(CstVueFiltreGL.ZoneSvgEstGestionStockApproActivee
                    , dictionnaireDonneesVue, true);
            }
            else
            {
                filtres.FiltresGrandLivre.FiltresGLAnalytique.EstGestionStockApproActivee = false;
            }
            // Defaults to Aucun when nothing was saved.
            etatAffectationAnalytique = VueHelper.ValeurFiltreEnumNumericValue(CstVueFiltreGL.ZoneSvgSelectionEtatAffectationAnalytique
                , dictionnaireDonneesVue,
                EtatAffectationAnalytique.Aucun);
            // Defaults to true when nothing was saved.
            inclusionAnalytique = VueHelper.ValeurFiltre(CstVueFiltreGL.ZoneSvgInclusionAnalytique, dictionnaireDonneesVue, true);
        }
        /// <summary>
        /// Sauvegarde les valeurs du filtre
        /// </summary>
        /// <param name="filtres">Le filtre que l'on souahite sauvegarder.</param>
        /// <param name="dictionnaireDonneesVue">Dictionnaire des paramètres de consultation</param>
        /// <param name="etatAffectationAnalytique">L'état d'affectation analytique a sauvegader</param>
        public static void SauvegarderValeursFiltre(FiltreConsultationMvt filtres, Dictionary<string, string> dictionnaireDonneesVue,
            EtatAffectationAnalytique etatAffectationAnalytique)
        {
            // Uses Add, so the dictionary must not already hold these keys; a repeated save into
            // the same dictionary throws ArgumentException.
            dictionnaireDonneesVue.Add(CstVueFiltreGL.ZoneSvgSelectionEtatAffectationAnalytique, VueHelper.Serialiser(EnumHelper.GetNumericValue(etatAffectationAnalytique)));
            dictionnaireDonneesVue.Add(CstVueFiltreGL.ZoneSvgRegrouperParActivite, VueHelper.Serialiser(filtres.FiltresGrandLivre.FiltresGLAnalytique.RegrouperParActivite));
            dictionnaireDonneesVue.Add(CstVueFiltreGL.ZoneSvgVentilerParActivite, VueHelper.Serialiser(filtres.FiltresGrandLivre.FiltresGLAnalytique.VentilerParActivite));
        }

        /// <summary>
        /// Récuperer le libelle du filtre de la Gl.
        /// </summary>
        /// <param name="filtreConsultationMouvement">Le filtre de consultation mouvement.</param>
        /// <returns>Les bornes du filtre conctatenné en une chaine de charactère.</returns>
        public static string ObtenirLibelleFiltre(FiltreConsultationMvt filtreConsultationMouvement)
        {
            // The date resource is a format taking the start date as {0} and the end date as {1},
            // both as short dates.
            string resultat = ObtenirResourceGL("ConsultationDuAu");
            string resourceActiviteDepuis = ObtenirResourceAnalytique("TitreFiltrePourActivitesDepuis");
            string resourceActiviteA = ObtenirResourceAnalytique("TitreFiltrePourActivitesJusquA");
            string resourceActiviteDepuisA = ObtenirResourceAnalytique("TitreFiltrePourActivitesA");
            string resourceActiviteDepuisAAvecRepartition = ObtenirResourceAnalytique("TitreFiltrePourActivitesAvecRepartition");
            resultat = string.Format(
                CultureInfo.CurrentCulture,
                resultat,
                (filtreConsultationMouvement.DateDebut.ToShortDateString()),
                (filtreConsultationMouvement.DateFin.ToShortDateString()));
            string debut = CodeActiviteRules.AssemblerCodeActivite(filtreConsultationMouvement.FiltresGrandLivre.FiltresGLAnalytique.FiltreCodeActiviteDebut);
            string fin = CodeActiviteRules.AssemblerCodeActivite(filtreConsultationMouvement.FiltresGrandLivre.FiltresGLAnalytique.FiltreCodeActiviteFin);
            // Four cases: both bounds, start only, end only, or none; with no bound the caption is
            // the date range alone.
            if (!string.IsNullOrWhiteSpace(debut))
            {
                if (!string.IsNullOrWhiteSpace(fin))
                {
                    // When both bounds equal the single assignment-entry character, a fixed
                    // caption is used instead of the range text.
                    if (string.Equals(debut, fin) && string.Equals(debut, CodeActiviteRules.CARACTERESAISIEAFFECTATION.ToString()))
                    {
                        resultat = resultat + " " + resourceActiviteDepuisAAvecRepartition;
                    }
                    else
                    {
                        // The range resource takes the start as {0} and the end as {1}.
                        resultat = resultat + " " + string.Format(CultureInfo.CurrentCulture, resourceActiviteDepuisA, debut, fin);
                    }
                }
                else
                {
                    resultat = resultat + " " + string.Format(CultureInfo.CurrentCulture, resourceActiviteDepuis, debut);
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(fin))
                {
                    resultat = resultat + " " + string.Format(CultureInfo.CurrentCulture, resourceActiviteA, fin);
                }
            }
            return resultat;
        }

        #endregion Filtre

        #region Paramétrage visuel

        /// <summary>
        /// Permet de compléter le paramétrage visuel avec des valeurs par défaut.
        /// </summary>
        /// <param name="entiteParametrage">Entité des paramètres visuels.</param>
        public static void CompleterParametrageVisuelParDefaut(ParamVisuelConsultationMvtUI entiteParametrage)
        {
            // Defaults for the analytic view: running balance and activity shown, all
            // stock-allocation columns hidden, quantity wording for the base labels.
            entiteParametrage.EstPresentSoldeProgressif =
                true;
            entiteParametrage.EstPresentActivite = true;
            entiteParametrage.EstPresentConsomme = false;
            entiteParametrage.EstPresentDateOperation = false;
            entiteParametrage.EstPresentEnCours = false;
            entiteParametrage.EstPresentEnMagasin = false;
            entiteParametrage.EstPresentEtat = false;
            entiteParametrage.EstPresentQuantiteVentilation = false;
            entiteParametrage.EstPresentSurColonne = false;
            entiteParametrage.InfoBulleAssietteConsomme = ObtenirResourceConsultation("InfoBulleAssietteQuantiteConsomme");
            entiteParametrage.InfoBulleAssietteEnCours = ObtenirResourceConsultation("InfoBulleAssietteQuantiteEnCours");
            entiteParametrage.InfoBulleAssietteEnMagasin = ObtenirResourceConsultation("InfoBulleAssietteQuantiteEnMagasin");
            entiteParametrage.LibelleEnteteAssiette = ObtenirResourceConsultation("EnteteAssietteQuantite");
            entiteParametrage.LibelleEnteteSurColonneEnCours = ObtenirResourceConsultation("EnteteSurColonneEnCours");
            entiteParametrage.InfoBullePourcentageEnCours = ObtenirResourceConsultation("InfoBullePourcentageEnCours");
            entiteParametrage.LibelleCommandeAffecterCentPourcEnCours = ObtenirResourceAnalytique("LibelleCommandeAffecterCentPourcEnCours");
        }

        /// <summary>
        /// Mettre à jour la visibilité des colonnes
        /// </summary>
        /// <param name="paramVisuelConsultationMvtUI">La liste des paramètres visuels a mettre a jour</param>
        /// <param name="ligneParamStocksApproGL">paramètre générique stock appro</param>
        /// <param name="modeAffichageGLAnalytique">Mode d'affichage du grand livre analytique</param>
        public static void DefinirVisibiliteColonnes(
            ParamVisuelConsultationMvtUI paramVisuelConsultationMvtUI,
            LigneParamStocksApproGL ligneParamStocksApproGL,
            ModeAffichageGLAnalytique modeAffichageGLAnalytique)
        {

            // Stock-allocation columns appear only in StockAppro mode; the date column is forced
            // visible only in Analytique mode.
            paramVisuelConsultationMvtUI.EstPresentEtat = modeAffichageGLAnalytique == ModeAffichageGLAnalytique.StockAppro;
            paramVisuelConsultationMvtUI.EstPresentDateOperation = modeAffichageGLAnalytique == ModeAffichageGLAnalytique.StockAppro;
            paramVisuelConsultationMvtUI.EstPresentSurColonne = modeAffichageGLAnalytique == ModeAffichageGLAnalytique.StockAppro;
            // In StockAppro mode the in-store and in-progress columns also need their stock
            // category code to be set.
            paramVisuelConsultationMvtUI.EstPresentEnMagasin = EstEnMagasinVisible(ligneParamStocksApproGL, modeAffichageGLAnalytique);
            paramVisuelConsultationMvtUI.EstPresentEnCours = EstEnCoursVisible(ligneParamStocksApproGL, modeAffichageGLAnalytique);
            paramVisuelConsultationMvtUI.EstPresentConsomme = modeAffichageGLAnalytique == ModeAffichageGLAnalytique.StockAppro;
            paramVisuelConsultationMvtUI.EstPresentQuantiteVentilation = EstQuantiteVentilationVisible(ligneParamStocksApproGL, modeAffichageGLAnalytique);
            paramVisuelConsultationMvtUI.EstToujoursPresentDate = modeAffichageGLAnalytique == ModeAffichageGLAnalytique.Analytique;
        }

        /// <summary>
        /// Dit si la colonne concernant la valorisation en magasin est visible
        /// </summary>
        /// <param name="ligneParamStocksApproGL">Valeur du paramètrage des stocks appro</param>
        /// <param name="modeAffichageGLAnalytique">Mode d'affichage du grand livre analytique</param>
        /// <returns>booleen de la visue de la colonne</returns>
        private static bool EstEnMagasinVisible(LigneParamStocksApproGL ligneParamStocksApproGL, ModeAffichageGLAnalytique modeAffichageGLAnalytique)
        {
            // ligneParamStocksApproGL is dereferenced only in StockAppro mode, thanks to the
            // short-circuit.
            return modeAffichageGLAnalytique == ModeAffichageGLAnalytique.StockAppro &&
                !string.IsNullOrWhiteSpace(ligneParamStocksApproGL.CodeCategorieStockMagasin);
        }

        /// <summary>
        /// Dit si la colonne concernant la valorisation En cours est visible
        /// </summary>
        /// <param name="ligneParamStocksApproGL">Valeur du paramètrage des stocks appro</param>
        /// <param name="modeAffichageGLAnalytique">Mode d'affichage du grand livre analytique</param>
        /// <returns>booleen de la visue de la colonne</returns>
        private static bool EstEnCoursVisible(LigneParamStocksApproGL ligneParamStocksApproGL, ModeAffichageGLAnalytique modeAffichageGLAnalytique)
        {
            return modeAffichageGLAnalytique == ModeAffichageGLAnalytique.StockAppro &&
                !string.IsNullOrWhiteSpace(ligneParamStocksApproGL.CodeCategorieStockEnCours);
        }

        /// <summary>
        /// Dit si la colonne concernant la quantité ou le montant de la ventilation du stock est visible.
        /// </summary>
        /// <param name="ligneParamStocksApproGL">Valeur du paramètrage des stocks appro</param>
        /// <param name="modeAffichageGLAnalytique">Mode d'affichage du grand livre analytique</param>
        /// <returns>booleen de la visue de la colonne</returns>
        private static bool EstQuantiteVentilationVisible(LigneParamStocksApproGL ligneParamStocksApproGL, ModeAffichageGLAnalytique modeAffichageGLAnalytique)
        {
            // Checked first so the stock parameter is not read in Analytique mode.
            if (modeAffichageGLAnalytique == ModeAffichageGLAnalytique.Analytique)
            {
                return false;
            }
            // The quantity allocation column is hidden when stock is allocated by amount; Aucune
            // and Quantite both show it.
            if (ligneParamStocksApproGL.TypeVentilationStocks == TypeVentilationStocks.ParMontant)
            {
                return false;
            }

            return true;
        }

        #endregion Paramétrage visuel

        #region Configuration formulaire

        /// <summary>
        /// Définit les colonnes et les commandes
        /// </summary>
        /// <param name="paramVisuelConsultationMvtUI">Les paramètres visuels.</param>
        /// <param name="ligneParamStocksApproGL">Les paramètres stocks appro.</param>
        /// <param name="modeAffichageGLAnalytique">Mode d'affichage du grand livre analytique</param>
        /// <param name="typeDossier">Le type du dossier</param>
        public static void DefinirLibelleColonnesEtCommandes(
            ParamVisuelConsultationMvtUI paramVisuelConsultationMvtUI,
            LigneParamStocksApproGL ligneParamStocksApproGL,
            ModeAffichageGLAnalytique modeAffichageGLAnalytique,
            string typeDossier)
        {
            // Analytique mode keeps the default labels; any other value besides StockAppro is
            // rejected.
            switch (modeAffichageGLAnalytique)
            {
                case ModeAffichageGLAnalytique.Analytique:
                    break;
                case ModeAffichageGLAnalytique.StockAppro:
                    paramVisuelConsultationMvtUI.LibelleEnteteSurColonneEnCours = ObtenirLibelleEnteteSurColonneEnCours(ligneParamStocksApproGL, typeDossier);
                    paramVisuelConsultationMvtUI.LibelleCommandeAffecterCentPourcEnCours = ObtenirLibelleCommandAffecterCentPourcEnCours(ligneParamStocksApproGL, typeDossier);
                    DefinirLibelleInfoBulleAssietteEtPourcentage(paramVisuelConsultationMvtUI, ligneParamStocksApproGL, typeDossier);
                    paramVisuelConsultationMvtUI.LibelleEnteteAssiette = ObtenirLibelleEnteteAssiette(ligneParamStocksApproGL);
                    break;
                default:
                    throw new InvalidEnumArgumentException("modeAffichageGLAnalytique", (int)modeAffichageGLAnalytique, typeof(ModeAffichageGLAnalytique));
            }
        }


        /// <summary>
        /// Obtenir le libelle de l'entete de l'assiette
        /// </summary>
        /// <param name="ligneParamStocksApproGL">Paramètres stocks appro.</param>
        /// <returns>Le libellé de l'entete à ajouter</returns>
        private static string ObtenirLibelleEnteteAssiette(LigneParamStocksApproGL ligneParamStocksApproGL)
        {
            if (ligneParamStocksApproGL.TypeVentilationStocks == TypeVentilationStocks.ParMontant)
            {
                return ObtenirResourceConsultation("EnteteAssietteMontant");
            }
            return ObtenirResourceConsultation("EnteteAssietteQuantite");
        }

        /// <summary>
        /// Obtenir le libelle de l'entete de la colonne en cours
        /// </summary>
        /// <param name="ligneParamStocksApproGL">Paramètres stocks appro.</param>
        /// <param name="typeDossier">Le type du dossier</param>
        /// <returns>Le libellé de l'entete à ajouter</returns>
        private static string ObtenirLibelleEnteteSurColonneEnCours(LigneParamStocksApproGL ligneParamStocksApproGL, string typeDossier)
        {
            // A custom in-progress label takes precedence; otherwise the wording depends on
            // whether the file type is agricultural.
            if (!string.IsNullOrWhiteSpace(ligneParamStocksApproGL.LibelleVentilationEnCours))
            {
                return ligneParamStocksApproGL.LibelleVentilationEnCours;
            }
            if (!string.Equals(typeDossier, Lanlavik.Compta.ComptaGenerale.Common.ParametragesTypes.Agricole))
            {
                return ObtenirResourceConsultation("EnteteSurColonneEnCours");
            }
            return ObtenirResourceConsultation("EnteteSurColonneEnCoursAgricole");
        }

        /// <summary>
        /// Renseigner les informations de l'assiette et celles de la colonne du pourcentage.
        /// </summary>
        /// <param name="paramVisuelConsultationMvtUI">Les paramètres visuels obtenus</param>
        /// <param name="ligneParamStocksApproGL">Paramètres stocks appro.</param>
        /// <param name="typeDossier">Le type du dossier</param>
        private static void DefinirLibelleInfoBulleAssietteEtPourcentage(ParamVisuelConsultationMvtUI paramVisuelConsultationMvtUI,
            LigneParamStocksApproGL ligneParamStocksApproGL, string typeDossier)
        {
            // Amount allocation uses amount tooltips; every other type uses quantity tooltips.
            if (ligneParamStocksApproGL.TypeVentilationStocks == TypeVentilationStocks.ParMontant)
            {
                paramVisuelConsultationMvtUI.InfoBulleAssietteEnMagasin = ObtenirResourceConsultation("InfoBulleAssietteMontantEnMagasin");
                paramVisuelConsultationMvtUI.InfoBulleAssietteConsomme = ObtenirResourceConsultation("InfoBulleAssietteMontantConsomme");
                if (!string.IsNullOrWhiteSpace(ligneParamStocksApproGL.LibelleVentilationEnCours))
                {
                    // The "Parametre" resources take the custom in-progress label as {0}.
                    paramVisuelConsultationMvtUI.InfoBulleAssietteEnCours = string.Format(CultureInfo.CurrentUICulture,
                        ObtenirResourceConsultation("InfoBulleAssietteMontantEnCoursParametre"),
                        ligneParamStocksApproGL.LibelleVentilationEnCours);
                }
                else
                {
                    if (string.Equals(typeDossier, Lanlavik.Compta.ComptaGenerale.Common.ParametragesTypes.Agricole))
                    {
                        paramVisuelConsultationMvtUI.InfoBulleAssietteEnCours = ObtenirResourceConsultation("InfoBulleAssietteMontantEnCoursAgricole");
                    }
                    else
                    {
                        paramVisuelConsultationMvtUI.InfoBulleAssietteEnCours = ObtenirResourceConsultation("InfoBulleAssietteMontantEnCours");
                    }
                }
            }
            else
            {
                paramVisuelConsultationMvtUI.InfoBulleAssietteEnMagasin = ObtenirResourceConsultation("InfoBulleAssietteQuantiteEnMagasin");
                paramVisuelConsultationMvtUI.InfoBulleAssietteConsomme = ObtenirResourceConsultation("InfoBulleAssietteQuantiteConsomme");
                if (!string.IsNullOrWhiteSpace(ligneParamStocksApproGL.LibelleVentilationEnCours))
                {
                    paramVisuelConsultationMvtUI.InfoBulleAssietteEnCours = string.Format(
                        CultureInfo.CurrentUICulture,
                        ObtenirResourceConsultation("InfoBulleAssietteQuantiteEnCoursParametre"),
                        ligneParamStocksApproGL.LibelleVentilationEnCours);
                }
                else
                {
                    if (string.Equals(typeDossier, Lanlavik.Compta.ComptaGenerale.Common.ParametragesTypes.Agricole))
                    {
                        paramVisuelConsultationMvtUI.InfoBulleAssietteEnCours = ObtenirResourceConsultation("InfoBulleAssietteQuantiteEnCoursAgricole");
                    }
                    else
                    {
                        paramVisuelConsultationMvtUI.InfoBulleAssietteEnCours = ObtenirResourceConsultation("InfoBulleAssietteQuantiteEnCours");
                    }
                }
            }
            // The percentage tooltip follows the same precedence as the header: custom label, then
            // agricultural, then default.
            if (!string.IsNullOrWhiteSpace(ligneParamStocksApproGL.LibelleVentilationEnCours))
            {
                paramVisuelConsultationMvtUI.InfoBullePourcentageEnCours = string.Format(CultureInfo.CurrentUICulture,
                        ObtenirResourceConsultation("InfoBullePourcentageEnCoursParametre"),
                        ligneParamStocksApproGL.LibelleVentilationEnCours);
            }
            else
            {
                if (string.Equals(typeDossier, Lanlavik.Compta.ComptaGenerale.Common.ParametragesTypes.Agricole))
                {
                    paramVisuelConsultationMvtUI.InfoBullePourcentageEnCours = ObtenirResourceConsultation("InfoBullePourcentageEnCoursAgricole");
                }
                else
                {
                    paramVisuelConsultationMvtUI.InfoBullePourcentageEnCours = ObtenirResourceConsultation("InfoBullePourcentageEnCours");
                }
            }

        }

        /// <summary>
        /// Obtenir le libelle de la commande du 100%
        /// </summary>
        /// <param name="ligneParamStocksApproGL">Paramètres stocks appro.</param>
        /// <param name="typeDossier">Le type du dossier</param>
        /// <returns>Le libellé du 100% à ajouter</returns>
        private static string ObtenirLibelleCommandAffecterCentPourcEnCours(LigneParamStocksApproGL ligneParamStocksApproGL, string typeDossier)
        {
            if (!string.IsNullOrWhiteSpace(ligneParamStocksApproGL.LibelleVentilationEnCours))
            {
                return string.Format(CultureInfo.CurrentUICulture,
                    ObtenirResourceAnalytique("LibelleCommandeAffecterCentPourcEnCoursParametre"),
                            ligneParamStocksApproGL.LibelleVentilationEnCours);
            }
            if (!string.Equals(typeDossier, Lanlavik.Compta.ComptaGenerale.Common.ParametragesTypes.Agricole))
            {
                return ObtenirResourceAnalytique("LibelleCommandeAffecterCentPourcEnCours");
            }
            return ObtenirResourceAnalytique("LibelleCommandeAffecterCentPourcEnCoursAgricole");
        }

        /// <summary>
        /// Obtenir le format de l'assiette de stock appro
        /// </summary>
        /// <param name="typeVentilationStocks">Le type du stockAppro</param>
        /// <param name="nbDecimalesArrondiMontant">Le nombre de decimales du montant.</param>
        /// <returns>Le format formatté</returns>
        public static string ObtenirFormatAssietteStockAppro(TypeVentilationStocks typeVentilationStocks, int nbDecimalesArrondiMontant)
        {
            string resultat = null;

            // Amount allocation uses the file's amount decimals; Aucune and Quantite always use 4
            // decimals; an unknown type returns null.
            switch (typeVentilationStocks)
            {
                case TypeVentilationStocks.ParMontant:
                    resultat = FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextMontantPartieEntiere
                        , nbDecimalesArrondiMontant);
                    break;
                case TypeVentilationStocks.Indefini:
                case TypeVentilationStocks.ParQuantite:
                    resultat = FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextMontantPartieEntiere
                        , 4);
                    break;
                default:
                    resultat = null;
                    break;
            }
            return resultat;
        }
        #endregion Configuration

        #region Visibilité regroupement grille

        /// <summary>
        /// Dit si le regroupement [lignes regroupées par l'écran] est réalisable sur les lignes d'écriture affichées
        /// </summary>
        /// <param name="filtres">Les filtres en sélection sur l'écran.</param>
        /// <returns>Le booléen de visibilité du regroupement.</returns>
        public static Boolean EstRegroupementGrillePossible(FiltresConsultationMvtGLAnalytique filtres)
        {
            // Grid grouping is offered only when lines are not already grouped by activity.
            return !(filtres.RegrouperParActivite);
        }

        #endregion Visibilité regroupement grille

        #region Filtre code actviité
        /// <summary>
        /// Filtrer la liste par rapport aux activités définies dans les filtres
        /// </summary>
        /// <param name="consultationMvtUIIntegration">La liste des infos de consultations à filtrer</param>
        /// <param name="compteConsultation">Le compte de consultation</param>
        /// <param name="listeMvtUI">La liste des UI de mouvement à filtrer</param>
        /// <param name="filtre">Les filtres</param>
        public static void FiltrerListeLigneConsultationMvtParActivite(IConsultationMvtUIIntegration consultationMvtUIIntegration,
           Compte compteConsultation, List<LigneConsultationMvtUI> listeMvtUI, FiltreConsultationMvt filtre)
        {
            // The activity bounds live on the analytic sub-filter, so both levels must be present
            // before reading them.
            if (filtre.FiltresGrandLivre == null || filtre.FiltresGrandLivre.FiltresGLAnalytique == null)
            {
                throw new ArgumentNullException("filtre", "Les filtres GL ou GL Analytiques sont null");
            }
            CodeActivite filtreCodeActiviteDebut = filtre.FiltresGrandLivre.FiltresGLAnalytique.FiltreCodeActiviteDebut;
            CodeActivite filtreCodeActiviteFin = filtre.FiltresGrandLivre.FiltresGLAnalytique.FiltreCodeActiviteFin;


            // Nothing is removed when both bounds are empty; filtering runs when at least one
            // bound is set, so an open-ended range is allowed.
            if (!CodeActiviteRules.IsNullOrEmpty(filtreCodeActiviteDebut)
                || !CodeActiviteRules.IsNullOrEmpty(filtreCodeActiviteFin))
            {
                // Cache of accounts by id, seeded with the consulted account, so each linked
                // account is loaded at most once per call.
                Dictionary<Guid, Compte> dicComptes = new Dictionary<Guid, Compte>();
                dicComptes.Add(compteConsultation.Id, compteConsultation);
                LigneConsultationMvtUI ligneMvt = null;
                Compte compte = null;

                // Walks the list from the end so RemoveAt on the current index never shifts a line
                // that is still to be visited; a forward loop would skip the line after each
                // removal.
                for (int iLigneMvt = listeMvtUI.Count - 1; iLigneMvt >= 0; iLigneMvt--)
                {
                    ligneMvt = listeMvtUI[iLigneMvt];

                    compte = compteConsultation;
                    // A line is looked up against its own account only when linked-account
                    // movements are shown, its account differs from the consulted one and that
                    // account is not already cached; otherwise the consulted account is used.
                    if (filtre.FiltresGrandLivre.AfficherMouvementsComptesLies
                        && !GuidHelper.IsEqual(ligneMvt.CompteId, compteConsultation.Id)
                        && !dicComptes.TryGetValue(ligneMvt.CompteId, out compte))
                    {
                        EcritureConsultationMvtUI shortEcritureMvtTemporaire = consultationMvtUIIntegration.ObtenirEcritureUI(ligneMvt.EcritureId);
                        if (shortEcritureMvtTemporaire != null)
                        {
                            BusinessResult<Compte> compteTemporaireResult =
                                consultationMvtUIIntegration.ChargerCompte(filtre.DossierId, shortEcritureMvtTemporaire.ExerciceId, ligneMvt.CompteId);
                            // Only a successful, non-null load is cached; a failed load is retried
                            // on the next line with the same account id.
                            if (compteTemporaireResult.IsSuccess && compteTemporaireResult.Value != null)
                            {
                                dicComptes.Add(ligneMvt.CompteId, compteTemporaireResult.Value);
                                compte = compteTemporaireResult.Value;
                            }
                        }
                    }
                    // Covers a missing writing, a failed load or a null value: the line is then
                    // judged against the consulted account.
                    if (compte == null)
                        compte = compteConsultation;

                    // Lines that fail the activity-range test are dropped from the caller's list
                    // in place; the list is mutated, not copied.
                    if (!EstLigneMvtCandidatFiltreActivite(ligneMvt, compte, filtreCodeActiviteDebut, filtreCodeActiviteFin))
                    {
                        listeMvtUI.RemoveAt(iLigneMvt);
                    }
                }
            }
        }
        #endregion Filtre code actviité

    }
}
