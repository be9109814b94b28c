/*
 * Drives the secretariat pages as the logged-in user through the Site helper. Each test calls Seed
 * to reset nine tables to a small fixed hierarchy, then opens a page with Open and types values
 * into FieldValues. It then runs a button's process or saves, and reads the result straight from
 * the database with Where. Run and Save fail the assertion with every PageErrors value joined, so
 * a refused process explains itself. Combos are checked by filling a fresh RadComboBox and joining
 * its item texts. Grids are checked through the DataTable that a named grid provider returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Web;
using PROJETO;
using PROJETO.DataPages;
using PROJETO.DataProviders;
using PROJETO.Pages;
using Xunit;

/// <summary>The secretariat's districts, coordinations, supervisions, cells, leadership, functions, members and nuclei: the pages
/// and the pre-defined processes they start, checked in the database.</summary>
public class SecretariaTests
{
	/// <summary>One church, districts 1 and 2, coordination 1 of district 1 and 2 of district 2, supervision 1 with cell 1,
	/// member 10 (Ana) in that cell and leader id 5 (member 10).</summary>
	static void Seed()
	{
		// Login comes before the data work; later assertions expect 'admin' in the CriadoPor and
		// AtualizadoPor columns.
		Site.Login();
		var Dao = Site.Dao();
		// Every row of each table is deleted so each test starts from the same state, whatever
		// order the tests run in.
		foreach (string Table in new[] { "igreja", "distrito", "cordenacao", "supervisao", "celulas", "membros", "lideranca", "funcao", "Nucleos" })
			Dao.Execute("DELETE FROM " + Table);
		Dao.Execute("INSERT INTO igreja (id, codigo, nome) VALUES (1, 'IG1', 'Igreja Central')");
		Dao.Execute("INSERT INTO distrito (Distrito, Distrito_Nome) VALUES (1, 'Centro'), (2, 'Norte')");
		Dao.Execute("INSERT INTO cordenacao (Coordenacao, Coordenacao_Nome, Distrito) VALUES (1, 'C1', 1), (2, 'C2', 2)");
		Dao.Execute("INSERT INTO supervisao (Supervisao, Supervisao_Nome, Coordenacao, Distrito) VALUES (1, 'S1', 1, 1)");
		Dao.Execute("INSERT INTO celulas (Celula, Nome, Supervisao, Distrito, Coordenacao) VALUES (1, 'Cel1', 1, 1, 1)");
		Dao.Execute("INSERT INTO membros (RolMembro, Nome, Email, Sexo, Nascimento, Situacao, Distrito, Coordenacao, Supervisao, Celula) VALUES (10, 'Ana', 'ana@a.br', 'FEMININO', '1990-05-01', 'ATIVO', 1, 1, 1, 1)");
		Dao.Execute("INSERT INTO lideranca (id, Funcao, Nome, RolMembro, Email, Celula, Distrito, Coordenacao, Supervisao) VALUES (5, 'Lider', 'Ana', 10, 'velho@a.br', 1, 1, 1, 1)");
		Dao.Execute("INSERT INTO funcao (id, Funcao) VALUES (3, 'Diácono')");
		Dao.Execute("INSERT INTO Nucleos (idNucleo, nomeNucleo, Status) VALUES (7, 'Norte', 1)");
	}

	/// <summary>
	/// Callers get a page on which Start has already run.
	/// </summary>
	static T Open<T>() where T : GeneralDataPage, new()
	{
		var Page = Site.Page<T>();
		Page.Start();
		return Page;
	}

	static void Run(GeneralDataPage Page, string Button)
	{
		// The failure message is every PageErrors value joined with ';'.
		Assert.True(Page.RunProcess(Button), string.Join(";", Page.PageErrors.AllKeys.Select(K => Page.PageErrors[K])));
	}

	static DataTable Rows(GeneralDataPage Page, string Grid)
	{
		// Single throws if no grid, or more than one grid, has that provider type name.
		return Page.GridRows(Page.Grids.Single(G => G.GetType().Name == Grid));
	}

	static string Texts(GeneralDataPage Page, string Combo)
	{
		// A new combo for each call keeps items from earlier fills from piling up. The result
		// looks like "1-C1|2-C2".
		var Box = new Telerik.Web.UI.RadComboBox();
		Page.FillCombo(Combo, Box, "");
		return string.Join("|", Box.Items.Cast<Telerik.Web.UI.RadComboBoxItem>().Select(I => I.Text));
	}

	static void Type(GeneralDataPage Page, params string[] FieldValues)
	{
		// The arguments alternate between field name and value. An odd count throws on the last
		// name, because its value index is out of range.
		for (int i = 0; i < FieldValues.Length; i += 2) Page.FieldValues[FieldValues[i]] = FieldValues[i + 1];
	}

	static void Save(GeneralDataPage Page)
	{
		Assert.True(Page.Save(), string.Join(";", Page.PageErrors.AllKeys.Select(K => Page.PageErrors[K])));
	}

	static string Where(string Table, string Condition, string Column = "COUNT(*)")
	{
		// Builds the SQL by concatenation. With the default column the result is a row count as
		// text, such as "0".
		return Convert.ToString(Site.Scalar("SELECT " + Column + " FROM " + Table + " WHERE " + Condition));
	}

	// ---- processes ----

	[Fact]
	public void InserirDistritoCreatesDistrictOneFromTheChurchAndAtualizarDistritoRenamesIt()
	{
		Seed();
		// The district table is emptied so the insert process has to create district 1 itself.
		Site.Dao().Execute("DELETE FROM distrito");
		var Page = Open<DistritoPage>();
		Page.RunPreDefinedProcess(new Processo_Inserir_DistritoProcessProvider(Page), new Dictionary<string, object>());
		// The new district takes its name from the seeded church, "Igreja Central".
		Assert.Equal("Igreja Central", Where("distrito", "Distrito = 1 AND CriadoPor = 'admin'", "Distrito_Nome"));
		// ParamNome reaches the rename process through the parameter dictionary.
		Page.RunPreDefinedProcess(new Processo_Atualizar_DistritoProcessProvider(Page), new Dictionary<string, object> { { "ParamNome", "Sede" } });
		Assert.Equal("Sede", Where("distrito", "Distrito = 1 AND AtualizadoPor = 'admin' AND AtualizadoEm IS NOT NULL", "Distrito_Nome"));
	}

	[Fact]
	public void PageCadastrarLiderancaRegistersTheMemberAsLeader()
	{
		Seed();
		var Page = Open<PageCadastrarLideranca>();
		Page.New();
		foreach (var V in new Dictionary<string, object> { { "RolMembro", "10" }, { "Funcao", "Supervisor" }, { "Distrito", "1" }, { "Coordenacao", "1" }, { "Supervisao", "1" }, { "Celula", "1" }, { "Nucleo", "7" }, { "idTurma", "0" } })
			Page.FieldValues[V.Key] = V.Value;
		// A blank id makes the process add a new leader row instead of editing one.
		Page.FieldValues["id"] = "";
		Assert.NotEmpty(Rows(Page, "PageCadastrarLideranca_Grid1GridDataProvider").Rows);
		Run(Page, "Cadastrar líder");
		// Name, e-mail and sex are copied from member 10, and Igreja from the church code IG1.
		Assert.Equal("Ana|ana@a.br|FEMININO|IG1|admin", Where("lideranca", "Funcao = 'Supervisor' AND RolMembro = 10 AND Nucleo = 7", "CONCAT_WS('|', Nome, Email, Sexo, Igreja, CriadoPor)"));
	}

	[Fact]
	public void MembrosPageCopiesTheMemberEmailToItsLeaderRows()
	{
		Seed();
		var Page = Open<MembrosPage>();
		Page.FieldValues["Email"] = "novo@a.br";
		Run(Page, "Atualizar e-mail do líder");
		Assert.Equal("novo@a.br", Where("lideranca", "id = 5", "Email"));
	}

	[Fact]
	public void TheDeleteButtonsRemoveTheLeaderCoordinationSupervisionAndCell()
	{
		Seed();
		// A second leader (6, Bia) is added to the same cell. Only id 6 remains after the button,
		// so exactly one leader (5) was removed.
		Site.Dao().Execute("INSERT INTO lideranca (id, Funcao, Nome, RolMembro, Celula, Distrito, Coordenacao, Supervisao) VALUES (6, 'Lider', 'Bia', 11, 1, 1, 1, 1)");
		Run(Open<ListaLiderancaPage>(), "Excluir liderança");
		Assert.Equal("6", Where("lideranca", "1 = 1", "GROUP_CONCAT(id)"));
		Run(Open<CelulaPage>(), "Excluir célula");
		Assert.Equal("0", Where("celulas", "1 = 1"));
		Run(Open<SupervisaoPage>(), "Excluir supervisão");
		Assert.Equal("0", Where("supervisao", "1 = 1"));
		Run(Open<CoordenacaoPage>(), "Excluir coordenação");
		// Deleting the coordination removes coordination 1 and leaves coordination 2 of district
		// 2.
		Assert.Equal("2", Where("cordenacao", "1 = 1", "GROUP_CONCAT(Coordenacao)"));
	}

	[Fact]
	public void AlterarMembroCelulaMovesTheMemberToTheTypedCell()
	{
		Seed();
		var Page = Open<AlterarMembroCelulaPage>();
		// District 2, coordination 2, supervision 3 and cell 4 are not all seeded rows. The
		// process still writes the typed numbers onto the member as given.
		foreach (var V in new Dictionary<string, object> { { "RolMembro", "10" }, { "Distrito", "2" }, { "Coordenacao", "2" }, { "Supervisao", "3" }, { "Celula", "4" } })
			Page.FieldValues[V.Key] = V.Value;
		Run(Page, "Alterar célula");
		Assert.Equal("2/2/3/4", Where("membros", "RolMembro = 10", "CONCAT_WS('/', Distrito, Coordenacao, Supervisao, Celula)"));
	}

	[Fact]
	public void SelecionarCoordenacaoSendsTheSupervisionMembersLeadersAndCells()
	{
		Seed();
		var Page = Open<SelecionarCoordenacao>();
		Page.FieldValues["Distrito"] = "2";
		Page.FieldValues["Coordenacao"] = "2";
		// Moving supervision 1 to district 2 and coordination 2 also moves its member, leader and
		// cell. They keep supervision 1 and cell 1, giving 2/2/1/1.
		Run(Page, "Enviar supervisão");
		Assert.Equal("2/2", Where("supervisao", "Supervisao = 1", "CONCAT_WS('/', Distrito, Coordenacao)"));
		// The page's Distrito value still reads 2 after the process.
		Assert.Equal("2", Convert.ToString(Page.Value("Distrito")));
		Assert.Equal("2/2/1/1", Where("membros", "RolMembro = 10", "CONCAT_WS('/', Distrito, Coordenacao, Supervisao, Celula)"));
		Assert.Equal("2/2/1/1", Where("lideranca", "id = 5", "CONCAT_WS('/', Distrito, Coordenacao, Supervisao, Celula)"));
		Assert.Equal("2/2/1/1", Where("celulas", "Nome = 'Cel1'", "CONCAT_WS('/', Distrito, Coordenacao, Supervisao, Celula)"));
	}

	[Fact]
	public void TheCoordinationMovesBringItsSupervisionsToTheChosenDistrict()
	{
		Seed();
		var Coordenacao = Open<CoordenacaoPage>();
		Coordenacao.FieldValues["Distrito"] = "2";
		// Only Distrito changes: supervision 1 ends in district 2 but keeps coordination 1. The
		// SupervisaoPage move below brings it back to 1/1.
		Run(Coordenacao, "Mover supervisões");
		Assert.Equal("2/1", Where("supervisao", "Supervisao = 1", "CONCAT_WS('/', Distrito, Coordenacao)"));
		var Supervisao = Open<SupervisaoPage>();
		Supervisao.FieldValues["Distrito"] = "1";
		Supervisao.FieldValues["Coordenacao"] = "1";
		Run(Supervisao, "Mover supervisões da coordenação");
		Assert.Equal("1/1", Where("supervisao", "Supervisao = 1", "CONCAT_WS('/', Distrito, Coordenacao)"));
	}

	[Fact]
	public void CelulaPageMovesTheCellMembersAndLeaders()
	{
		Seed();
		var Page = Open<CelulaPage>();
		foreach (var V in new Dictionary<string, object> { { "Distrito", "2" }, { "Coordenacao", "2" }, { "Supervisao", "3" } })
			Page.FieldValues[V.Key] = V.Value;
		// Cell 1's member and leader take district 2, coordination 2 and supervision 3 while
		// staying in cell 1.
		Run(Page, "Mover membros e líderes");
		Assert.Equal("2/2/3/1", Where("membros", "RolMembro = 10", "CONCAT_WS('/', Distrito, Coordenacao, Supervisao, Celula)"));
		Assert.Equal("2/2/3/1", Where("lideranca", "id = 5", "CONCAT_WS('/', Distrito, Coordenacao, Supervisao, Celula)"));
	}

	// ---- pages ----

	[Fact]
	public void CoordenacaoSupervisaoAndCelulaPagesSaveWithTheirCascadingCombos()
	{
		Seed();
		var Coordenacao = Open<CoordenacaoPage>();
		// Combo items read "number-name" for every coordination.
		Assert.Equal("1-C1|2-C2", Texts(Coordenacao, "CBCoordenacao"));
		Assert.Equal("S1", Rows(Coordenacao, "CoordenacaoGrid1GridDataProvider").Rows[0]["Supervisao_Nome"]);
		Coordenacao.New();
		Type(Coordenacao, "Coordenacao", "3", "Coordenacao_Nome", "C3", "Distrito", "1");
		Save(Coordenacao);
		Assert.Equal("C3", Where("cordenacao", "Coordenacao = 3 AND Distrito = 1", "Coordenacao_Nome"));

		var Supervisao = Open<SupervisaoPage>();
		Supervisao.New();
		Type(Supervisao, "Supervisao", "2", "Supervisao_Nome", "S2", "Distrito", "2");
		// With Distrito typed as 2, the coordination combo lists only district 2's coordination.
		Assert.Equal("2-C2", Texts(Supervisao, "ComboBox4"));
		Type(Supervisao, "Coordenacao", "2");
		Save(Supervisao);
		Assert.Equal("S2|admin", Where("supervisao", "Supervisao = 2 AND Coordenacao = 2 AND Distrito = 2", "CONCAT_WS('|', Supervisao_Nome, CriadoPor)"));

		var Celula = Open<CelulaPage>();
		Assert.Equal("Ana", Rows(Celula, "DataPageCelula_Grid2GridDataProvider").Rows[0]["Nome"]);
		Celula.New();
		Type(Celula, "Celula", "2", "Nome", "Cel2", "Distrito", "2", "Coordenacao", "2", "Anfitriao", "10");
		// Once coordination 2 is typed, the cell page's supervision combo offers S2, created just
		// above.
		Assert.Equal("2-S2", Texts(Celula, "ComboBox5"));
		Type(Celula, "Supervisao", "2");
		Save(Celula);
		// The celulas table keeps its creator in the CriandoPor column.
		Assert.Equal("Cel2|10|admin", Where("celulas", "Celula = 2 AND Supervisao = 2", "CONCAT_WS('|', Nome, Anfitriao, CriandoPor)"));
	}

	[Fact]
	public void TheListPagesFilterByTheirCombosOrListTheirWholeTable()
	{
		Seed();
		var Dao = Site.Dao();
		Dao.Execute("INSERT INTO membros (RolMembro, Nome, Situacao) VALUES (11, 'Bia', 'INATIVO')");
		Dao.Execute("INSERT INTO lideranca (id, Funcao, Nome, RolMembro, Celula, Distrito, Coordenacao, Supervisao) VALUES (6, 'Lider', 'Bia', 11, 1, 1, 1, 1)");
		// seq_100_to_199 yields 100 rows, ids 100 to 199. Together with seeded nucleus 7, the
		// nucleus list below shows 101 rows.
		Dao.Execute("INSERT INTO Nucleos (idNucleo, nomeNucleo, Status) SELECT seq, CONCAT('N', seq), 1 FROM seq_100_to_199");
		var Coordenacoes = Open<ListaCoordenacaoPage>();
		Type(Coordenacoes, "Distrito", "2", "Coordenacao", "2");
		// Filtering by district 2 and coordination 2 must leave exactly one row, Norte's
		// coordination.
		Assert.Equal("Norte", Assert.Single(Rows(Coordenacoes, "ListaCoordenacaoGrid1GridDataProvider").Rows.Cast<DataRow>())["Distrito_Nome"]);
		var Supervisoes = Open<ListaSupervisaoPage>();
		Assert.Equal("S1", Assert.Single(Rows(Supervisoes, "listaSupervisao_Grid1GridDataProvider").Rows.Cast<DataRow>())["Supervisao_Nome"]);
		var Selecionar = Open<SelecionarCoordenacao>();
		Type(Selecionar, "Distrito", "2");
		Assert.Equal("2-C2", Texts(Selecionar, "ComboBox1"));
		// Both leaders (5, 6) and both members (10 and the INATIVO 11) appear, so these lists do
		// not filter by Situacao.
		Assert.Equal(2, Rows(Open<ListaLiderancaPage>(), "ListaLiderancaPage_Grid1GridDataProvider").Rows.Count);
		Assert.Equal(2, Rows(Open<ListaMembrosPage>(), "listaMembro_Grid1GridDataProvider").Rows.Count);
		Assert.Equal(2, Rows(Open<DataPageListadeMembros>(), "ListadeMembrosGridGridDataProvider").Rows.Count);
		Assert.Equal(2, Rows(Open<AlterarMembroCelulaPage>(), "ListadeMembrosCelulaGridGridDataProvider").Rows.Count);
		Assert.Equal(101, Rows(Open<ListaNucleoPage>(), "ListaNucleosGridGridDataProvider").Rows.Count);
		Assert.Equal("Centro", Rows(Open<PageCadastrarLideranca>(), "PageCadastrarLideranca_Grid1GridDataProvider").Rows[0]["Distrito_Nome"]);
	}

	[Fact]
	public void LiderancaNucleosAndTelaMembroCelulaPagesSave()
	{
		Seed();
		var Lideranca = Open<LiderancaPage>();
		Lideranca.New();
		Type(Lideranca, "RolMembro", "10", "Nome", "Ana", "Funcao", "Diácono", "Distrito", "1", "Coordenacao", "1", "Supervisao", "1");
		Assert.Equal("1-Cel1", Texts(Lideranca, "ComboBox2"));
		Type(Lideranca, "Celula", "1");
		Save(Lideranca);
		Assert.Equal("admin", Where("lideranca", "Funcao = 'Diácono' AND RolMembro = 10", "CriadoPor"));

		var Nucleos = Open<NucleosPage>();
		Nucleos.New();
		Type(Nucleos, "idNucleo", "9");
		// A nucleus without nomeNucleo is refused. The error is stored under
		// "ServerValidationError:" followed by the control id.
		Assert.False(Nucleos.Save());
		Assert.Equal("nomeNucleo não pode ser vazio!", Nucleos.PageErrors["ServerValidationError:RadTextBox2"]);
		Type(Nucleos, "nomeNucleo", "Leste");
		Save(Nucleos);
		Assert.Equal("Leste", Where("Nucleos", "idNucleo = 9", "nomeNucleo"));

		var Tela = Open<TelaMembroCelulaPage>();
		// The page opens on the seeded cell 1, named Cel1.
		Assert.Equal("Cel1", Tela.Value("Nome"));
		Type(Tela, "Nome", "Cel Um");
		Save(Tela);
		Assert.Equal("Cel Um", Where("celulas", "Celula = 1", "Nome"));
	}

	[Fact]
	public void MembrosPageSetsFuncaoNucleoAndIgrejaAndOffersItsStaticCombos()
	{
		Seed();
		Site.LocalResources();
		var Page = Open<MembrosPage>();
		Page.AppRelativeVirtualPath = "/MembrosPage.aspx";
		Assert.Equal("MASCULINO|FEMININO", Texts(Page, "ComboBox3"));
		Assert.Equal("NOVO|ATIVO|INATIVO", Texts(Page, "ComboBox7"));
		Assert.Equal("Diácono", Texts(Page, "ComboBox8"));
		Page.New();
		// The selected ids 3 and 7 are saved as their names Diácono and Norte, and Igreja is
		// filled from the church code IG1.
		Type(Page, "Nome", "Caio", "Sexo", "MASCULINO", "idFuncao", "3", "idNucleo", "7");
		Save(Page);
		Assert.Equal("Diácono|Norte|IG1|admin|MASCULINO", Where("membros", "Nome = 'Caio'", "CONCAT_WS('|', Funcao, nomeNucleo, Igreja, CriadoPor, Sexo)"));
		Type(Page, "foto", "https://x/f.png");
		Save(Page);
		// After saving the photo URL, the Foto process runs and leaves that URL in membros.foto.
		Run(Page, "Foto");
		Assert.Equal("https://x/f.png", Where("membros", "Nome = 'Caio'", "foto"));
	}
}
