using System.Diagnostics.CodeAnalysis;
using System.IO;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.Ged;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    /// <summary>
    /// Traitement qui integre les fichiers .pgd
    /// </summary>
    public class TraitementIntegrationFichiersPGD : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneApresChoixDossier>
    {
        /// <summary></summary>
        /// <param name="definition">La définition de traitement</param>
        /// <param name="notifiable">Le notifiable de traitement ordonnés</param>
        /// <param name="comportementEnCasErreur">Le comportement à appliquer en cas d'erreur</param>
        /// <param name="donneesPartagees">Les données partagées entre les traitements</param>
        public TraitementIntegrationFichiersPGD(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
			: base(definition, notifiable, comportementEnCasErreur, donneesPartagees, "*.pgd", true)
		{
		}

        /// <summary>
        /// Le message explicatif du traitement
        /// </summary>
        protected override string MessageTraitement
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersPGD"); }
        }

        /// <summary>
        /// Initialise la liste des répertoires cibles (Maj, MajBase)
        /// </summary>
        protected override void InitialiserListeRepertoiresCibles()
        {
            this.AjouterRepertoireMAJ();
            this.AjouterRepertoireMAJBase();
        }
        /// <summary>
        /// Indique si le traitement doit s'executer ou pas
        /// </summary>
        /// <remarks>Le traitement ne doit pas s'executer si il n'y a pas de fichier dossier à traiter pour les traitements attachés à un dossier.</remarks>
        public override bool NeedExecute
        {
            get { return TraitementOrdonneSurFichierHelper.EstTraitementFichierDossierAExecuterSuivantDefinition(this.Definition) && base.NeedExecute && this.PossedeFichiersATraiter; }
        }

        /// <summary>
        /// Integre les fichiers pgd dans la base
        /// </summary>
        /// <returns>Le résultat du traitement.</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Les exceptions sont propagées au niveau du businessresult.")]
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult result = new BusinessResult();
            if (this.PossedeFichiersATraiter)
            {
                var compteurAvancementFichier = 0;
                foreach (var fichier in this.FichiersATraiter)
                {
                    Stream trs;
                    // The whole file is copied into memory and the file closed before the service
                    // call, so it can be deleted right after a successful call.
                    using (FileStream f = System.IO.File.Open(fichier, FileMode.Open, FileAccess.Read))
                    {
                        byte[] bytes = new byte[f.Length];
                        // A single Read is assumed to fill the buffer; the cast limits files to
                        // about 2 GB.
                        f.Read(bytes, 0, (int)(f.Length));
                        trs = new MemoryStream(bytes);
                    }

                    var br = ServiceProviderHelper<IDiffusionParamGedStreamingService>.Instance.IntegrerFichierDiffusionParamGed(new StreamParameters { InStream = trs });
                    // A failed file is kept and the loop goes on with the next one; every result
                    // is merged, so one failure marks the whole step as failed.
                    if (br.Br.IsSuccess)
                    {
                        System.IO.File.Delete(fichier);
                    }
                    result.Merge(br.Br);
                    compteurAvancementFichier++;
                    this.OnProgressTraitementInterne(compteurAvancementFichier.ToString() + @"/" + this.FichiersATraiter.Count.ToString());
                }
            }
            return result;
        }
    }
}
