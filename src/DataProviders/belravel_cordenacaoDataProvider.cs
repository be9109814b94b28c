/*
 * Data provider for cordenacao rows keyed by Coordenacao and Distrito. Both parameter builders
 * create those two parameters, only for index PK_cordenacao, and the filter expression uses the
 * same two key fields.
 */
using System.Collections.Generic;
using COMPONENTS.Data;
using PROJETO;
using PROJETO.DataPages;
using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
	public class belravel_cordenacaoDataProvider : GeneralDataProvider
	{

		/// <summary>
		/// Reads a field of the current Item, so an item must already be loaded.
		/// </summary>
		public COMPONENTS.Data.FieldBase this[string ColumnName]
		{
			get
			{
				return this.Item[ColumnName];
			}
		}
		
		public override Dictionary<string, FieldBase> CreateItemFields()
		{
			return belravel_cordenacaoItem.CreateItemFields(true, new string[0]);
		}
	
		public belravel_cordenacaoDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name):base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{
		}
		
		public override void CreateUniqueParameter()
		{
			this.Parameters.Clear();
			// Any other index name leaves Parameters empty.
			switch(this.IndexName)
			{
				case "PK_cordenacao":
					this.CreateParameter(new string[] {"Coordenacao"});
					this.CreateParameter(new string[] {"Distrito"});
					break;
			}
		}
		
		public override void CreateParameters()
		{
			this.Parameters.Clear();
			switch(this.IndexName)
			{
				case "PK_cordenacao":
					this.CreateParameter(new string[] {"Coordenacao"});
					this.CreateParameter(new string[] {"Distrito"});
					break;
			}
			// The base step runs after the key parameters are added.
			base.CreateParameters();
		}

		public override string ProviderFilterExpression()
		{
			return GetFilterExpression(belravel_cordenacaoItem.CreateItemFields(false, GetUniqueKeyFields()));
		}

		public override string[] GetUniqueKeyFields()
		{
			return new string[] {"Coordenacao", "Distrito"};
		}
	}
}
