namespace CO.Res.Localized.Common.LibrairiesTechniques.DataContainer {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à  la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis exécutez à nouveau ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DataContainerComparer {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DataContainerComparer() {
        }
        
        /// <summary>
        ///   Retourne l'instance de ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CO.Res.Localized.Common.LibrairiesTechniques.DataContainer.DataContainerCompa" +
                            "rer", typeof(DataContainerComparer).Assembly);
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
        internal static string ColonneAutoIncrement {
            get {
                return ResourceManager.GetString("ColonneAutoIncrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à .
        /// </summary>
        internal static string ColonneClePrimaire {
            get {
                return ResourceManager.GetString("ColonneClePrimaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Colonne {0} n'existe pas dans le DataTable de référence..
        /// </summary>
        internal static string ColonneExiste {
            get {
                return ResourceManager.GetString("ColonneExiste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à .
        /// </summary>
        internal static string ColonneNullable {
            get {
                return ResourceManager.GetString("ColonneNullable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à .
        /// </summary>
        internal static string ColonneTailleMax {
            get {
                return ResourceManager.GetString("ColonneTailleMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à .
        /// </summary>
        internal static string ColonneType {
            get {
                return ResourceManager.GetString("ColonneType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à .
        /// </summary>
        internal static string ColonneValeurDefaut {
            get {
                return ResourceManager.GetString("ColonneValeurDefaut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Données différentes sur les éléments du tableau bit à la position {0}..
        /// </summary>
        internal static string ElementTableauByte {
            get {
                return ResourceManager.GetString("ElementTableauByte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier à comparer n&apos;a pas la bonne extension {0}..
        /// </summary>
        internal static string Extension {
            get {
                return ResourceManager.GetString("Extension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne {0} absente..
        /// </summary>
        internal static string LigneAbsente {
            get {
                return ResourceManager.GetString("LigneAbsente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre {0} {1} différents..
        /// </summary>
        internal static string NombreColonne {
            get {
                return ResourceManager.GetString("NombreColonne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre {0} d&apos;éléments de Table résultats différents..
        /// </summary>
        internal static string NombreElementTable {
            get {
                return ResourceManager.GetString("NombreElementTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre {0} d&apos;éléments de Tableau résultats différents..
        /// </summary>
        internal static string NombreElementTableauByte {
            get {
                return ResourceManager.GetString("NombreElementTableauByte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre {0} de fichier différents..
        /// </summary>
        internal static string NombreFichier {
            get {
                return ResourceManager.GetString("NombreFichier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Table {0} absente..
        /// </summary>
        internal static string TableAbsente {
            get {
                return ResourceManager.GetString("TableAbsente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Table {0} - Colonne {1}..
        /// </summary>
        internal static string TableColonne {
            get {
                return ResourceManager.GetString("TableColonne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Table résultat vide..
        /// </summary>
        internal static string TableVide {
            get {
                return ResourceManager.GetString("TableVide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Différences sur les valeurs colonne {0}..
        /// </summary>
        internal static string ValeurColonne {
            get {
                return ResourceManager.GetString("ValeurColonne", resourceCulture);
            }
        }
    }
}
