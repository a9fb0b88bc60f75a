using System;
using Lanlavik.Resources;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Text;
using System.Windows;
using System.Windows.Markup;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Markup;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Extension markup permettant de définir une string en XAML via une ressource
    /// </summary>
    [MarkupExtensionReturnType(typeof(object))]
    public class ResourceStringExtension : ExtendedMarkupExtension<ResourceStringExtension>
    {
        /// <summary>
        /// <para>Mot clé utilisé pour retrouver la ressource dans un ensemble de ressource(cf: ResourceSet).</para>                         
        /// </summary>
        private string _key;                
        
        /// <summary>
        /// <para>Permet de définir, pour la présentation, un rendu "placeholder" pour des labels.</para>                         
        /// </summary>
        private static bool _previewResourceSize;

        /// <summary>
        /// <para>Un facteur de proportion sur le rendu normal.</para>                         
        /// </summary>
        private static int _resourceSizePercentFactor;
        #region debug informations

        /// <summary>
        /// <para>Flag permettant d'afficher partiellement la clé.</para>                         
        /// </summary>
        internal static bool _showOnlyLastPathOfResourceIds = false;

        /// <summary>
        /// <para>Flag permettant d'afficher la clé pour les tests.</para>                         
        /// </summary>
        internal static bool _showOnlyResourceIds = false;
        
        #endregion

        /// <summary>
        /// <para>Gestionnaire conservé permettant de se débrancher au moment venu.</para>                         
        /// </summary>
        private EventHandler _aliasChangedEventHandler;

        /// <summary>
        /// <para>Gestionnaire conservé permettant de se rebrancher lorsque un objet wpf s'est cloné.</para>                         
        /// </summary>
        private static readonly EventHandler _cloneCreatedEventHandler;

        /// <summary>
        /// <para>Gestionnaire conservé permettant de mettre à jour un l'élément si on change de culture et qu'il est chargé.</para>                         
        /// </summary>
        private RoutedEventHandler _loadedRoutedEventHandler;

        /// <summary>
        /// <para>Gestionnaire conservé permettant de se débrancher au moment venu.</para>                         
        /// </summary>
        private RoutedEventHandler _unLoadedRoutedEventHandler;

        /// <summary>
        /// Premier paramètre possible
        /// </summary>
        private object _param0;

        /// <summary>
        /// Deuxième paramètre possible
        /// </summary>
        private object _param1;

        /// <summary>
        /// Troisième paramètre possible
        /// </summary>
        private object _param2;

        /// <summary>
        /// Quatrième paramètre possible
        /// </summary>
        private object _param3;

        /// <summary>
        /// Cinquième paramètre possible
        /// </summary>
        private object _param4;

        /// <summary>
        /// sixième paramètre possible
        /// </summary>
        private object _param5;

        /// <summary>
        /// Septième paramètre possible
        /// </summary>
        private object _param6;

        /// <summary>
        /// Huitième paramètre possible
        /// </summary>
        private object _param7;

        /// <summary>
        /// Neuvième paramètre possible
        /// </summary>
        private object _param8;

        /// <summary>
        /// Dixième paramètre possible
        /// </summary>
        private object _param9;

        /// <summary>
        /// Source des ressources utilisée pour les strings
        /// </summary>
        private ResourcesSource _resourcesSource = ResourcesSource.Application;

        /// <summary>
        /// Indique, pour chaque élément graphique, si le premier GetValue a déjà été effectué
        /// </summary>
        private readonly Dictionary<WeakReference, bool> _firstGetValuePassed = new Dictionary<WeakReference, bool>();

        /// <summary>
        /// <para>Constructeur statique de la classe Ressource.</para>             
        /// <para>Permet de s'abonner à l'évènement de création de clone.</para>    
        /// </summary>
        static ResourceStringExtension()
        {
            // The handler is kept in a static readonly field, so the subscription to
            // UIElementUtils.CloneCreated lasts for the whole AppDomain and is never removed here.
            ResourceStringExtension._cloneCreatedEventHandler = UIElementUtils_CloneCreated;
            // Subscribed once per type, not per instance: the handler walks every registered
            // extension when a clone is created.
            UIElementUtils.CloneCreated += ResourceStringExtension._cloneCreatedEventHandler;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceStringExtension"/> class.
        /// </summary>
        public ResourceStringExtension()
            : base()
        {
            //Gestion du changement de culture
            this._aliasChangedEventHandler = this.OnAliasChanged;
            // Every instance subscribes to the application alias change, even one later switched
            // to Framework resources, so a language change always triggers InternalUpdate on it.
            Lanlavik.ApplicationResources.Instance.AliasChangedEvent += this._aliasChangedEventHandler;
        }

        /// <summary>
        /// <para>Constructeur paramétré de la classe RessourceStringExtension.</para>      
        /// <para>Utilisé dans un MarkupExtension.</para>                                   
        /// </summary>
        /// <param name="key">Identifiant de la ressource</param>  
        public ResourceStringExtension(string key): this()
        {
            // A null key is refused here and in the Key setter, so FullKey can call StartsWith on
            // Key without a null check.
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            this._key = key;
        }

        /// <summary>
        /// <para>propriété de donnée de la clé utilisée.</para>
        /// </summary>
        [System.Windows.Markup.ConstructorArgument("key")]
        public string Key
        {
            //
            //Accesseur GET
            // 
            get
            {
                return this._key;
            }

            //
            //Accesseur SET
            // 
            set
            {
                // Same rule as the constructor: Key is never null once set, though it may be
                // empty.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                this._key = value;
            }
        }

        /// <summary>
        /// Propriété permettant de définir, pour la présentation, un rendu "placeholder" pour des labels.
        /// </summary>
        public static bool PreviewResourceSize
        {
            //
            // Accesseur Get
            //
            get
            {
                return ResourceStringExtension._previewResourceSize;
            }

            //
            // Accesseur Set
            //
            set
            {
                ResourceStringExtension._previewResourceSize = value;

                // The three display modes exclude each other; turning one on clears the other two,
                // while turning one off touches nothing, so all three can end up off.
                if (value)
                {
                    ResourceStringExtension.ShowOnlyResourceIds = false;
                    // These setters only cascade when the value is true, and false never cascades,
                    // so the chain of property calls cannot loop.
                    ResourceStringExtension.ShowOnlyLastPathOfResourceIds = false;
                }
            }
        }

        /// <summary>
        /// <para>propriété de donnée permettant de définir pour un sizing et en pourcentage</para>      
        /// </summary>
        public static int ResourceSizePercentFactor
        {
            //
            // Accesseur Get
            //
            get
            {
                return ResourceStringExtension._resourceSizePercentFactor;
            }

            //
            // Accesseur Set
            //
            set
            {
                // No range check: a negative factor shortens the preview, for example -50 turns a
                // 10-character text into 5 characters.
                ResourceStringExtension._resourceSizePercentFactor = value;
            }
        }

        /// <summary>
        /// Propriété permettant d'afficher partiellement la clé.
        /// </summary>
        public static bool ShowOnlyLastPathOfResourceIds
        {
            //
            // Accesseur Get
            //
            get
            {
                return ResourceStringExtension._showOnlyLastPathOfResourceIds;
            }

            //
            // Accesseur Set
            //
            set
            {
                ResourceStringExtension._showOnlyLastPathOfResourceIds = value;

                if (value)
                {
                    ResourceStringExtension.ShowOnlyResourceIds = false;
                    ResourceStringExtension.PreviewResourceSize = false;
                }
            }
        }

        /// <summary>
        /// Propriété permettant d'afficher la clé pour les tests.
        /// </summary>
        internal static bool ShowOnlyResourceIds
        {
            //
            // Accesseur Get
            //
            get
            {
                return ResourceStringExtension._showOnlyResourceIds;
            }

            //
            // Accesseur Set
            //
            set
            {
                ResourceStringExtension._showOnlyResourceIds = value;

                if (value)
                {
                    ResourceStringExtension.ShowOnlyLastPathOfResourceIds = false;
                    ResourceStringExtension.PreviewResourceSize = false;
                }
            }
        }

        /// <summary>
        /// <para>propriété permettant de retrouver la clé réellement utilisée lors du GetValue.</para>   
        /// <para>Peut être la clé par défaut.</para>  
        /// </summary>
        public string FullKey
        {
            //
            //Accesseur GET
            // 
            get
            {
                string fullPropKey = this.Key;

                // A key starting with "//" is absolute: the prefix is stripped and no resource
                // context is added, so "//Common.Ok" resolves to "Common.Ok".
                if (fullPropKey.StartsWith("//", StringComparison.Ordinal))
                {
                    fullPropKey = fullPropKey.Remove(0, 2);
                }
                else if (this._objects != null && this._objects.Any())
                {
                    //
                    // Calcule du préfixe à rajouter à la clé
                    // Attention, on retourne l'id du fils par rapport à son parent le plus proche
                    //
                    for (int i = this._objects.Count - 1; i >= 0; i--)
                    {
                        WeakReference weakRef = this._objects[i];
                        DependencyObject depObj = weakRef.Target as DependencyObject;

                        if (depObj != null)
                        {
                            // Collected targets are skipped; if none has a context, the key is
                            // returned unchanged.
                            string prefix = LocalizedResourceManager.GetResourceContext(depObj);

                            if (!string.IsNullOrEmpty(prefix))
                            {
                                // For example, context "Orders" with key "Title" gives
                                // "Orders.Title".
                                fullPropKey = prefix + "." + fullPropKey;
                                break;
                            }
                        }
                    }
                }

                return fullPropKey;
            }
        }

        /// <summary>
        /// <para>Enumérateur des ressources à utiliser pour les strings.</para>      
        /// <para>valeur par défaut : ressources Application.</para>      
        /// </summary>
        public ResourcesSource ResourcesSource
        {
            get
            {
                return this._resourcesSource;
            }

            set
            {
                this._resourcesSource = value;

                if (value == ResourcesSource.Framework)
                {
                    // Only Framework keys containing "%" subscribe to the framework alias change.
                    // Key must already be set when this property is assigned, or no subscription is made.
                    if (this.Key != null && this.Key.Contains("%"))
                    {
                        // This overwrites the stored handler field, which already holds an
                        // equivalent delegate bound to the same method and instance.
                        this._aliasChangedEventHandler = this.OnAliasChanged;
                        Lanlavik.FrameworkResources.Instance.AliasChangedEvent += this._aliasChangedEventHandler;
                    }
                }
            }
        }

        /// <summary>
        /// <para>Evènement du FrameworkElement.</para>                         
        /// <para>Rafraichit les propriétés du MarkupExtension GetValue.</para> 
        /// </summary>
        /// <param name="sender">Objet sender</param>
        /// <param name="e">Paramètre de propriété</param>
        private void ResourceStringExtension_Loaded(Object sender, RoutedEventArgs e)
        {
            LocalizedResourceManager.RefreshResourceStringFrom(sender);
        }

        /// <summary>
        /// Evenement s'executant lorsque un objet a été cloné.
        /// </summary>
        /// <param name="sender">Objet sender</param>
        /// <param name="args">Paramètre de propriété</param>
        private static void UIElementUtils_CloneCreated(Object sender, EventArgs args)
        {
            // Every registered extension is checked, so one clone costs one pass over all
            // extensions and all their targets.
            foreach (ResourceStringExtension ext in ResourceStringExtension.ExtendedMarkupExtensionCollection)
            {
                // Reference comparison: a clone is adopted only by extensions that already target
                // the original object itself.
                var items = ext._objects.Cast<WeakReference>().Where(weakR => weakR.Target == ((CloneCreatedEventArgs)args).OriginalObject);
                if (items.Any())
                {
                    // The clone is added as a new target without a property check, so it receives
                    // the same text as the original on the next update.
                    ext._objects.Add(new WeakReference(((CloneCreatedEventArgs)args).CloneObject));
                }
            }
        }

        /// <summary>
        /// <para>Retourne la valeur du MarkuupExtension.</para> 
        /// </summary>
        /// <param name="obj">Dependency Object imposé par le framework WPF</param>
        /// <returns>Texte déterminé par la ressource associée à la clé</returns>
        protected internal override object GetValue(DependencyObject obj)
        {
            // Targets are tracked through weak references, so finding the entry for obj is a
            // linear scan that compares each Target.
            WeakReference weakRObj = null;

            // Recherche du weakref qui pointe sur l'objet graphique.
            foreach (WeakReference weakref in this._firstGetValuePassed.Keys)
            {
                if (weakref.Target == obj)
                {
                    weakRObj = weakref;
                    break;
                }
            }

            //Si le weakref n'existe pas on le crée.
            if (weakRObj == null)
            {
                weakRObj = new WeakReference(obj);
                // Entries are never removed, so weak references to collected elements stay in the
                // dictionary.
                this._firstGetValuePassed.Add(weakRObj, false);
            }

            //On ne passe la méthode qu'une seule fois par élément graphique.
            if (this._firstGetValuePassed[weakRObj] == false)
            {
                // Set before subscribing, so a later call for the same element does not attach the
                // Loaded and Unloaded handlers twice.
                this._firstGetValuePassed[weakRObj] = true;

                FrameworkElement element = obj as FrameworkElement;
                if (element != null)
                {
                    //S'abonner à l'événement qui met le tiret de soulignement dans les libellés
                    this._loadedRoutedEventHandler = this.ResourceStringExtension_Loaded;
                    // The handler fields are shared by every element of this instance and are
                    // overwritten for each new element; Elem_Unloaded detaches whatever delegates
                    // they hold at that moment.
                    this._unLoadedRoutedEventHandler = this.Elem_Unloaded;
                    element.Loaded += this._loadedRoutedEventHandler;
                    element.Unloaded += this._unLoadedRoutedEventHandler;
                }

                //Gère le mode design de la bibliothèque
                if (!LocalizedResourceManager.IsInDesignModeInitialized)
                {
                    // The design mode flag is set once, by whichever element reaches this first,
                    // and then applies to the whole library.
                    LocalizedResourceManager.SetIsInDesignMode(DesignerProperties.GetIsInDesignMode(obj));
                }
            }

            // FullKey is computed again on each access below, so the prefix lookup runs several
            // times per call.
            if (string.IsNullOrEmpty(this.FullKey))
            {
                return string.Empty;
            }

            string returnValue = "";
            
            //Attention, gestion des params à contenus null (ce n'est pas directement supporté par la méthode GetString)
            object[] sParams = new object[] { this.Param0, this.Param1, this.Param2, this.Param3, this.Param4, this.Param5, this.Param6, this.Param7, this.Param8, this.Param9 };
            int nbParams = 0;
            // Parameters are taken only up to the first null. With Param0 and Param2 set but
            // Param1 null, only Param0 is passed.
            while (nbParams < sParams.Length && sParams[nbParams] != null)
            {
                nbParams++;
            }
            object[] args = new object[nbParams];
            Array.Copy(sParams, args, nbParams);

            //Gère les debug informations.
            if (ShowOnlyLastPathOfResourceIds)
            {
                returnValue = this.RetrieveLastNodeAndId();
            }
            else if (ShowOnlyResourceIds)
            {
                returnValue = this.RetrieveOnlyId();
            }
            else
            {
                // Cas normal
                switch (this.ResourcesSource)
                {
                    case ResourcesSource.Framework:
                        // With no parameters the overload without arguments is used, so a text
                        // containing braces is not run through formatting.
                        if (nbParams == 0)
                        {
                            returnValue = FrameworkResources.Instance.GetString(this.FullKey);
                        }
                        else
                        {
                            returnValue = FrameworkResources.Instance.GetString(this.FullKey, args);
                        }

                        break;

                    case ResourcesSource.Application:
                        if (nbParams == 0)
                        {
                            returnValue = ApplicationResources.Instance.GetString(this.FullKey);
                        }
                        else
                        {
                            returnValue = ApplicationResources.Instance.GetString(this.FullKey, args);
                        }

                        break;

                    default:
                        //On ne peux pas arriver dans ce cas.
                        throw new NotImplementedException("Lanlavik.Windows.RessourceString.GetValue");
                }

                // preview résousrce length
                if (PreviewResourceSize)
                {
                    int refLength = 0;
                    StringBuilder strBuilder = new StringBuilder();

                    refLength = returnValue.Length;
                    // The preview length is the length plus the given percentage, truncated. For
                    // 10 characters and a factor of 30, the result is 10 + 3 = 13.
                    refLength = refLength + (int)((refLength * ((double)ResourceSizePercentFactor / 100)));

                    strBuilder.Append("§");
                    // Two characters are taken by the "§" markers. For a length below 2 the loop
                    // does not run and the result is "§§", so an empty text still shows as 2
                    // characters.
                    for (int i = 0; i < refLength - 2; i++)
                    {
                        strBuilder.Append("W");
                    }
                    strBuilder.Append("§");

                    returnValue = strBuilder.ToString();                
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Retro les id d'une clé après formatage.
        /// </summary>
        /// <returns>Les 2 derniers ids de la clé après formatage.</returns>
        private string RetrieveLastNodeAndId()
        {
            string ret = this.FullKey;

            // c'est une clé mergé
            string[] allKeys = ret.Split('.');

            // A key with no dot is returned whole. "A.B.C" gives "B.C".
            if (allKeys.Length >= 2)
            {
                ret = allKeys[allKeys.Length - 2] + "." + allKeys[allKeys.Length - 1];
            }

            return ret;
        }

        /// <summary>
        /// Retour l'id d'une clé après formatage.
        /// </summary>
        /// <returns>L'id de la clé après formatage.</returns>
        private string RetrieveOnlyId()
        {
            string ret = this.FullKey;

            int idxLastPoint = ret.LastIndexOf('.');

            if (idxLastPoint >= 0)
            {
                // Keeps only what follows the last dot, so "A.B.C" gives "C", and a key ending
                // with a dot gives an empty string.
                ret = ret.Substring(idxLastPoint + 1, ret.Length - idxLastPoint - 1);
            }

            return ret;
        }

        /// <summary>
        /// Evenement s'executant lorsque un objet est déchargé.
        /// </summary>
        /// <param name="sender">Objet sender</param>
        /// <param name="e">Paramètre de propriété</param>
        private void Elem_Unloaded(object sender, RoutedEventArgs e)
        {
            // The cast result is used without a null check, so the sender must be a
            // FrameworkElement.
            FrameworkElement elem = sender as FrameworkElement;
            elem.Loaded -= this._loadedRoutedEventHandler;
            elem.Unloaded -= this._unLoadedRoutedEventHandler;
        }

        /// <summary>
        /// <para>Mise à jour des propriétés des objets WPF liés.</para> 
        /// </summary>
        /// <param name="sender">Objet sender</param>
        /// <param name="e">Paramètre de propriété</param>
        private void OnAliasChanged(object sender, EventArgs e)
        {
            // mise à jour du texte associé fonction du nouveau langage
            // on appelle le internal update pour avoir un comportement identique dans le refraichissement de toutes les sources (local ou base de données)
            this.InternalUpdate();
        }

        #region parameter
		
		/// <summary>
        /// Premier paramètre possible
        /// </summary>
        public object Param0
        {
            get
            {
                return this._param0;
            }

            set
            {
                this._param0 = value;
            }
        }

        /// <summary>
        /// Deuxième paramètre possible
        /// </summary>
        public object Param1
        {
            get
            {
                return this._param1;
            }

            set
            {
                this._param1 = value;
            }
        }

        /// <summary>
        /// Troisième paramètre possible
        /// </summary>
        public object Param2
        {
            get
            {
                return this._param2;
            }

            set
            {
                this._param2 = value;
            }
        }

        /// <summary>
        /// Quatrième paramètre possible
        /// </summary>
        public object Param3
        {
            get
            {
                return this._param3;
            }

            set
            {
                this._param3 = value;
            }
        }

        /// <summary>
        /// Cinquième paramètre possible
        /// </summary>
        public object Param4
        {
            get
            {
                return this._param4;
            }

            set
            {
                this._param4 = value;
            }
        }

        /// <summary>
        /// Sixième paramètre possible
        /// </summary>
        public object Param5
        {
            get
            {
                return this._param5;
            }

            set
            {
                this._param5 = value;
            }
        }

        /// <summary>
        /// Septième paramètre possible
        /// </summary>
        public object Param6
        {
            get
            {
                return this._param6;
            }

            set
            {
                this._param6 = value;
            }
        }

        /// <summary>
        /// Huitième paramètre possible
        /// </summary>
        public object Param7
        {
            get
            {
                return this._param7;
            }

            set
            {
                this._param7 = value;
            }
        }

        /// <summary>
        /// Neuvième paramètre possible
        /// </summary>
        public object Param8
        {
            get
            {
                return this._param8;
            }

            set
            {
                this._param8 = value;
            }
        }

        /// <summary>
        /// Dixième paramètre possible
        /// </summary>
        public object Param9
        {
            get
            {
                return this._param9;
            }

            set
            {
                this._param9 = value;
            }
        }
        #endregion

        #region MarkupExtensionBehavior

        /// <summary>
        /// Permet d'associer un objet à une instance de NotifyExtension
        /// </summary>
        /// <param name="weakRef">weakRef sur l'objet</param>
        protected internal override void AssociateWeakRef(WeakReference weakRef)
        {
            // The base registers the weak reference first; the element then also keeps a list of
            // its extensions, so it can be relocalised from the element side.
            base.AssociateWeakRef(weakRef);

            //Gestion de la re-localisation
            DependencyObject dObject = weakRef.Target as DependencyObject;
            if (dObject != null)
            {
                List<ResourceStringExtension> extensions = LocalizedResourceManager.GetAssociatedResourceString(dObject);
                // The list is created lazily, once per element, and stored on the element.
                if (extensions == null)
                {
                    extensions = new List<ResourceStringExtension>();
                    LocalizedResourceManager.SetAssociatedResourceString(dObject, extensions);
                }

                // Contains prevents the same extension from being added twice when it is
                // associated again with the same element.
                if (!extensions.Contains(this))
                {
                    extensions.Add(this);
                }
            }
        }
        #endregion
    }
}
