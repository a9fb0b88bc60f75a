namespace Lanlavik.ServiceModel.Runtime.Proxies
{
	/// <summary>
	/// Outil de génération des proxies et adaptateurs, cité par leur attribut <c>GeneratedCode</c>
	/// </summary>
	public static class GenerationTool
	{
		/// <summary>
		/// Nom de l'outil
		/// </summary>
		public const string Label = "Lanlavik.ServiceModel.Runtime.Proxies";

		/// <summary>
		/// Version de l'outil
		/// </summary>
		public const string Version = "1.0.0.0";
	}
}
