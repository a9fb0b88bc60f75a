using System;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Mode Console : Interpreteur des paramètres de la ligne de commande
    /// </summary>
    public class COLigneCommandeInterpreteur : CFGIPLigneCommandeInterpreteur
    {
        /// <summary>
        /// Résultat de l'interprétation des paramètres de la ligne de commande passés pour l'application
        /// </summary>
        protected override BusinessResult Interpreter()
        {
            BusinessResult br = new BusinessResult();
            // Each option falls back to the value already held, so a missing flag keeps the
            // current setting instead of clearing it.
            LigneCommandeParametres.Default.Entree.Dossier = CommandLineHelper.GetValueFlag("s", LigneCommandeParametres.Default.Entree.Dossier);
            LigneCommandeParametres.Default.Entree.Mdp = CommandLineHelper.GetValueFlag("m", LigneCommandeParametres.Default.Entree.Mdp);
            LigneCommandeParametres.Default.Entree.CodeExercice = CommandLineHelper.GetValueFlag("e", LigneCommandeParametres.Default.Entree.CodeExercice);
            // The null default lets an absent "-d" flag be told apart from one that was given.
            string flagDateJour = CommandLineHelper.GetValueFlag("d", (string)null);
            if (!string.IsNullOrEmpty(flagDateJour))
            {
                DateTime dateJour;
                // A date that does not parse is ignored without error, and the result is always a
                // success.
                if (DateTime.TryParse(flagDateJour, out dateJour))
                    LigneCommandeParametres.Default.Entree.DateJour = dateJour;
            }
            return br;
        }
    }
}
