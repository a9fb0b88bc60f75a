using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Interop;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
	/// <summary>
	/// Fournit les services permettant d'utiliser le moteur de calcul code écrit en Delphi
	/// </summary>
	public class AnalytiqueServiceInteropSender : CONativeObjectBase
	{
		/// <summary>
		/// Commande permettant d'enregistrer les quantités étalon
		/// </summary>
		private const string CST_COMMAND_ENREGISTRERQTEETALON = "EnregistrerQteEtalon";
		/// <summary>
		/// Commande permettant d'obtenir la liste des activités utilisées
		/// </summary>
		private const string CST_COMMAND_ACTIVITESUTILISEES = "ActiviteesUtilisees";
		/// <summary>
		/// Commande permettant de dupliquer une activité vers delphi
		/// </summary>
		private const string CST_COMMAND_DUPLIQUER_ACTIVITE = "DupliquerActiviteVersDelphi";
		/// <summary>
		/// Commande permettant d'harmoniser les activités dans Delphi entre les exos liés
		/// </summary>
		private const string CST_COMMAND_HARMONISER_ACTIVITES = "HarmoniserActivites";
		#region Constructeur(s)

		/// <summary>
		/// Constructeur de la classe <see cref="AnalytiqueServiceInteropSender"/>.
		/// </summary>
		public AnalytiqueServiceInteropSender()
			: base("TAnalytiqueServiceInteropReceiver")
		{
		}
		#endregion Constructeur(s)

		#region Méthodes

		/// <summary>
		/// Méthode permettant d'enregistrer les quantités étalon
		/// </summary>
		/// <param name="entity">QteEtalonInteropContainer contenant les quantités pour les rubriques</param>
		/// <returns>Résultat de l'opération</returns>
		public BusinessResult EnregistrerQteEtalon(QteEtalonInteropContainer entity)
		{
			BusinessResult businessResult;

			// on sérialise l'entité à transmettre
			String entityToXml = SoapFormater.Serialize(entity);

			// on execute l'entité
			this.ExecuteToNativeWorld(CST_COMMAND_ENREGISTRERQTEETALON, entityToXml, out businessResult);

			return businessResult;
		}

		/// <summary>
		/// Méthode permettant d'obtenir la liste des activités utilisées pour le dossier
		/// </summary>
		/// <param name="codeExo">Code de l'exercice à passer à Delphi pour venir chercher les activités</param>
		/// <returns>Activités saisis sur l'ensemble des modules </returns>
		public BusinessResult<List<CodeActivite>> ObtenirListeActivitesUtilisees(int codeExo)
		{
			BusinessResult<List<CodeActivite>> businessResult = new BusinessResult<List<CodeActivite>>();
			BusinessResult resultat;

			// The fiscal year code is sent as text in the current culture; the engine decides
			// which activities to return.
			string entityToXml = this.ExecuteToNativeWorld(CST_COMMAND_ACTIVITESUTILISEES, Convert.ToString(codeExo, CultureInfo.CurrentCulture), out resultat);
			businessResult.Merge(resultat);
			if (!businessResult.IsSuccess)
			{
				return businessResult;
			}

			ActiviteInteropContainer container;
			// Deserialised only when the call succeeded, so the result relies on the engine returning
			// a readable container with a non-null ListeCodeActiviteInterop.
			SoapFormater.DeserializeString(entityToXml, out container);

			List<CodeActivite> listeCodeActivite = new List<CodeActivite>();

			foreach (CodeActiviteInterop codeActiviteInteropEncours in container.ListeCodeActiviteInterop)
			{
				listeCodeActivite.Add(new CodeActivite { Code = codeActiviteInteropEncours.Acti, Decoupe = codeActiviteInteropEncours.Deco });
			}
			
			businessResult.Value = listeCodeActivite;
			return businessResult;
		}

		/// <summary>
		/// Méthode permettant de dupliquer l'activité de Leto vers delphi
		/// </summary>
		/// <returns>résultat de l'opération</returns>
        public BusinessResult<List<CodeActivite>> DupliquerActiviteVersDelphi()
		{
            BusinessResult<List<CodeActivite>> retVal = new BusinessResult<List<CodeActivite>>();
			BusinessResult resultat;

            // No payload is sent. The engine's return value is ignored, so Value stays unset and
            // only the success state is used.
            this.ExecuteToNativeWorld(CST_COMMAND_DUPLIQUER_ACTIVITE, "", out resultat);
            retVal.Merge(resultat);

			return retVal;
		}

        /// <summary>
        /// Méthode permettant d'harmoniser les activités
        /// </summary>
        /// <param name="resultatHarmonisation">activités impactées par le changement de code</param>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult<List<CorrespondanceActivites>> HarmoniserActivites(ResultatHarmonisation<CorrespondanceActivites> resultatHarmonisation)
        {
            BusinessResult<List<CorrespondanceActivites>> resultat = new BusinessResult<List<CorrespondanceActivites>>();
            // Works on a deep copy, so the ListeExerciceTraites lists cleared and refilled below
            // belong to the copy and the caller's resultatHarmonisation is left as it was.
            ResultatHarmonisation<CorrespondanceActivites> resultatHarmonisationClone = CloneableManager.DeepCopy(resultatHarmonisation);

            // #76161 On commence par envoyer à Delphi la derniere activité modifiée afin de propager les changements dans les autres tables 
            resultat.Merge(new AnalytiqueServiceInteropSender().DupliquerActiviteVersDelphi());

            if (resultat.IsSuccess)
            {
                Dictionary<Exercice, IEnumerable<CorrespondanceActivites>> dictCorrespondanceTraiteesParExo = new Dictionary<Exercice, IEnumerable<CorrespondanceActivites>>();

                if (!resultatHarmonisationClone.ListeExerciceTraites.IsNullOrEmpty())
                {
                    foreach (Exercice exoTraite in resultatHarmonisationClone.ListeExerciceTraites)
                    {
                        // A correspondence goes to each fiscal year whose Id is listed in its
                        // ListeExerciceTraites, so one correspondence can be sent several times,
                        // once per fiscal year.
                        IEnumerable<CorrespondanceActivites> correspondanceEncours = resultatHarmonisationClone.ListeCorrespondanceTraitees.Where(c => c.ListeExerciceTraites.Contains(exoTraite.Id));

                        // Traitement pour chacun des exercices pour des questions de performances dans delphi
                        if (!correspondanceEncours.IsNullOrEmpty())
                        {
                            BusinessResult<IEnumerable<CorrespondanceActivites>> resultatActivitesExecutees = this.HarmoniserActivites(exoTraite, correspondanceEncours);
                            resultat.Merge(resultatActivitesExecutees);

                            // Stops at the first fiscal year that fails; fiscal years already
                            // processed by the engine stay processed, but Value is not set because
                            // the merged result is no longer a success.
                            if (!resultat.IsSuccess)
                            {
                                break;
                            }
                            else
                            {
                                // Add throws if the same Exercice appears twice in
                                // ListeExerciceTraites, unless Exercice equality tells the two
                                // apart.
                                dictCorrespondanceTraiteesParExo.Add(exoTraite, resultatActivitesExecutees.Value);
                            }
                        }
                    }
                }
                if (resultat.IsSuccess)
                {
                    dictCorrespondanceTraiteesParExo.ForEach(kvp =>
                    {
                        // Clears the fiscal-year lists of the correspondences the engine returned,
                        // so they hold only the years where the engine reported a change rather
                        // than the years that were requested.
                        kvp.Value.ForEach(c => { c.ListeExerciceTraites.Clear(); }); // Supression des exercices car ils seront remplis dans le code ci-dessous
                    });

                    List<CorrespondanceActivites> listeCorrespondanceTraitees = new List<CorrespondanceActivites>();

                    foreach (Exercice exo in dictCorrespondanceTraiteesParExo.Keys)
                    {
                        var correspondances = dictCorrespondanceTraiteesParExo[exo];

                        if (!correspondances.IsNullOrEmpty())
                        {
                            foreach (var correspondance in correspondances)
                            {
                                // Matches with Equals, so the same correspondence returned for
                                // several fiscal years appears once. For example, returned for
                                // years A and B, it ends up as a single entry with [A.Id, B.Id].
                                CorrespondanceActivites found = listeCorrespondanceTraitees.FirstOrDefault(c => c.Equals(correspondance));
                                if (found == null)
                                {
                                    // The first occurrence is kept as the shared instance, and
                                    // later fiscal years add their Id to it.
                                    correspondance.ListeExerciceTraites.Add(exo.Id);
                                    listeCorrespondanceTraitees.Add(correspondance);
                                }
                                else
                                {
                                    found.ListeExerciceTraites.Add(exo.Id); // avec correspondance déjà ajoutées dans des exos précédents
                                }
                            }
                        }
                    }
                    // Empty when no fiscal year had any correspondence to send, including when
                    // ListeExerciceTraites is null or empty.
                    resultat.Value = listeCorrespondanceTraitees;
                }
            }
            return resultat;
        }

        /// <summary>
        /// Harmonisation des Activites pour un Exercice
        /// </summary>
        /// <param name="exercice">Exercice traite</param>
        /// <param name="listeCorrespondanceEntree">Liste des activites a harmoniser</param>
        /// <returns>Liste des nouveaux codes majs de l'exercice</returns>
        private BusinessResult<IEnumerable<CorrespondanceActivites>> HarmoniserActivites(Exercice exercice, IEnumerable<CorrespondanceActivites> listeCorrespondanceEntree)
        {
            BusinessResult<IEnumerable<CorrespondanceActivites>> resultat = new BusinessResult<IEnumerable<CorrespondanceActivites>>();
            List<CorrespondanceActivites> listeCorrespondanceSortie = new List<CorrespondanceActivites>();

            // An empty input makes no engine call and gives a successful, empty result.
            if (!listeCorrespondanceEntree.IsNullOrEmpty())
            {
                // Transformation d'un objet Container Interop
                string entreeXml = SoapFormater.Serialize(InitialiserHarmoniseurActiviteContainer(listeCorrespondanceEntree, exercice));

                BusinessResult resultAppel;
                string sortieXml = this.ExecuteToNativeWorld(CST_COMMAND_HARMONISER_ACTIVITES, entreeXml, out resultAppel);
                resultat.Merge(resultAppel);

                if (resultat.IsSuccess)
                {
                    HarmoniseurActiviteContainer sortie;
                    SoapFormater.DeserializeString(sortieXml, out sortie);

                    if (!sortie.ListeCorrespondance.IsNullOrEmpty())
                    {
                        foreach (CorrespActiviteInterop item in sortie.ListeCorrespondance)
                        {
                            // Maps each engine row back to the input object by comparing the
                            // reassembled old and new codes. First throws if the engine returns a
                            // pair that was not in the input.
                            CorrespondanceActivites correspondance = listeCorrespondanceEntree.First(c =>
                                c.AncienCode.Equals(CodeActiviteRules.AssemblerCodeActivite(item.AncienCodeActivite, item.AncienCodeDecoupe)) &&
                                c.NouveauCode.Equals(CodeActiviteRules.AssemblerCodeActivite(item.NouveauCodeActivite, item.NouveauCodeDecoupe)));
                            listeCorrespondanceSortie.Add(correspondance);
                        }
                    }
                }
            }
            // On failure Value stays unset instead of holding a partial list.
            if (resultat.IsSuccess)
                resultat.Value = listeCorrespondanceSortie;
            return resultat;
        }

        /// <summary>
        /// Initialiser harmoniseur activite container
        /// </summary>
        /// <param name="listeCorrespondance">liste correspondance</param>
        /// <param name="exercice">exercice</param>
        /// <returns></returns>
        private static HarmoniseurActiviteContainer InitialiserHarmoniseurActiviteContainer(IEnumerable<CorrespondanceActivites> listeCorrespondance, Exercice exercice)
        {
            HarmoniseurActiviteContainer container = new HarmoniseurActiviteContainer
            {
                Exo = exercice.Code,
                ListeCorrespondance = new List<CorrespActiviteInterop>()
            };

            foreach (CorrespondanceActivites correspondance in listeCorrespondance)
            {
                CorrespActiviteInterop corrAcInterop = new CorrespActiviteInterop();

                // Each full activity code is split into its activity and cutting parts, which the
                // engine takes as separate fields; AssemblerCodeActivite reverses this when the
                // reply is read.
                CodeActivite ancienCodeActivite = CodeActiviteRules.DecouperCodeActivite(correspondance.AncienCode);
                CodeActivite nouveauCodeActivite = CodeActiviteRules.DecouperCodeActivite(correspondance.NouveauCode);

                corrAcInterop.AncienCodeActivite = ancienCodeActivite.Code;
                corrAcInterop.AncienCodeDecoupe = ancienCodeActivite.Decoupe;

                corrAcInterop.NouveauCodeActivite = nouveauCodeActivite.Code;
                corrAcInterop.NouveauCodeDecoupe = nouveauCodeActivite.Decoupe;

                container.ListeCorrespondance.Add(corrAcInterop);
            }

            return container;
        }

        #endregion Méthodes
    }
}
