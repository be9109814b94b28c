/*
 * Serves as the data provider for TB_LANCAMENTO rows, identified by LANC_ID. CreateItemFields
 * returns the full field set from belravel_TB_LANCAMENTOItem. With index name PK_TB_LANCAMENTO,
 * both parameter methods register LANC_ID as the only parameter; any other index name leaves
 * Parameters empty. ProviderFilterExpression builds its filter from a field set cut down to the
 * unique key fields.
 */
using System.Collections.Generic;
using COMPONENTS.Data;
using System.Web.UI.WebControls;

namespace PROJETO.DataProviders
{
  public class belravel_TB_LANCAMENTODataProvider : GeneralDataProvider
  {
        public FieldBase this[string ColumnName]
    {
      get
      {
        return base.Item[ColumnName];
      }
    }
    public override Dictionary<string, FieldBase> CreateItemFields()
    {
      return belravel_TB_LANCAMENTOItem.CreateItemFields(true);
    }

    public belravel_TB_LANCAMENTODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : 
      base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
    {
    }
    
    public override void CreateUniqueParameter()
    {
      this.Parameters.Clear();
      switch (this.IndexName)
      {
        case "PK_TB_LANCAMENTO":
          this.CreateParameter("LANC_ID");
          break;

      }
    }
    public override void CreateParameters()
    {
      this.Parameters.Clear();
      switch (this.IndexName)
      {

        // Primary key - [EQUAL]
        case "PK_TB_LANCAMENTO": this.CreateParameter("LANC_ID"); break;
                                        

      }
      // Unlike CreateUniqueParameter, this method calls the base class after adding the key
      // parameter.
      base.CreateParameters();
    }
    public override string ProviderFilterExpression()
    {
      return GetFilterExpression(belravel_TB_LANCAMENTOItem.CreateItemFields(false, GetUniqueKeyFields()));
    }

    public override string[] GetUniqueKeyFields()
    {
      return new string[] { "LANC_ID" };
    }


  }

}
