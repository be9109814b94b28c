/*
 * Describes one TB_LANCAMENTO row as a dictionary of typed fields keyed by column name. The public
 * constructors choose either every column or a named subset. Both route through the private
 * constructor, which stores the database name and calls CreateItemFields. The DAO for that
 * database is fetched only when Dao is first read.
 */
using COMPONENTS.Data;
using System.Collections.Generic;
using PROJETO;

namespace PROJETO.DataProviders
{
  public class belravel_TB_LANCAMENTOItem : GeneralDataProviderItem
  {
    private string DataBaseName = null;
    
    private COMPONENTS.Data.DataAccessObject _Dao = null;
    public COMPONENTS.Data.DataAccessObject Dao {
      get {
        // The DAO is fetched lazily with the database name given at construction and then cached.
        // There is no setter, so it cannot be replaced.
        if (_Dao == null)
          _Dao = Utility.GetDAO(DataBaseName);
        return _Dao;
      }
    }

    public belravel_TB_LANCAMENTOItem(string DataBaseName) : 
            this(DataBaseName, true)
    {
    }
    /// <summary>
    /// Builds an item holding only the named columns. For example, ("db", "LANC_VALOR",
    /// "LANC_DATA") yields exactly those two fields.
    /// </summary>
    public belravel_TB_LANCAMENTOItem(string DataBaseName, params string[] FieldNames) : 
      this(DataBaseName, false, FieldNames)
    {
    }
    private belravel_TB_LANCAMENTOItem(string DataBaseName, bool AllFields, params string[] FieldNames)
    {
      this.DataBaseName = DataBaseName;
      this.Fields = CreateItemFields(AllFields, FieldNames);
                        
    }

    /// <summary>
    /// Each column after LANC_ID is added only when AllFields is true or its name appears in
    /// FieldNames. When AllFields is false, the result is rebuilt from FieldNames alone. A name
    /// that is not a column throws KeyNotFoundException, and a name listed twice throws
    /// ArgumentException.
    /// </summary>
    public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
    {
      Dictionary<string, FieldBase> _Fields = new Dictionary<string, FieldBase>();
      // LANC_ID is added unconditionally, so it is available when the subset below is rebuilt. It
      // stays in the result only if AllFields is true or FieldNames lists it.
      _Fields.Add("LANC_ID", new LongField("LANC_ID", "", null, false));
      if (AllFields || Contains(FieldNames, "LANC_DESCRICAO")) _Fields.Add("LANC_DESCRICAO", new TextField("LANC_DESCRICAO", "", null, true));
      if (AllFields || Contains(FieldNames, "LANC_DATA")) _Fields.Add("LANC_DATA", new DateField("LANC_DATA", "", null, true));
      if (AllFields || Contains(FieldNames, "LANC_TIPO")) _Fields.Add("LANC_TIPO", new TextField("LANC_TIPO", "", null, true));
      if (AllFields || Contains(FieldNames, "LANC_VALOR")) _Fields.Add("LANC_VALOR", new DecimalField("LANC_VALOR", "", null, true));
      if (AllFields || Contains(FieldNames, "LANC_PAGO")) _Fields.Add("LANC_PAGO", new BooleanField("LANC_PAGO", "", null, true));
      if (AllFields || Contains(FieldNames, "LANC_DATA_HORA_INCLUSAO")) _Fields.Add("LANC_DATA_HORA_INCLUSAO", new DateField("LANC_DATA_HORA_INCLUSAO", "", null, true));
      if (AllFields || Contains(FieldNames, "COR_ID")) _Fields.Add("COR_ID", new LongField("COR_ID", "", null, true));
      if (AllFields || Contains(FieldNames, "CAT_ID")) _Fields.Add("CAT_ID", new LongField("CAT_ID", "", null, true));
      if (AllFields || Contains(FieldNames, "CT_ID")) _Fields.Add("CT_ID", new LongField("CT_ID", "", null, true));
      if (AllFields || Contains(FieldNames, "CC_ID")) _Fields.Add("CC_ID", new LongField("CC_ID", "", null, true));
      if (AllFields || Contains(FieldNames, "nota_recibo")) _Fields.Add("nota_recibo", new TextField("nota_recibo", "", null, true));
      if (AllFields || Contains(FieldNames, "id_membro")) _Fields.Add("id_membro", new LongField("id_membro", "", null, true));
      if (AllFields || Contains(FieldNames, "tipo_ofertante")) _Fields.Add("tipo_ofertante", new BooleanField("tipo_ofertante", "", null, true));
      if (AllFields || Contains(FieldNames, "plano_conta")) _Fields.Add("plano_conta", new TextField("plano_conta", "", null, true));
      if (AllFields || Contains(FieldNames, "forma_pagamento")) _Fields.Add("forma_pagamento", new TextField("forma_pagamento", "", null, true));
      if (AllFields || Contains(FieldNames, "CAT_NOME")) _Fields.Add("CAT_NOME", new TextField("CAT_NOME", "", null, true));
      if (AllFields || Contains(FieldNames, "mesReferencia")) _Fields.Add("mesReferencia", new LongField("mesReferencia", "", null, true));
      if (AllFields || Contains(FieldNames, "anoReferencia")) _Fields.Add("anoReferencia", new LongField("anoReferencia", "", null, true));
      if (AllFields || Contains(FieldNames, "GC_ID")) _Fields.Add("GC_ID", new LongField("GC_ID", "", null, true));
      if (AllFields || Contains(FieldNames, "CriadoPor")) _Fields.Add("CriadoPor", new TextField("CriadoPor", "", null, true));
      if (AllFields || Contains(FieldNames, "AtualizadoEm")) _Fields.Add("AtualizadoEm", new DateField("AtualizadoEm", "", null, true));
      if (AllFields || Contains(FieldNames, "AtualizadoPor")) _Fields.Add("AtualizadoPor", new TextField("AtualizadoPor", "", null, true));
      if (AllFields || Contains(FieldNames, "anexo2")) _Fields.Add("anexo2", new TextField("anexo2", "", null, true));
      if (AllFields || Contains(FieldNames, "anexo3")) _Fields.Add("anexo3", new TextField("anexo3", "", null, true));
      if (AllFields || Contains(FieldNames, "idLancamentoMissao")) _Fields.Add("idLancamentoMissao", new LongField("idLancamentoMissao", "", null, true));
      if (AllFields || Contains(FieldNames, "mesRecebido")) _Fields.Add("mesRecebido", new LongField("mesRecebido", "", null, true));
      if (AllFields || Contains(FieldNames, "DataRecebido")) _Fields.Add("DataRecebido", new DateField("DataRecebido", "", null, true));
      if (AllFields || Contains(FieldNames, "codIgreja")) _Fields.Add("codIgreja", new TextField("codIgreja", "", null, true));
      if (!AllFields)
      {
        // For example, FieldNames {"LANC_DATA"} yields only LANC_DATA: LANC_ID was built above but
        // is dropped because it is not listed.
        Dictionary<string, FieldBase> newFields = new Dictionary<string, FieldBase>();
        foreach (string f in FieldNames)
          newFields.Add(f, _Fields[f]);
        _Fields = newFields;
      }
      return _Fields;
    }
    /// <summary>
    /// No errors are added, so validation of this item never fails here.
    /// </summary>
    public override void Validate(GeneralDataProvider provider)
    {

    }
    
                        
  }

}
