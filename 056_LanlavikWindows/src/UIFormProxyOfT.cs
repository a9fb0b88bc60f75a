using System.Windows.Input;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows
{
	/// <summary>
	///    Proxy d'un formulaire dont une seule instance est partagée par l'application.
	/// </summary>
	/// <typeparam name="T">Type du proxy lui-même.</typeparam>
	public class UIFormProxy<T> : UIFormProxy where T : UIFormProxy<T>, new()
	{
		private static T _instance;

		private static ICommand _showCommand;

		private static ICommand _showDialogCommand;

		/// <summary>
		///    Initialise le proxy pour le formulaire <paramref name="typeName" /> de l'assembly
		///    <paramref name="assemblyName" />.
		/// </summary>
		protected UIFormProxy(string assemblyName, string typeName)
			: base(assemblyName, typeName)
		{
		}

		/// <summary>
		///    L'instance partagée du proxy, créée au premier accès.
		/// </summary>
		public static T Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new T();
				}

				return _instance;
			}
		}

		/// <summary>
		///    Commande qui affiche le formulaire de manière non modale.
		/// </summary>
		public static ICommand ShowCommand
		{
			get
			{
				if (_showCommand == null)
				{
					_showCommand = new UIFormProxyCommand(Instance);
				}

				return _showCommand;
			}
		}

		/// <summary>
		///    Commande qui affiche le formulaire de manière modale.
		/// </summary>
		public static ICommand ShowDialogCommand
		{
			get
			{
				if (_showDialogCommand == null)
				{
					_showDialogCommand = new UIFormProxyShowDialogCommand(Instance);
				}

				return _showDialogCommand;
			}
		}
	}
}
