/*
 * The tests run against a shared database through Site, and each one follows the same path: clear
 * the tables it reads with Reset, seed rows with raw SQL, open a page class with Site.Page
 * (optionally under a login and password), call Start, then drive the page through New,
 * FieldValues, Save, RunProcess, FillCombo or the scheduler methods. Results are checked by
 * reading the stored rows back with Site.Scalar or Count. Errors flattens a page's PageErrors so
 * that a failed assertion shows the validation messages. EventsAndMembers, CoursesAndClasses and
 * User build the seed data that several tests share, and User rewrites the login rules that decide
 * what a page lets its user do.
 */
using System;
using System.Linq;
using COMPONENTS.Data;
using PROJETO;
using PROJETO.DataPages;
using PROJETO.DataProviders;
using PROJETO.Pages;
using Telerik.Web.UI;
using Xunit;

/// <summary>The secretariat's dashboards, agenda, events, courses, church and account pages, through their page classes and providers.</summary>
public class AgendaTests
{
	// The connection strings are read before Mono's Page switches the configuration to the web one.
	public AgendaTests() { Site.Dao(); Site.Dao("bradaTor"); }

	/// <summary>
	/// Deletes every row of each named table, in the order given, and hands back the DAO for
	/// seeding. With no table names it deletes nothing and still returns the DAO. The names are
	/// spliced into the SQL text, so they must be plain table names.
	/// </summary>
	private static DataAccessObject Reset(params string[] Tables)
	{
		var Dao = Site.Dao();
		foreach (string Table in Tables) Dao.Execute("DELETE FROM " + Table);
		return Dao;
	}

	/// <summary>
	/// Joins every value under every key of PageErrors with ";". Two messages come out as "a;b",
	/// and an empty collection gives "". An exact Assert.Equal on Errors therefore holds only when
	/// the expected message is the sole one.
	/// </summary>
	private static string Errors(GeneralDataPage Page) { return string.Join(";", Page.PageErrors.AllKeys.SelectMany(K => Page.PageErrors.GetValues(K))); }

	/// <summary>
	/// Convert.ToInt64 turns whatever numeric type the driver returns for the scalar into a long,
	/// so the asserts can compare it with literals such as 1L.
	/// </summary>
	private static long Count(string Sql) { return Convert.ToInt64(Site.Scalar(Sql)); }

	// ---- dashboards and the events schedulers ----

	[Fact]
	public void ListaAgendaSchedulerListsThePeriodAndInsertsUpdatesAndDeletesAnEvent()
	{
		// The seeded event lies before the queried month. Events must leave it out, while the grid
		// checked at the end still lists it.
		var Dao = Reset("eventos");
		Dao.Execute("INSERT INTO eventos (Data, Evento, `Local`) VALUES ('2026-04-30 19:00:00', 'Fora', 'Templo')");
		var Page = Site.Page<ListaAgendaPage>();
		Page.Start();
		// ID starts unset. InsertEvent is expected to fill it with the new row's key, because the
		// following queries select by Culto.ID.
		var Culto = new Appointment { Subject = "Culto de Páscoa", Start = new DateTime(2026, 5, 3, 18, 30, 0), Description = "Celebração" };
		Assert.True(Page.InsertEvent("Scheduler1", Culto), Errors(Page));
		// The test expects the time of Start to be stored on its own in Horario, and month, year
		// and Description in Mes, Ano and Objetivo.
		Assert.Equal("18:30", Site.Scalar("SELECT Horario FROM eventos WHERE id = " + Culto.ID));
		Assert.Equal("5/2026/Celebração", Site.Scalar("SELECT CONCAT(Mes, '/', Ano, '/', Objetivo) FROM eventos WHERE id = " + Culto.ID));
		var Maio = Page.Events("Scheduler1", new DateTime(2026, 5, 1), new DateTime(2026, 6, 1));
		Assert.Equal("Culto de Páscoa", Assert.Single(Maio).Subject);
		Assert.Equal(Culto.Start, Maio[0].Start);

		// Local is written directly in SQL, and the Appointment carries no such field, so the
		// check after UpdateEvent shows that the update keeps columns the appointment does not
		// set.
		Dao.Execute("UPDATE eventos SET `Local` = 'Templo' WHERE id = " + Culto.ID);
		Culto.Subject = "Culto da Ressurreição";
		Culto.Start = new DateTime(2026, 5, 4, 9, 0, 0);
		Assert.True(Page.UpdateEvent("Scheduler1", Culto), Errors(Page));
		Assert.Equal("Culto da Ressurreição|09:00|Templo", Site.Scalar("SELECT CONCAT(Evento, '|', Horario, '|', `Local`) FROM eventos WHERE id = " + Culto.ID));

		// A Subject of only spaces counts as empty. The insert must return false and add the
		// validation message.
		Assert.False(Page.InsertEvent("Scheduler1", new Appointment { Subject = " ", Start = new DateTime(2026, 5, 5) }));
		Assert.Contains("Evento não pode ser vazio!", Errors(Page));
		Assert.True(Page.DeleteEvent("Scheduler1", Culto));
		// One row left means the failed insert wrote nothing and the delete removed the updated
		// event, leaving only the seeded one.
		Assert.Equal(1L, Count("SELECT COUNT(*) FROM eventos"));
		Assert.Empty(Page.Events("Scheduler1", new DateTime(2026, 5, 1), new DateTime(2026, 6, 1)));
		// The page's single grid still lists the seeded row, which the scheduler query for the
		// later month left out.
		Assert.Single(Page.GridRows(Page.Grids.Single()).Rows.Cast<System.Data.DataRow>());
	}

