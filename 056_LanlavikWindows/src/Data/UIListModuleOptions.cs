using Lanlavik.Windows.Data;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Options des <see cref="UIListModule&lt;TEntity, TEntityView, TModuleManager&gt;"/>.
    /// </summary>
    public class UIListModuleOptions : UIModuleBaseOptions
    {
        #region Static Fields

        /// <summary>
        /// Représente l'option pour gérer la sauvegarde d'un élément de liste automatiquement lors du déplacement.
        /// </summary>
        public static readonly UIModuleOption ItemSaveMode;
        /// <summary>
        /// Représente l'option pour gérer l'intervention de l'utilisateur pour confirmer la sauvegarde d'un élément de liste lors du déplacement.
        /// </summary>
        public static readonly UIModuleOption ItemSaveConfirm;

        #endregion

        #region Constructor

        /// <summary>
        /// Initialize the static members of the <see cref="UIListModuleOptions" /> class.
        /// </summary>
        static UIListModuleOptions()
        {
            // The second argument differs between the two options. Its meaning lives in
            // UIModuleOption.
            ItemSaveMode = new UIModuleOption("ItemSaveMode", false);
            ItemSaveConfirm = new UIModuleOption("ItemSaveConfirm", true);

            // The static constructor runs once, so Instance is always null here. It gets one
            // instance, built through the protected constructor.
            if (Instance == null)
            {
                Instance = new UIListModuleOptions();
            }
        }

        #endregion
        #region Private static fields

        // Instance.
        private static readonly UIListModuleOptions Instance;
        #endregion

        #region Protected Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="UIListModuleOptions"/> class.
        /// </summary>
        protected UIListModuleOptions()
        { }

        #endregion
    }
}
