using Lanlavik.IO;

namespace Lanlavik.Windows.IO.Imapi
{
	/// <summary>
	/// Gravure réelle des supports, que l'application enregistre au démarrage
	/// (<see cref="BurningManager.RegisterRealBurningBaseType"/>) : le moteur de gravure du système (IMAPI v2)
	/// est un système extérieur, qui n'est pas reproduit ici ; la composition des éléments à graver et le
	/// calcul de leur taille sont ceux de la gravure du framework.
	/// </summary>
	public class BurningImapiV2 : FrameworkBurningBase
	{
	}
}