	[Fact]
	public void DashboardsShowTheCensusTheRankingAndTheirSchedulers()
	{
		// Two cells and three members are seeded. Only the two ATIVO members are expected in the
		// totals: TotalMembros is 2, and of the active members aged 20 and 5, one counts in
		// TotalJovem.
		var Dao = Reset("membros", "celulas", "eventos");
		Dao.Execute("INSERT INTO celulas (Celula, Nome, Supervisao, Distrito, Coordenacao) VALUES (1, 'Alfa', 1, 1, 1), (2, 'Beta', 1, 1, 1)");
		Dao.Execute("INSERT INTO membros (Nome, Nascimento, Situacao, Celula, Supervisao, Distrito, Coordenacao) VALUES ('Ana', DATE_SUB(CURDATE(), INTERVAL 20 YEAR), 'ATIVO', 2, 1, 1, 1), ('Bia', DATE_SUB(CURDATE(), INTERVAL 5 YEAR), 'ATIVO', 2, 1, 1, 1), ('Caio', DATE_SUB(CURDATE(), INTERVAL 40 YEAR), 'INATIVO', 1, 1, 1, 1)");

		var Painel = Site.Page<HomeSecretaria>();
		Painel.Start();
		Assert.Equal(2L, Convert.ToInt64(Painel.Value("TotalMembros")));
		Assert.Equal(1L, Convert.ToInt64(Painel.Value("TotalJovem")));
		var Ranking = Painel.GridRows(Painel.Grids.Single());
		// Both active members belong to cell 2. Sorted ascending by TotalRank, the test expects
		// that cell before cell 1.
		Assert.Equal(new[] { "Beta", "Alfa" }, Ranking.Rows.Cast<System.Data.DataRow>().OrderBy(R => Convert.ToDecimal(R["TotalRank"])).Select(R => (string)R["Nome"]));
		// The start is built from DateTime.Today, so the event falls inside the one-day window
		// queried next.
		var Reuniao = new Appointment { Subject = "Reunião de líderes", Start = DateTime.Today.AddHours(20) };
		Assert.True(Painel.InsertEvent("Scheduler1", Reuniao), Errors(Painel));
		Assert.Equal("Reunião de líderes", Assert.Single(Painel.Events("Scheduler1", DateTime.Today, DateTime.Today.AddDays(1))).Subject);

		var Home = Site.Page<HomePage>();
		Home.Start();
		// The census values are reached through the page's provider cast to its concrete type.
		// Total0a7 is 1 because only the 5-year-old active member falls in that band.
		var Censo = ((PrvHomePagePageProvider)Home.PageProvider).AUX_VV_CENSO_BRIRIVIKProvider.Item;
		Assert.Equal(1L, Convert.ToInt64(Censo["Total0a7"].GetValue()));
		Assert.Equal(2L, Convert.ToInt64(Censo["TotalMembros"].GetValue()));
		Assert.Equal(2, Home.GridRows(Home.Grids.Single()).Rows.Count);
		// HomePage's scheduler sees the event inserted through HomeSecretaria. Appointment.ID is
		// typed object, so the IDs are compared as strings.
		Assert.Equal(Reuniao.ID.ToString(), Assert.Single(Home.Events("Scheduler1", DateTime.Today, DateTime.Today.AddDays(1))).ID.ToString());
		Assert.True(Home.InsertEvent("Scheduler1", new Appointment { Subject = "Vigília", Start = DateTime.Today.AddHours(23) }), Errors(Home));
		// Two rows: one inserted through each dashboard.
		Assert.Equal(2L, Count("SELECT COUNT(*) FROM eventos"));
	}

