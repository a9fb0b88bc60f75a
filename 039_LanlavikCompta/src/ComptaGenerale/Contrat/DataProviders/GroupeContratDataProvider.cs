/*
 * Gives GroupeDataProviderCommon the list of contract-origin groups (EnumGroupeOrigine.Contrat)
 * for the dossier, loaded through IGroupeService.
 */
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Common.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Common.Liste;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders
{
    /// <summary>Data provider of entity GroupeContrat.</summary>
	public class GroupeContratDataProvider : GroupeDataProviderCommon<GroupeContratDataProvider>
	{
        /// <summary>
        /// The dossier id is read from the default UI context at load time, so the list matches
        /// whichever dossier is current when loading runs.
        /// </summary>
        protected override IEnumerable<GroupePourListe> LoadValues(out BusinessResult businessResult)
        {
            return ServiceProviderHelper<IGroupeService>.Instance.ChargerListe(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, EnumGroupeOrigine.Contrat, out businessResult);
        }
	}
} 
