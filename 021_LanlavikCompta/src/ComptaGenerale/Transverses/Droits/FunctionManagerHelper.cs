namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    using Lanlavik.Rights;
    using Lanlavik.Windows.Rights;

    /// <summary>
    /// Thin wrapper over the shared FunctionManager singleton that creates, updates, removes and
    /// reads business functions by their identifier.
    /// </summary>
    public static class FunctionManagerHelper
    {
        /// <summary>
        /// MAJ d'une fonction métier dans le MWC
        /// </summary>
        /// <param name="aIdentifiantFonction">Fonction à MAJ</param>
        /// <param name="aEtatActivation">Etat d'activation de la fonction</param>
        public static void MiseAJourFonction(string aIdentifiantFonction, bool aEtatActivation)
        {
            // An activation flag of true maps to RightType.Update and false maps to RightType.None; no
            // other right type is ever set here.
            RightType RightType;
            if (aEtatActivation)
            {
                RightType = RightType.Update;
            }
            else
            {
                RightType = RightType.None;
            }

            Function functionMetier = null;
            // An unknown identifier gets a new function registered with the requested right, and
            // the method returns straight away, so the update path below only runs for functions
            // that already exist.
            if (!FunctionManager.Instance.ContainFunctionById(aIdentifiantFonction))
            {
                functionMetier = new Function();
                functionMetier.Id = aIdentifiantFonction;
                functionMetier.RightType = RightType;

                FunctionManager.Instance.AddFunction(functionMetier);
                return;
            }

            // For an existing function, only its RightType is overwritten in place; the registered
            // instance is kept.
            functionMetier = FunctionManager.Instance.GetFunction(aIdentifiantFonction);
            functionMetier.RightType = RightType;
        }


        public static void SupprimerFonction(string aIdentifiantFonction)
        {
            // An identifier that is not registered is ignored, so removing the same function twice
            // does nothing the second time.
            Function functionASupprimer = FunctionManager.Instance.GetFunction(aIdentifiantFonction);
            if (functionASupprimer == null)
            {
                return;
            }

            FunctionManager.Instance.RemoveFunction(functionASupprimer);
        }


        public static RightType? GetFunctionRightType(string aIdentifiantFonction)
        {
            // Returns null for an unknown identifier, which lets callers tell a missing function
            // apart from one set to No.
            if (!FunctionManager.Instance.ContainFunctionById(aIdentifiantFonction))
            {
                return null;
            }

            return FunctionManager.Instance.GetFunction(aIdentifiantFonction).RightType;
        }
    }
}
