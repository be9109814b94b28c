/*
 * Maps the transfer table row, sixteen columns keyed by TF_ID, to typed field objects and
 * parameters. belravel_TB_TRANSFERENCIAItem builds its field dictionary through the static
 * CreateItemFields. The data provider also calls that method, both for its full item and for the
 * key-only set behind ProviderFilterExpression. CreateUniqueParameter and CreateParameters bind
 * TF_ID only when IndexName is PK_TB_TRANSFERENCIA.
 */
namespace PROJETO.DataProviders
{
#pragma warning disable 1591
	
	public class belravel_TB_TRANSFERENCIAItem : GeneralDataProviderItem
	{
	    private string DataBaseName;
	
	    private COMPONENTS.Data.DataAccessObject _Dao;
	    public COMPONENTS.Data.DataAccessObject Dao
	    {
			get
	        {
	            // Looked up from DataBaseName only on first read; later reads return the cached
	            // object.
	            if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
	            return _Dao;
			}
	    }
	
	    /// <summary>
	    /// Delegates with AllFields true and no names, so every column is built.
	    /// </summary>
	    public belravel_TB_TRANSFERENCIAItem(string DataBaseName) : this(DataBaseName, true) { }
	
	    /// <summary>
	    /// Any names given here select subset mode; the rebuild looks each name up with the
	    /// dictionary's default, case-sensitive comparer, so case must agree with the column keys.
	    /// </summary>
	    public belravel_TB_TRANSFERENCIAItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }
	
	    private belravel_TB_TRANSFERENCIAItem(string DataBaseName, bool AllFields, params string[] FieldNames)
	    {
			this.DataBaseName = DataBaseName;
	        this.Fields = CreateItemFields(AllFields, FieldNames);
	    }
	
		public static System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> Fields = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();

			// TF_ID is added unconditionally, unlike the other columns, so every first pass holds
			// it and the subset rebuild can find it whenever it is requested. Its last constructor
			// argument is false, where the other columns pass true.
			Fields.Add("TF_ID", new COMPONENTS.Data.LongField("TF_ID", "", null, false));
			if ((AllFields) || (Contains(FieldNames, "TF_DESCRICAO"))) Fields.Add("TF_DESCRICAO", new COMPONENTS.Data.TextField("TF_DESCRICAO", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "TF_DATA"))) Fields.Add("TF_DATA", new COMPONENTS.Data.DateField("TF_DATA", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "TF_CT_ORIGEM"))) Fields.Add("TF_CT_ORIGEM", new COMPONENTS.Data.LongField("TF_CT_ORIGEM", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "TF_CT_DESTINO"))) Fields.Add("TF_CT_DESTINO", new COMPONENTS.Data.LongField("TF_CT_DESTINO", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "TF_VALOR"))) Fields.Add("TF_VALOR", new COMPONENTS.Data.DecimalField("TF_VALOR", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "TF_DATA_HORA_INCLUSAO"))) Fields.Add("TF_DATA_HORA_INCLUSAO", new COMPONENTS.Data.DateField("TF_DATA_HORA_INCLUSAO", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "CAT_ID"))) Fields.Add("CAT_ID", new COMPONENTS.Data.LongField("CAT_ID", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "mesReferencia"))) Fields.Add("mesReferencia", new COMPONENTS.Data.LongField("mesReferencia", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "anoReferencia"))) Fields.Add("anoReferencia", new COMPONENTS.Data.LongField("anoReferencia", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "CriadoPor"))) Fields.Add("CriadoPor", new COMPONENTS.Data.TextField("CriadoPor", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "AtualizadoEm"))) Fields.Add("AtualizadoEm", new COMPONENTS.Data.DateField("AtualizadoEm", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "AtualizadoPor"))) Fields.Add("AtualizadoPor", new COMPONENTS.Data.TextField("AtualizadoPor", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "GC_ID"))) Fields.Add("GC_ID", new COMPONENTS.Data.LongField("GC_ID", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "TF_CC_ORIGEM"))) Fields.Add("TF_CC_ORIGEM", new COMPONENTS.Data.LongField("TF_CC_ORIGEM", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "TF_CC_DESTINO"))) Fields.Add("TF_CC_DESTINO", new COMPONENTS.Data.LongField("TF_CC_DESTINO", "", null, true));

			// The rebuild keeps only the requested names, in request order: asking for
			// ("TF_VALOR", "TF_ID") returns TF_VALOR then TF_ID, and TF_ID is dropped if not
			// listed. An unknown name throws KeyNotFoundException at Fields[FieldName], and a
			// duplicate throws ArgumentException at Add.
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

	public class belravel_TB_TRANSFERENCIADataProvider  : GeneralDataProvider
	{
	    /// <summary>
	    /// Shortcut to the field of that column name in the provider's current Item.
	    /// </summary>
	    public COMPONENTS.Data.FieldBase this[string ColumnName] { get { return Item[ColumnName]; } }

	    public override System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields()
	    {
			return belravel_TB_TRANSFERENCIAItem.CreateItemFields(true);
	    }

	    public belravel_TB_TRANSFERENCIADataProvider(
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
	        // Parameters is cleared first, so repeated calls do not accumulate; an IndexName other
	        // than PK_TB_TRANSFERENCIA leaves it empty.
	        switch (IndexName)
	        {
					 
				case "PK_TB_TRANSFERENCIA" :  CreateParameter("TF_ID");
					break;
			}
		}

		public override void CreateParameters()
	    {
	        Parameters.Clear(); 
	        switch (IndexName)
	        {

				case "PK_TB_TRANSFERENCIA" :  CreateParameter("TF_ID");
					break;
				default:
					break;
			}

			// Called last, after TF_ID has been bound for the primary key index.
			base.CreateParameters();
		}

		public override string ProviderFilterExpression()
		{
			// GetUniqueKeyFields supplies TF_ID, so the filter rests on that single field.
			return GetFilterExpression(belravel_TB_TRANSFERENCIAItem.CreateItemFields(false, GetUniqueKeyFields()));
		}

		public override string[] GetUniqueKeyFields()
		{
			return new string[] { "TF_ID", };
		}
	}

	#pragma warning restore 1591
}
