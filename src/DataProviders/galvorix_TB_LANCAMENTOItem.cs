/*
 * Describes the TB_LANCAMENTO table for the data layer. The item class builds a dictionary of
 * typed field objects, either for every column or for a chosen subset. The data provider uses that
 * same factory for its full field set and for its key filter. LANC_ID is the only unique key, and
 * its parameter is created only when the provider's index is PK_TB_LANCAMENTO. The item's DAO is
 * built lazily from the database name on first use.
 */
using System;
using System.Web;
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
  public class galvorix_TB_LANCAMENTOItem: GeneralDataProviderItem
  {
    private String DataBaseName;
    COMPONENTS.Data.DataAccessObject _Dao;
    /// <summary>
    /// Created on first access through Utility.GetDAO for this item's database name, then reused
    /// for the rest of the item's lifetime.
    /// </summary>
    public DataAccessObject Dao
    {
      get
      {
        if (_Dao == null) _Dao = Utility.GetDAO(this.DataBaseName);
        return _Dao;
      }
    }
    /// <summary>
    /// The one-argument form builds every column. A call with just a name picks this overload over
    /// the params one, so new galvorix_TB_LANCAMENTOItem(db) always gets the full field set.
    /// </summary>
    public galvorix_TB_LANCAMENTOItem(String DataBaseName): 
        this(DataBaseName, true)
    {
    }
    /// <summary>
    /// Builds only the listed columns, in the order given; an unknown or repeated name throws
    /// inside CreateItemFields.
    /// </summary>
    public galvorix_TB_LANCAMENTOItem(String DataBaseName, params String[] FieldNames): 
        this(DataBaseName, false, FieldNames)
    {
    }
    galvorix_TB_LANCAMENTOItem(String DataBaseName, Boolean AllFields, params String[] FieldNames)
    {
      this.DataBaseName = DataBaseName;
      this.Fields = CreateItemFields(AllFields, FieldNames);
    }
    /// <summary>
    /// Every column is first built in the order listed here, with LANC_ID added unconditionally.
    /// When AllFields is false, a second dictionary is filled by walking FieldNames. That keeps the
    /// caller's order and drops LANC_ID unless it was named. For example, FieldNames {LANC_VALOR,
    /// LANC_ID} yields LANC_VALOR and then LANC_ID.
    /// </summary>
    public static System.Collections.Generic.Dictionary<String, FieldBase> CreateItemFields(Boolean AllFields, params String[] FieldNames)
    {
      System.Collections.Generic.Dictionary<String, FieldBase> ItemFields = new System.Collections.Generic.Dictionary<String, FieldBase>();
      ItemFields.Add("LANC_ID", new COMPONENTS.Data.LongField("LANC_ID", "", null, false));
      if (AllFields || Contains(FieldNames, "LANC_DESCRICAO")) ItemFields.Add("LANC_DESCRICAO", new COMPONENTS.Data.TextField("LANC_DESCRICAO", "", null, true));
      if (AllFields || Contains(FieldNames, "LANC_DATA")) ItemFields.Add("LANC_DATA", new COMPONENTS.Data.DateField("LANC_DATA", "", null, true));
      if (AllFields || Contains(FieldNames, "LANC_TIPO")) ItemFields.Add("LANC_TIPO", new COMPONENTS.Data.TextField("LANC_TIPO", "", null, true));
      if (AllFields || Contains(FieldNames, "LANC_VALOR")) ItemFields.Add("LANC_VALOR", new COMPONENTS.Data.DecimalField("LANC_VALOR", "", null, true));
      if (AllFields || Contains(FieldNames, "LANC_PAGO")) ItemFields.Add("LANC_PAGO", new COMPONENTS.Data.BooleanField("LANC_PAGO", "", null, true));
      if (AllFields || Contains(FieldNames, "LANC_DATA_HORA_INCLUSAO")) ItemFields.Add("LANC_DATA_HORA_INCLUSAO", new COMPONENTS.Data.DateField("LANC_DATA_HORA_INCLUSAO", "", null, true));
      if (AllFields || Contains(FieldNames, "COR_ID")) ItemFields.Add("COR_ID", new COMPONENTS.Data.LongField("COR_ID", "", null, true));
      if (AllFields || Contains(FieldNames, "CAT_ID")) ItemFields.Add("CAT_ID", new COMPONENTS.Data.LongField("CAT_ID", "", null, true));
      if (AllFields || Contains(FieldNames, "CT_ID")) ItemFields.Add("CT_ID", new COMPONENTS.Data.LongField("CT_ID", "", null, true));
      if (AllFields || Contains(FieldNames, "CC_ID")) ItemFields.Add("CC_ID", new COMPONENTS.Data.LongField("CC_ID", "", null, true));
      if (AllFields || Contains(FieldNames, "nota_recibo")) ItemFields.Add("nota_recibo", new COMPONENTS.Data.TextField("nota_recibo", "", null, true));
      if (AllFields || Contains(FieldNames, "id_membro")) ItemFields.Add("id_membro", new COMPONENTS.Data.LongField("id_membro", "", null, true));
      if (AllFields || Contains(FieldNames, "tipo_ofertante")) ItemFields.Add("tipo_ofertante", new COMPONENTS.Data.BooleanField("tipo_ofertante", "", null, true));
      if (AllFields || Contains(FieldNames, "plano_conta")) ItemFields.Add("plano_conta", new COMPONENTS.Data.TextField("plano_conta", "", null, true));
      if (AllFields || Contains(FieldNames, "forma_pagamento")) ItemFields.Add("forma_pagamento", new COMPONENTS.Data.TextField("forma_pagamento", "", null, true));
      if (AllFields || Contains(FieldNames, "CAT_NOME")) ItemFields.Add("CAT_NOME", new COMPONENTS.Data.TextField("CAT_NOME", "", null, true));
      if (AllFields || Contains(FieldNames, "mesReferencia")) ItemFields.Add("mesReferencia", new COMPONENTS.Data.LongField("mesReferencia", "", null, true));
      if (AllFields || Contains(FieldNames, "anoReferencia")) ItemFields.Add("anoReferencia", new COMPONENTS.Data.LongField("anoReferencia", "", null, true));
      if (AllFields || Contains(FieldNames, "GC_ID")) ItemFields.Add("GC_ID", new COMPONENTS.Data.LongField("GC_ID", "", null, true));
      if (AllFields || Contains(FieldNames, "CriadoPor")) ItemFields.Add("CriadoPor", new COMPONENTS.Data.TextField("CriadoPor", "", null, true));
      if (AllFields || Contains(FieldNames, "AtualizadoEm")) ItemFields.Add("AtualizadoEm", new COMPONENTS.Data.DateField("AtualizadoEm", "", null, true));
      if (AllFields || Contains(FieldNames, "AtualizadoPor")) ItemFields.Add("AtualizadoPor", new COMPONENTS.Data.TextField("AtualizadoPor", "", null, true));
      if (AllFields || Contains(FieldNames, "anexo2")) ItemFields.Add("anexo2", new COMPONENTS.Data.TextField("anexo2", "", null, true));
      if (AllFields || Contains(FieldNames, "anexo3")) ItemFields.Add("anexo3", new COMPONENTS.Data.TextField("anexo3", "", null, true));
      if (AllFields || Contains(FieldNames, "idLancamentoMissao")) ItemFields.Add("idLancamentoMissao", new COMPONENTS.Data.LongField("idLancamentoMissao", "", null, true));
      if (AllFields || Contains(FieldNames, "mesRecebido")) ItemFields.Add("mesRecebido", new COMPONENTS.Data.LongField("mesRecebido", "", null, true));
      if (AllFields || Contains(FieldNames, "DataRecebido")) ItemFields.Add("DataRecebido", new COMPONENTS.Data.DateField("DataRecebido", "", null, true));
      if (AllFields || Contains(FieldNames, "codIgreja")) ItemFields.Add("codIgreja", new COMPONENTS.Data.TextField("codIgreja", "", null, true));
      // The indexer throws KeyNotFoundException for a name that was not built above. Add throws
      // ArgumentException if FieldNames repeats a name. An empty FieldNames array yields an empty
      // dictionary.
      if (! AllFields)
      {
        System.Collections.Generic.Dictionary<String, FieldBase> ItemFields2 = new System.Collections.Generic.Dictionary<String, FieldBase>();
        foreach(string FieldName in FieldNames)
        {
          ItemFields2.Add(FieldName, ItemFields[FieldName]);
        }
        ItemFields = ItemFields2;
      }
      return ItemFields;
    }
    public override void Validate(GeneralDataProvider provider)
    {
    }
  }
  public class galvorix_TB_LANCAMENTODataProvider: GeneralDataProvider
  {
    /// <summary>
    /// Shortcut to a column of the current Item; it goes straight through Item, so a null Item or
    /// an unknown column fails at that lookup.
    /// </summary>
    public COMPONENTS.Data.FieldBase this[string ColumnName]
    {
      get
      {
        return this.Item[ColumnName];
      }
    }
    /// <summary>
    /// The provider itself always works with the full column set, unlike ProviderFilterExpression
    /// below.
    /// </summary>
    public override System.Collections.Generic.Dictionary<String, FieldBase> CreateItemFields()
    {
      return galvorix_TB_LANCAMENTOItem.CreateItemFields(true);
    }
    public galvorix_TB_LANCAMENTODataProvider(IGeneralDataProvider BasePage, String TableName, String DataBaseName, String IndexName, String Name): 
        base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
    {
    }
    /// <summary>
    /// Both parameter methods start from an empty list and add LANC_ID only for index
    /// PK_TB_LANCAMENTO, so any other index name gets no key parameter from this switch.
    /// CreateParameters then calls the base implementation after the key parameter is in place.
    /// </summary>
    public override void CreateUniqueParameter()
    {
      base.Parameters.Clear();
      switch (this.IndexName)
      {
        case "PK_TB_LANCAMENTO" :
          this.CreateParameter("LANC_ID");
          break;
      }
    }
    public override void CreateParameters()
    {
      base.Parameters.Clear();
      switch (this.IndexName)
      {
        case "PK_TB_LANCAMENTO" :
          this.CreateParameter("LANC_ID");
          break;
      }
      base.CreateParameters();
    }
    /// <summary>
    /// Builds a field set holding just the unique key columns, here only LANC_ID, and passes it to
    /// GetFilterExpression to form the filter.
    /// </summary>
    public override string ProviderFilterExpression()
    {
      return (this.GetFilterExpression(galvorix_TB_LANCAMENTOItem.CreateItemFields(false, this.GetUniqueKeyFields())));
    }
    public override string[] GetUniqueKeyFields()
    {
      return new String[]{"LANC_ID"};
    }
  }
}
