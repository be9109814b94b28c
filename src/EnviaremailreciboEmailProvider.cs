/*
 * Composes and sends an HTML contribution receipt e-mail over SMTP. The constructor stores the
 * receipt parameters and then loads two auxiliary providers: the account holder row selected by
 * COR_ID, and the first igreja row, which supplies the sender name and template values. The
 * recipient, sender, subject and body properties read from those loaded rows and parameters, while
 * the SMTP settings come from appSettings, so construction must finish before Send is called. Send
 * builds a MailMessage from these properties and reports success as a boolean.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using PROJETO.DataProviders;

/// <summary>
/// Classe que envia o e-mail.
/// </summary>

public class EnviaremailreciboEmailProvider
{
	public galvorix_TB_CORRENTISTADataProvider AUX_TB_CORRENTISTAProvider;
	public galvorix_igrejaDataProvider AUX_igrejaProvider;

        /// <summary>
        /// Both lists start empty; Send treats an empty Destinatarios as the signal to use the
        /// account holder's own address.
        /// </summary>
        private List<Attachment> _attachments;
        private List<string> _destinatarios;
        public string ParamTipoContribuicao = "";
        public string ParamDataContribuicao = "";
        public double ParamIDCorrentista = 0;
        public string ParamValor = "";
        public string ParamForma = "";
        public string ParamAtualizacao = "";

    /// <summary>
    /// The Param fields are assigned before the providers are created because SetParametersValues
    /// reads ParamIDCorrentista when filtering the account holder query.
    /// </summary>
    public EnviaremailreciboEmailProvider(string ParamTipoContribuicao, string ParamDataContribuicao, double ParamIDCorrentista, string ParamValor, string ParamForma, string ParamAtualizacao)
    {
       _attachments = new List<Attachment>();
        _destinatarios = new List<string>();
        this.ParamTipoContribuicao = ParamTipoContribuicao;
        this.ParamDataContribuicao = ParamDataContribuicao;
        this.ParamIDCorrentista = ParamIDCorrentista;
        this.ParamValor = ParamValor;
        this.ParamForma = ParamForma;
        this.ParamAtualizacao = ParamAtualizacao;
        AUX_TB_CORRENTISTAProvider = new galvorix_TB_CORRENTISTADataProvider(null, "TB_CORRENTISTA", "galvorix", "PK_TB_CORRENTISTA", "AUX_TB_CORRENTISTA");
        SetParametersValues(AUX_TB_CORRENTISTAProvider);
        AUX_TB_CORRENTISTAProvider.SelectItem(1, FormPositioningEnum.First, false, new galvorix_TB_CORRENTISTAItem("galvorix"));
        AUX_igrejaProvider = new galvorix_igrejaDataProvider(null, "igreja", "galvorix", "", "AUX_igreja");
        SetParametersValues(AUX_igrejaProvider);
        // SetParametersValues sets nothing for the igreja provider, so SelectItem places it on the
        // first row the source returns.
        AUX_igrejaProvider.SelectItem(1, FormPositioningEnum.First, false, new galvorix_igrejaItem("galvorix"));
    }

	/// <summary>
	/// Only the account holder provider with index PK_TB_CORRENTISTA receives a value, COR_ID =
	/// ParamIDCorrentista; any other provider passes through unchanged.
	/// </summary>
	public void SetParametersValues(GeneralDataProvider Provider)
	{
		if (Provider == AUX_TB_CORRENTISTAProvider && Provider.IndexName == "PK_TB_CORRENTISTA")
		{
			Provider.Parameters["COR_ID"].Parameter.SetValue(ParamIDCorrentista);
			return;
		}
	}

    public string DestinatarioEmail
    {
        get
        {
            return ((string)AUX_TB_CORRENTISTAProvider.Item["COR_EMAIL"].GetValue()).ToString();
        }
    }
    public string DestinatarioNome
    {
        get
        {
            return ((string)AUX_TB_CORRENTISTAProvider.Item["COR_NOME"].GetValue()).ToString();
        }
    }
    public string RemetenteEmail
    {
        get
        {
            // The sender address is fixed; only the display name varies, taken from the igreja
            // row.
            return "suporte@mail.example".ToString();
        }
    }
    public string RemetenteNome
    {
        get
        {
            return ((string)AUX_igrejaProvider.Item["nome"].GetValue()).ToString();
        }
    }
    public string Usuario
    {
        get
        {
            return System.Configuration.ConfigurationManager.AppSettings["SmtpUser"];
        }
    }
    public string Senha
    {
        get
        {
            return System.Configuration.ConfigurationManager.AppSettings["SmtpPassword"];
        }
    }
    public string Assunto
    {
        get
        {
            return ParamAtualizacao.ToString();
        }
    }
    /// <summary>
    /// The template file is read from disk under the application base directory on every access.
    /// The ¥ character is stripped first, and then each marker is replaced with a parameter or with
    /// nome and website from the igreja row.
    /// </summary>
    public string Conteudo
    {
        get
        {
            //stream de leitura do HTML
            string conteudoEmail = System.IO.File.ReadAllText(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Finaneiro", "Email", "EnviaremailreciboEmailBody.gwmail"));


            conteudoEmail = conteudoEmail.Replace("¥","");
            conteudoEmail = conteudoEmail.Replace("ÞDestinatarioNomeÞ", DestinatarioNome.ToString());
            conteudoEmail = conteudoEmail.Replace("µP395Pµ", ParamTipoContribuicao.ToString());
            conteudoEmail = conteudoEmail.Replace("µP396Pµ", ParamDataContribuicao.ToString());
            conteudoEmail = conteudoEmail.Replace("µP398Pµ", ParamValor.ToString());
            conteudoEmail = conteudoEmail.Replace("µP399Pµ", ParamForma.ToString());
            conteudoEmail = conteudoEmail.Replace("µF36446|583832Fµ", AUX_igrejaProvider.Item["nome"].GetValue().ToString());
            conteudoEmail = conteudoEmail.Replace("µF36446|591665Fµ", AUX_igrejaProvider.Item["website"].GetValue().ToString());
            //retorno do conteúdo do e-mail.
            return conteudoEmail;

        }
    }
    public string Smtp
    {
        get
        {
            return System.Configuration.ConfigurationManager.AppSettings["SmtpHost"];
        }
    }
    public int Porta
    {
        get
        {
            //465 -> SSL
            return Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["SmtpPort"]);
        }
    }
    public bool SSL
    {
        get
        {
            // An absent SmtpSsl setting converts to false, so SSL stays off unless it is
            // configured.
            return Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["SmtpSsl"]);
        }
    }
    public List<Attachment> Attachments
    {
        get
        {
            return _attachments;
        }
        set
        {
            _attachments = value;
        }
    }
    public List<string> Destinatarios
    {
        get
        {
            return _destinatarios;
        }
        set
        {
            _destinatarios = value;
        }
    }
    public bool Send()
    {
        try
        {
            MailMessage mailMessage = new MailMessage();

            // Without explicit recipients, COR_EMAIL may hold several comma-separated addresses,
            // each paired with the same COR_NOME display name; for example, "a@x,b@x" yields two
            // To entries.
            if (Destinatarios.Count == 0)
            {
                string[] emails = DestinatarioEmail.Split(',');

                foreach (string email in emails)
                {
                    MailAddress mailAddress = new MailAddress(email, DestinatarioNome);
                    mailMessage.To.Add(mailAddress);
                }
            }
            else
            {
                foreach (string destinatario in Destinatarios)
                {
                    // Each explicit entry must have the form "name;address": index 0 becomes the
                    // display name and index 1 the address, so an entry without a semicolon throws
                    // IndexOutOfRangeException.
                    string[] email = destinatario.Split(';');

                    MailAddress mailAddress = new MailAddress(email[1], email[0]);
                    mailMessage.To.Add(mailAddress);
                }
            }

            mailMessage.From = new MailAddress(RemetenteEmail, RemetenteNome);
            mailMessage.Subject = Assunto;
            mailMessage.IsBodyHtml = true;
            mailMessage.Body = Conteudo;

            // Whatever the Attachments list holds at call time is attached.
            foreach (Attachment attachment in Attachments)
            {
                mailMessage.Attachments.Add(attachment);
            }

            SmtpClient smtpClient = new SmtpClient(Smtp, Porta);

            smtpClient.UseDefaultCredentials = false;
            smtpClient.Credentials = new System.Net.NetworkCredential(Usuario, Senha);
            smtpClient.EnableSsl = SSL;
            smtpClient.Send(mailMessage);

            mailMessage.Dispose();
            smtpClient = null;

            return true;
        }
        catch (System.IO.IOException)
        {
            return false;
        }
    }
}
