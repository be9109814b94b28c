/*
 * Data provider for TB_CENTRO_CUSTO keyed by CC_ID. Parameter building, the unique key list and
 * the filter expression all use that single column.
 */
using System;
using COMPONENTS.Data;
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
	public class galvorix_TB_CENTRO_CUSTODataProvider : GeneralDataProvider
	{
		public FieldBase this[string ColumnName]
		{
			get
			{
				return Item[ColumnName];
			}
		}

		public override Dictionary<String, FieldBase> CreateItemFields()
		{
			return galvorix_TB_CENTRO_CUSTOItem.CreateItemFields(true);
		}

		public galvorix_TB_CENTRO_CUSTODataProvider(IGeneralDataProvider BasePage, String TableName, String DataBaseName, String IndexName, String Name)
			: base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{ }

		public override void CreateUniqueParameter()
		{
			Parameters.Clear();
			// Only the PK_TB_CENTRO_CUSTO index yields a CC_ID parameter; any other IndexName
			// leaves Parameters empty.
			switch (IndexName)
			{
				case "PK_TB_CENTRO_CUSTO":
					CreateParameter(new String[]{"CC_ID"});
					break;
			} 
		} 

		public override void CreateParameters()
		{
			Parameters.Clear();
			switch (IndexName)
			{
				case "PK_TB_CENTRO_CUSTO":
					CreateParameter(new String[]{"CC_ID"});
					break;
			} 
			// Local parameters are cleared and added before the base implementation runs.
			base.CreateParameters();
		} 

		public override string ProviderFilterExpression()
		{
			// The filter field set is built from CC_ID alone, since GetUniqueKeyFields lists only
			// that column.
			return GetFilterExpression(galvorix_TB_CENTRO_CUSTOItem.CreateItemFields(false, GetUniqueKeyFields()));
		} 

		public override String[] GetUniqueKeyFields()
		{
			return new String[]{"CC_ID"};
		}
	}
}
