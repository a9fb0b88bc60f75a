using System ;
using System.Collections.Generic ;
using System.Diagnostics.CodeAnalysis ;
using System.Linq ;
using System.Text ;
using System.Windows ;
using System.Windows.Controls ;
using Lanlavik.ServiceModel ;
using Lanlavik.Data ;
using Lanlavik.Reporting ;
using Lanlavik.Windows ;
using Lanlavik.Windows.Data ;
using Lanlavik.Windows.Data.PropertyDescription ;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;


namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
	/// <summary>
	///   Module <see cref="DonneeDefinition"/>.    
	/// </summary>    
	public partial class DonneeDefinitionCreerModifierModule : UIListModule<DonneeDefinition, DonneeDefinitionView>  {

		#region UIListModule<DonneeDefinition,DonneeDefinitionView> Members

		/// <summary>
		///   Implémentation du  Validate.
		///   
		/// </summary>                        
		/// <param name="sender">
		///   <see cref="System.Object"/> qui lève  l'événement de validation
		/// </param>                
		/// <param name="e">
		///   <see cref="EntityInstancePropertyValidatingEventArgs{T, TEntityView}"/>
		/// </param>          
		private void DonneeDefinitionViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<DonneeDefinition, DonneeDefinitionView> e)
		{
		  DonneeDefinitionView donneeDefinition = e.EntityView ;
			//Faire les validations sur la saisie
		if (e.BusinessResult.IsSuccess ) {
			e.BusinessResult.Merge (VerifierSaisieListeDonneeDefinition(donneeDefinition)) ;
		}

			//Gérer les erreurs de clé unique dans le Live 
		if (e.BusinessResult.IsSuccess ) {
		  // The key rule is checked only for a unique definition with a business class set; a
		  // definition without a class skips the service call.
		  if(donneeDefinition.EstUnique.GetValueOrDefault() && !GuidHelper.IsNullOrEmpty(e.EntityView.ClasseMetierId)){
			ClasseMetierDataProvider dataProvider = InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription);
  	      	BusinessResult<ClasseMetier> classeMetier = dataProvider.ObtenirClasseMetier((Guid)donneeDefinition.ClasseMetierId, null) ; 
			// A failed lookup is merged into the result, so the delivered-class test below does
			// not run and its error is not added on top.
			e.BusinessResult.Merge (classeMetier)  ;         	
			// A unique key on a data item whose parent class is already delivered is rejected.
			if (e.BusinessResult.IsSuccess && classeMetier.Value != null && classeMetier.Value.EstLivree) {
       			e.BusinessResult.AddError( () => donneeDefinition.EstUnique, BusinessErrorKindsApplicationParametree.DonneeUtiliseeCleSurParentLivre, BusinessErrorResApplicationParametree.DonneeDefinition.DonneeUtiliseeCleSurParentLivre) ;  	
			}
		  }
		}
		}

		#endregion

        private void TypeSurchargeDossierProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<SurchargeDonneeDefinition, SurchargeDonneeDefinitionView, EnumTypeSurchargeDossier> e)
		{
			// Any change of the override type clears the end date, so a date from the old type is
			// not carried over.
			e.EntityView.DateFinSurchargeDossier = null ;
		}

		private void EstSurchargeablePlanComptableProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DonneeDefinition, DonneeDefinitionView, bool?> e)
		{
			//ManuelV2 : En cas d'ajout lors de la saisie EstSurchargeablePlanComptable n'est pas encore positionné (est à null)
			if (!e.EntityView.IsAdding && !e.EntityView.IsAdded) {
				bool? valeurProposee = e.ProposedValue ;
				// Only an explicit false asks for confirmation; a null proposed value is skipped
				// even though it reads as false, and true never asks.
				if (valeurProposee.GetValueOrDefault() == false && valeurProposee.HasValue && e.EntityView.ContientParametrageAgricole) {
					var confirmation = DialogBox.Warning(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.ConfirmationChangementPlanComptable"), MessageBoxButton.YesNo);
					// Answering No keeps the old value, so the agricultural settings removed on
					// the Changed event stay in place.
					e.CancelValue = (confirmation == MessageBoxResult.No) ;
				}
			}
		}

		private void EstSurchargeablePlanComptableProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DonneeDefinition, DonneeDefinitionView, bool?> e)
		{
			//Suppression des paramétrages Agricole si EstSurchargeablePlanComptable est décoché
			if (e.EntityView.EstCalculee == true) {
				e.EntityView.ListeDonneeCalculeeParametrage.RemoveWhere(d => (d.EstPlanComptableAgricole == true)) ;
			}else if (e.EntityView.EstCalculee == false) {
				e.EntityView.ListeDonneeSaisieParametrage.RemoveWhere(d => (d.EstPlanComptableAgricole == true)) ;			
			}
		}


		/// <summary>
		///   Supprime le message de confirmation de suppression.
		/// </summary>
		private void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<DonneeDefinitionView> e)
		{
			// A null message removes the delete confirmation prompt.
			e.Message = null;
		}

		/// <summary>
		///  Initialiser les données en fonction du paramètre 'param'.
		/// </summary>
		/// <param name="param"></param>
		public void Initialiser(ParamDonneeDefinitionAdministrerForm param)
		{
			// Without a parameter the list comes from the saved filter instead of a single
			// definition.
			if (param == null)
            {
				FiltreModule.ChargerFiltreDepuisBase(null);
			}
			else
			{
				// The definition is reloaded only if pending changes were saved or need no save;
				// otherwise the current list stays as it is.
				if (Manager.SaveExecutedDefault(this)) {
					if (!TestUiFormProxy) {
					BusinessResult<DonneeDefinition> donneeDefinition = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirDonneeDefinitionPourDonneeDefinitionId(param.DonnneeDefinitionId,
																																			   ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
																																			   ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
																																			   null);

						// On a failed load the form keeps its previous content and read-only
						// state.
						if (CheckBusinessResult(donneeDefinition)) {
					LectureSeule = false;
						  	CurrentEntities.LoadFrom(new List<DonneeDefinition>() {donneeDefinition.Value}) ;
							// The formula is not reloaded for a definition that has just been
							// loaded.
							_rechargerFormule = false;
					  		this.CurrentItems.MoveCurrentToFirst();
			}
		}
			}
			}
		}

		private void EstCalculeeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DonneeDefinition, DonneeDefinitionView, bool?> e)
		{
			// The tuple check comes first, so a refused detach cancels the change before the user
			// is asked anything else.
			if(!GuidHelper.IsNullOrEmpty(e.EntityView.NupleId))
			{
				// L'interface utilisateur ne permet pas de tenter de passer estcalculee à false lorsqu'un nuple est saisi
				if (e.ProposedValue == true){
					e.CancelValue = !VerificationDetacherNuple(null) ;
				}
			}

      		// Each later step runs only if nothing before it cancelled, so the user sees at most
      		// one refusal and is not asked to confirm a change that is already rejected.
      		if (!e.CancelValue) { 
				if (e.EntityView.ContientParametrage) {
				MessageBoxResult result = DialogBox.Warning(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.ModificationDonneeDefinitionCalculeeSaisie"), MessageBoxButton.YesNo) ;
					e.CancelValue = (result == MessageBoxResult.No) ;
				}
			}	

			if (!e.CancelValue) { 
				// This check runs last and overrides a confirmed answer: it cancels the switch and
				// shows a warning.
				if (!VerifierDonneeCleRelative(e.EntityView.Id)) {
					DialogBox.Warning(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.ChangementEstCalculeeCleRelativeValorisee"), MessageBoxButton.OK) ;
					e.CancelValue = true;
				}
			}
		}	
		
		//end private void EstCalculeeProperty_Changing


		private void EstCalculeeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DonneeDefinition, DonneeDefinitionView, bool?> e)
		{
			try {
		   // The flag stays raised only while the old collection is cleared and the dependent
		   // fields reset, and the finally block lowers it even if one of those steps throws.
		   _changementEstCalculee = true;
		   //On vide la collection
		   if(e.OldValue==true) {
		      e.EntityView.ListeDonneeCalculeeParametrage.Clear() ;
		   }else if(e.OldValue==false) {
		      e.EntityView.ListeDonneeSaisieParametrage.Clear() ;
		   }
		   
           // Only a switch to computed clears the tuple link; a switch to entered clears the
           // forcible and decomposable flags instead, so each mode keeps only the settings that
           // apply to it.
           if(e.CurrentValue.Value){
              e.EntityView.NupleId = null ;
           }else{
			  e.EntityView.EstForcable = false ;
              e.EntityView.EstDecomposable = false ;
           }           
        } finally{
           _changementEstCalculee = false;
        }
		}		//end private void EstCalculeeProperty_Changed

		/// <summary>
		///  Retour paramétrage Donnée calculée vers le composant d'administration des données.
		/// </summary>
		/// <param name="listeParametrageAjoute"> Liste des paramétrages ajoutés par donnée définition</param>
		/// <param name="listeParametrageModifie"> Liste des paramétrages modifiés par donnée définition</param>
		/// <param name="listeParametrageSupprime"> Liste des paramétrages supprimés par donnée définition</param>
	    public void RetourParametrageDonneeCalculee(Dictionary<Guid, IEnumerable<DonneeCalculeeParametrage>> listeParametrageAjoute,
											        Dictionary<Guid, List<DonneeCalculeeParametrage>> listeParametrageModifie,
											        Dictionary<Guid, List<DonneeCalculeeParametrage>> listeParametrageSupprime)
	    {
			//Les paramétrages ajoutés dans le modèle pour chaque donnée définition. 
			if(listeParametrageAjoute != null)
			{
			    // Keys with an empty list are skipped, so a definition with nothing added is not
			    // marked as mapped.
			    foreach(var kvp in listeParametrageAjoute.Where(k => k.Value.Any()))
			    {
				    DonneeDefinitionView donneeDef = CurrentItems.FirstOrDefault(dd => GuidHelper.IsEqual(dd.Id, kvp.Key)) ;
				    if(donneeDef != null) {
					    if (donneeDef.Entity.EstCalculee) {
						    foreach (DonneeCalculeeParametrage parametrage in kvp.Value) {
							    // A setting whose id is already loaded is not added again, so a
							    // repeated return leaves no duplicates.
							    if (donneeDef.Entity.ListeDonneeCalculeeParametrage.FirstOrDefault(df => GuidHelper.IsEqual(df.Id, parametrage.Id)) == null) {
								    donneeDef.Entity.ListeDonneeCalculeeParametrage.Add(parametrage);
							    }
						    }
					    }
					    // The definition is marked as mapped even when it is not computed and
					    // nothing was merged into it.
					    donneeDef.SetEstMappee();
				    }
			    }
			}

			//Les paramétrages modifiés dans le modèle pour chaque donnée définition. 
			if(listeParametrageModifie != null) {
			    foreach(var kvp in listeParametrageModifie.Where(k => k.Value.Count > 0)) {
				    DonneeDefinitionView donneeDef = CurrentItems.FirstOrDefault(dd => GuidHelper.IsEqual(dd.Id, kvp.Key)) ;
				    if(donneeDef != null)
				    {
					if (donneeDef.Entity.EstCalculee) {
					    foreach (DonneeCalculeeParametrage parametrage in kvp.Value) {
						    DonneeCalculeeParametrage parametrageEnregistre = donneeDef.Entity.ListeDonneeCalculeeParametrage.FirstOrDefault(df => GuidHelper.IsEqual(df.Id, parametrage.Id));
						    // Only the date, formula, entry check, login and modification date are
						    // copied; other fields of the loaded setting keep their values.
						    if(parametrageEnregistre != null) {
							    parametrageEnregistre.DateDebutApplication = parametrage.DateDebutApplication ;
							    parametrageEnregistre.DonneeFormule = parametrage.DonneeFormule ;
							    parametrageEnregistre.ControleSaisie = parametrage.ControleSaisie ;
							    parametrageEnregistre.LoginUtilisateur = parametrage.LoginUtilisateur ;
							    parametrageEnregistre.DateModification = parametrage.DateModification ;
						    }																	    
					    }
					}
					    donneeDef.SetEstMappee() ;
				    }
			    }
			}
				
			//Les paramétrages supprimés dans le modèle pour chaque donnée définition. 
			if(listeParametrageSupprime != null)
			{
			    foreach(var kvp in listeParametrageSupprime.Where(k => k.Value.Count > 0))
			    {
				    DonneeDefinitionView donneeDef = CurrentItems.FirstOrDefault(dd => GuidHelper.IsEqual(dd.Id, kvp.Key)) ;
				    if(donneeDef != null) {
					    if (donneeDef.Entity.EstCalculee) {
						    foreach (DonneeCalculeeParametrage parametrage in kvp.Value) {
							    DonneeCalculeeParametrage parametrageEnregistre = donneeDef.Entity.ListeDonneeCalculeeParametrage.FirstOrDefault(df => GuidHelper.IsEqual(df.Id, parametrage.Id));
							    // Settings not found by id are ignored, so a delete already
							    // applied is harmless.
							    if(parametrageEnregistre != null) {
								    donneeDef.Entity.ListeDonneeCalculeeParametrage.Remove (parametrageEnregistre); 
							    }																	    
						    }
					    }
					    donneeDef.SetEstMappee();
				    }
			    }
			}
	    }
		//end public void RetourParametrageDonneeCalculee

		/// <summary>
		///  Retour paramétrage Donnée saisie vers le composant d'administration des données.
		/// </summary>
		/// <param name="listeParametrageAjoute"> Liste des paramétrages ajoutés par donnée définition</param>
		/// <param name="listeParametrageModifie"> Liste des paramétrages modifiés par donnée définition</param>
		/// <param name="listeParametrageSupprime"> Liste des paramétrages supprimés par donnée définition</param>
	    public void RetourParametrageDonneeSaisie(Dictionary<Guid, IEnumerable<DonneeSaisieParametrage>> listeParametrageAjoute,
											      Dictionary<Guid, List<DonneeSaisieParametrage>> listeParametrageModifie,
											      Dictionary<Guid, List<DonneeSaisieParametrage>> listeParametrageSupprime)
	    {
			//Les paramétrages ajoutés dans le modèle pour chaque donnée définition. 
			if(listeParametrageAjoute != null && !TestUiFormProxy)
			{
			    foreach(var kvp in listeParametrageAjoute)
			    {
				    // The lookup runs on the entities rather than the views, and computed
				    // definitions are skipped, so entered settings never land on a computed
				    // definition.
				    DonneeDefinition donneeDef = CurrentEntities.FirstOrDefault(dd => GuidHelper.IsEqual(dd.Id, kvp.Key)) ;
				    if(donneeDef != null && !donneeDef.EstCalculee) {
					    foreach (DonneeSaisieParametrage parametrage in kvp.Value) {
						    if (donneeDef.ListeDonneeSaisieParametrage.FirstOrDefault(df => GuidHelper.IsEqual(df.Id, parametrage.Id)) == null) {
							    donneeDef.ListeDonneeSaisieParametrage.Add(parametrage);
						    }
					    }
				    }
			    }
			}

			//Les paramétrages modifiés dans le modèle pour chaque donnée définition. 
			if(listeParametrageModifie != null) {
			    foreach(var kvp in listeParametrageModifie) {
				    DonneeDefinition donneeDef = CurrentEntities.FirstOrDefault(dd => GuidHelper.IsEqual(dd.Id, kvp.Key)) ;
				    if(donneeDef != null && !donneeDef.EstCalculee) {
					    foreach (DonneeSaisieParametrage parametrage in kvp.Value) {
						    DonneeSaisieParametrage parametrageEnregistre = donneeDef.ListeDonneeSaisieParametrage.FirstOrDefault(df => GuidHelper.IsEqual(df.Id, parametrage.Id));
						    if(parametrageEnregistre != null) {
							    parametrageEnregistre.DateDebutApplication = parametrage.DateDebutApplication ;
							    parametrageEnregistre.DonneeFormuleInitialisation = parametrage.DonneeFormuleInitialisation ;
							    parametrageEnregistre.ControleSaisie = parametrage.ControleSaisie ;
							    parametrageEnregistre.DonneeFormuleReprise = parametrage.DonneeFormuleReprise ;
							    parametrageEnregistre.LoginUtilisateur = parametrage.LoginUtilisateur ;
							    parametrageEnregistre.DateModification = parametrage.DateModification ;
						    }
					    }
				    }
			    }
			}

			//Les paramétrages supprimés dans le modèle pour chaque donnée définition. 
			if(listeParametrageSupprime != null)
			{
			    foreach(var kvp in listeParametrageSupprime)
			    {
				    DonneeDefinition donneeDef = CurrentEntities.FirstOrDefault(dd => GuidHelper.IsEqual(dd.Id, kvp.Key)) ;
				    if(donneeDef != null && !donneeDef.EstCalculee) {
					    foreach (DonneeSaisieParametrage parametrage in kvp.Value) {
						    DonneeSaisieParametrage parametrageEnregistre = donneeDef.ListeDonneeSaisieParametrage.FirstOrDefault(df => GuidHelper.IsEqual(df.Id, parametrage.Id));
						    if(parametrageEnregistre != null) {
							    donneeDef.ListeDonneeSaisieParametrage.Remove (parametrageEnregistre); 
						    }
					    }
				    }
			    }
			}
	    }
		//end public void RetourParametrageDonneeSaisie

		private void EstDecomposeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DonneeDefinition, DonneeDefinitionView, bool?> e)
		{
		    // The test applies only when the definition was not decomposable before; every formula
		    // is tested and a non-decomposable one brings a warning.
		    if(e.EntityView.UpdatingEntity.EstDecomposable==false) {
		   		// Si la donnée était 'Non décomposable' vérifie qu'on peut la passer en 'décomposable'
		   		// Le programme ne permet pas de passer est décomposé à true si la donnée contient une formule directe
			    List<DonneeCalculeeParametrage> parametrages = e.EntityView.UpdatingEntity.ListeDonneeCalculeeParametrage ;
			    if (parametrages.Count > 0)
			    {
				    foreach (DonneeCalculeeParametrage parametrage in parametrages)
				    {
					// A formula not yet compiled but with business text is compiled first; an
					// empty text with no compiled form is not tested.
					if (parametrage.DonneeFormule.ExpressionCompilee == null && !String.Equals(parametrage.DonneeFormule.ExpressionMetier, String.Empty))
					{
						//compiler la formule
						BusinessResult<ResultatCompilation> resultat = ServiceProviderHelper<IParseurService>.Instance.CompilerFormule(new DonneeFormule { ExpressionMetier = parametrage.DonneeFormule.ExpressionMetier}, 
																	  null , 
																	  false, 
																	  null,
																	  null, 
																	  ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, 
																	  ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, 
																	  null,
																	  true,
																	  false) ;



						// When compilation fails or gives no tree, the setting is not tested.
						if (CheckBusinessResult(resultat) && resultat.Value.ExpressionCompilee != null)
						    {
							    TesterFormuleDecomposable(resultat.Value.ExpressionCompilee);
						    }
					}
					else if (parametrage.DonneeFormule.ExpressionCompilee != null)
					{
							TesterFormuleDecomposable(parametrage.DonneeFormule.ExpressionCompilee);
					}
				}				
			}
		}
	}

		private void TesterFormuleDecomposable(Noeud expressionCompilee)
		{
			    // The result is a warning only and does not cancel the change.
			    if (expressionCompilee.EstDecomposable == false)
			    {
                    DialogBox.Warning(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.FormuleNonDetaillable"), MessageBoxButton.OK);
			    }
		}
    }

}