	[Fact]
	public void SchedulerEditsNeedTheAgendaRights()
	{
		// A reader login is built whose group may only view the two listed forms. The group name
		// and the password are stored encrypted with Crypt.Encripta, as the login check reads
		// them.
		var Dao = Reset("eventos");
		Dao.Execute("DELETE FROM TB_LOGIN_USER WHERE LOGIN_USER_LOGIN = 'leitor'");
		// All rules are deleted, so the two inserted below are the only ones in force.
		Dao.Execute("DELETE FROM LOGIN_RULE");
		string Group = Dao.ToSql(Crypt.Encripta("LEITOR"));
		Dao.Execute("INSERT INTO TB_LOGIN_USER VALUES ('leitor', " + Dao.ToSql(Crypt.Encripta("l1")) + ", 'Leitor', " + Group + ", NULL)");
		Dao.Execute("INSERT INTO LOGIN_RULE VALUES ('PROJETO', " + Group + ", '34942', '$ALLOW_VIEW$'), ('PROJETO', " + Group + ", '35182', '$ALLOW_VIEW$')");
		var Painel = Site.Page<HomeSecretaria>("leitor", "l1");
		Painel.Start();
		// Without insert rights, InsertEvent throws UnauthorizedAccessException instead of
		// returning false, and the count afterwards shows nothing was written.
		Assert.Throws<UnauthorizedAccessException>(() => Painel.InsertEvent("Scheduler1", new Appointment { Subject = "X", Start = DateTime.Today }));
		Assert.Equal(0L, Count("SELECT COUNT(*) FROM eventos"));
	}

	// ---- messages, notices, agenda ----

	[Fact]
	public void MessagesNoticesAndAgendaPagesSaveTheirRecords()
	{
		// The table list includes boletim, which ListaMensagemPage saves into, while its grid is
		// expected to show the two rows seeded into mensagem.
		var Dao = Reset("boletim", "mensagem", "avisos", "eventos", "distrito", "cordenacao");
		Dao.Execute("INSERT INTO distrito (Distrito, Distrito_Nome) VALUES (4, 'Leste')");
		Dao.Execute("INSERT INTO mensagem (Data, Distrito, titulo) VALUES ('2026-03-01', 4, 'Amor'), ('2026-03-08', 4, 'Fé')");

		var Mensagens = Site.Page<ListaMensagemPage>();
		Mensagens.Start();
		Mensagens.New();
		Mensagens.FieldValues["titulo"] = "Fé e obras";
		// Date fields are entered as day/month/year text. The assertion below checks the parsed
		// value that was stored.
		Mensagens.FieldValues["Data"] = "05/03/2026 00:00";
		Assert.True(Mensagens.Save(), Errors(Mensagens));
		Assert.Equal(new DateTime(2026, 3, 5), Site.Scalar("SELECT Data FROM boletim WHERE titulo = 'Fé e obras'"));
		Assert.Equal(2, Mensagens.GridRows(Mensagens.Grids.Single()).Rows.Count);

		var Avisos = Site.Page<AvisosPage>();
		Avisos.Start();
		Avisos.New();
		// FillCombo fills a fresh combo from the page's data. With a single seeded district, Items
		// holds exactly one entry, and its Value is posted as the district and stored as 4.
		var Distritos = new RadComboBox();
		Assert.True(Avisos.FillCombo("CBDistrito", Distritos, ""));
		Avisos.FieldValues["avisos"] = "Retiro";
		Avisos.FieldValues["Distrito"] = Distritos.Items.Single().Value;
		Assert.True(Avisos.Save(), Errors(Avisos));
		Assert.Equal(4, Site.Scalar("SELECT Distrito FROM avisos WHERE avisos = 'Retiro'"));

		var Agenda = Site.Page<AgendaPage>();
		Agenda.Start();
		Agenda.New();
		Agenda.FieldValues["Evento"] = "Congresso";
		Agenda.FieldValues["Data"] = "10/06/2026";
		Agenda.FieldValues["Horario"] = "19:00";
		Agenda.FieldValues["Objetivo"] = "Edificação";
		// Publico is required. Its message must be the only error, as Errors is compared exactly.
		Assert.False(Agenda.Save());
		Assert.Equal("Publico não pode ser vazio!", Errors(Agenda));
		// Errors are cleared between attempts so that the next Errors call shows only the new
		// save's messages.
		Agenda.PageErrors.Clear();
		Agenda.FieldValues["Publico"] = "Distrito";
		Agenda.FieldValues["Distrito"] = "4";
		Assert.True(Agenda.Save(), Errors(Agenda));
		Assert.Equal("Congresso|Distrito|4", Site.Scalar("SELECT CONCAT(Evento, '|', Publico, '|', Distrito) FROM eventos"));
	}

	// ---- list pages (ListaTurmaPage's grid is related to the current class by idTurma) ----

