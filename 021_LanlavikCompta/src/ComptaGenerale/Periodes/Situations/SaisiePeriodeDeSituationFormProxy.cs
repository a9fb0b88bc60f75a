/*
 * Proxy for SaisiePeriodeDeSituationForm with two modal calls, one to modify a SituationUI and one
 * to create, and each returns a DialogResult and hands back a Periode through an out parameter.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Situations
{
    /// <summary>
    /// Form proxy de l'assistant de création de période de situation.
    /// </summary>
    public class SaisiePeriodeDeSituationFormProxy : UIFormProxy<SaisiePeriodeDeSituationFormProxy>
    {
        public SaisiePeriodeDeSituationFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Periodes.Situations.SaisiePeriodeDeSituationForm")
        {
        }

        /// <summary>
        /// The Periode sits in slot 1 after the situation and is read back from there, so it stays
        /// null unless the invoked function writes that slot.
        /// </summary>
        public DialogResult ShowModalModifier(SituationUI situation, out Periode periode)
        {
            periode = null;
            object[] p = new object[] { situation, periode };
            DialogResult retour = (DialogResult)InvokeFunction("ShowModalModifier", p);
            periode = (Periode)p[1];
            return retour;
        }

        /// <summary>
        /// With no situation to pass, the Periode occupies slot 0 and is read back from that slot.
        /// </summary>
        public DialogResult ShowModalCreer(out Periode periode)
        {
            periode = null;
            object[] p = new object[] { periode };
            DialogResult retour = (DialogResult)InvokeFunction("ShowModalCreer", p);
            periode = (Periode)p[0];
            return retour;
        }
    }
}
