
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Ecriture comptable.
    /// </summary>
    public interface IEcriture
    {
        /// <summary> DossierId. </summary>
        System.Guid DossierId { get; set; }

        /// <summary> Id. </summary>
        System.Guid Id { get; set; }
    }
}
