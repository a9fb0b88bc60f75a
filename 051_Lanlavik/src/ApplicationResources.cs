using System;

namespace Lanlavik
{
	/// <summary>
	/// Accès au gestionnaire de ressources
	/// </summary>
	public class ApplicationResources
	{
		#region Instance Propriété statique

		/// <summary>
		/// Each thread builds its own helper; the first helper ever created becomes the reference
		/// that later threads copy from.
		/// </summary>
		[ThreadStatic]
		private static Lanlavik.Resources.ResourceHelper _instance;

		private static Lanlavik.Resources.ResourceHelper _firstInstance;

		private static readonly object thisLock = new object();

		/// <summary>
		/// Instance du gestionnaire des ressources métier.
		/// </summary>
		public static Lanlavik.Resources.ResourceHelper Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new Lanlavik.Resources.ResourceHelper();
					// A new thread's helper gets only the assemblies the first instance holds at
					// that moment.
					lock (thisLock)
					{
						// on conserve la première instance créée
						//
						if (_firstInstance == null)
							_firstInstance = _instance;
						// pour chaque nouvelle instance, on dirige les ressources métiers vers cette
						// instance. Ainsi toutes les instances partage les mêmes ressources métiers
						//
						else
							foreach (var item in _firstInstance._resourcesAssemblyHandlers)
								_instance.RegisterAssembly(item._dllPath, item._dllNameSpace);
					}
				}
				return _instance;
			}
		}

		/// <summary>
		/// Constructeur privé.
		/// </summary>
		private ApplicationResources()
		{
			// nothing for private constructor
		}

		#endregion
	}
}