	[Fact]
	public void ListPagesShowAllTheirRecordsInTheirGrids()
	{
		// Seed data sized so that each list page's expected row count differs from its
		// neighbours'. The inscrito pages see all three event registrations, and the course pages
		// two courses or two course registrations.
		var Dao = Reset("eventosGeral", "inscritosEventosGeral", "cursos", "turma", "inscritosCursos");
		Dao.Execute("INSERT INTO eventosGeral (nomeEvento) VALUES ('A'), ('B')");
		Dao.Execute("INSERT INTO inscritosEventosGeral (idEvento, RolMembro, Documento, Nome) VALUES (1, 1, '', 'Ana'), (1, 2, '', 'Bia'), (2, 0, '123', 'Caio')");
		Dao.Execute("INSERT INTO cursos (codigoCurso, Curso) VALUES (1, 'Discipulado'), (2, 'Liderança')");
		Dao.Execute("INSERT INTO turma (codigoCurso, Curso) VALUES (1, 'Discipulado'), (2, 'Liderança')");
		Dao.Execute("INSERT INTO inscritosCursos (codigoCurso, RolMembro, Documento, Nome) VALUES (1, 1, '', 'Ana'), (2, 1, '', 'Ana')");
		// The expected counts follow the order of the page types in the second array.
		Assert.Equal(new[] { 2, 2, 3, 3, 2, 1, 2 }, new[] { Rows<ListaEventosPage>(), Rows<ListagemEventoPage>(), Rows<CadastrarInscritoEventoPage>(), Rows<ListaInscritoEventoPage>(),
			Rows<ListadeCursosPage>(), Rows<ListaTurmaPage>(), Rows<ListaInscritoTurmaEventoPage>() });
	}

	/// <summary>
	/// Opens a page, starts it and counts the rows of its grid. Grids.Single throws when a page has
	/// no grid or more than one, so this also checks that each listed page has exactly one.
	/// </summary>
	private static int Rows<T>() where T : GeneralDataPage, new()
	{
		var Page = Site.Page<T>();
		Page.Start();
		return Page.GridRows(Page.Grids.Single()).Rows.Count;
	}

	// ---- events and registrations ----

	private static DataAccessObject EventsAndMembers()
	{
		// The igreja table is not cleared. The UPDATE gives code IG01 to whatever church rows
		// exist, and the pages below are expected to copy that code. The fixture also seeds event
		// 7 and member 21 in district 3.
		var Dao = Reset("eventosGeral", "inscritosEventosGeral", "membros", "distrito");
		Dao.Execute("UPDATE igreja SET codigo = 'IG01'");
		Dao.Execute("INSERT INTO distrito (Distrito, Distrito_Nome) VALUES (3, 'Centro')");
		Dao.Execute("INSERT INTO eventosGeral (id, nomeEvento, Evento) VALUES (7, 'Congresso de Jovens', 'Congresso de Jovens')");
		Dao.Execute("INSERT INTO membros (RolMembro, Nome, Nascimento, TelCelular, Email, Distrito, CPF) VALUES (21, 'Ana Lima', '1990-02-01', '9299', 'ana@x.org', 3, '111')");
		return Dao;
	}

	[Fact]
	public void EventosPageSetsEventAndChurchAndItsLogoProcessRunsFromItsButton()
	{
		// Saving is expected to copy nomeEvento into Evento and to fill codIgreja with the church
		// code.
		var Dao = EventsAndMembers();
		var Page = Site.Page<EventosPage>();
		Page.Start();
		Page.New();
		Page.FieldValues["nomeEvento"] = "Retiro";
		Page.FieldValues["DataIni"] = "01/07/2026";
		Page.FieldValues["DataFim"] = "03/07/2026";
		Page.FieldValues["Distrito"] = "3";
		Assert.True(Page.Save(), Errors(Page));
		Assert.Equal("Retiro|IG01|3", Site.Scalar("SELECT CONCAT(Evento, '|', codIgreja, '|', Distrito) FROM eventosGeral WHERE nomeEvento = 'Retiro'"));
		// A stored (already uploaded) logo is left as it is; a new one (~/...) goes to S3, which this machine does not reach.
		Dao.Execute("UPDATE eventosGeral SET LogoEvento = 'https://s3/logo.png' WHERE nomeEvento = 'Retiro'");
		// Navigating to the current record reloads it, so the page sees the LogoEvento written
		// directly in SQL before the process runs.
		Page.Navigate(FormPositioningEnum.Current);
		Assert.True(Page.RunProcess("Enviar logo"));
		Assert.Empty(Page.PageErrors);
		Assert.Equal("https://s3/logo.png", Site.Scalar("SELECT LogoEvento FROM eventosGeral WHERE nomeEvento = 'Retiro'"));
	}

