#pragma warning disable 1591

namespace PROJETO.DataProviders
{
	/// <summary>
	/// Classe que trata a página [PrvCCRelatorios]
	/// </summary>
	public class PrvCCRelatoriosPageProvider : GeneralProvider
	{
		/// <summary>
		/// Replaces MainProvider.DataProvider with a TB_LANCAMENTO provider named "PrvCCRelatorios"
		/// that uses index "PK_TB_LANCAMENTO".
		/// </summary>
		public PrvCCRelatoriosPageProvider(IGeneralDataProvider Provider)
		{
			this.MainProvider = Provider;
			MainProvider.DataProvider = new galvorix_TB_LANCAMENTODataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_LANCAMENTO", "PrvCCRelatorios");
			MainProvider.DataProvider.PageProvider = this;
		}
		
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{

			// Only the main provider gets a fresh, empty item. Any other provider keeps its
			// current item.
			if (Provider == MainProvider.DataProvider)
			{
				return new galvorix_TB_LANCAMENTOItem(MainProvider.DatabaseName);
			}
			else
				return Provider.Item;
		}
		
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			string TitleItem = ""; ;
			return TitleItem;		
		}
		
		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			return null;
		}
		
		/// <summary>
		/// Abastece os DataProviders auxiliares com a opção especificada
		/// Somente nos campos do tipo Provider (Combobox, ListBox)
		/// </summary>
		public override void FillAuxiliarTables()
		{
		}
		
		///<summary>
		///Verifica o número de repetições dos lançamentos provisionados
		///</summary>
		public override int GetMaxProcessLanc()
		{
			// The repetition count is fixed at 1.
			return 1;
		}
		
		/// <summary>
		/// Obtém os identificadores setados no banco de dados
		/// </summary>
		public override void GetTableIdentity()
		{
 			// Positions the provider on the record whose key equals the identity value the DAO
 			// returns for LANC_ID in this table.
 			MainProvider.DataProvider.FindRecord("PK_TB_LANCAMENTO", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "LANC_ID"));
		}
		
		public override string CreateProcessBeforeInsert(string FieldName)
		{
			return "";
		}
		
		/// <summary>
		/// Cria os blocos de programação para Customização da página
		/// </summary>
		public override void CreateProcess(int Pos)
		{
	    	CreateProcess("", true, Pos);
		}
		
 		/// <summary>
 		/// Builds only the named process and executes only when at least one was created.
 		/// </summary>
 		public void ExecuteSingleProcess(string ProcessName)
		{
 	     	CreateProcess(ProcessName, false);
		    System.Collections.Generic.List<Process> Processes = new System.Collections.Generic.List<Process>(this.Process.Values);
		    if (Processes.Count > 0)
		    	DataProcessEntry.ExecuteProcess(Processes, MainProvider.DataProvider.Dao);
		}
		
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			// Passes -1 as Pos when the caller gives no position.
			CreateProcess(ProcessName, AllProcess, -1);
		}
		
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
	     	string Chave = "";
	     	object ValorBanco = "";
	     	object ValorControle = "";
		    // A new dictionary on every call, so processes from an earlier call never remain.
		    this.Process = new System.Collections.Generic.Dictionary<string, Process>();
			this.Process.Clear();
			
		}
		
  		/// <summary>
		/// Cria os blocos de programação para o processo reverso do sistema
        /// </summary>
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
	     	string Chave = "";
	     	object ValorBanco = "";
	     	object ValorControle = "";
		    ReverseProcess = new System.Collections.Generic.Dictionary<string, Process>();
			ReverseProcess.Clear();
			System.Collections.Generic.Dictionary<string, bool> OtherFieldsEquals = new System.Collections.Generic.Dictionary<string, bool>();
		}
		
		/// <summary>
		/// Cria as entries inserção, alteração, exclusão visando atender ao cálculo de TRT
		/// </summary>
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			// Entries are recreated on every call, so entries from a previous command do not
			// remain.
			Entries = new System.Collections.Generic.Dictionary<string, Entry>();
			Entries.Clear();
			if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
			{
				
			}
			else if (EntryCommand == EntryCommand.Delete)
			{								
				
			}
		}
		
		/// <summary>
		/// Cria os itens de entrada com base na entrada
		/// </summary>
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			Entry.EntryItems.Clear();
		    string QtdParc = "";
			string ItemName = Entry.Title;
		}
		
		/// <summary>
		/// Realiza a validação do [ProviderItem] atual e direciona para [ValidateItem] que é específica para cada página
		/// </summary>
		/// <param name="ProviderItem"> [ProviderItem] a ser validado</param>
		/// <returns>Caso os campos do item sejam validados corretamente retorna TRUE </returns>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			// The item is valid only when no errors have been recorded on it.
			return ProviderItem.Errors.Count == 0;
		}
	}
}
#pragma warning restore 1591
