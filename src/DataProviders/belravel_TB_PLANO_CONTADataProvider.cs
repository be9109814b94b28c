/*
 * Reads TB_PLANO_CONTA through its item type. "codigo" is the single key column, and it becomes
 * the only parameter when the index is PK_TB_PLANO_CONTA.
 */
using System.Collections.Generic;



using COMPONENTS.Data;
using COMPONENTS;
using PROJETO;

using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
	public class belravel_TB_PLANO_CONTADataProvider : GeneralDataProvider
	{
		/// <summary>
		/// Casts the current Item's column to FieldBase, so an Item without that column fails at
		/// the lookup.
		/// </summary>
		public FieldBase this[string ColumnName]
		{
			get
			{
				return (FieldBase)Item[ColumnName];
				
			}
		}
		
		public override Dictionary<string, FieldBase> CreateItemFields()
		{
			return belravel_TB_PLANO_CONTAItem.CreateItemFields(true);
		}

		public belravel_TB_PLANO_CONTADataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{		
		}

		/// <summary>
		/// Only the PK_TB_PLANO_CONTA index produces a parameter; any other index name leaves
		/// Parameters empty.
		/// </summary>
		public override void CreateUniqueParameter()
		{
	Parameters.Clear();
		
		switch (this.IndexName)
		{
		case "PK_TB_PLANO_CONTA":
CreateParameter(new string[]{"codigo"});
			break;
		}
		}
		/// <summary>
		/// Same key parameter as CreateUniqueParameter, followed by the base class's own parameter
		/// setup.
		/// </summary>
		public override void CreateParameters()
		{
Parameters.Clear();

		switch (this.IndexName)
		{
		case "PK_TB_PLANO_CONTA":
CreateParameter(new string[]{"codigo"});
			break;
		}
		base.CreateParameters();
	}
	/// <summary>
	/// Builds the filter from a field set limited to the unique key columns.
	/// </summary>
	public override string ProviderFilterExpression()
		{
			return GetFilterExpression(belravel_TB_PLANO_CONTAItem.CreateItemFields(false, GetUniqueKeyFields()));
		}
		
		public override string[] GetUniqueKeyFields()
		{
			return new string[]{"codigo"};   
		}
	}
}
