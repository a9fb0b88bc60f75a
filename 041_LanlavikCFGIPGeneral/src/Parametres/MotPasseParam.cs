/*
 * Password entry settings: show-old and allow-empty flags, an optional length, a strong-password
 * flag and an InfosChangementMotDePasse context.
 */
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;

namespace Lanlavik.CFGIP.General.Parametres
{
    public class MotPasseParam
    {
        public bool AfficheAncienMotDePasse { get; set; }

        public bool AutoriseMotDePasseVide { get; set; }

        public int? TailleMotDePasse { get; set; }

        public InfosChangementMotDePasse Contexte { get; set; }

        public bool GestionMotPasseFort { get; set; }
    }
}
