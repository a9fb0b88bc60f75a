namespace Lanlavik.Compta.Common.Echanges
{
    using System.Globalization;
    using System.IO;
    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
    using Lanlavik.Compta.Common.Echanges.SignatureEchanges;
    using Lanlavik.Data;
    using Ionic.Zip;

    public static class SignatureEchangesRules
    {
        public static void AjouterSignatureDansArchive(FileInfo archive)
        {
            new SignatureEchangesSha256Rules(archive).AjouterSignature();

            // Ajout de la signature MD5 par défaut de manière à pouvoir déchiffrer les archives qui avait été créées avant le changement de technique de calcul de la signature.
            // Cf.: PARADS00010376 Le déchiffrement n'était plus possible suite à l'ajout de la signature SHA256
            new SignatureEchangesMD5Rules(archive).AjouterSignature();
        }

        public static BusinessResult<bool> ControlerSignature(FileInfo archive)
        {
            SupprimerTousFichiersSignatureDansArchive(archive);

            return ControlerSignatures(archive);
        }

        private static BusinessResult<bool> ControlerSignatures(FileInfo archive)
        {
            var resultat = new BusinessResult<bool>();
            var resultatSHA256 = new SignatureEchangesSha256Rules(archive).ControlerSignature();

            if (resultatSHA256 == TypeRetourControleSignature.FichierInexistant)
            {
                // Contrôle de la signature MD5 par défaut en cas d'absence de signature SHA256. (Cf.: Raison exposée dans la méthode 'AjouterSignatureDansArchive').
                var resultatMD5 = new SignatureEchangesMD5Rules(archive).ControlerSignature();

                if (resultatMD5 == TypeRetourControleSignature.ControleReussi)
                {
                    resultat.Value = true;    
                }
            }
            else if (resultatSHA256 == TypeRetourControleSignature.ControleReussi)
            {
                resultat.Value = true;
            }
            
            if (!resultat.Value)
            {
                resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.ErreurControleSignatureConteneur", CultureInfo.CurrentUICulture));
            }

            return resultat;
        }

        private static void SupprimerTousFichiersSignatureDansArchive(FileInfo archive)
        {
            using (ZipFile zip = new ZipFile(archive.FullName))
            {
                // On supprime les éventuels fichiers de signature qui existe car il sont une sécurité (Cf.: PARADS00010384 Faille de sécurité technique).
                // La raison étant que nous utilisons des méthodes pour la gestion de la signature dont les paramètre de surcharge sont 'string'. 
                // De ce fait nous ne savons pas si la signature passée en paramètre (SHA256 ou MD5), afin de pouvoir choisir, sera le bon choix de signature de vérification.
                zip.RemoveSelectedEntries(string.Format(CultureInfo.InvariantCulture, "name = {0}", "*" + CstEchangeBasique.FichierSignature), string.Empty);
                zip.Save();
            }
        }
    }
}
