namespace Lanlavik.Compta.Plateforme.Accesseurs;

/// <summary>
/// Niveaux de trace des appels aux services de la comptabilité.
/// </summary>
public enum TraceLog
{
	/// <summary>
	/// Trace au niveau applicatif.
	/// </summary>
	NIV_APPLI
}
