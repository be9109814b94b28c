/*
 * Exercises login, rights and the first data pages against the galvorix database. Most tests first
 * clear the tables they touch with raw SQL, build a page through Site.Page so a logged session
 * exists, then call Start before any New, Save, Navigate or grid call. Results are checked both
 * through the page's own values and errors and by reading rows back with Site.Scalar, so each
 * assertion covers what the page shows and what reached the database.
 */
using System;
using System.Linq;
using PROJETO;
using PROJETO.DataPages;
using PROJETO.DataProviders;
using PROJETO.Pages;
using Xunit;

/// <summary>The start: login, rights, and the first pages through GeneralDataPage and their page providers.</summary>
public class StartTests
{
	[Fact]
	public void LoginStoresTheSessionValuesAndAWrongPasswordIsRefused()
	{
		// Each Site.Login opens a fresh request and session, so an empty LoggedLoginUser
		// afterwards shows a refused login stores nothing.
		Assert.False(Site.Login("admin", "errada"));
		Assert.Equal("", EnvironmentVariable.LoggedLoginUser);
		Assert.False(Site.Login("", ""));
		Assert.True(Site.Login());
		Assert.Equal("admin", EnvironmentVariable.LoggedLoginUser);
		Assert.Equal("Administrador", EnvironmentVariable.LoggedNameUser);
		// The admin flag is kept in the session as the string "True", not as a bool.
		Assert.Equal("True", EnvironmentVariable.LoggedIsAdminGroup);
	}

	[Fact]
	public void AGroupSeesOnlyThePagesItsRulesAllow()
	{
		var Dao = Site.Dao();
		Dao.Execute("DELETE FROM TB_LOGIN_USER WHERE LOGIN_USER_LOGIN = 'maria'");
		Dao.Execute("DELETE FROM LOGIN_RULE");
		// The group is stored encrypted, and this same encrypted value goes into the user row and
		// the rule, so the rule matches Maria's group.
		string Group = Dao.ToSql(Crypt.Encripta("SECRETARIA"));
		Dao.Execute("INSERT INTO TB_LOGIN_USER VALUES ('maria', " + Dao.ToSql(Crypt.Encripta("m1")) + ", 'Maria', " + Group + ", NULL)");
		// Only view and insert are granted, and only on 34956; the menu asserts below expect that
		// id to be FuncaoPage.aspx, while 34951 has no rule at all.
		Dao.Execute("INSERT INTO LOGIN_RULE VALUES ('PROJETO', " + Group + ", '34956', '$ALLOW_VIEW$,$ALLOW_INSERT$')");
		var Page = Site.Page<DistritoPage>("maria", "m1");
		Assert.True(Security.HasRight("34956", "$ALLOW_VIEW$"));
		Assert.False(Security.HasRight("34956", "$ALLOW_DELETE$"));
		Assert.False(Security.HasRight("34951", "$ALLOW_VIEW$"));
		var Menu = DefaultPage.Entries(System.IO.Path.Combine(Site.Root, "web")).Select(E => E.Key).ToList();
		Assert.Contains("FuncaoPage.aspx", Menu);
		Assert.DoesNotContain("DistritoPage.aspx", Menu);
		// DistritoPage has no allowing rule for this group, so its Start refuses Maria.
		Assert.Throws<UnauthorizedAccessException>(() => Page.Start());
	}

	[Fact]
	public void FuncaoPageInsertsEditsNavigatesAndDeletes()
	{
		Site.Dao().Execute("DELETE FROM funcao");
		var Page = Site.Page<FuncaoPage>();
		Page.Start();
		Assert.Equal(0, Page.PageNumber);
		foreach (string Name in new[] { "Diácono", "Pastor" })
		{
			Page.New();
			Page.FieldValues["Funcao"] = Name;
			// The id is left empty so that the database assigns the key.
			Page.FieldValues["id"] = "";
			Assert.True(Page.Save(), string.Join(";", Page.PageErrors.AllKeys));
			// Saving twice must not insert twice: after deleting one record, the count below is 1,
			// which shows each second Save updated the row it had just inserted.
			Assert.True(Page.Save(), string.Join(";", Page.PageErrors.AllKeys));
		}
		Assert.Equal("Pastor", Page.Value("Funcao"));
		Page.Navigate(FormPositioningEnum.First);
		Assert.Equal("Diácono", Page.Value("Funcao"));
		Page.FieldValues["Funcao"] = "Diaconisa";
		Assert.True(Page.Save());
		// Ordering by id gives the first inserted row, so the edit reached the database and not
		// only the page.
		Assert.Equal("Diaconisa", Site.Scalar("SELECT Funcao FROM funcao ORDER BY id LIMIT 1"));
		Page.Navigate(FormPositioningEnum.Next);
		Assert.Equal("Pastor", Page.Value("Funcao"));
		Assert.True(Page.Delete());
		Assert.Equal(1L, Convert.ToInt64(Site.Scalar("SELECT COUNT(*) FROM funcao")));
		// Deleting the current record moves the page to the one that remains.
		Assert.Equal("Diaconisa", Page.Value("Funcao"));
		var Other = Site.Page<FuncaoPage>();
		Other.RecordKeys = new[] { Page.Value("id") };
		// Other holds the key of the remaining row, which is then deleted without the page
		// knowing, so both Save and Delete find the record gone.
		Site.Dao().Execute("DELETE FROM funcao");
		Other.Start();
		Other.FieldValues["Funcao"] = "Outra";
		Assert.False(Other.Save());
		Assert.False(Other.Delete());
		// Each failing call adds the same message under "Record", which gives two values.
		Assert.Equal(new[] { "O registro não existe mais.", "O registro não existe mais." }, Other.PageErrors.GetValues("Record"));
		// The failed Save did not insert the missing row again.
		Assert.Equal(0L, Convert.ToInt64(Site.Scalar("SELECT COUNT(*) FROM funcao")));
	}

