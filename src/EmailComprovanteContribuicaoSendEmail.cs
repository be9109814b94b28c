/*
 * Static helper that passes its string parameters to EmailComprovanteContribuicaoEmailProvider and
 * returns the result of that provider's Send.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using COMPONENTS.Data;


public static class EmailComprovanteContribuicaoSendEmail
{
    public static bool Send(
                string ParamTipoContribuicao,
                string ParamDataContribuicao,
	            string ParamRolMembro,
	            string ParamValor,
	            string ParamForma,
	            string ParamAtualizacao)
  {

      // ParamRolMembro is parsed with Double.Parse under the current culture, so a null or
      // non-numeric value throws before any provider is built.
      EmailComprovanteContribuicaoEmailProvider EmailProvider = new EmailComprovanteContribuicaoEmailProvider(ParamTipoContribuicao,
	                                                                                            ParamDataContribuicao,
																								Double.Parse(ParamRolMembro),
																								ParamValor,
																								ParamForma,
																								ParamAtualizacao);
	  return EmailProvider.Send();
  }
}
