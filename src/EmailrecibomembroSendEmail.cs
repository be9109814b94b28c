/*
 * Sends an HTML email to one member, looked up in the "membros" table by RolMembro. The sender
 * name and some body fields come from the "igreja" table, and the SMTP settings come from
 * appSettings. The static Send parses the member number and builds an
 * EmailrecibomembroEmailProvider. Its constructor sets the RolMembro parameter before selecting
 * the first matching member row, then selects the first "igreja" row. The instance Send then
 * builds the message from these rows, the call's parameters and a body template file, and returns
 * true once the SMTP send completes.
 */
using PROJETO.DataProviders;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Mail;

public static class EmailrecibomembroSendEmail
{
    #region Emailrecibomembro - SendEmail
    /// <summary>
    /// Double.Parse on ParamRolMembro uses the current culture and throws FormatException for
    /// non-numeric text before any query runs. The remaining strings are passed through unchanged.
    /// </summary>
    public static Boolean Send(String ParamTipoContribuicao, String ParamDataContribuicao, String ParamRolMembro, String ParamValor, String ParamForma, String ParamAtualizacao)
    {
        #region Emailrecibomembro
        EmailrecibomembroEmailProvider EmailProvider = new EmailrecibomembroEmailProvider(ParamTipoContribuicao, ParamDataContribuicao, Double.Parse(ParamRolMembro), ParamValor, ParamForma, ParamAtualizacao);
        return EmailProvider.Send();
        #endregion
    }
    #endregion
}

#region Emailrecibomembro - Class
public class EmailrecibomembroEmailProvider
{
    #region Guia_DadosFields
    /// <summary>
    /// Both providers are created with a null page provider and filled once, in the constructor;
    /// the recipient, sender and body properties read their current Item.
    /// </summary>
    public PROJETO.DataProviders.galvorix_membrosDataProvider AUX_membrosProvider;
    public PROJETO.DataProviders.galvorix_igrejaDataProvider AUX_igrejaProvider;
    #endregion

    #region Parameters
    public String ParamTipoContribuicao = "";
    public String ParamDataContribuicao = "";
    /// <summary>
    /// Stored as Double because the static Send parses it that way; it is only used as the
    /// RolMembro filter value.
    /// </summary>
    public Double ParamRolMembro = 0d;
    public String ParamValor = "";
    public String ParamForma = "";
    public String ParamAtualizacao = "";
    #endregion

    public EmailrecibomembroEmailProvider(String ParamTipoContribuicao, String ParamDataContribuicao, Double ParamRolMembro, String ParamValor, String ParamForma, String ParamAtualizacao)
    {
        #region SetParameters
        // Both lists must exist before Send runs: Send chooses recipients by Destinatarios.Count
        // and iterates Attachments.
        this.Attachments = new List<System.Net.Mail.Attachment>();
        this.Destinatarios = new List<string>();

        this.ParamTipoContribuicao = ParamTipoContribuicao;
        this.ParamDataContribuicao = ParamDataContribuicao;
        this.ParamRolMembro = ParamRolMembro;
        this.ParamValor = ParamValor;
        this.ParamForma = ParamForma;
        this.ParamAtualizacao = ParamAtualizacao;
        #endregion
        #region AUX_membrosProvider - Provider
        AUX_membrosProvider = new PROJETO.DataProviders.galvorix_membrosDataProvider(null, "membros", "galvorix", "PK_membros" , "AUX_membros");
        // Sets the RolMembro filter before SelectItem, so the member query is restricted to that
        // value. Swapping these two lines would query without the filter.
        SetParametersValues(AUX_membrosProvider);
        // Loads the first matching member row into AUX_membrosProvider.Item, which
        // DestinatarioEmail and DestinatarioNome read.
        AUX_membrosProvider.SelectItem(1 , PROJETO.DataProviders.FormPositioningEnum.First , false , new PROJETO.DataProviders.galvorix_membrosItem("galvorix"));
        #endregion
        #region AUX_igrejaProvider - Provider
        AUX_igrejaProvider = new PROJETO.DataProviders.galvorix_igrejaDataProvider(null, "igreja", "galvorix", "" , "AUX_igreja");
        // Does nothing for this provider, because SetParametersValues only acts on the member
        // provider. The "igreja" row is therefore chosen with no filter set.
        SetParametersValues(AUX_igrejaProvider);
        AUX_igrejaProvider.SelectItem(1 , PROJETO.DataProviders.FormPositioningEnum.First , false , new PROJETO.DataProviders.galvorix_igrejaItem("galvorix"));
        #endregion
    }

    public void SetParametersValues(PROJETO.DataProviders.GeneralDataProvider Provider)
    {
        #region AUX_membrosProvider - Parameters
        // Matches both the object and the index name "PK_membros". The "igreja" provider fails
        // both tests: it is a different object and was built with an empty index name.
        if ((Provider == this.AUX_membrosProvider) && (Provider.IndexName == "PK_membros"))
        {
          Provider.Parameters["RolMembro"].Parameter.SetValue(this.ParamRolMembro);
        }
        #endregion
    }

