//Data provider class code. Implements de methods GetItemText and GetItemValue that format a Combo item

using System.Collections.Generic;
using COMPONENTS.Data;
using PROJETO.DataPages;
using System.Web;

namespace PROJETO.DataProviders
{
#region TABLE belravel_lideranca

/// <summary>
/// Holds the fields of a lideranca row, either all of them or a chosen subset. Its DAO is created
/// on the first read of Dao, for the stored database name.
/// </summary>
public class galvorix_liderancaItem : GeneralDataProviderItem
{
   private string DataBaseName;
   private DataAccessObject _Dao;
   public DataAccessObject Dao 
   {
      get
      { 
         if (_Dao == null)
            _Dao = Utility.GetDAO(this.DataBaseName);
         return _Dao;
      }
   }
	
   public galvorix_liderancaItem(string DataBaseName) : this(DataBaseName, true)
   {}

   public galvorix_liderancaItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames)
   {}

   /// <summary>
   /// Both public constructors end here: the one without names sets AllFields to true, the other
   /// builds only the named fields.
   /// </summary>
   private galvorix_liderancaItem(string DataBaseName, bool AllFields, params string[] FieldNames)
   {
      this.DataBaseName = DataBaseName;
      this.Fields = CreateItemFields(AllFields, FieldNames);
   }
   
   /// <summary>
   /// Adds each field in fixed column order when AllFields is set or its name is in FieldNames.
   /// "id" is always added, and it is the only field created with false as the last argument.
   /// </summary>
   public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
   {
      Dictionary<string, FieldBase> ItemFields = new Dictionary<string, FieldBase>();

      if (AllFields || Contains(FieldNames, "Funcao"))
         ItemFields.Add("Funcao", new TextField("Funcao", "", null, true));

      if (AllFields || Contains(FieldNames, "Nome"))
         ItemFields.Add("Nome", new TextField("Nome", "", null, true));

      if (AllFields || Contains(FieldNames, "Nascimento"))
         ItemFields.Add("Nascimento", new DateField("Nascimento", "", null, true));

      if (AllFields || Contains(FieldNames, "RolMembro"))
         ItemFields.Add("RolMembro", new IntegerField("RolMembro", "", null, true));

      if (AllFields || Contains(FieldNames, "Email"))
         ItemFields.Add("Email", new TextField("Email", "", null, true));

      if (AllFields || Contains(FieldNames, "Celula"))
         ItemFields.Add("Celula", new IntegerField("Celula", "", null, true));

      if (AllFields || Contains(FieldNames, "CriadoEm"))
         ItemFields.Add("CriadoEm", new DateField("CriadoEm", "", null, true));

      if (AllFields || Contains(FieldNames, "CriadoPor"))
         ItemFields.Add("CriadoPor", new TextField("CriadoPor", "", null, true));

      if (AllFields || Contains(FieldNames, "AtualizadoEm"))
         ItemFields.Add("AtualizadoEm", new DateField("AtualizadoEm", "", null, true));

      if (AllFields || Contains(FieldNames, "AtualizadoPor"))
         ItemFields.Add("AtualizadoPor", new TextField("AtualizadoPor", "", null, true));

      if (AllFields || Contains(FieldNames, "Sexo"))
         ItemFields.Add("Sexo", new TextField("Sexo", "", null, true));

      if (AllFields || Contains(FieldNames, "Distrito"))
         ItemFields.Add("Distrito", new IntegerField("Distrito", "", null, true));

      if (AllFields || Contains(FieldNames, "Coordenacao"))
         ItemFields.Add("Coordenacao", new IntegerField("Coordenacao", "", null, true));

      if (AllFields || Contains(FieldNames, "Supervisao"))
         ItemFields.Add("Supervisao", new IntegerField("Supervisao", "", null, true));

      // Unconditional, yet when AllFields is false the rebuild below keeps id only if it was
      // requested.
      ItemFields.Add("id", new IntegerField("id", "", null, false));

      if (AllFields || Contains(FieldNames, "foto"))
         ItemFields.Add("foto", new TextField("foto", "", null, true));

      if (AllFields || Contains(FieldNames, "Igreja"))
         ItemFields.Add("Igreja", new TextField("Igreja", "", null, true));

      if (AllFields || Contains(FieldNames, "Nucleo"))
         ItemFields.Add("Nucleo", new LongField("Nucleo", "", null, true));

      if (AllFields || Contains(FieldNames, "idTurma"))
         ItemFields.Add("idTurma", new LongField("idTurma", "", null, true));


      // Rebuilds the map in FieldNames order with exactly the requested names. For example,
      // ("Nome","id") yields Nome then id. An unknown name throws KeyNotFoundException, and a
      // repeated name throws ArgumentException from Add.
      if (!AllFields)
      {
         Dictionary<string, FieldBase> AuxItemFields = new Dictionary<string, FieldBase>();
         foreach (string FieldName in FieldNames)
         {
            AuxItemFields.Add(FieldName, ItemFields[FieldName]);
         }
         ItemFields = AuxItemFields;
      }

      return ItemFields;
   }

