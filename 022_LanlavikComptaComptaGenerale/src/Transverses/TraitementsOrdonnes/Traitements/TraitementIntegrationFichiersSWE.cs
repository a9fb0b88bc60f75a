/*
 * Deletes report and form definitions listed in the *.SWE files of the update directory.
 * ExecuteInterne hands each file to TraiteFichier, which parses every line through TraiteLigne
 * into report (ET) and form (FO) identifiers. Each identifier gets its perimeter from the domain
 * id via the perimeter data provider. The collected lists are then sent to the remote report and
 * form services for deletion. The file is removed only when parsing and deletion both succeed.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;

using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    /// <summary>
    /// TraitementOrdonneSurFichiers pour l'intégration de fichiers SWE.
    /// </summary>
    public class TraitementIntegrationFichiersSWE : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
    {
		private readonly ObjectContext _contexteUI = new ObjectContext();

		#region Constructeurs

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="definition">
		/// La définition du traitement.
		/// </param>
		/// <param name="notifiable">
		/// Notifiable.
		/// </param>
		/// <param name="comportementEnCasErreur">
		/// Comportement en cas d'erreur.
		/// </param>
		/// <param name="donneesPartagees">
		/// Les données partagées entre traitements.
		/// Utilisé pour connaitre les fichiers correctement traités.  
		/// </param>
		public TraitementIntegrationFichiersSWE(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable,
			TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
			: base(definition, notifiable, comportementEnCasErreur, donneesPartagees, "*.SWE")
		{
		}

		#endregion

		#region Propriétés

        /// <summary>
        /// Resolved from _contexteUI on every read, so every lookup in TraiteLigne goes through
        /// that context.
        /// </summary>
        private PerimetreDataProvider _perimetreDataProvider
        {
            get
            {
                return _contexteUI.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription);
            }
        }

        /// <summary>
        /// Traitement requis.
        /// </summary>
        public override bool NeedExecute
        {
            // The step is skipped entirely when the target directory holds no *.SWE file.
            get { return base.NeedExecute && PossedeFichiersATraiter; }
        }

        /// <summary>
        /// Message de notification.
        /// </summary>
        protected override string MessageTraitement
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersSWE");
            }
        }
        

		#endregion Propriétés

		#region Méthodes

		/// <summary>
		/// Initialisation de la liste des répertoires cibles.
		/// </summary>
		protected override void InitialiserListeRepertoiresCibles()
        {
			// Only the update directory is scanned for *.SWE files.
			AjouterRepertoireMAJ();
        }

		/// <summary>
		/// Méthode à redéfinir pour la mise en œuvre du aspects fonctionnels du traitement.
		/// </summary>
		protected override BusinessResult ExecuteInterne()
		{
			BusinessResult retour = new BusinessResult();
			
			if (PossedeFichiersATraiter)
			{
				foreach (string nomFichier in FichiersATraiter)
				{
					// Results are merged file by file. A failing file does not stop the loop, but
					// it makes the overall result fail.
					retour.Merge(TraiteFichier(nomFichier));
				}
			}

			return retour;
		}

		private BusinessResult TraiteFichier(string nomFichier)
		{
			var retour = new BusinessResult();
			
			var listeLignes = File.ReadAllLines(nomFichier);

			List<IdentifiantEtat> listeIdEtat = new List<IdentifiantEtat>();
			List<IdentifiantForme> listeIdForme = new List<IdentifiantForme>();
			foreach (var ligne in listeLignes)
			{
				// Parsing stops at the first failing line. Identifiers already collected are then
				// ignored, because both deletions require a successful result.
				retour.Merge(TraiteLigne(ligne, ref listeIdEtat, ref listeIdForme));
				
				if (!retour.IsSuccess)
				{
					break;
				}
			}

			//on supprime les état après leur réecriture sur le moduleWeb
			if (retour.IsSuccess)
			{
				if (!listeIdEtat.IsNullOrEmpty() || !listeIdForme.IsNullOrEmpty())
				{
					if(!listeIdEtat.IsNullOrEmpty())
						retour.Merge(ServiceProviderHelper<IGEEtatService>.Instance.SupprimerListeEtat(listeIdEtat));
					// Forms are deleted only if report deletion succeeded. With no report ids, the
					// forms are deleted directly.
					if(retour.IsSuccess && !listeIdForme.IsNullOrEmpty())
						retour.Merge(ServiceProviderHelper<IGEFormeService>.Instance.SupprimerListeGEParamForme(listeIdForme));
				}
			}

			if (retour.IsSuccess)
			{
				// On any failure the file stays in place, so the next run picks it up again.
				File.Delete(nomFichier);
			}

			return retour;
		}

		private BusinessResult TraiteLigne(string ligneFichier, ref List<IdentifiantEtat> listeIdEtat, ref List<IdentifiantForme> listeIdForme)
		{
			var retour = new BusinessResult();
			// A line such as "ET;A01;12;3" splits into 4 fields: type, code, domain id, type code.
			// Lines with another field count or another prefix are skipped and leave the result
			// successful.
			var decoupageLigne = ligneFichier.Split(new[] { ';' });
			if (decoupageLigne.Length == 4)
			{
				if (decoupageLigne[0].Equals("ET") || decoupageLigne[0].Equals("FO"))
				{
					Guid perimetreId;
					string codeEtat = decoupageLigne[1];
					int idDomaine;
					// A domain id that is not an integer skips the line silently.
					if (int.TryParse(decoupageLigne[2], out idDomaine))
					{
						int codeTypeTraite;
						var businessResult = _perimetreDataProvider.DonnerPerimetreParDomaineId(idDomaine);
						// Merging the lookup result makes a failed perimeter lookup fail the line,
						// which stops parsing of the file. A null perimeter or a non-integer type
						// code only skips the line.
						retour.Merge(businessResult);
						if (businessResult.IsSuccess && businessResult.Value != null && int.TryParse(decoupageLigne[3], out codeTypeTraite))
						{
							// Report and form identifiers are keyed by perimeter id, type and
							// code. The code comes from the second field.
							perimetreId = businessResult.Value.Id;
							if (decoupageLigne[0].Equals("ET"))
							{
								TypeEtat typeEtat = Data.EnumHelper.GetValueOfEnum<TypeEtat>(codeTypeTraite);
								listeIdEtat.Add(new IdentifiantEtat
										{
											PerimetreId = perimetreId,
											TypeEtat = typeEtat,
											Code = codeEtat
										});
							}
							else
							{
								TypeForme typeForme = Data.EnumHelper.GetValueOfEnum<TypeForme>(codeTypeTraite);
								listeIdForme.Add(new IdentifiantForme
										{
											PerimetreId = perimetreId,
											TypeForme = typeForme,
											Code = codeEtat
										});
							}

						}
					}
				}
			}

			return retour;
		}

		#endregion
	}
}
