using Lanlavik.ComponentModel;
using Lanlavik.Runtime.InteropServices;

namespace Lanlavik.CFGIP.Common.Interop
{
	/// <summary>
	/// Service appelable via le framework Interop depuis le monde Natif de l'application CFGIP (via 'InteropObjectServices')
	/// </summary>
	public class CFGIPEntreeAppliInteropService
		: NativeObjectBase
	{
		/// <summary>
		/// Constructeur 
		/// </summary>
		public CFGIPEntreeAppliInteropService()
			:base()
		{
			// The native type is resolved by this name in the shared native DLL, so renaming
			// either side breaks the connection.
			InteropObject io = new InteropObject();
			io.TypeName = "TCfgiEntreeAppliInteropService";
			io.DllName = NativeFormManagers.DllName;
			io.Load();

			// Every ExecuteToNativeWorld call below relies on this connector, so it must be set
			// before the constructor returns.
			SetNativeWorldConnector(io);
		}


		/// <summary>
		/// Permet de demander la mise à jour du ProPath de donnees
		/// </summary>
		/// <param name="pathData">PathData à définir dans le monde natif</param>
		public void MiseAJourPathData(string pathData)
		{
			ExecuteToNativeWorld("MiseAJourPathData", pathData);
		}

		/// <summary>
		/// Permet de retourner le ProPath de données courant
		/// </summary>
		/// <returns></returns>
		public string DonnerPathDataCourant()
		{
			// This command takes no input, so an empty argument string is sent.
			return ExecuteToNativeWorld("DonnerPathDataCourant", "");
		}
	}
}
