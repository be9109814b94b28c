/*
 * Serves as the data provider for eventosGeral rows, identified by id. CreateItemFields returns
 * every column. With index name PK_eventosGeral, both parameter methods register id as the only
 * parameter, and CreateParameters then calls the base class. ProviderFilterExpression filters on a
 * field set cut down to id.
 */
using System.Collections.Generic;
using COMPONENTS.Data;
using System.Web.UI.WebControls;

namespace PROJETO.DataProviders
{
  public class galvorix_eventosGeralDataProvider : GeneralDataProvider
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
      return galvorix_eventosGeralItem.CreateItemFields(true);
    }

    public galvorix_eventosGeralDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : 
      base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
    {
    }
    
    public override void CreateUniqueParameter()
    {
      this.Parameters.Clear();
      switch (this.IndexName)
      {
        case "PK_eventosGeral":
          this.CreateParameter("id");
          break;

      }
    }
    public override void CreateParameters()
    {
      this.Parameters.Clear();
      switch (this.IndexName)
      {

        // Primary key - [EQUAL]
        case "PK_eventosGeral": this.CreateParameter("id"); break;
                                        

      }
      base.CreateParameters();
    }
    public override string ProviderFilterExpression()
    {
      return GetFilterExpression(galvorix_eventosGeralItem.CreateItemFields(false, GetUniqueKeyFields()));
    }

    public override string[] GetUniqueKeyFields()
    {
      return new string[] { "id" };
    }


  }

}
