/*
 * Code and label entity whose Code property is marked as the key.
 */
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    public class CFGIPEntiteJoker
    {
        [Key]
        public string Code { get; set; }

        public string Libelle { get; set; }
    }
}
