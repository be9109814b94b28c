using System.Data.SqlClient;
using System.Collections.Generic;
using COMPONENTS.Data;
using COMPONENTS;
using System.Data.Common;

namespace PROJETO.DataProviders
{
    /// <summary>Provides a strong-named instance of <see cref="belravel_VV_MESES_USADOSItem" />, allowing the retrieval and
    /// modification of records from the VV_MESES_USADOS table</summary>
    public class belravel_VV_MESES_USADOSDataProvider : GeneralDataProvider
    {

        /// <summary>Gets the column instance in the current row corresponding to the passed in column name</summary>
        public COMPONENTS.Data.FieldBase this[string ColumnName]
        {
          get
          {
                return Item[ColumnName];
          }
        }
        /// <summary>Gets an ItemFields Dictionary with an instance of all ItemFields of the VV_MESES_USADOS table</summary>
        public override System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields()
        {
            return belravel_VV_MESES_USADOSItem.CreateItemFields(true);
        }
        /// <summary>Constructor for belravel_VV_MESES_USADOSDataProvider</summary>
        public belravel_VV_MESES_USADOSDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName,  DataBaseName, IndexName, Name, "", false)
        {
        }
        /// <summary>Returns all the filter of all fields as a string</summary>
        public override string ProviderFilterExpression()
        {
            return GetFilterExpression(belravel_VV_MESES_USADOSItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
        }
        /// <summary>Returns an array of strings with all the Unique Key Fields</summary>
        public override string[] GetUniqueKeyFields()
        {
            return null;
        }
    }
}