   public override void Validate(GeneralDataProvider provider)
   {
   }
}
#endregion

#region TABLE belravel_lideranca
/// <summary>
/// Data provider for the lideranca table. Its indexer returns a field of the current Item by column
/// name.
/// </summary>
public class galvorix_liderancaDataProvider : GeneralDataProvider
{
   public FieldBase this[string ColumnName]
   {
      get
      {
         return this.Item[ColumnName];
      }
   }

   public override Dictionary<string, FieldBase> CreateItemFields()
   {
      return galvorix_liderancaItem.CreateItemFields(true);
   }
   public galvorix_liderancaDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
   {
   }

   /// <summary>
   /// Sets lookup parameters for the active index: "NK_lideranca1" uses id alone, and
   /// "PK_lideranca" uses Funcao, RolMembro, Celula, Distrito, Coordenacao and Supervisao. Any
   /// other index name leaves Parameters empty.
   /// </summary>
   public override void CreateUniqueParameter()
   {
      this.Parameters.Clear();
      switch (this.IndexName)
      {
         case "NK_lideranca1":
            {
               this.CreateParameter("id");
               break;
            }
         case "PK_lideranca":
            {
               this.CreateParameter("Funcao");
               this.CreateParameter("RolMembro");
               this.CreateParameter("Celula");
               this.CreateParameter("Distrito");
               this.CreateParameter("Coordenacao");
               this.CreateParameter("Supervisao");
               break;
            }
  }
   }
   /// <summary>
   /// Uses the same parameter sets as CreateUniqueParameter, then calls base.CreateParameters after
   /// them.
   /// </summary>
   public override void CreateParameters()
   {
      this.Parameters.Clear();
      switch (this.IndexName)
      {
         case "NK_lideranca1":
            {
               this.CreateParameter("id");
               break;
            }
         case "PK_lideranca":
            {
               this.CreateParameter("Funcao");
               this.CreateParameter("RolMembro");
               this.CreateParameter("Celula");
               this.CreateParameter("Distrito");
               this.CreateParameter("Coordenacao");
               this.CreateParameter("Supervisao");
               break;
            }
  }
      base.CreateParameters();
  }

   /// <summary>
   /// Builds the filter from fields for the six unique-key columns. These match the "PK_lideranca"
   /// parameter list, so the fields must exist in CreateItemFields or the lookup throws.
   /// </summary>
   public override string ProviderFilterExpression()
   {
      return this.GetFilterExpression(galvorix_liderancaItem.CreateItemFields(false, this.GetUniqueKeyFields()));
   }

   public override string[] GetUniqueKeyFields()
   {
      return new string[] {"Funcao","RolMembro","Celula","Distrito","Coordenacao","Supervisao"};
   }
}
#endregion
}
