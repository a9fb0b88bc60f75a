namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Mode de configuration sous lequel une implémentation de service est hébergée
	/// </summary>
	public enum ConfigurationMode
	{
		/// <summary>
		/// Configuration multiple (une instance de configuration par domaine)
		/// </summary>
		Multi
	}
}