	[Fact]
	public void MemberAndVisitorRegistrationsCopyTheEventAndPersonAndPaymentConfirms()
	{
		// A member registration is expected to copy the event name from event 7 and the member's
		// name, phone, email, district, church and birth date. It also marks participante as
		// Membro and stamps CreatedAt with today.
		var Dao = EventsAndMembers();
		var Membro = Site.Page<InscricaoEventosPage>();
		Membro.Start();
		Membro.New();
		Membro.FieldValues["idEvento"] = "7";
		Membro.FieldValues["RolMembro"] = "21";
		Membro.FieldValues["Status"] = "preInscrito";
		Membro.FieldValues["Identificador"] = "Participante";
		Assert.True(Membro.Save(), Errors(Membro));
		Assert.Equal("Congresso de Jovens|Ana Lima|9299|ana@x.org|3|IG01|Membro|1990-02-01",
			Site.Scalar("SELECT CONCAT_WS('|', Evento, Nome, Contato, Email, Distrito, Igreja, participante, DATE(Nascimento)) FROM inscritosEventosGeral WHERE RolMembro = 21"));
		Assert.Equal(DateTime.Today, Site.Scalar("SELECT CreatedAt FROM inscritosEventosGeral WHERE RolMembro = 21"));

		// A visitor registration needs Documento. The test expects participante to be Outros even
		// though Identificador is Apoio.
		var Visitante = Site.Page<CadastroVisitanteEventosPage>();
		Visitante.Start();
		Visitante.New();
		Visitante.FieldValues["idEvento"] = "7";
		Visitante.FieldValues["Nome"] = "Rui";
		Visitante.FieldValues["Identificador"] = "Apoio";
		Visitante.FieldValues["Status"] = "preInscrito";
		Visitante.FieldValues["Distrito"] = "3";
		Assert.False(Visitante.Save());
		Assert.Equal("Documento não pode ser vazio!", Errors(Visitante));
		Visitante.PageErrors.Clear();
		Visitante.FieldValues["Documento"] = "999";
		Assert.True(Visitante.Save(), Errors(Visitante));
		Assert.Equal("Congresso de Jovens|IG01|Outros", Site.Scalar("SELECT CONCAT_WS('|', Evento, Igreja, participante) FROM inscritosEventosGeral WHERE Documento = '999'"));

		// The first record this page navigates to is expected to be the visitor's registration.
		var Pagamento = Site.Page<PagamentoEventoPage>();
		Pagamento.Start();
		Pagamento.Navigate(FormPositioningEnum.First);
		Assert.Equal("Rui", Pagamento.Value("Nome"));
		Pagamento.FieldValues["valor_pago"] = "50";
		Pagamento.FieldValues["data_pagamento"] = "02/06/2026";
		Assert.False(Pagamento.Save());
		// With forma_pagamento empty the save fails with this message. Once it is filled, the save
		// sets Status to Inscrito.
		Assert.Equal("O valor não pode ser vazio", Errors(Pagamento));
		Pagamento.PageErrors.Clear();
		Pagamento.FieldValues["forma_pagamento"] = "pix";
		Assert.True(Pagamento.Save(), Errors(Pagamento));
		Assert.Equal("Inscrito|50.00|pix", Site.Scalar("SELECT CONCAT_WS('|', Status, valor_pago, forma_pagamento) FROM inscritosEventosGeral WHERE Documento = '999'"));
		// Only the paid registration changes: the member's row keeps its preInscrito status.
		Assert.Equal("preInscrito", Site.Scalar("SELECT Status FROM inscritosEventosGeral WHERE RolMembro = 21"));
	}

	// ---- courses and classes ----

	private static DataAccessObject CoursesAndClasses()
	{
		// Course 2 requires course 1, and course 3 is closed to registration (inscricao 0). Member
		// 30 serves as a teacher in the class tests.
		var Dao = Reset("cursos", "turma", "inscritosCursos", "cursosConcluidos", "membros");
		Dao.Execute("UPDATE igreja SET codigo = 'IG01'");
		Dao.Execute("INSERT INTO cursos (codigoCurso, Curso, inscricao, PreRequisito, Requisito, imagemCurso) VALUES (1, 'Discipulado', 1, 0, NULL, NULL), (2, 'Liderança', 1, 1, 1, 'lid.png'), (3, 'Arquivado', 0, 0, NULL, NULL)");
		Dao.Execute("INSERT INTO membros (RolMembro, Nome, Nascimento, TelCelular, Email, CPF, Igreja) VALUES (21, 'Ana Lima', '1990-02-01', '9299', 'ana@x.org', '111', 'IG01'), (22, 'Rui Reis', '1985-05-05', '9288', 'rui@x.org', '222', 'IG01'), (30, 'Prof. Paulo', '1970-01-01', '9200', 'paulo@x.org', '300', 'IG01')");
		return Dao;
	}

