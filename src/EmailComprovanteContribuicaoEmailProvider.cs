/*
 * Builds and sends an HTML receipt email for a member's contribution. The constructor stores the
 * contribution parameters, loads the member row whose RolMembro matches and the first church row,
 * and creates empty attachment and recipient lists. The properties then derive recipient, sender,
 * subject and body from those rows, the template file and app settings. Send assembles a
 * MailMessage from them and delivers it with SmtpClient. It returns true on success and false only
 * for an IOException, such as a missing template; other exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using PROJETO.DataProviders;
using System.Net.Mail;
using System.Net;

//-------------------EmailComprovanteContribuicaoEmailProvider---------------

public class EmailComprovanteContribuicaoEmailProvider
{
	public galvorix_membrosDataProvider AUX_membrosProvider;
	public galvorix_igrejaDataProvider AUX_igrejaProvider;
	public string ParamTipoContribuicao = "";
	public string ParamDataContribuicao = "";
	public double ParamRolMembro = 0;
	public string ParamValor = "";
	public string ParamForma = "";
	public string ParamAtualizacao = "";
    List<Attachment> oc;
    /// <summary>
    /// Backing list for Destinatarios; Send reads each entry as a name and an address separated by
    /// character code 59, with the name first.
    /// </summary>
    List<string> od;

    public EmailComprovanteContribuicaoEmailProvider(string ParamTipoContribuicao, string ParamDataContribuicao, double ParamRolMembro, string ParamValor, string ParamForma, string ParamAtualizacao)
    {
        this.Attachments = new List<Attachment>();
        this.Destinatarios = new List<string>();
        this.ParamTipoContribuicao = ParamTipoContribuicao;
        this.ParamDataContribuicao = ParamDataContribuicao;
        this.ParamRolMembro = ParamRolMembro;
        this.ParamValor = ParamValor;
        this.ParamForma = ParamForma;
        this.ParamAtualizacao = ParamAtualizacao;
        AUX_membrosProvider = new galvorix_membrosDataProvider(null, "membros", "galvorix", "PK_membros", "AUX_membros");
        // Parameters are set before SelectItem so the member query is filtered by ParamRolMembro;
        // position First takes the first matching row.
        SetParametersValues(AUX_membrosProvider);
        AUX_membrosProvider.SelectItem(1, FormPositioningEnum.First, false, new galvorix_membrosItem("galvorix"));
        // Built with an empty index name, so SetParametersValues sets no parameter and the first
        // church row is taken unfiltered.
        AUX_igrejaProvider = new galvorix_igrejaDataProvider(null, "igreja", "galvorix", "", "AUX_igreja");
        SetParametersValues(AUX_igrejaProvider);
        AUX_igrejaProvider.SelectItem(1, FormPositioningEnum.First, false, new galvorix_igrejaItem("galvorix"));
    }
    public void SetParametersValues(GeneralDataProvider Provider)
    {
        // Only the member provider with its PK_membros index receives the RolMembro parameter.
        if (Provider == AUX_membrosProvider && Provider.IndexName == "PK_membros")
        {
            Provider.Parameters["RolMembro"].Parameter.SetValue(this.ParamRolMembro);
        }
    }
	public string DestinatarioEmail
    {
        get
        {
			// A null Email throws NullReferenceException at ToString, and Send does not catch it.
			return ((string)AUX_membrosProvider.Item["Email"].GetValue()).ToString();
		}
	}
	public string DestinatarioNome
    {
        get
        {
			return ((string)AUX_membrosProvider.Item["Nome"].GetValue()).ToString();
		}
	}
	public string RemetenteEmail
    {
        get
        {
			return "suporte@mailer.example".ToString();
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
			return this.ParamAtualizacao.ToString();
		}
	}
	public string Conteudo 
    {
        get
        {
			// Read from disk on each access, under the application base directory. A missing file
			// throws FileNotFoundException or DirectoryNotFoundException, both IOExceptions, which
			// Send turns into false.
			string TemplateFile = System.IO.File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Finaneiro", "Email", "EmailComprovanteContribuicaoEmailBody.gwmail"));
			// Removes every occurrence of character code 165 before any placeholder is replaced.
			TemplateFile = TemplateFile.Replace(System.Convert.ToString(Convert.ToChar(165)), "");
			TemplateFile = TemplateFile.Replace("ÞDestinatarioNomeÞ", this.DestinatarioNome.ToString());
			// Parameter placeholders are codes wrapped on both sides by character code 181. Each
			// Replace substitutes every occurrence, and a code absent from the template leaves it
			// unchanged.
			TemplateFile = TemplateFile.Replace(System.Convert.ToString(Convert.ToChar(181)) + "P320P" + System.Convert.ToString(Convert.ToChar(181)), this.ParamTipoContribuicao.ToString());
			TemplateFile = TemplateFile.Replace(System.Convert.ToString(Convert.ToChar(181)) + "P321P" + System.Convert.ToString(Convert.ToChar(181)), this.ParamDataContribuicao.ToString());
			TemplateFile = TemplateFile.Replace(System.Convert.ToString(Convert.ToChar(181)) + "P323P" + System.Convert.ToString(Convert.ToChar(181)), this.ParamValor.ToString());
			TemplateFile = TemplateFile.Replace(System.Convert.ToString(Convert.ToChar(181)) + "P324P" + System.Convert.ToString(Convert.ToChar(181)), this.ParamForma.ToString());
			TemplateFile = TemplateFile.Replace(System.Convert.ToString(Convert.ToChar(181)) + "F36362|583832F" + System.Convert.ToString(Convert.ToChar(181)), AUX_igrejaProvider.Item["nome"].GetValue().ToString());
			TemplateFile = TemplateFile.Replace(System.Convert.ToString(Convert.ToChar(181)) + "F36362|591665F" + System.Convert.ToString(Convert.ToChar(181)), AUX_igrejaProvider.Item["website"].GetValue().ToString());
			return TemplateFile;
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
			// Convert.ToInt32 returns 0 for a missing setting and throws FormatException for
			// non-numeric text; Convert.ToBoolean below likewise gives false when the setting is
			// missing.
			return System.Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["SmtpPort"]);
		}
	}
	public bool SSL
    {
        get
        {
			return System.Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["SmtpSsl"]);
		}
	}
	public List<Attachment> Attachments
    {
        get
        {
            return oc;
        }
        set
        {
            oc = value;
        }
    }
	public List<string> Destinatarios
    {
        get
        {
            return od;
        }
        set
        {
            od = value;
        }
    }
    public bool Send()
    {
        try
        {
            MailMessage mail = new MailMessage();
            // With no explicit recipients, the member's Email is split on character code 44, and
            // every piece becomes a To address carrying the member's name. An empty piece makes
            // MailAddress throw an exception that is not caught here.
            if (this.Destinatarios.Count == 0)
            {
                string[] emails = this.DestinatarioEmail.Split(Convert.ToChar(44));
                foreach (string email in emails)
                {
                    MailAddress mailAddr = new MailAddress(email, this.DestinatarioNome);
                    mail.To.Add(mailAddr);
                }
            }
            else
            {
                foreach (string emailNome in Destinatarios)
                {
                    string[] emails = emailNome.Split(Convert.ToChar(59));
                    // An entry without the separator has only index 0 and throws
                    // IndexOutOfRangeException, which propagates because only IOException is
                    // caught.
                    MailAddress mailAddr = new MailAddress(emails[1], emails[0]);
                    mail.To.Add(mailAddr);
                }
            }
            mail.From = new MailAddress(this.RemetenteEmail, this.RemetenteNome);
            mail.Subject = this.Assunto;
            mail.IsBodyHtml = true;
            mail.Body = this.Conteudo;
            foreach (Attachment a in this.Attachments)
                mail.Attachments.Add(a);
            SmtpClient smtp = new SmtpClient(this.Smtp, this.Porta);
            smtp.UseDefaultCredentials = false;
            // Authenticates with the SmtpUser and SmtpPassword app settings instead of default
            // credentials.
            smtp.Credentials = new NetworkCredential(this.Usuario, this.Senha);
            smtp.EnableSsl = this.SSL;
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
