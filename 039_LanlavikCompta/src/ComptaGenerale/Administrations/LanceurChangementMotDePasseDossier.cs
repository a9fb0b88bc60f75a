using System;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.MotDePasse;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Data;
using Lanlavik.Security;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations
{
    /// <summary>
    /// Classe d'aiguillage vers le changement du mot de passe du dossier courant
    /// </summary>
    public static class LanceurChangementMotDePasseDossier
    {
        #region Changement du mot de passe du dossier

        /// <summary>
        /// Ouvre la saisie du changement de mot de passe du dossier courant : l'ancien mot de passe
        /// est contrôlé, puis le nouveau est enregistré chiffré.
        /// </summary>
        /// <returns>Résultat du changement (vide si la saisie est abandonnée)</returns>
        public static BusinessResult CommandChangementDuMotDePasseDossier()
        {
            BusinessResult resultat = new BusinessResult();
            Guid dossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;

            MotPasseParam motPasseParam = new MotPasseParam
            {
                AfficheAncienMotDePasse = true,
                AutoriseMotDePasseVide = true,
                TailleMotDePasse = Constantes.TailleMotDePasseMax,
                GestionMotPasseFort = false
            };

            if (ChangementMotDePasseFormProxy.Instance.ShowDialog(motPasseParam) != DialogResult.OK || motPasseParam.Contexte == null)
            {
                return resultat;
            }

            // Contrôle de l'ancien mot de passe du dossier
            BusinessResult<EntiteChoixEntreprise> resultatControle = ServiceProviderHelper<IChoixEntrepriseService>.Instance.ObtientEntiteChoixEntrepriseMotDePasse(
                dossierId, PasswordHelper.CryptPassword(motPasseParam.Contexte.AncienMotDePasse ?? string.Empty));
            if (!resultatControle.IsSuccess || resultatControle.Value == null)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ChoixEntreprise.MotPasseDossierEtsForm.ErreurMotPasseIncorrect");
                return resultat;
            }

            resultat.Merge(ServiceProviderHelper<IDossierService>.Instance.EnregistrerNouveauMotDePasse(
                dossierId, PasswordHelper.CryptPassword(motPasseParam.Contexte.NouveauMotDePasse ?? string.Empty)));

            return resultat;
        }

        #endregion
    }
}
