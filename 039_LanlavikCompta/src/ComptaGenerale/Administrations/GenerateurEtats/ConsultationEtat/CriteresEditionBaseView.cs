using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat
{
  /// <summary>
  /// Représente une vue des critères d'une édition.
  /// </summary>
  public class CriteresEditionBaseView
  {
	/// <summary>
	/// Construction statique de l'objet <see cref="CriteresEditionBaseView"/>.
	/// </summary>
	static CriteresEditionBaseView()
	{
		
	}

  	/// <summary>
  	/// Constructeur de l'objet <see cref="CriteresEditionBaseView"/>.
  	/// </summary>
  	private CriteresEditionBaseView()
  	{
		
	}
  }
}