	[Fact]
	public void CursoPageSetsTheChurchAndOffersOnlyLowerCoursesAsPrerequisite()
	{
		// Saving a course fills codIgreja with the church code. With codigoCurso set to 2, the
		// requisite combo is expected to offer only course 1, which leaves out the course itself
		// and every higher code, including the new course 4.
		CoursesAndClasses();
		var Page = Site.Page<CursoPage>();
		Page.Start();
		Page.New();
		Page.FieldValues["codigoCurso"] = "4";
		Page.FieldValues["Curso"] = "Mestrado";
		Page.FieldValues["Requisito"] = "2";
		Assert.True(Page.Save(), Errors(Page));
		Assert.Equal("IG01|2", Site.Scalar("SELECT CONCAT_WS('|', codIgreja, Requisito) FROM cursos WHERE codigoCurso = 4"));
		Page.Navigate(FormPositioningEnum.First);
		Page.FieldValues["codigoCurso"] = "2";
		var Requisitos = new RadComboBox();
		Assert.True(Page.FillCombo("ComboBox1", Requisitos, ""));
		Assert.Equal(new[] { "1" }, Requisitos.Items.Select(I => I.Value));
		// The image process is expected to return true for a course whose imagemCurso is empty.
		Assert.True(Page.RunProcess("Enviar imagem"));
	}

	[Fact]
	public void TurmaPageCopiesTheCourseAndTeacherAndOffersOnlyOpenCourses()
	{
		// The course combo is expected to offer only courses open to registration (1 and 2).
		// Saving a class copies the course's name, prerequisite fields and image, plus the name
		// and email of the member given as RolMembro, who acts as teacher.
		CoursesAndClasses();
		var Page = Site.Page<TurmaPage>();
		Page.Start();
		Page.New();
		var Cursos = new RadComboBox();
		Assert.True(Page.FillCombo("ComboBox2", Cursos, ""));
		Assert.Equal(new[] { "1", "2" }, Cursos.Items.Select(I => I.Value).OrderBy(V => V));
		// Each entry is split at "="; no value holds another "=", so element 1 is the whole value.
		foreach (var F in new[] { "inicioDivulgacao=01/05/2026", "fimDivulgacao=30/05/2026", "codigoCurso=2", "DataCurso=06/06/2026", "valor=30", "RolMembro=30" })
			Page.FieldValues[F.Split('=')[0]] = F.Split('=')[1];
		Assert.False(Page.Save());
		Assert.Equal("Status não pode ser vazio!", Errors(Page));
		Page.PageErrors.Clear();
		Page.FieldValues["Status"] = "emAberto";
		Assert.True(Page.Save(), Errors(Page));
		Assert.Equal("Liderança|1|1|lid.png|Prof. Paulo|paulo@x.org|emAberto", Site.Scalar("SELECT CONCAT_WS('|', Curso, PreRequisito, Requisito, imagemCurso, Professor, Email, Status) FROM turma"));
		Assert.Single(Page.GridRows(Page.Grids.Single()).Rows.Cast<System.Data.DataRow>());
	}

	[Fact]
	public void ItemInscricaoCursoEnrolsOnlyAMemberWhoCompletedThePrerequisite()
	{
		// Class 5 requires course 1, which only member 21 has completed. The process returns true
		// even when it enrols nobody, so the registration count is checked instead.
		var Dao = CoursesAndClasses();
		Dao.Execute("INSERT INTO turma (idTurma, codigoCurso, Curso, DataCurso, PreRequisito, Requisito) VALUES (5, 2, 'Liderança', '2026-06-06', 1, 1)");
		Dao.Execute("INSERT INTO cursosConcluidos (codigoCurso, Curso, RolMembro, Nome) VALUES (1, 'Discipulado', 21, 'Ana Lima')");
		var Page = Site.Page<InscritosTurmaMembroPage>();
		Page.Start();
		Page.New();
		foreach (var F in new[] { "idTurma=5", "RolMembro=22", "Status=Inscrito", "valor_pago=30", "data_pagamento=01/06/2026", "forma_pagamento=pix" })
			Page.FieldValues[F.Split('=')[0]] = F.Split('=')[1];
		Assert.True(Page.RunProcess("Inscrever com pré-requisito"), Errors(Page));
		Assert.Equal(0L, Count("SELECT COUNT(*) FROM inscritosCursos"));
		Page.FieldValues["RolMembro"] = "21";
		Assert.True(Page.RunProcess("Inscrever com pré-requisito"), Errors(Page));
		// CriadoPor is expected to be admin, the login used when Site.Page is given none.
		Assert.Equal("5|2|Liderança|2026-06-06|111|Ana Lima|9299|ana@x.org|IG01|Inscrito|30.00|2026-06-01|pix|Membro|admin",
			Site.Scalar("SELECT CONCAT_WS('|', idTurma, codigoCurso, Curso, DATE(DataCurso), Documento, Nome, Contato, Email, Igreja, Status, valor_pago, DATE(data_pagamento), forma_pagamento, participante, CriadoPor) FROM inscritosCursos WHERE RolMembro = 21"));
	}

