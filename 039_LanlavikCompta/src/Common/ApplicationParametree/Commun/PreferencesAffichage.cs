/*
 * Root of the display preferences. It gives each thread its own default instance and lazily
 * creates four child sections: delivery, grid, tree and data entry. Each child is built with this
 * object as its owner and cached, so repeated reads return the same section for a given instance.
 */
using System;
using System.Configuration;
using Lanlavik.Configuration;
using Lanlavik.Progiciel.Configuration;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	[global::System.Configuration.SettingsGroupNameAttribute("Default")]
	public class PreferencesAffichage : ParameterSectionBase
	{

		/// <summary>
		/// ThreadStatic gives every thread its own copy of this field, so each thread that reads
		/// Default builds and keeps a separate instance.
		/// </summary>
		[global::System.ThreadStaticAttribute()]
		private static PreferencesAffichage defaultInstance;

		private LivraisonVersionSection _livraisonVersion;

		private ParametrageGrilleSection _parametrageGrille;

		private ParametrageArbreSection _parametrageArbre;

		private EntreeDonneesParametreesSection _entreeDonneesParametrees;


		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public static PreferencesAffichage Default
		{
			get
			{
				if ((defaultInstance == null))
				{
					// SettingsBase.Synchronized returns a SettingsBase, hence the cast back to the
					// concrete type.
					defaultInstance = ((PreferencesAffichage)(System.Configuration.SettingsBase.Synchronized(new PreferencesAffichage())));
				}
				return defaultInstance;
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public LivraisonVersionSection LivraisonVersion
		{
			get
			{
				if ((_livraisonVersion == null))
				{
					// Passing this makes the new section's owner this preferences object. Its
					// group name "Default.LivraisonVersion" sits under this class's "Default"
					// group.
					_livraisonVersion = new LivraisonVersionSection(this);
				}
				return _livraisonVersion;
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public ParametrageGrilleSection ParametrageGrille
		{
			get
			{
				if ((_parametrageGrille == null))
				{
					// Created once per preferences instance and cached, like the other sections.
					_parametrageGrille = new ParametrageGrilleSection(this);
				}
				return _parametrageGrille;
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public ParametrageArbreSection ParametrageArbre
		{
			get
			{
				if ((_parametrageArbre == null))
				{
					// Same owner-passing and caching pattern as the sections above.
					_parametrageArbre = new ParametrageArbreSection(this);
				}
				return _parametrageArbre;
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
		public EntreeDonneesParametreesSection EntreeDonneesParametrees
		{
			get
			{
				if ((_entreeDonneesParametrees == null))
				{
					// The section is owned by this instance. Reading this property on two
					// different preferences objects gives two distinct sections.
					_entreeDonneesParametrees = new EntreeDonneesParametreesSection(this);
				}
				return _entreeDonneesParametrees;
			}
		}

		/// <summary>
		/// This public constructor lets code build a separate instance besides the per-thread one
		/// returned by Default.
		/// </summary>
		public PreferencesAffichage()
		{
		}
	}
}
