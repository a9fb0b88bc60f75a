using System;
using System.IO;
using Lanlavik.Data;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    public class DynamicLookupBrameRioEtalonDataProvider : DynamicLookupBrameRioDataProvider
    {
        #region Méthodes

        /// <summary>
        /// Reads the provider from the handle stored in the parameters. If the provider is missing,
        /// or loading fails after the violations are shown, an empty stream is returned instead of
        /// null.
        /// </summary>
        public override Stream LoadStream(String listId, DynamicEntity param)
        {
            FournisseurValeursBase fournisseur = GetObject<FournisseurValeursBase>(param.GetValue<Int64>(ParamIntPtrFournisseur));

            if (fournisseur != null)
            {
                BusinessResult<MemoryStream> result = ChargerInformationsTypeInstance(listId, param.GetValue<Nullable<Guid>>(ParamClasseParentId), fournisseur);

                if (!result.IsSuccess)
                {
                    UIBusinessResultHelper.ShowViolations(result, false);
                }
                else
                {
                    return result.Value;
                }
            }

            return new MemoryStream();
        }

        public override Stream CreateParamsStream(String listId)
        {
            // One parameter row, with the list id filled in and the module, provider and parent
            // class left null until the caller sets them.
            ColumnDescriptionCollection columns = new ColumnDescriptionCollection("Param_" + listId);
            columns.Add(new ColumnDescription(ParamListId, ColumnType.String));
            columns.Add(new ValueColumnDescription(ParamIntPtrModule, ColumnType.LongInt, true));
            columns.Add(new ValueColumnDescription(ParamIntPtrFournisseur, ColumnType.LongInt, true));
            columns.Add(new ValueColumnDescription(ParamClasseParentId, ColumnType.Guid, true));

            MemoryStream stream = new MemoryStream();
            DataContainer paramsContainer = new DataContainer(stream, columns);

            paramsContainer.Append();

            paramsContainer[ParamListId] = listId;
            paramsContainer[ParamIntPtrModule] = null;
            paramsContainer[ParamIntPtrFournisseur] = null;
            paramsContainer[ParamClasseParentId] = null;

            paramsContainer.Post();

            // The stream is rewound so readers start at the posted row rather than at the end of
            // the stream.
            if (stream.CanSeek)
            {
                stream.Seek(0, SeekOrigin.Begin);
            }

            return stream;
        }
        #endregion

        #region Constantes
        public static readonly String ParamIntPtrFournisseur = "IntPtrFournisseur";
        #endregion
    }
}
