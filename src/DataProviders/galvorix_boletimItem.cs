/*
 * Describes one boletim row as a dictionary of typed fields keyed by column name, and opens a data
 * access object for its database on first use. The public constructors build either every column
 * or a subset chosen by the caller. Both routes go through the static CreateItemFields, which the
 * data provider also calls to get the full field set and the key-only set. "id" is always created
 * and is the only field built with false as its last argument.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using COMPONENTS.Data; 
using Telerik.Web.UI;
using System.Web.Script.Serialization;
namespace PROJETO.DataProviders
{
	public class galvorix_boletimItem: GeneralDataProviderItem {
		
		/// <summary>
		/// Kept so the Dao getter can open the connection object later, not at construction.
		/// </summary>
		private string DataBaseName;
		private DataAccessObject _Dao;
		public DataAccessObject Dao
		{
			get
			{
				// Utility.GetDAO is called on the first read only; later reads on this item reuse
				// the stored object.
				if(_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
	 	}

		public galvorix_boletimItem(string DataBaseName): this(DataBaseName, true) {
			
		}
		
		/// <summary>
		/// Passing no names still takes the subset path, and CreateItemFields then returns an empty
		/// dictionary because the final loop has nothing to copy.
		/// </summary>
		public galvorix_boletimItem(string DataBaseName, params string[] FieldNames): this(DataBaseName, false, FieldNames) {
			
		}
		
		private galvorix_boletimItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
			this.DataBaseName = DataBaseName;
			// CreateItemFields makes new field objects on each call, so items do not share field
			// instances.
			Fields = CreateItemFields(AllFields, FieldNames);
		}
		
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
			Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase> ();
			// Added before any check, so a subset that names "id" always finds it. A subset that
			// omits "id" drops it in the final filtering step.
			Fields.Add("id", new IntegerField("id", "", null, false));
			if(AllFields || Contains(FieldNames, "Data")) Fields.Add("Data", new DateField("Data", "", null, true));
			if(AllFields || Contains(FieldNames, "semana")) Fields.Add("semana", new IntegerField("semana", "", null, true));
			if(AllFields || Contains(FieldNames, "titulo")) Fields.Add("titulo", new MemoField("titulo", "", null, true));
			if(AllFields || Contains(FieldNames, "introducao")) Fields.Add("introducao", new MemoField("introducao", "", null, true));
			if(AllFields || Contains(FieldNames, "ponto1")) Fields.Add("ponto1", new TextField("ponto1", "", null, true));
			if(AllFields || Contains(FieldNames, "conteudo1")) Fields.Add("conteudo1", new TextField("conteudo1", "", null, true));
			if(AllFields || Contains(FieldNames, "ponto2")) Fields.Add("ponto2", new TextField("ponto2", "", null, true));
			if(AllFields || Contains(FieldNames, "conteudo2")) Fields.Add("conteudo2", new TextField("conteudo2", "", null, true));
			if(AllFields || Contains(FieldNames, "ponto3")) Fields.Add("ponto3", new TextField("ponto3", "", null, true));
			if(AllFields || Contains(FieldNames, "conteudo3")) Fields.Add("conteudo3", new TextField("conteudo3", "", null, true));
			if(AllFields || Contains(FieldNames, "ponto4")) Fields.Add("ponto4", new TextField("ponto4", "", null, true));
			if(AllFields || Contains(FieldNames, "conteudo4")) Fields.Add("conteudo4", new TextField("conteudo4", "", null, true));
			if(AllFields || Contains(FieldNames, "ponto5")) Fields.Add("ponto5", new TextField("ponto5", "", null, true));
			if(AllFields || Contains(FieldNames, "conteudo5")) Fields.Add("conteudo5", new TextField("conteudo5", "", null, true));
			if(AllFields || Contains(FieldNames, "ponto6")) Fields.Add("ponto6", new TextField("ponto6", "", null, true));
			if(AllFields || Contains(FieldNames, "conteudo6")) Fields.Add("conteudo6", new TextField("conteudo6", "", null, true));
			if(AllFields || Contains(FieldNames, "ponto7")) Fields.Add("ponto7", new TextField("ponto7", "", null, true));
			if(AllFields || Contains(FieldNames, "conteudo7")) Fields.Add("conteudo7", new TextField("conteudo7", "", null, true));
			if(AllFields || Contains(FieldNames, "ponto8")) Fields.Add("ponto8", new TextField("ponto8", "", null, true));
			if(AllFields || Contains(FieldNames, "conteudo8")) Fields.Add("conteudo8", new TextField("conteudo8", "", null, true));
			if(AllFields || Contains(FieldNames, "ponto9")) Fields.Add("ponto9", new TextField("ponto9", "", null, true));
			if(AllFields || Contains(FieldNames, "conteudo9")) Fields.Add("conteudo9", new TextField("conteudo9", "", null, true));
			if(AllFields || Contains(FieldNames, "ponto10")) Fields.Add("ponto10", new TextField("ponto10", "", null, true));
			if(AllFields || Contains(FieldNames, "conteudo10")) Fields.Add("conteudo10", new TextField("conteudo10", "", null, true));
			if(AllFields || Contains(FieldNames, "conclusao")) Fields.Add("conclusao", new TextField("conclusao", "", null, true));
			if(AllFields || Contains(FieldNames, "Autor")) Fields.Add("Autor", new TextField("Autor", "", null, true));
			// For a subset, the result is rebuilt in the order of FieldNames. For example,
			// {"titulo","id"} yields titulo then id. A name that is not one of the columns above
			// makes Fields[FieldName] throw KeyNotFoundException. A name listed twice makes Add
			// throw ArgumentException.
			if(!AllFields) {
				Dictionary<string, FieldBase> NewFields = new Dictionary<string, FieldBase>();
				foreach (string FieldName in FieldNames)
				{
					NewFields.Add(FieldName, Fields[FieldName]);
				}
				Fields = NewFields;
			}
			
			return Fields;
		}
		
		/// <summary>
		/// The body is empty, so no field checks are made here for this table.
		/// </summary>
		public override void Validate(GeneralDataProvider provider) {
			 
		}
	}
}
