/*
 * Describes the seven-column parameter row and how it is read by key. belravel_TB_PARAMETROItem
 * holds a dictionary of typed field objects built by the static CreateItemFields.
 * belravel_TB_PARAMETRODataProvider reuses that same method both for its full item and for a
 * key-only subset used in filter expressions. The key is the single column PAR_CAT_TRANSF, which
 * GetUniqueKeyFields, CreateUniqueParameter and CreateParameters all name alike.
 */
namespace PROJETO.DataProviders
{
#pragma warning disable 1591
	
	public class belravel_TB_PARAMETROItem : GeneralDataProviderItem
	{
	    private string DataBaseName;
	
	    private COMPONENTS.Data.DataAccessObject _Dao;
	    public COMPONENTS.Data.DataAccessObject Dao
	    {
			get
	        {
	            // Resolved from DataBaseName on first access and kept for the item's lifetime;
	            // there is no setter.
	            if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
	            return _Dao;
			}
	    }
	
	    /// <summary>
	    /// The one-argument form takes every field; passing any names switches to subset mode.
	    /// </summary>
	    public belravel_TB_PARAMETROItem(string DataBaseName) : this(DataBaseName, true) { }
	
	    public belravel_TB_PARAMETROItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }
	
	    private belravel_TB_PARAMETROItem(string DataBaseName, bool AllFields, params string[] FieldNames)
	    {
			this.DataBaseName = DataBaseName;
	        this.Fields = CreateItemFields(AllFields, FieldNames);
	    }
	
		public static System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> Fields = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();

			if ((AllFields) || (Contains(FieldNames, "PAR_CAT_TRANSF"))) Fields.Add("PAR_CAT_TRANSF", new COMPONENTS.Data.LongField("PAR_CAT_TRANSF", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "CC_SAIDA_CONTRIBUICAOMM"))) Fields.Add("CC_SAIDA_CONTRIBUICAOMM", new COMPONENTS.Data.LongField("CC_SAIDA_CONTRIBUICAOMM", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "PAR_CENTROCUSTO"))) Fields.Add("PAR_CENTROCUSTO", new COMPONENTS.Data.LongField("PAR_CENTROCUSTO", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "PERC_REPASSE_AM"))) Fields.Add("PERC_REPASSE_AM", new COMPONENTS.Data.DecimalField("PERC_REPASSE_AM", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "PERC_REPASSE_NACIONAL"))) Fields.Add("PERC_REPASSE_NACIONAL", new COMPONENTS.Data.DecimalField("PERC_REPASSE_NACIONAL", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "CAT_MISSOES_AM"))) Fields.Add("CAT_MISSOES_AM", new COMPONENTS.Data.LongField("CAT_MISSOES_AM", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "CAT_MISSOES_NACIONAL"))) Fields.Add("CAT_MISSOES_NACIONAL", new COMPONENTS.Data.LongField("CAT_MISSOES_NACIONAL", "", null, true));

			// In subset mode the dictionary is rebuilt in the caller's order.
			// CreateItemFields(false, "PERC_REPASSE_AM", "PAR_CAT_TRANSF") first adds
			// PAR_CAT_TRANSF then PERC_REPASSE_AM, and the loop reinserts them as PERC_REPASSE_AM,
			// PAR_CAT_TRANSF. A name that none of the seven checks added makes the Fields lookup
			// throw KeyNotFoundException, and a repeated name makes Add throw ArgumentException.
			if (!AllFields)
			{
				System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> FieldsBase = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
				foreach (string FieldName in FieldNames) FieldsBase.Add(FieldName, Fields[FieldName]);
				Fields = FieldsBase;
			}

			return Fields;
		}

	    public override void Validate(GeneralDataProvider provider)
	    {
	    }
	}

	public class belravel_TB_PARAMETRODataProvider  : GeneralDataProvider
	{
	    public COMPONENTS.Data.FieldBase this[string ColumnName] { get { return Item[ColumnName]; } }

	    public override System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields()
	    {
			return belravel_TB_PARAMETROItem.CreateItemFields(true);
	    }

	    public belravel_TB_PARAMETRODataProvider(
	        IGeneralDataProvider BasePage,
	        string TableName,
	        string DataBaseName,
	        string IndexName,
	        string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
	    {		
	    }

		public override void CreateUniqueParameter()
	    {
	        Parameters.Clear(); 
	        // Only PK_TB_PARAMETRO produces a parameter; any other IndexName leaves Parameters
	        // empty.
	        switch (IndexName)
	        {
					 
				case "PK_TB_PARAMETRO" :  CreateParameter("PAR_CAT_TRANSF");
					break;
			}
		}

		public override void CreateParameters()
	    {
	        Parameters.Clear(); 
	        switch (IndexName)
	        {

				case "PK_TB_PARAMETRO" :  CreateParameter("PAR_CAT_TRANSF");
					break;
				default:
					break;
			}

			// Runs after the key parameter is created, so the base sees the cleared and refilled
			// collection.
			base.CreateParameters();
		}

		public override string ProviderFilterExpression()
		{
			// Yields a one-field dictionary holding only PAR_CAT_TRANSF, so the filter is built
			// from the key alone.
			return GetFilterExpression(belravel_TB_PARAMETROItem.CreateItemFields(false, GetUniqueKeyFields()));
		}

		public override string[] GetUniqueKeyFields()
		{
			return new string[] { "PAR_CAT_TRANSF", };
		}
	}

	#pragma warning restore 1591
}
