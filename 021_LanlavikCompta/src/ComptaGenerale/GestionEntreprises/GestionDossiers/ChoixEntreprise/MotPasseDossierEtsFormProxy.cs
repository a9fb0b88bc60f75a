using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    /// <summary>
    /// Represente un proxy DIRECT sur la fiche MotPasseDossierEtsForm
    /// </summary>
    /// <remarks>Proxy généré à partir du fichier MotPasseDossierEtsForm.UIFormOpenerProxy! Chaque modification effectuée dans ce fichier sera ECRASEE lors de recompilations de ChoixEntreprise.UIFormOpenerProxy</remarks>
    public class MotPasseDossierEtsFormProxy : global::Lanlavik.Windows.UIFormProxy<MotPasseDossierEtsFormProxy>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public MotPasseDossierEtsFormProxy():base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.MotPasseDossierEtsForm")
        {
        }


        #endregion

        #region Action

        /// <summary>
        /// <para>Methode ShowModal de MotPasseDossierEtsForm</para>
        /// </summary>
        /// <param name="dossierId">Le type Guid</param>
        /// <returns>Retourne un EntiteChoixEntreprise</returns>
        public EntiteChoixEntreprise ShowModal(Guid dossierId)
        {
            // The Guid is boxed into the array; the screen method must accept a Guid as its only
            // argument.
            object[] parameters = new object[] {dossierId};

            // A null result passes the reference cast, so callers must handle it.
            EntiteChoixEntreprise resultat = (EntiteChoixEntreprise) base.InvokeFunction("ShowModal", parameters);

            return resultat;
        }

        #endregion
    }
}
