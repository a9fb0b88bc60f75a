namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Base des descriptions de schéma de la base CFGIP : une instance unique par schéma.
	/// </summary>
	/// <typeparam name="T">Type de la description de schéma</typeparam>
	public abstract class CFGIPDataAccessSchemaDescriptionBase<T> where T : CFGIPDataAccessSchemaDescriptionBase<T>, new()
	{
		private static readonly T _instance = new T();

		/// <summary>
		/// Instance unique de la description du schéma.
		/// </summary>
		public static T Instance
		{
			get { return _instance; }
		}
	}
}
