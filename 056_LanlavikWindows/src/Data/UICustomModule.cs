using System.Drawing.Design;

namespace Lanlavik.Windows.Data
{
	/// <summary>
	/// Module de base pour un module personnalisé.
	/// </summary>
	/// <typeparam name="TEntity"> Le type de l'entité associée. </typeparam>
	public abstract class UICustomModule<TEntity> : UICustomModule<TEntity, UIModuleManager>
		  where TEntity : class
	{
		/// <summary>
		/// Initialise une new instance.
		/// </summary>
		public UICustomModule()
		{
		}

		/// <summary>
		/// Initialise une new instance.
		/// </summary>
		/// <param name="moduleOptions"> Options de module. </param>
		public UICustomModule(params UIModuleOption[] moduleOptions)
			: base(moduleOptions)
		{
		}
	}

	/// <summary>
	/// Module de base pour un module personnalisé.
	/// </summary>
	/// <typeparam name="TEntity"> Le type d'entité associé. </typeparam>
	/// <typeparam name="TModuleManager"> Le type du gestionnaire de module associé. </typeparam>
	public abstract class UICustomModule<TEntity, TModuleManager> : UIModuleBase<TEntity, TModuleManager>
		  where TEntity : class
		  where TModuleManager : UIModuleManager, new()
	{
		/// <summary>
		/// Initialise une new instance.
		/// </summary>
		public UICustomModule()
			 : this(new UIModuleOption[0])
		{
		}

		/// <summary>
		/// Initialise une new instance.
		/// </summary>
		/// <param name="moduleOptions"> Options de module. </param>
		public UICustomModule(params UIModuleOption[] moduleOptions)
			 : base(moduleOptions)
		{
		}
	}
}
