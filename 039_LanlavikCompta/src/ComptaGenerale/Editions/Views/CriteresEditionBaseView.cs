
namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
	/// <summary>
	/// Constantes de tous les critères éditions
    /// </summary>
    public static class CriteresEditionBaseView
    {	
	}
}