    #region Destinatario - Fields
    /// <summary>
    /// Read from the member row on each access; Send splits this value on commas to allow several
    /// addresses.
    /// </summary>
    public String DestinatarioEmail { get { return ((String)(AUX_membrosProvider.Item["Email"].GetValue())).ToString(); } }
    public String DestinatarioNome { get { return ((String)(AUX_membrosProvider.Item["Nome"].GetValue())).ToString(); } }
    #endregion
    #region Remetente - Fields
    public String RemetenteEmail { get { return ("suporte@mailhost.example").ToString(); } }
    /// <summary>
    /// The display name of the sender is the "nome" column of the selected "igreja" row.
    /// </summary>
    public String RemetenteNome { get { return ((String)(AUX_igrejaProvider.Item["nome"].GetValue())).ToString(); } }
    #endregion
    #region Email - Fields
    /// <summary>
    /// Read from appSettings on every access; a missing key gives null.
    /// </summary>
    public String Usuario { get { return System.Configuration.ConfigurationManager.AppSettings["SmtpUser"]; } }
    #endregion
    #region Email - Fields
    public String Senha { get { return System.Configuration.ConfigurationManager.AppSettings["SmtpPassword"]; } }
    #endregion
    #region Email - Fields
    /// <summary>
    /// The subject line is the ParamAtualizacao text as passed in.
    /// </summary>
    public String Assunto { get { return (ParamAtualizacao).ToString(); } }
    #endregion
    #region Email - Fields
    public String Conteudo
    {
        get
        {
          // Reads the template from disk on each access to Conteudo, under the application base
          // directory. A missing file throws FileNotFoundException, an IOException, which Send
          // turns into a false result.
          String EmailBody = System.IO.File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Finaneiro", "Email", "EmailrecibomembroEmailBody.gwmail"));
          // Removes every occurrence of this character from the template before the markers are
          // replaced.
          EmailBody = EmailBody.Replace("¥", "");
          // Each Replace swaps one fixed marker for the value on its line: the recipient name,
          // four call parameters, then two "igreja" columns. A marker absent from the template is
          // simply left as is.
          EmailBody = EmailBody.Replace("ÞDestinatarioNomeÞ", DestinatarioNome.ToString());
          EmailBody = EmailBody.Replace("µP456Pµ", ParamTipoContribuicao.ToString());
          EmailBody = EmailBody.Replace("µP457Pµ", ParamDataContribuicao.ToString());
          EmailBody = EmailBody.Replace("µP459Pµ", ParamValor.ToString());
          EmailBody = EmailBody.Replace("µP460Pµ", ParamForma.ToString());
          EmailBody = EmailBody.Replace("µF36832|583832Fµ", (AUX_igrejaProvider.Item["nome"].GetValue()).ToString());
          EmailBody = EmailBody.Replace("µF36832|591665Fµ", (AUX_igrejaProvider.Item["website"].GetValue()).ToString());
          return EmailBody;
        }
    }
    public String Smtp { get { return System.Configuration.ConfigurationManager.AppSettings["SmtpHost"]; } }
    /// <summary>
    /// Convert.ToInt32 of a missing setting (null) yields port 0.
    /// </summary>
    public int Porta { get { return Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["SmtpPort"]); } }
    /// <summary>
    /// Convert.ToBoolean of a missing setting (null) yields false, so SSL is off unless configured.
    /// </summary>
    public Boolean SSL { get { return Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["SmtpSsl"]); } }
    #endregion

    public List<System.Net.Mail.Attachment> Attachments { get; set; }
    public List<String> Destinatarios { get; set; }

    /// <summary>
    /// Builds and sends the message in one pass, returning true after the SMTP send completes. Only
    /// IOException is turned into false. Other exceptions, such as an invalid address or an SMTP
    /// failure, propagate to the caller.
    /// </summary>
    public Boolean Send()
    {
        try
        {
          MailMessage mail = new MailMessage();
          // With no explicit recipients, the member row's Email is used. Each comma-separated
          // address gets the member's name as its display name; for example, "a@x,b@y" yields two
          // recipients, both named after the member.
          if (this.Destinatarios.Count == 0)
          {
              String[] Email = DestinatarioEmail.Split(',');

              for (int i = 0; i < Email.Length; i++)
              {
                  MailAddress Destinatario = new MailAddress(Email[i], DestinatarioNome);
                  mail.To.Add(Destinatario);
              }
          }
          else
          {
              // Explicit recipients replace the member's address entirely. Each entry must have
              // the form "name;address": index 0 is the display name and index 1 the address, so
              // an entry without ';' throws.
              foreach (String item in this.Destinatarios)
              {
                  String[] Destinatario = item.Split(';');
                  MailAddress Email = new MailAddress(Destinatario[1], Destinatario[0]);
                  mail.To.Add(Email);
              }
          }
          mail.From = new MailAddress(RemetenteEmail, RemetenteNome);
          mail.Subject = Assunto;
          mail.IsBodyHtml = true;
          // Conteudo reads and fills the template here. The file read happens inside the try
          // block, so a missing template ends Send with false.
          mail.Body = this.Conteudo;
          foreach (System.Net.Mail.Attachment item in this.Attachments)
          {
            mail.Attachments.Add(item);
          }
          SmtpClient smtp = new SmtpClient(Smtp, Porta);
          // Turns off default Windows credentials so the user and password from appSettings are
          // sent instead.
          smtp.UseDefaultCredentials = false;
          smtp.Credentials = new NetworkCredential(Usuario, Senha);
          smtp.EnableSsl = SSL;
          smtp.Send(mail);
          // Disposing the message also disposes the attachments added to it, so the same
          // Attachment objects cannot be sent again.
          mail.Dispose();
          smtp = null;
          return true;
        }
        catch (IOException)
        {
          return false;
        }
    }
}
#endregion
