/*
 * Prepares the secured password-change view. The constructor adds one item and sets only its new
 * password to an empty string. MiseEnPlaceParametrageEtContexte then applies the MotPasseParam
 * settings and stores the current entity in the parameter. Unlike the other module, it sets no
 * confirmation field and does not copy GestionMotPasseFort.
 */
#pragma warning disable 1591

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    using Lanlavik.CFGIP.General.Parametres;
    using Lanlavik.CFGIP.Common;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Rights;

    public class ChangementMotDePasseSecuriseModule : UIItemModule<InfosChangementMotDePasse, ChangementMotDePasseSecurise.InfosChangementMotDePasseView>
    {
        public ChangementMotDePasseSecuriseModule()
        {
            Manager.Add();
            CurrentItem.NouveauMotDePasse = string.Empty;
        }

        public void MiseEnPlaceParametrageEtContexte(MotPasseParam motPasseParam)
        {
            // A null or zero size becomes TailleMotDePasseMax and is written back into the
            // parameter. Because the view's descriptors are static, the value applied here holds
            // for every view of this type.
            if (!motPasseParam.TailleMotDePasse.HasValue || (motPasseParam.TailleMotDePasse.Value == 0))
            {
                motPasseParam.TailleMotDePasse = Constantes.TailleMotDePasseMax;
            }
            CurrentItem.ModifierTailleMaxMotDePasse(motPasseParam.TailleMotDePasse.Value);
            CurrentItem.AutoriseMotDePasseVide = motPasseParam.AutoriseMotDePasseVide;
            CurrentItem.AncienMotDePasseRightType = RightTypeHelper.VisibilityToRightType(motPasseParam.AfficheAncienMotDePasse);
            motPasseParam.Contexte = CurrentEntity;    // positionnement du contexte
        }
    }
}

#pragma warning restore 1591
