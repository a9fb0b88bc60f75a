/*
 * Holds a single email address string; nothing here checks its format.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.PublicationTortaliaLive
{
    public class PublicationTortaliaLiveUI
    {
        public string Email { get; set; }
    }
}
