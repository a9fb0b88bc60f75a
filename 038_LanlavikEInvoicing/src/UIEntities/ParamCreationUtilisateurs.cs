/*
 * Holds two independent flags, and both default to false when not set.
 */
namespace Lanlavik.EInvoicing.UIEntities
{
    public class ParamCreationUtilisateurs
    {
        public bool CreeUtilisateurCourant { get; set; }
        public bool CreeUtilisateurEntreprise { get; set; }
    }
}
