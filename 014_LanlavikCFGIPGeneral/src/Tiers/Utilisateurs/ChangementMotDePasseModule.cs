/*
 * Drives the password-change entity behind ChangementMotDePasseForm. The constructor adds one item
 * and sets both new-password fields to empty strings. MiseEnPlaceParametrageEtContexte then copies
 * the MotPasseParam settings onto that item and writes the current entity back into the parameter.
 * The setup call relies on CurrentItem, so it only works after construction has added the item.
 */
#pragma warning disable 1591

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    using Lanlavik.CFGIP.General.Parametres;
    using Lanlavik.CFGIP.Common;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Rights;

    public class ChangementMotDePasseModule : UIItemModule<InfosChangementMotDePasse, ChangementMotDePasse.InfosChangementMotDePasseView>
    {
        public ChangementMotDePasseModule()
        {
            Manager.Add();
            CurrentItem.NouveauMotDePasse = string.Empty;
            CurrentItem.ConfirmationNouveauMotDePasse = string.Empty;
        }

        public void MiseEnPlaceParametrageEtContexte(MotPasseParam motPasseParam)
        {
            // A missing or zero size falls back to the constant, and the parameter itself is
            // updated. For example, null or 0 becomes TailleMotDePasseMax, while 12 stays 12 and
            // becomes the maximum length of both fields.
            if (!motPasseParam.TailleMotDePasse.HasValue || (motPasseParam.TailleMotDePasse.Value == 0))
            {
                motPasseParam.TailleMotDePasse = Constantes.TailleMotDePasseMax;
            }
            CurrentItem.ModifierTailleMaxMotDePasse(motPasseParam.TailleMotDePasse.Value);
            CurrentItem.AutoriseMotDePasseVide = motPasseParam.AutoriseMotDePasseVide;
            CurrentItem.GestionMotPasseFort = motPasseParam.GestionMotPasseFort;
            CurrentItem.AncienMotDePasseRightType = RightTypeHelper.VisibilityToRightType(motPasseParam.AfficheAncienMotDePasse);
            motPasseParam.Contexte = CurrentEntity;    // positionnement du contexte
        }
    }
}

#pragma warning restore 1591
