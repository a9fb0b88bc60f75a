/*
 * Proxy for CreationExerciceForm whose one call forwards dossierId and casts the form's answer to
 * Exercice.
 */
using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    public class CreationExerciceFormProxy : UIFormProxy<CreationExerciceFormProxy>
    {
        public CreationExerciceFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.CreationExerciceForm")
        {
        }

        /// <summary>
        /// The Guid is boxed into the argument array, and an answer of any type other than Exercice
        /// makes the cast throw.
        /// </summary>
        public Exercice AfficherModale(Guid dossierId)
        {
            object[] parameters = new object[] { dossierId };
            return (Exercice)base.InvokeFunction("AfficherModale", parameters);
        }
    }
}
