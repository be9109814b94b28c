/*
 * Tests the services the site reaches beyond the database. ReportsController report resolution,
 * file uploads to a local S3-compatible server, and e-mail receipts delivered to a local SMTP sink
 * that writes a Maildir under RUN_DIR. The static constructor runs once for the class, starting
 * both servers and setting the S3 endpoint variable if it is unset. Templates copies the .gwmail
 * files to where the senders read them. Entry seeds one entry tied to a member and a correntista
 * with unique names. Mails decodes the sink's messages so each test can find its own mail by those
 * names.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Principal;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Xml.Linq;
using PROJETO.DataPages;
using PROJETO.Pages;
using Xunit;

/// <summary>Reports, uploads, e-mails: the report service, the member photo upload to the local S3 server and the
/// e-mail receipts to the local SMTP sink, started from the site's pages as start.sh and test.sh run them.</summary>
public class ServicosTests
{
	/// <summary>
	/// RUN_DIR overrides the default run folder; Mails reads the sink's Maildir under it.
	/// </summary>
	static readonly string Run = Environment.GetEnvironmentVariable("RUN_DIR") ?? "/tmp/projeto-web";

	/// <summary>The local S3 server and SMTP sink (started by test.sh; started here too when absent) and the SDK's endpoint
	/// setting that start.sh and test.sh give the site; the mail templates where the senders read them (the application's folder).</summary>
	static ServicosTests()
	{
		// Each script runs with bash from Site.Root. A nonzero exit throws inside the type
		// initializer, which makes every test in the class fail.
		foreach (string Script in new[] { "scripts/s3.sh", "scripts/smtp.sh" })
			using (Process P = Process.Start(new ProcessStartInfo("bash", Script) { WorkingDirectory = Site.Root, UseShellExecute = false }))
			{
				P.WaitForExit();
				if (P.ExitCode != 0) throw new InvalidOperationException(Script + " failed");
			}
		// An endpoint already set in the environment is kept.
		if (Environment.GetEnvironmentVariable("AWS_ENDPOINT_URL_S3") == null) Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_S3", "http://127.0.0.1:4568");
	}

	static void Templates()
	{
		// Overwriting on copy lets a later call restore a template a test deleted.
		string Target = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Finaneiro", "Email");
		Directory.CreateDirectory(Target);
		foreach (string File in Directory.GetFiles(Path.Combine(Site.Root, "web", "Finaneiro", "Email"), "*.gwmail"))
			System.IO.File.Copy(File, Path.Combine(Target, Path.GetFileName(File)), true);
	}

	[Fact]
	public void AReportIsResolvedWithItsDataSourcePointedAtItsDatabaseAndRefusedToAnAnonymousUser()
	{
		string Folder = Path.Combine(Site.Root, "web", "App_Data", "ReportsTest");
		Directory.CreateDirectory(Folder);
		// The template points at a SQL Server source named producao. Resolution must rewrite it to
		// galvorix's connection string and the MySqlConnector provider.
		File.WriteAllText(Path.Combine(Folder, "Recibo.trdx"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><Report Name=\"Recibo\" xmlns=\"http://schemas.telerik.com/reporting/2023/1.0\"><DataSources>"
			+ "<SqlDataSource Name=\"DsMembros\" ConnectionString=\"Data Source=producao\" ProviderName=\"System.Data.SqlClient\" SelectCommand=\"SELECT Nome FROM membros\" /></DataSources></Report>");
		// The configuration names the template, its base directory and, for each data source, the
		// database and provider type to use.
		var Parameters = new Dictionary<string, object> { { "GV_REPORT_CONFIGURATION", "{\"Trdx\":\"Recibo.trdx\",\"BaseDirectory\":\"~/App_Data/ReportsTest\","
			+ "\"DataSources\":{\"DsMembros\":{\"Trdx\":\"Recibo.trdx\",\"DatasourceName\":\"DsMembros\",\"DatabaseName\":\"galvorix\",\"DatabaseType\":\"MySqlConnector\"}}}" } };

		Site.Login();
		HttpContext.Current.Application["Databases"] = COMPONENTS.Databases.Load();  // as Global.Application_Start
		// An authenticated forms identity for admin, so the first resolve is allowed.
		HttpContext.Current.User = new GenericPrincipal(new FormsIdentity(new FormsAuthenticationTicket("admin", false, 30)), new string[0]);
		string Id = "Recibo-" + Guid.NewGuid();
		object Answer = new ReportsController().Resolve(Id, Parameters);
		// The result's Content and its uri are read by reflection.
		object Content = Answer.GetType().GetProperty("Content").GetValue(Answer);
		string Uri = (string)Content.GetType().GetProperty("uri").GetValue(Content);
		// The rewritten report is written under App_Data/ReportsCache rather than overwriting the
		// template.
		Assert.StartsWith(Path.Combine(Site.Root, "web", "App_Data", "ReportsCache"), Uri);
		XElement DataSource = XDocument.Load(Uri).Descendants().Single(E => E.Name.LocalName == "SqlDataSource");
		Assert.Equal(COMPONENTS.Configuration.Settings.GetConnectionString("galvorix").Connection, (string)DataSource.Attribute("ConnectionString"));
		Assert.Equal("MySqlConnector", (string)DataSource.Attribute("ProviderName"));

		Site.Request("api/reports/resolve");
		HttpContext.Current.Application["Databases"] = COMPONENTS.Databases.Load();
		// A GenericIdentity with an empty name is not authenticated. Both a new id and the id
		// resolved above are refused.
		HttpContext.Current.User = new GenericPrincipal(new GenericIdentity(""), new string[0]);
		Assert.IsType<System.Web.Http.Results.UnauthorizedResult>(new ReportsController().Resolve("Recibo-" + Guid.NewGuid(), Parameters));
		Assert.IsType<System.Web.Http.Results.UnauthorizedResult>(new ReportsController().Resolve(Id, Parameters));
	}

	[Fact]
	public void AMemberPhotoChosenOnMembrosPageLandsResizedInS3AndItsUrlInMembros()
	{
		var Dao = Site.Dao();
		Dao.Execute("DELETE FROM membros");
		Dao.Execute("DELETE FROM igreja");
		Dao.Execute("INSERT INTO igreja (codigo, nome, website) VALUES ('IG7', 'Igreja Central', 'https://igreja.example')");
		byte[] Photo;
		// A blank 600x400 JPEG as the chosen photo.
		using (var Bitmap = new System.Drawing.Bitmap(600, 400))
		using (var Stream = new MemoryStream())
		{
			Bitmap.Save(Stream, System.Drawing.Imaging.ImageFormat.Jpeg);
			Photo = Stream.ToArray();
		}
		var Page = Site.Page<MembrosPage>();
		Page.Start();
		Page.New();
		Page.FieldValues["Nome"] = "Maria Lima";
		Assert.True(Page.Save(), string.Join(";", Page.PageErrors.AllKeys.Select(K => Page.PageErrors[K])));
		// Choosing the file sets the field to an upload path and stores the raw bytes,
		// base64-encoded, in the session.
		Page.ChooseFile("foto", "retrato.JPG", Photo);
		Assert.StartsWith("~/App_Data/Uploads/", (string)Page.FieldValues["foto"]);
		Assert.Equal(Convert.ToBase64String(Photo), HttpContext.Current.Session["foto34963"]);
		Assert.True(Page.RunProcess("Foto"), string.Join(";", Page.PageErrors.AllKeys.Select(K => Page.PageErrors[K])));

		// The object key is secretaria/ followed by the member's RolMembro, the church code IG7
		// and .jpg.
		string Key = "secretaria/" + Site.Scalar("SELECT RolMembro FROM membros") + "IG7.jpg";
		Assert.Equal("https://projeto-local.s3.amazonaws.com/" + Key, Site.Scalar("SELECT foto FROM membros"));
		// The session copy is removed once the process has uploaded the photo.
		Assert.Null(HttpContext.Current.Session["foto34963"]);
		using (var Stored = System.Drawing.Image.FromStream(new MemoryStream(new WebClient().DownloadData("http://127.0.0.1:4568/projeto-local/" + Key))))
		{
			// The stored image is 300x300 PNG, although the input was 600x400 JPEG and the key
			// ends in .jpg.
			Assert.Equal(new System.Drawing.Size(300, 300), Stored.Size);
			Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, Stored.RawFormat);
		}
	}

	/// <summary>An entry of a member and a correntista; the unique names tell this run's messages in the sink.</summary>
	static string[] Entry()
	{
		// Six hex characters of a new GUID keep this run's names apart from earlier mail in the
		// sink.
		string Mark = Guid.NewGuid().ToString("N").Substring(0, 6);
		var Dao = Site.Dao();
		foreach (string Table in new[] { "TB_LANCAMENTO", "membros", "TB_CORRENTISTA", "igreja" }) Dao.Execute("DELETE FROM " + Table);
		Dao.Execute("INSERT INTO igreja (codigo, nome, website) VALUES ('IG7', 'Igreja Central', 'https://igreja.example')");
		Dao.Execute("INSERT INTO membros (Nome, Email) VALUES ('Ana " + Mark + "', 'ana@membros.example')");
		string Membro = Dao.GetIdentity("membros", "RolMembro");
		Dao.Execute("INSERT INTO TB_CORRENTISTA (COR_NOME, COR_EMAIL) VALUES ('Casa " + Mark + "', 'casa@fornecedor.example')");
		string Correntista = Dao.GetIdentity("TB_CORRENTISTA", "COR_ID");
		// The values 1234.5, 2026-03-10 and DÍZIMO reappear in the mails as R$ 1.234,50,
		// 10/03/2026 and DÍZIMO.
		Dao.Execute("INSERT INTO TB_LANCAMENTO (LANC_DESCRICAO, LANC_DATA, LANC_TIPO, LANC_VALOR, LANC_PAGO, CAT_NOME, forma_pagamento, id_membro, COR_ID, mesReferencia, anoReferencia) "
			+ "VALUES ('Dízimo', '2026-03-10', 'Receita', 1234.5, 1, 'DÍZIMO', 'PIX', " + Membro + ", " + Correntista + ", 3, 2026)");
		return new[] { "Ana " + Mark, "Casa " + Mark };
	}

	/// <summary>The decoded bodies of the messages in the sink's Maildir.</summary>
	static List<string> Mails()
	{
		var Result = new List<string>();
		string Folder = Path.Combine(Run, "mail", "new");
		// Without the sink's new folder there is nothing to read, and the list is empty.
		if (!Directory.Exists(Folder)) return Result;
		foreach (string File in Directory.GetFiles(Folder))
		{
			string Text = System.IO.File.ReadAllText(File).Replace("\r\n", "\n");
			// Headers end at the first blank line. A file without one makes Substring throw.
			// Base64 bodies are decoded as UTF-8 after their line breaks are removed.
			int Split = Text.IndexOf("\n\n");
			string Headers = Text.Substring(0, Split), Body = Text.Substring(Split + 2);
			if (Headers.IndexOf("Content-Transfer-Encoding: base64", StringComparison.OrdinalIgnoreCase) >= 0)
				Body = Encoding.UTF8.GetString(Convert.FromBase64String(Body.Replace("\n", "").Trim()));
			Result.Add(Body);
		}
		return Result;
	}

	[Fact]
	public void AClosingAttachmentChosenOnAnexarFechamentoPageLandsInS3AndItsUrlInTheStateRow()
	{
		Site.Dao().Execute("DELETE FROM TB_MESES_FECHAMENTO_IGREJA");
		// Both the default database and bradaTor get a closing row for church 0001, March 2024.
		Site.Dao().Execute("INSERT INTO TB_MESES_FECHAMENTO_IGREJA (codigoIgreja, mesReferencia, anoReferencia, VALORARECEBER) VALUES ('0001', 3, 2024, 120)");
		var State = Site.Dao("bradaTor");
		State.Execute("DELETE FROM TB_MESES_FECHAMENTO_IGREJA");
		State.Execute("INSERT INTO TB_MESES_FECHAMENTO_IGREJA (codigoIgreja, mesReferencia, anoReferencia, EntregueIgreja) VALUES ('0001', 3, 2024, 0)");
		var Page = Site.Page<AnexarFechamentoPage>();
		Page.Start();
		byte[] Report = System.Text.Encoding.ASCII.GetBytes("%PDF-1.4 relatorio de marco");
		Page.ChooseFile("anexoRelatorio", "relatorio.pdf", Report);
		Assert.True(Page.Save(), string.Join(";", Page.PageErrors.AllKeys.Select(K => Page.PageErrors[K])));
		// The key is financeiro/ followed by 0001, 2024, 3 and Financeiro.pdf, giving
		// 000120243Financeiro.pdf. The stored bytes must equal the uploaded PDF.
		Assert.Equal("https://projeto-local.s3.amazonaws.com/financeiro/000120243Financeiro.pdf", Site.Scalar("SELECT anexoRelatorio FROM TB_MESES_FECHAMENTO_IGREJA", "bradaTor"));
		Assert.Equal(Report, new WebClient().DownloadData("http://127.0.0.1:4568/projeto-local/financeiro/000120243Financeiro.pdf"));
	}

	[Fact]
	public void EachReceiptButtonSendsTheSavedEntryToTheMemberOrCorrentistaThroughTheSink()
	{
		Templates();
		string[] Names = Entry();
		// Each tuple holds a page factory, a button caption and the expected recipient name. Two
		// buttons target each name, so each name should receive two mails.
		var Buttons = new List<Tuple<Func<GeneralDataPage>, string, string>> {
			Tuple.Create<Func<GeneralDataPage>, string, string>(() => Site.Page<LancamentoReceitaPage>(), "Enviar comprovante ao membro", Names[0]),
			Tuple.Create<Func<GeneralDataPage>, string, string>(() => Site.Page<LancamentoReceitaPage>(), "Enviar comprovante ao correntista", Names[1]),
			Tuple.Create<Func<GeneralDataPage>, string, string>(() => Site.Page<LancamentosPage>(), "Enviar recibo ao membro", Names[0]),
			Tuple.Create<Func<GeneralDataPage>, string, string>(() => Site.Page<LancamentosPage>(), "Enviar recibo ao correntista", Names[1]) };
		foreach (var Button in Buttons)
		{
			GeneralDataPage Page = Button.Item1();
			Page.Start();
			// The typed 99 and blank category differ from the saved entry. The mails carry the
			// saved values, so the process reads the stored row.
			Page.FieldValues["LANC_VALOR"] = "99";
			Page.FieldValues["CAT_NOME"] = "";
			Assert.True(Page.RunProcess(Button.Item2), Button.Item2 + ": " + string.Join(";", Page.PageErrors.AllKeys.Select(K => Page.PageErrors[K])));
		}
		foreach (string Name in Names)
		{
			// Matching "Olá, name." picks only this run's mails from the shared sink.
			List<string> Bodies = Mails().Where(B => B.Contains("Olá, " + Name + ".")).ToList();
			Assert.Equal(2, Bodies.Count);
			Assert.All(Bodies, B => Assert.Contains("R$ 1.234,50", B));
			Assert.All(Bodies, B => Assert.Contains("10/03/2026", B));
			Assert.All(Bodies, B => Assert.Contains("DÍZIMO", B));
		}
	}

	[Fact]
	public void AMissingTemplateReturnsFalseAndTheButtonReportsIt()
	{
		Templates();
		string[] Names = Entry();
		// Without the member receipt body template, the direct Send returns false. The button
		// fails with an error mentioning the template, and no mail for the member appears.
		File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Finaneiro", "Email", "EmailrecibomembroEmailBody.gwmail"));
		// Send is called outside any page, so a request context is set up first.
		Site.Request("LancamentosPage.aspx");
		Assert.False(EmailrecibomembroSendEmail.Send("DÍZIMO", "10/03/2026", Convert.ToString(Site.Scalar("SELECT RolMembro FROM membros")), "1.234,50", "PIX", "Recibo"));
		var Page = Site.Page<LancamentosPage>();
		Page.Start();
		Assert.False(Page.RunProcess("Enviar recibo ao membro"));
		Assert.Contains("modelo do e-mail", Page.PageErrors["Process"]);
		Assert.DoesNotContain(Mails(), B => B.Contains(Names[0]));
		// Restores the deleted template for later tests.
		Templates();
	}
}
