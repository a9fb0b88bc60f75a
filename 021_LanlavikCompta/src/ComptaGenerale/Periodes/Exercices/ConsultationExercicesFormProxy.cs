/*
 * Proxy for ConsultationExercicesForm with one forwarding method whose signature matches an event
 * handler.
 */
using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    public class ConsultationExercicesFormProxy : UIFormProxy<ConsultationExercicesFormProxy>
    {
        public ConsultationExercicesFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercicesForm")
        {
        }

        /// <summary>
        /// The (object, EventArgs) signature lets this method be attached directly to events, and
        /// it forwards sender and e in that order under the same function name.
        /// </summary>
        public void ConsultationExercicesFormNotified(object sender, System.EventArgs e)
        {
            object[] parameters = new object[] { sender, e};
            base.InvokeFunction("ConsultationExercicesFormNotified", parameters);
        }
    }
}
