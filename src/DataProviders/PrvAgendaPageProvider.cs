using System;
using System.Data;
using System.Web;
using COMPONENTS.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Telerik.Web.UI;


namespace PROJETO.DataProviders
{
	/// <summary>
	/// Page provider for PrvAgenda. It puts the eventos data provider on MainProvider and owns the
	/// providers behind ComboBox1 and ComboBox3. The overrides below tell these providers apart by
	/// reference, not by name.
	/// </summary>
	public class PrvAgendaPageProvider : GeneralProvider
	{
		public galvorix_distritoDataProvider ComboBox1Provider;
		public galvorix_cordenacaoDataProvider ComboBox3Provider;

        /// <summary>
		/// Obtém a lista de itens da combobox ComboBox2
		/// </summary>	
		public List<RadComboBoxDataItem> ComboBox2Items
		{
			get
			{
				// A new list is built on every read. The display texts come from the page's local
				// resources (GComboBoxItem1 to GComboBoxItem3), while "Igreja", "Distrito" and
				// "Coordenacao" are the values kept. MainProvider must be a Page or the cast
				// throws InvalidCastException.
				return new List<RadComboBoxDataItem>(){
                                                           new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem1").ToString() , "Igreja"),
                                                               new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem2").ToString() , "Distrito"),
                                                               new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)MainProvider).AppRelativeVirtualPath, "GComboBoxItem3").ToString() , "Coordenacao"),

};
			}
		}

		public PrvAgendaPageProvider(IGeneralDataProvider Provider)
		{
		    MainProvider = Provider;

			// The eventos provider selects through index PK_EVENTOS1 and gets this object as
			// PageProvider, like the two combo providers below.
			MainProvider.DataProvider = new galvorix_eventosDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_EVENTOS1", "PrvAgenda");
			MainProvider.DataProvider.PageProvider = this;

			// Combo providers pass an empty index name and each has its own alias.
			ComboBox1Provider = new galvorix_distritoDataProvider(MainProvider, "distrito", "galvorix", "", "PrvAgenda_ComboBox1ProviderAlias");
			ComboBox1Provider.PageProvider = this; 
			ComboBox1Provider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;

			ComboBox3Provider = new galvorix_cordenacaoDataProvider(MainProvider, "cordenacao", "galvorix", "", "PrvAgenda_ComboBox3ProviderAlias");
			ComboBox3Provider.PageProvider = this; 
			ComboBox3Provider.CreatingParameters += GeneralDataProvider.GeneralCreatingParameters;

			
        }


		/// <summary>
		/// Obtém o item de dados da origem de dados informada.
		/// </summary>
		/// <param name="Provider">Origem de dados que contém o item necessário.</param>		
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// A provider that matches none of these branches falls back to its own current Item.
			if (Provider == MainProvider.DataProvider)
			{
                return new galvorix_eventosItem(MainProvider.DatabaseName);	
			}
			else if(Provider == ComboBox1Provider)
			{
				// Only the key and name columns are created, which are the two fields GetItemText
				// and GetItemValue read for this provider.
				return new galvorix_distritoItem(Provider.DataBaseName, "Distrito", "Distrito_Nome"); 
			}
			else if(Provider == ComboBox3Provider)
			{
				return new galvorix_cordenacaoItem(Provider.DataBaseName, "Coordenacao", "Coordenacao_Nome"); 
			}	

			return Provider.Item;
		}

		/// <summary>
		/// Obtém an item text for for the specified Provider and Item.
		/// </summary>
		/// <param name="Provider">Provider that contain the Item.</param>
		/// <param name="Item">Item used to obtain the text.</param>
		/// <returns>The text of the especified Item.</returns>
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			if(Provider == ComboBox1Provider)    
			{
                // Both parts must be non-null. For example, Distrito 12 and Distrito_Nome "Centro"
                // give "12-Centro". If either is null, the text is "".
                if(Item["Distrito"].GetValue() != null && Item["Distrito_Nome"].GetValue() != null)
                    return Item["Distrito"].GetValue().ToString() + "-" + Item["Distrito_Nome"].GetValue().ToString();
                else return "";
            }
			else if(Provider == ComboBox3Provider)    
			{
                if(Item["Coordenacao"].GetValue() != null && Item["Coordenacao_Nome"].GetValue() != null)
                    return Item["Coordenacao"].GetValue().ToString() + "-" + Item["Coordenacao_Nome"].GetValue().ToString();
                else return "";
            }	
			return "";
        }

       /// <summary>
		/// Obtém an item value for for the specified Provider and Item.
		/// </summary>
		/// <param name="Provider">Provider that contain the Item.</param>
		/// <param name="Item">Item used to obtain the value.</param>
		/// <returns>The value of the especified Item.</returns>
		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			if(Provider == ComboBox1Provider)    
			{
                // A null key yields "" for the two combo providers, while any other provider gets
                // null below.
                if(Item["Distrito"].GetValue() != null)
                    return Item["Distrito"].GetValue();
                else return "";
            }
			else if(Provider == ComboBox3Provider)    
			{
                if(Item["Coordenacao"].GetValue() != null)
                    return Item["Coordenacao"].GetValue();
                else return "";
            }	
			return null;
		}

		/// <summary>
		/// Preenche as tabelas de auxílio.
		/// </summary>
		public override void FillAuxiliarTables()
		{


		}

		/// <summary>
		/// Obtém a quantidade de lançamentos a serem processado.
		/// </summary> 
		/// <returns>Quantidade de lançamentos.</returns>
		public override int GetMaxProcessLanc()
		{
			// With a total of one launch unit, the only launch position is 0.
			return 1; //Total de itens a ser lançados no processo
		}

		/// <summary> 
		/// Obtém o identificador da tabela baseado em sequences ou numeração interna do bd.
		/// </summary> 
		public override void GetTableIdentity()
		{
			// Takes the identity value for column "id" of the main table and loads the record
			// holding it through the id_UNIQUE index.
			MainProvider.DataProvider.FindRecord("id_UNIQUE", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id"));
		}

		/// <summary>
		/// Cria os processos a serem executados antes do insert.
		/// </summary>
		/// <param name="FieldName">Nome do campo a ser inicializado com o valor do processo.</param>
		/// <returns>Processo de inserção.</returns>
		public override string CreateProcessBeforeInsert(string FieldName)
		{   
    		return "";
		}

		/// <summary>
		/// Cria todos os processos envolvidos na lançamento do objeto.
		/// </summary> 
		/// <param name="Pos">Posição do da unidade de lançamento dentro total de lançamentos. Deve começar em 0</param>
		public override void CreateProcess(int Pos)
		{
		    CreateProcess("", true, Pos);
		}

		/// <summary>
		/// Executa um processo arbitrário do provedor de maneira forçada.
		/// </summary>
		/// <remarks>
        /// Este método é necessário quando o processo não necessita de autenticação para executar.
        /// </remarks>
		/// <param name="ProcessName">Nome do processo a ser executado.</param>
		public void ExecuteSingleProcess(string ProcessName)
		{
		    // The process set is rebuilt before running, and nothing is executed when it comes
		    // back empty.
		    CreateProcess(ProcessName, false);
		    var ProcessList = new List<Process>(Process.Values);
		    if(ProcessList.Count > 0) 
                DataProcessEntry.ExecuteProcess(ProcessList, MainProvider.DataProvider.Dao);
		}

		/// <summary>
		/// Cria processos selecionados ou todos os processos envolvidos na lançamento do objeto.
		/// </summary> 
		/// <param name="ProcessName">Processo a ser criado. Chama a função CreateAllProcess() caso esteja inválido.</param>
		/// <param name="AllProcess">Cria todos os processos, ignorando o nome do processo.</param>
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
		    CreateProcess(ProcessName, AllProcess, -1);
		}
		
		/// <summary>
		/// Cria processos selecionados ou todos os processos envolvidos na lançamento do objeto.
		/// </summary> 
		/// <param name="ProcessName">Processo a ser criado. Chama a função CreateAllProcess() caso esteja inválido.</param>
		/// <param name="AllProcess">Cria todos os processos, ignorando o nome do processo.</param>
		/// <param name="Pos">Posição do da unidade de lançamento dentro total de lançamentos. Deve começar em 0</param>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			// Each call replaces Process with a new empty dictionary, discarding whatever an
			// earlier call built.
			Process = new Dictionary<string, Process>();
			Process.Clear();
		}

		/// <summary> 
		/// Cria os processos de reversão dos lançamentos para deletar e editar.
		/// </summary> 
		/// <param name="Pos">Posição do da unidade de lançamento dentro total de lançamentos. Deve começar em 0</param>
		/// <param name="SituationProcess">true se o item foi inserido com sucesso. false caso contrário.</param>
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			// ReverseProcess is likewise replaced with an empty dictionary on every call.
			ReverseProcess = new Dictionary<string,Process>();
			ReverseProcess.Clear();
		}

		/// <summary>
		/// Cria os lançamentos do movimento financeiro.
		/// </summary>
		/// <param name="EntryCommand">Um dos valores da enumeração EntryCommand.</param>
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			// Entries is likewise replaced with an empty dictionary on every call.
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
		}

		/// <summary>
		/// Cria os lançamentos do movimento financeiro.
		/// </summary>
		/// <param name="Entry">Entrada do lançamento financeiro.</param>
		/// <param name="vgNparc">Quantidade de parcelas a serem lançadas no caixa.</param>
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{			
			// Removes any items already on the Entry; none are added here.
			Entry.EntryItems.Clear();
		}

        /// <summary>
		/// Recupera o item da combobox com o valor do campo informado correspondente.
		/// </summary>
        /// <param name="Provider">Provedor de dados que contém o item de dados.</param>
		/// <param name="Value">Valor do item a ser pesquisado.</param>
        /// <returns>Um GeneralDataProviderItem.</returns>
		public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value) 
		{		
			// Any exception during the lookup is swallowed and the method returns null.
			try
			{
				COMPONENTS.Data.DataAccessObject _Dao = Provider.Dao;
				
				// A null or empty Value, or a provider other than the two combos, yields null
				// without a query.
				if( Provider == ComboBox1Provider && !string.IsNullOrEmpty(Value) )
				{   
				    // The lookup uses the key column alone, and the result is read back from
				    // Provider.Item.
				    Provider.FindRecord(new Dictionary<string, object>{{"Distrito",Value}});
				    return Provider.Item;
 				}
 				else if( Provider == ComboBox3Provider && !string.IsNullOrEmpty(Value) )
				{   
				    Provider.FindRecord(new Dictionary<string, object>{{"Coordenacao",Value}});
				    return Provider.Item;
 				}
			}
			catch {}
			return null;
		}


	 	/// <summary>
		/// Preenche uma combobox apartir do provedor de dados.
		/// </summary>
        /// <param name="Provider">Provedor de dados que contém o item de dados.</param>
		/// <param name="ComboBox">A combobox a ser preenchida.</param>
		/// <param name="NumberOfItems">O número de itens a ser inserido.</param>
		/// <param name="TextFilter">Filtro de pesquisa para a combobox.</param>
		/// <param name="AllowFilter">Se filtrar ou não.</param>
		/// <returns>True caso a combobox tenha sido preenchida corretamente.</returns>
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter) 
		{   
		    return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
		}
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields) 
		{   
			try
			{
				COMPONENTS.Data.DataAccessObject _Dao = Provider.Dao;
				int counter; //Recebe a contagem de registros

				if( Provider == ComboBox1Provider )
				{    
					// Parameters are reset before the filter is set, so every fill starts from the
					// provider's base parameters.
					Provider.ResetParameters();
					if(AllowFilter)
					{
						// Trailing spaces are dropped from the typed text. A null TextFilter with
						// AllowFilter set throws here, and the catch turns that into false.
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "Distrito,Distrito_Nome";
					}
					// Reads at most 100 rows starting at 0, with counter receiving the record
					// count. The method's result depends only on counter, not on what
					// FillComboBoxItems returns.
					DataTable dt = Provider.SelectItems(0, 100, out counter);    
					bool Filled = Utility.FillComboBoxItems(ComboBox, 100, dt, "Distrito", " Distrito#-Distrito_Nome");
                    
                    //Verifica se foram encontrados registros e o preenchimento foi correto
					return counter > 0;
				}
				else if( Provider == ComboBox3Provider )
				{    
					Provider.ResetParameters();
					if(AllowFilter)
					{
						Provider.FiltroAtual = TextFilter.TrimEnd();
						Provider.FilterFields = "Coordenacao,Coordenacao_Nome";
					}
					DataTable dt = Provider.SelectItems(0, 100, out counter);    
					bool Filled = Utility.FillComboBoxItems(ComboBox, 100, dt, "Coordenacao", " Coordenacao#-Coordenacao_Nome");
                    
                    //Verifica se foram encontrados registros e o preenchimento foi correto
					return counter > 0;
				}		
			}
			catch {} 	
			
			// Reached for any provider other than the two combos, or after any exception.
			return false;
		}
		/// <summary>
		/// Preenche uma combobox apartir de uma lista de itens.
		/// </summary>
		/// <param name="ComboBoxItems">Lista de itens já devidamente organizados.</param>
		/// <param name="ComboBox">A combobox a ser preenchida.</param>
		/// <param name="NumberOfItems">O número de itens a ser inserido.</param>
		/// <param name="TextFilter">Filtro de pesquisa para a combobox.</param>
		/// <param name="AllowFilter">Se filtrar ou não.</param>
		/// <returns>True caso a combobox tenha sido preenchida corretamente.</returns>
		public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter) 
		{
		    // The match is a case-insensitive substring test on the item text. Both branches pass
		    // 15 as the item limit.
		    if(AllowFilter && !string.IsNullOrEmpty(TextFilter))
		        return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c => c.Text.ToLower().Contains(TextFilter.ToLower())));
		    else return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
		}

		/// <summary>
		/// Realiza as validações da página antes do insert/update.
		/// </summary>
		/// <param name="ProviderItem">Item do provedor.</param>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			// ValidationError is true when a check passed, and an error entry is added whenever it
			// is false.
			bool ValidationError = false;

			// AliasVariables["EventoField"] = galvorix_eventosDataProvider - Field: Evento - Type: VARCHAR

			try
			{
				// Any exception from the check, including a failing lookup in AliasVariables,
				// counts as an empty field.
				ValidationError = ServerValidation.CheckNotEmpty(AliasVariables["EventoField"]);
			}
			catch(Exception Exc)
			{
				ValidationError = false;
			}

			if(!ValidationError)
			{
				// The key ties the message to its control. Each of the five required fields
				// follows this same pattern with its own control name.
				ProviderItem.Errors.Add("ServerValidationError:RadTextBox1", "Evento não pode ser vazio!");
			}
			
			// AliasVariables["DataField"] = galvorix_eventosDataProvider - Field: Data - Type: DATE

			try
			{
				ValidationError = ServerValidation.CheckNotEmpty(AliasVariables["DataField"]);
			}
			catch(Exception Exc)
			{
				ValidationError = false;
			}

			if(!ValidationError)
			{
				ProviderItem.Errors.Add("ServerValidationError:DatePicker1", "Data não pode ser vazio!");
			}
			
			// AliasVariables["PublicoField"] = galvorix_eventosDataProvider - Field: Publico - Type: FIXED LIST

			try
			{
				ValidationError = ServerValidation.CheckNotEmpty(AliasVariables["PublicoField"]);
			}
			catch(Exception Exc)
			{
				ValidationError = false;
			}

			if(!ValidationError)
			{
				ProviderItem.Errors.Add("ServerValidationError:ComboBox2", "Publico não pode ser vazio!");
			}
			
			// AliasVariables["ObjetivoField"] = galvorix_eventosDataProvider - Field: Objetivo - Type: VARCHAR

			try
			{
				ValidationError = ServerValidation.CheckNotEmpty(AliasVariables["ObjetivoField"]);
			}
			catch(Exception Exc)
			{
				ValidationError = false;
			}

			if(!ValidationError)
			{
				ProviderItem.Errors.Add("ServerValidationError:RadTextBox4", "Objetivo não pode ser vazio!");
			}
			
			// AliasVariables["HorarioField"] = galvorix_eventosDataProvider - Field: Horario - Type: VARCHAR

			try
			{
				ValidationError = ServerValidation.CheckNotEmpty(AliasVariables["HorarioField"]);
			}
			catch(Exception Exc)
			{
				ValidationError = false;
			}

			if(!ValidationError)
			{
				ProviderItem.Errors.Add("ServerValidationError:RadTextBox5", "Horario não pode ser vazio!");
			}
			
			// The item is valid only if Errors is empty, so entries already in Errors before this
			// call also make it fail.
			return ProviderItem.Errors.Count == 0;
		}
	}
}