	[Fact]
	public void DistritoPageSavesWithAuditFieldsAndFillsItsCombo()
	{
		var Dao = Site.Dao();
		Dao.Execute("DELETE FROM distrito");
		Dao.Execute("DELETE FROM Nucleos");
		// Only Norte has Status 1, and the combo is expected to list just that one, with its text
		// as id-name.
		Dao.Execute("INSERT INTO Nucleos (idNucleo, nomeNucleo, Status) VALUES (7, 'Norte', 1), (8, 'Sul', 0)");
		var Page = Site.Page<DistritoPage>();
		Page.Start();
		Page.New();
		Page.FieldValues["Distrito"] = "3";
		Page.FieldValues["Distrito_Nome"] = "Centro";
		Page.FieldValues["idNucleo"] = "7";
		Assert.True(Page.Save(), string.Join(";", Page.PageErrors.AllKeys));
		// CriadoPor comes from the logged user, and CriadoEm is filled as a date.
		Assert.Equal("admin", Site.Scalar("SELECT CriadoPor FROM distrito WHERE Distrito = 3"));
		Assert.IsType<DateTime>(Site.Scalar("SELECT CriadoEm FROM distrito WHERE Distrito = 3"));
		var Combo = new Telerik.Web.UI.RadComboBox();
		Assert.True(Page.FillCombo("ComboBox2", Combo, ""));
		Assert.Equal("7-Norte", Assert.Single(Combo.Items).Text);
	}

	[Fact]
	public void DistritoPageGridAddsEditsAndDeletesTheDistrictsCoordinations()
	{
		var Dao = Site.Dao();
		Dao.Execute("DELETE FROM distrito");
		Dao.Execute("DELETE FROM cordenacao");
		Dao.Execute("INSERT INTO distrito (Distrito, Distrito_Nome) VALUES (3, 'Centro'), (4, 'Leste')");
		// This row belongs to district 4, so district 3's grid starts empty and the final delete
		// must leave it untouched.
		Dao.Execute("INSERT INTO cordenacao (Coordenacao, Coordenacao_Nome, Distrito) VALUES (1, 'Outra', 4)");
		var Page = Site.Page<DistritoPage>();
		Page.Start();
		var Grid = Page.Grids.OfType<DistritoPage_Grid1GridDataProvider>().Single();
		Assert.Empty(Page.GridRows(Grid).Rows);
		// A null row means an insert; Distrito is not passed and is taken from the page's current
		// district, 3 by the row check below.
		Assert.True(Page.SaveGridRow(Grid, null, new System.Collections.Generic.Dictionary<string, object> { { "Coordenacao", "1" }, { "Coordenacao_Nome", "Norte" } }), string.Join(";", Page.PageErrors.AllKeys));
		var Row = Assert.Single(Page.GridRows(Grid).Rows.Cast<System.Data.DataRow>());
		Assert.Equal(3, Convert.ToInt32(Row["Distrito"]));
		Assert.True(Page.SaveGridRow(Grid, Row, new System.Collections.Generic.Dictionary<string, object> { { "Coordenacao_Nome", "Norte Novo" } }));
		Assert.Equal("Norte Novo", Site.Scalar("SELECT Coordenacao_Nome FROM cordenacao WHERE Distrito = 3"));
		// An empty text is stored as "" and not as NULL.
		Assert.True(Page.SaveGridRow(Grid, Row, new System.Collections.Generic.Dictionary<string, object> { { "Coordenacao_Nome", "" } }));
		Assert.Equal("", Site.Scalar("SELECT Coordenacao_Nome FROM cordenacao WHERE Distrito = 3"));
		Assert.True(Page.DeleteGridRow(Grid, Page.GridRows(Grid).Rows[0]));
		// Only the other district's row remains.
		Assert.Equal("Outra", Site.Scalar("SELECT GROUP_CONCAT(Coordenacao_Nome) FROM cordenacao"));
	}

	[Fact]
	public void AnEmptyRequiredFieldIsRefusedWithItsMessage()
	{
		Site.Dao().Execute("DELETE FROM distrito");
		var Page = Site.Page<DataPageDistrito>();
		Page.Start();
		Page.New();
		Page.FieldValues["Distrito"] = "5";
		Assert.False(Page.Save());
		// The required field's only error names the field.
		Assert.Equal("Distrito_Nome não pode ser vazio!", Assert.Single(Page.PageErrors.AllKeys.Select(K => Page.PageErrors[K])));
		Assert.Equal(0L, Convert.ToInt64(Site.Scalar("SELECT COUNT(*) FROM distrito")));
	}
}
