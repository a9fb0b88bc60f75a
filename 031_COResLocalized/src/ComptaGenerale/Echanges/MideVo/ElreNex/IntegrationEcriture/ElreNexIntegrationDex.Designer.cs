namespace CO.Res.Localized.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à  la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis exécutez à nouveau ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ElreNexIntegrationDex {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ElreNexIntegrationDex() {
        }
        
        /// <summary>
        ///   Retourne l'instance de ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CO.Res.Localized.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEc" +
                            "riture.ElreNexIntegrationDex", typeof(ElreNexIntegrationDex).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à .
        /// </summary>
        internal static string ElreNexWebSocket {
            get {
                return ResourceManager.GetString("ElreNexWebSocket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Début du traitement d&apos;intégration des données DEX..
        /// </summary>
        internal static string DebutTraitementIntegrationDEX {
            get {
                return ResourceManager.GetString("DebutTraitementIntegrationDEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Demande d&apos;annulation de la réception du fichier Dex..
        /// </summary>
        internal static string DemandeAnnulationReceptionDex {
            get {
                return ResourceManager.GetString("DemandeAnnulationReceptionDex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur s&apos;est produite lors de la création du fichier {0}..
        /// </summary>
        internal static string ErreurCreationFichierDex {
            get {
                return ResourceManager.GetString("ErreurCreationFichierDex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur s&apos;est produite lors de la création du répertoire {0}..
        /// </summary>
        internal static string ErreurCreationRepertoire {
            get {
                return ResourceManager.GetString("ErreurCreationRepertoire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur s&apos;est produite lors de la génération du fichier de rejet .
        /// </summary>
        internal static string ErreurFichierRejetGenere {
            get {
                return ResourceManager.GetString("ErreurFichierRejetGenere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur s&apos;est produite lors du lancement de la liaison ElreNex Groupware..
        /// </summary>
        internal static string ErreurLancementLiaisonElreNex {
            get {
                return ResourceManager.GetString("ErreurLancementLiaisonElreNex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de l&apos;obtention de l&apos;objet JSON contenant les informations du rapport..
        /// </summary>
        internal static string ErreurObjetRapportJsonManquant {
            get {
                return ResourceManager.GetString("ErreurObjetRapportJsonManquant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur s&apos;est produite lors de l&apos;obtention du paramétrage de la GED groupware..
        /// </summary>
        internal static string ErreurObtentionParametrageGED {
            get {
                return ResourceManager.GetString("ErreurObtentionParametrageGED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur s&apos;est produite lors de l&apos;obtention du répertoire de travail des fichiers TPS..
        /// </summary>
        internal static string ErreurObtentionRepertoireTPS {
            get {
                return ResourceManager.GetString("ErreurObtentionRepertoireTPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;extension du fichier est incorrecte..
        /// </summary>
        internal static string ExtensionFichierNonConforme {
            get {
                return ResourceManager.GetString("ExtensionFichierNonConforme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il n&apos;y a pas de traitement en cours d&apos;intégration..
        /// </summary>
        internal static string FichierEnCoursIntegration {
            get {
                return ResourceManager.GetString("FichierEnCoursIntegration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier est inexistant..
        /// </summary>
        internal static string FichierInexistant {
            get {
                return ResourceManager.GetString("FichierInexistant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin du traitement du dossier de travail en copie ou lecture seule..
        /// </summary>
        internal static string FinTraitementDossierEnCopie {
            get {
                return ResourceManager.GetString("FinTraitementDossierEnCopie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin du traitement du dossier en erreur..
        /// </summary>
        internal static string FinTraitementDossierEnErreur {
            get {
                return ResourceManager.GetString("FinTraitementDossierEnErreur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin du traitement d&apos;intégration des données DEX..
        /// </summary>
        internal static string FinTraitementIntegrationDEX {
            get {
                return ResourceManager.GetString("FinTraitementIntegrationDEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à etat.
        /// </summary>
        internal static string InformationsEtatRapportTraitement {
            get {
                return ResourceManager.GetString("InformationsEtatRapportTraitement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à id.
        /// </summary>
        internal static string InformationsIDRapportTraitement {
            get {
                return ResourceManager.GetString("InformationsIDRapportTraitement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nom du fichier est obligatoire. Veuillez renseigner une valeur..
        /// </summary>
        internal static string NomFichierDexVide {
            get {
                return ResourceManager.GetString("NomFichierDexVide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un problème est survenu lors du téléchargement du flux file..
        /// </summary>
        internal static string ProblemeTelechargementFlux {
            get {
                return ResourceManager.GetString("ProblemeTelechargementFlux", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Analyse du fichier DEX.
        /// </summary>
        internal static string TitreRapport {
            get {
                return ResourceManager.GetString("TitreRapport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Traitement du fichier DEX effectué avec succès..
        /// </summary>
        internal static string TraitementFichierEffectue {
            get {
                return ResourceManager.GetString("TraitementFichierEffectue", resourceCulture);
            }
        }
    }
}