	[Fact]
	public void ClassRegistrationsPaymentAndCompletedCourses()
	{
		// Class 5 has no prerequisite, so a plain Save enrols the member and copies the class's
		// course and date and the member's data.
		var Dao = CoursesAndClasses();
		Dao.Execute("INSERT INTO turma (idTurma, codigoCurso, Curso, DataCurso) VALUES (5, 1, 'Discipulado', '2026-06-06')");

		var Membro = Site.Page<InscritosTurmaMembroPage>();
		Membro.Start();
		Membro.New();
		Membro.FieldValues["idTurma"] = "5";
		Membro.FieldValues["RolMembro"] = "22";
		Membro.FieldValues["Status"] = "preInscrito";
		Membro.FieldValues["data_pagamento"] = "01/06/2026";
		Assert.True(Membro.Save(), Errors(Membro));
		Assert.Equal("1|Discipulado|2026-06-06|Rui Reis|9288|rui@x.org|IG01|Membro|admin",
			Site.Scalar("SELECT CONCAT_WS('|', codigoCurso, Curso, DATE(DataCurso), Nome, Contato, Email, Igreja, participante, CriadoPor) FROM inscritosCursos WHERE RolMembro = 22"));

		var Outro = Site.Page<InscritoCursoOutroPage>();
		Outro.Start();
		Outro.New();
		Outro.FieldValues["idTurma"] = "5";
		Outro.FieldValues["Nome"] = "Zé";
		Assert.False(Outro.Save());
		Assert.Equal("Documento não pode ser vazio!", Errors(Outro));
		Outro.PageErrors.Clear();
		Outro.FieldValues["Documento"] = "777";
		Assert.True(Outro.Save(), Errors(Outro));
		Assert.Equal("1|Discipulado|IG01|Outros", Site.Scalar("SELECT CONCAT_WS('|', codigoCurso, Curso, Igreja, participante) FROM inscritosCursos WHERE Documento = '777'"));

		var Pagamento = Site.Page<PagamentoTurmaPage>();
		Pagamento.Start();
		// The last record is expected to be the registration just saved for a non-member.
		// forma_pagamento is stored exactly as entered.
		Pagamento.Navigate(FormPositioningEnum.Last);
		Assert.Equal("Zé", Pagamento.Value("Nome"));
		Pagamento.FieldValues["valor_pago"] = "25";
		Pagamento.FieldValues["data_pagamento"] = "02/06/2026";
		Pagamento.FieldValues["forma_pagamento"] = "5";
		Assert.True(Pagamento.Save(), Errors(Pagamento));
		Assert.Equal("Inscrito|25.00|5", Site.Scalar("SELECT CONCAT_WS('|', Status, valor_pago, forma_pagamento) FROM inscritosCursos WHERE Documento = '777'"));

		var Concluido = Site.Page<CursoConcluidoPage>();
		Concluido.Start();
		Concluido.New();
		Concluido.FieldValues["codigoCurso"] = "1";
		Concluido.FieldValues["RolMembro"] = "22";
		Concluido.FieldValues["Data"] = "30/06/2026";
		Assert.True(Concluido.Save(), Errors(Concluido));
		// The completed-course row takes the course name and the member name from their codes.
		// idTurma is expected to be 0 when no class is given.
		Assert.Equal("Discipulado|Rui Reis|0", Site.Scalar("SELECT CONCAT_WS('|', Curso, Nome, idTurma) FROM cursosConcluidos"));
	}

	// ---- church, admin home, redirection, password ----

	[Fact]
	public void IgrejaPageSavesWithAuditAndItsButtonsCreateAndRenameDistrictOne()
	{
		// Saving the church is expected to stamp CriadoPor with the login. The Inserir distrito
		// process then creates district 1, named after the church. The Trace entry is appended to
		// the failure message.
		var Dao = Reset("distrito", "igreja");
		var Page = Site.Page<IgrejaPage>();
		Page.Start();
		Page.New();
		foreach (var F in new[] { "codigo=IG01", "cnpj=00.000/0001-00", "nome=Igreja Central", "pastor_presidente=Pr. João", "tesoureiro=Maria", "website=igreja.org" })
			Page.FieldValues[F.Split('=')[0]] = F.Split('=')[1];
		Assert.True(Page.Save(), Errors(Page));
		Assert.Equal("admin", Site.Scalar("SELECT CriadoPor FROM igreja"));
		Assert.True(Page.RunProcess("Inserir distrito"), Errors(Page) + Page.PageErrors["Trace"]);
		Assert.Equal("Igreja Central", Site.Scalar("SELECT Distrito_Nome FROM distrito WHERE Distrito = 1"));

		Page.FieldValues["nome"] = "Igreja Nova";
		// A second Save on the same record updates it and stamps AtualizadoPor.
		Assert.True(Page.Save(), Errors(Page));
		Assert.Equal("Igreja Nova|admin", Site.Scalar("SELECT CONCAT_WS('|', nome, AtualizadoPor) FROM igreja"));
		bool Renamed = Page.RunProcess("Atualizar distrito");
		// The button renames district 1 through the AtualizarDistrito orchestrator, else reports it missing.
		if (typeof(GeneralProvider).Assembly.GetType("PROJETO.DataProviders.Processo_Atualizar_DistritoProcessProvider") != null)
			Assert.Equal("Igreja Nova", Site.Scalar("SELECT Distrito_Nome FROM distrito WHERE Distrito = 1"));
		else
			Assert.Equal("Processo AtualizarDistrito indisponível", Errors(Page));

		// The admin home is expected to show the renamed church.
		var Home = Site.Page<HomeAdmPage>();
		Home.Start();
		Assert.Equal("Igreja Nova", Home.Value("nome"));
	}

