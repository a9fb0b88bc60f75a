/*
 * Opens an entry screen chosen by a MasqueSaisieEcriture value. Show builds a fresh
 * ContexteSaisieEcriture, sets the display mode and the mask on it, and hands it to the Show
 * method of the matching screen proxy's Instance. Nothing is kept between calls.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.FormProxy
{
    public static class SaisieEcriFormProxyManager
    {
        /// <summary>
        /// Méthode permettant d'afficher un écran de saisie d'écritures en fonction d'un masque sélectionné
        /// </summary>
        /// <param name="masqueSaisieEcriture"></param>
        public static void Show(MasqueSaisieEcriture masqueSaisieEcriture)
        {
            // A new context is created on each call, so the context from one call is not reused by
            // the next.
            ContexteSaisieEcriture contexte = new ContexteSaisieEcriture();
            // Display mode is set once, before the switch, so every screen opened below receives
            // SaisieClassique.
            contexte.ModeAffichage = ModeAffichageSaisieEcriture.SaisieClassique;
            // Each case copies the mask onto the context and opens its own proxy; for example,
            // Vente sets MasqueSaisieEcriture to Vente and calls
            // SaisieVentesFormProxy.Instance.Show. A value with no case opens nothing and raises
            // no error, since there is no default branch.
            switch (masqueSaisieEcriture)
            {
                case MasqueSaisieEcriture.Normal:
                    contexte.MasqueSaisieEcriture = MasqueSaisieEcriture.Normal;
                    SaisiePieceFormProxy.Instance.Show(contexte);
                    break;
                case MasqueSaisieEcriture.Achat:
                    contexte.MasqueSaisieEcriture = MasqueSaisieEcriture.Achat;
                    SaisieAchatsFormProxy.Instance.Show(contexte);
                    break;
                case MasqueSaisieEcriture.Vente:
                    contexte.MasqueSaisieEcriture = MasqueSaisieEcriture.Vente;
                    SaisieVentesFormProxy.Instance.Show(contexte);
                    break;
                case MasqueSaisieEcriture.Bordereau:
                    contexte.MasqueSaisieEcriture = MasqueSaisieEcriture.Bordereau;
                    SaisieBordereauFormProxy.Instance.Show(contexte);
                    break;
                case MasqueSaisieEcriture.Tresorerie:
                    contexte.MasqueSaisieEcriture = MasqueSaisieEcriture.Tresorerie;
                    SaisieTresorerieFormProxy.Instance.Show(contexte);
                    break;
                case MasqueSaisieEcriture.OD:
                    contexte.MasqueSaisieEcriture = MasqueSaisieEcriture.OD;
                    SaisieODFormProxy.Instance.Show(contexte);
                    break;
            }
        }
    }
}
