/*
 * Sends an HTML receipt email for a contribution to the account holder whose id is passed in. The
 * static Send parses the id and builds an EmailComprovanteCorrentistaEmailProvider. That
 * constructor loads the first TB_CORRENTISTA row matching COR_ID and the first igreja row before
 * anything else reads them. Recipient name and address come from the TB_CORRENTISTA row, the
 * sender name from the igreja row, and the SMTP host, port, SSL flag and credentials from
 * AppSettings. Send then reads a body template from disk, fills in its markers, adds any
 * Attachments and delivers the message over SMTP.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Net;
using System.Net.Sockets;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using System.IO;
using System.Net.Mail;
using PROJETO;
using PROJETO.DataProviders;

public static class EmailComprovanteCorrentistaSendEmail
{
    public static bool Send(String ParamTipoContribuicao, String ParamDataContribuicao, String ParamIDCorrentista, String ParamValor, String ParamForma, String ParamAtualizacao)
    {

        // Double.Parse uses the current culture and throws for null or non-numeric text before any
        // email work starts.
        var EmailProvider = new EmailComprovanteCorrentistaEmailProvider(ParamTipoContribuicao, ParamDataContribuicao, Double.Parse(ParamIDCorrentista), ParamValor, ParamForma, ParamAtualizacao);
        
        return EmailProvider.Send();
    }
}
public class EmailComprovanteCorrentistaEmailProvider
{
    //Auxiliar tables dataproviders

    //Parameters
    //Dicionario param
    #region :: Email Parametros ::
    public String ParamTipoContribuicao = "";
    public String ParamDataContribuicao = "";
    public Double ParamIDCorrentista = 0;
    public String ParamValor = "";
    public String ParamForma = "";
    public String ParamAtualizacao = "";
    #endregion



    //Your Provider Codes
    public PROJETO.DataProviders.galvorix_TB_CORRENTISTADataProvider AUX_TB_CORRENTISTAProvider;
    public PROJETO.DataProviders.galvorix_igrejaDataProvider AUX_igrejaProvider;

   
    private List<Attachment> _Attachments;
    private List<String> _Destinatarios;

    /// <summary>
    /// SetParametersValues runs before SelectItem so that the COR_ID filter is in place when the
    /// row is fetched; the igreja provider gets no parameter, so its first row is used.
    /// </summary>
    public EmailComprovanteCorrentistaEmailProvider(String ParamTipoContribuicao, String ParamDataContribuicao, Double ParamIDCorrentista, String ParamValor, String ParamForma, String ParamAtualizacao)
    {
        Attachments = new List<Attachment>();
        Destinatarios = new List<String>();

        this.ParamTipoContribuicao = ParamTipoContribuicao;
        this.ParamDataContribuicao = ParamDataContribuicao;
        this.ParamIDCorrentista = ParamIDCorrentista;
        this.ParamValor = ParamValor;
        this.ParamForma = ParamForma;
        this.ParamAtualizacao = ParamAtualizacao;
        AUX_TB_CORRENTISTAProvider = new PROJETO.DataProviders.galvorix_TB_CORRENTISTADataProvider(null, "TB_CORRENTISTA", "galvorix", "PK_TB_CORRENTISTA", "AUX_TB_CORRENTISTA");
        this.SetParametersValues(AUX_TB_CORRENTISTAProvider);
        AUX_TB_CORRENTISTAProvider.SelectItem(1, FormPositioningEnum.First, false, new galvorix_TB_CORRENTISTAItem("galvorix"));
        AUX_igrejaProvider = new PROJETO.DataProviders.galvorix_igrejaDataProvider(null, "igreja", "galvorix", "", "AUX_igreja");
        this.SetParametersValues(AUX_igrejaProvider);
        AUX_igrejaProvider.SelectItem(1, FormPositioningEnum.First, false, new galvorix_igrejaItem("galvorix"));
    }

    #region :: Funcoes Gerais ::
    /// <summary>
    /// Sets COR_ID only for the TB_CORRENTISTA provider, and only when its IndexName is
    /// PK_TB_CORRENTISTA; any other provider is left untouched.
    /// </summary>
    public void SetParametersValues(GeneralDataProvider Provider)
    {
        if (Provider == this.AUX_TB_CORRENTISTAProvider && Provider.IndexName == "PK_TB_CORRENTISTA")
        {
            Provider.Parameters["COR_ID"].Parameter.SetValue(this.ParamIDCorrentista);
        }        
    }
    #endregion

    #region :: Preencher Email (Destinatario e Remetente) ::
    public String DestinatarioEmail
    {
        // Read from the loaded row on every access; if GetValue returns null, ToString throws
        // NullReferenceException.
        get { return AUX_TB_CORRENTISTAProvider.Item["COR_EMAIL"].GetValue().ToString(); }
    }

    public String DestinatarioNome
    {
        get { return AUX_TB_CORRENTISTAProvider.Item["COR_NOME"].GetValue().ToString(); }
    }

    public String RemetenteEmail
    {
        get { return "suporte@mail.example".ToString(); }
    }

    public String RemetenteNome
    {
        get { return AUX_igrejaProvider.Item["nome"].GetValue().ToString(); }
    }

    public String Usuario
    {
        get { return System.Configuration.ConfigurationManager.AppSettings["SmtpUser"]; }
    }

    public String Senha
    {
        get { return System.Configuration.ConfigurationManager.AppSettings["SmtpPassword"]; }
    }
    #endregion
    #region :: Montar Email ::
    public String Assunto
    {
        get
        {
            return ParamAtualizacao.ToString();
            
        }
    }
    

    public String Conteudo
    {
        get
        {
            // The template is read from disk on each access, relative to the application base
            // directory; a missing file or folder throws an IOException, which Send turns into
            // false.
            var content = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Finaneiro", "Email", "EmailComprovanteCorrentistaEmailBody.gwmail"));
            // Removes every '¥' before the markers are replaced.
            content = content.Replace("¥", "");
            content = content.Replace("ÞDestinatarioNomeÞ", this.DestinatarioNome.ToString());
            // Each marker is replaced by the matching constructor parameter; the last two markers
            // take the name and website of the igreja row.
            content = content.Replace("µP389Pµ", this.ParamTipoContribuicao.ToString());
            content = content.Replace("µP390Pµ", this.ParamDataContribuicao.ToString());
            content = content.Replace("µP392Pµ", this.ParamValor.ToString());
            content = content.Replace("µP393Pµ", this.ParamForma.ToString());
            content = content.Replace("µF36444|583832Fµ", AUX_igrejaProvider.Item["nome"].GetValue().ToString());
            content = content.Replace("µF36444|591665Fµ", AUX_igrejaProvider.Item["website"].GetValue().ToString());

            return content;
        }
    }
    #endregion

    #region :: Configuracoes SMTP ::
    public String Smtp
    {
        get { return System.Configuration.ConfigurationManager.AppSettings["SmtpHost"]; }
    }

    public Int32 Porta
    {
        // A missing key gives 0; a non-numeric value throws FormatException.
        get { return Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["SmtpPort"]); }
    }

    public Boolean SSL
    {
        // A missing key gives false, so SSL stays off unless it is configured.
        get { return Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["SmtpSsl"]); }
    }
    #endregion

    /// <summary>
    /// List of file attachments
    /// </summary>
    public List<Attachment> Attachments
    {
        get { return this._Attachments; }
        set { this._Attachments = value; }
    }

    /// <summary>
    /// List of email addresses.
    /// But you could have more than one
    /// if you are sending the mail via ADO
    /// </summary>
    public List<String> Destinatarios
    {
        get { return this._Destinatarios; }
        set { this._Destinatarios = value; }
    }

    /// <summary>
    /// Send email
    /// </summary>
    /// <returns></returns>
    public Boolean Send()
    {
        try
        {
            MailMessage message = new MailMessage();

            // An explicit Destinatarios list takes precedence; only when it is empty is the row's
            // COR_EMAIL used.
            if (Destinatarios.Count == 0)
            {

                // COR_EMAIL may hold several comma-separated addresses; two addresses give two
                // recipients, each shown with the same DestinatarioNome.
                String[] Destinatario = this.DestinatarioEmail.Split(",".ToCharArray());

                //Preencher Destinatarios
                foreach (String ToEmail in Destinatario)
                {
                    //Montar email a ser enviado
                    MailAddress to = new MailAddress(ToEmail, this.DestinatarioNome);
                    message.To.Add(to);
                }
            }
            else
            {
                // Each entry has the form "name;address": EmailList[0] is the display name and
                // EmailList[1] the address. An entry without ';' throws IndexOutOfRangeException.
                foreach (String ToEmail in Destinatarios)
                {
                    //Montar email a ser enviado
                    String[] EmailList = ToEmail.Split(";".ToCharArray());
                    MailAddress to = new MailAddress(EmailList[1], EmailList[0]);
                    message.To.Add(to);
                }
            }

            // The sender address is fixed; only its display name comes from the igreja row.
            MailAddress from = new MailAddress(this.RemetenteEmail, this.RemetenteNome);
            //Montar EMAIL completo para ser enviado
            message.From = from;
            message.Subject = this.Assunto;
            message.IsBodyHtml = true;
            // The template file is loaded at this point, through Conteudo.
            message.Body = this.Conteudo;

            //Montar os Anexos
            foreach (Attachment att in Attachments)
            {
                message.Attachments.Add(att);
            }

            //Enviar o EMAIL
            SmtpClient cli = new SmtpClient(Smtp, Porta);
            cli.UseDefaultCredentials = false; //Utilizar as credenciais da maquina que esta enviando?
            //Configurar as credenciais (senha do BOT)
            cli.Credentials = new NetworkCredential(Usuario, Senha);
            cli.EnableSsl = SSL;

            //Enviar o EMAIL
            cli.Send(message);

            // Reached only after a successful send; on an exception, the message is not disposed
            // here.
            message.Dispose();
            cli = null;

            // Returned only after SmtpClient.Send completes without throwing.
            return true;
        }
        catch (IOException)
        {
            // Only IOException becomes false, such as a missing template file; SmtpException,
            // FormatException and other errors propagate to the caller.
            return false;
        }

    }

}
