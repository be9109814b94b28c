/*
 * Sends a contribution receipt email by building an EnviaremailreciboEmailProvider from the
 * parameters and returning its Send result.
 */
using System.Data.SqlClient;
using System;
using Newtonsoft.Json;
using System.Web;
using System.Web.Http;
using Amazon;


public static class EnviaremailreciboSendEmail
{	
    public static bool Send(string ParamTipoContribuicao, string ParamDataContribuicao, string ParamIDCorrentista, string ParamValor, string ParamForma, string ParamAtualizacao)
    {
        // Double.Parse throws for non-numeric ParamIDCorrentista before anything is sent.
        EnviaremailreciboEmailProvider objInstantiatedObject = new EnviaremailreciboEmailProvider(ParamTipoContribuicao, ParamDataContribuicao, Double.Parse(ParamIDCorrentista), ParamValor, ParamForma, ParamAtualizacao);
        return objInstantiatedObject.Send();
    }
}
