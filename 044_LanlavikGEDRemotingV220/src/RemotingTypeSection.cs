namespace Lanlavik.GED.Remoting.V2_20
{
	/// <summary>
	/// Liste des rubriques dans le logiciel @UAS/@UIS/@UGS.
	/// </summary>
	public enum RemotingTypeSection
	{
		/// <summary>
		/// Section.
		/// </summary>
		Section = 0,
		
		/// <summary>
		/// Bannette.
		/// </summary>
		Bannette = 1,

		/// <summary>
		/// Corbeille.
		/// </summary>
		Corbeille = 2
	}
}