	/// <summary>
	/// Recreates one login with an encrypted password and a group named after it. All of LOGIN_RULE
	/// is wiped first, so only this user's group holds rules, and each listed form gets view,
	/// insert, update and delete rights. The login is returned so it can be passed straight to
	/// Site.Page.
	/// </summary>
	private static string User(string Login, string Password, params string[] ViewableForms)
	{
		var Dao = Site.Dao();
		Dao.Execute("DELETE FROM TB_LOGIN_USER WHERE LOGIN_USER_LOGIN = " + Dao.ToSql(Login));
		Dao.Execute("DELETE FROM LOGIN_RULE");
		string Group = Dao.ToSql(Crypt.Encripta("G_" + Login));
		Dao.Execute("INSERT INTO TB_LOGIN_USER VALUES (" + Dao.ToSql(Login) + ", " + Dao.ToSql(Crypt.Encripta(Password)) + ", 'Usuário', " + Group + ", NULL)");
		foreach (string Form in ViewableForms)
			Dao.Execute("INSERT INTO LOGIN_RULE VALUES ('PROJETO', " + Group + ", " + Dao.ToSql(Form) + ", '$ALLOW_VIEW$,$ALLOW_INSERT$,$ALLOW_UPDATE$,$ALLOW_DELETE$')");
		return Login;
	}

	[Fact]
	public void RedirecionamentoSendsEachProfileToItsHome()
	{
		// Home is static and depends on the login of the latest Site.Page call. With no login it
		// answers the admin home; otherwise the set of forms the user's group may use decides the
		// page.
		Site.Page<RedirecionamentoPage>();
		Assert.Equal("HomeAdmPage.aspx", RedirecionamentoPage.Home());
		Site.Page<RedirecionamentoPage>(User("sec", "s1", "34967", "34942", "35740"), "s1");
		Assert.Equal("HomePage.aspx", RedirecionamentoPage.Home());
		Site.Page<RedirecionamentoPage>(User("fin", "f1", "34967", "33243"), "f1");
		Assert.Equal("PainelPage.aspx", RedirecionamentoPage.Home());
		var Page = Site.Page<RedirecionamentoPage>(User("outro", "o1", "34967"), "o1");
		Assert.Equal("Default.aspx", RedirecionamentoPage.Home());
		Page.Start();
		Assert.Equal("outro", Page.Value("LOGIN_USER_LOGIN"));
	}

	[Fact]
	public void AlterarSenhaChangesOnlyTheLoggedUsersPasswordAndRefusesAWrongOne()
	{
		// The password page lets the user read their own login record but not save it directly.
		// ChangePassword checks the current password, then requires the new one and its
		// confirmation to match, and stores the new one encrypted with Crypt.Encripta.
		var Page = Site.Page<AlterarSenhaSecretariaPage>(User("sec", "s1", "35625"), "s1");
		Page.Start();
		Page.Navigate(FormPositioningEnum.Last);
		Assert.Equal("sec", Page.Value("LOGIN_USER_LOGIN"));
		Assert.Throws<UnauthorizedAccessException>(() => Page.Save());
		Assert.False(Page.ChangePassword("errada", "nova", "nova"));
		Assert.Equal("Senha atual incorreta.", Errors(Page));
		Page.PageErrors.Clear();
		Assert.False(Page.ChangePassword("s1", "nova", "outra"));
		Assert.True(Page.ChangePassword("s1", "nova", "nova"), Errors(Page));
		Assert.Equal(Crypt.Encripta("nova"), Site.Scalar("SELECT LOGIN_USER_PASSWORD FROM TB_LOGIN_USER WHERE LOGIN_USER_LOGIN = 'sec'"));
		// After the change the old password is refused and the new one accepted. Login with no
		// arguments is expected to succeed as well.
		Assert.False(Site.Login("sec", "s1"));
		Assert.True(Site.Login("sec", "nova"));
		Assert.True(Site.Login());
	}
}
