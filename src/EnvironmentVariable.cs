/*
 * Static accessors for session, configuration, clock and single-row table values. The Logged*
 * properties read the signed-in user's and group's values from the session, using keys taken from
 * GMembershipProvider.Default, and all but LoggedIsAdminGroup pass the value through
 * Crypt.Decripta. Any failure gives an empty string. Other properties read appSettings or the
 * clock, and the Aws* setters write both web.config and the in-memory settings. The nested table
 * classes each run a one-column query, reusing the DAO in Session["AllDaos"] while a predefined
 * process runs, so they read through that process's open transaction.
 */
namespace PROJETO
{
    using System;
    using System.Configuration;
    using System.Web;
    using System.Xml;

    public static class EnvironmentVariable
    {
        /// <summary>
        /// A missing session entry, a call made with no HttpContext and a failed decryption all
        /// throw inside the try. Each case is caught and yields "", so callers can't tell "not
        /// logged in" apart from a decryption error.
        /// </summary>
        public static string LoggedIdUser
        {
            get
            {
                try
                {
                    return Crypt.Decripta(HttpContext.Current.Session[GMembershipProvider.Default.UserIdSessionVariable].ToString());
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Same pattern as LoggedIdUser, for the login session variable.
        /// </summary>
        public static string LoggedLoginUser
        {
            get
            {
                try
                {
                    return Crypt.Decripta(HttpContext.Current.Session[GMembershipProvider.Default.UserLoginSessionVariable].ToString());
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Same pattern, for the user name session variable.
        /// </summary>
        public static string LoggedNameUser
        {
            get
            {
                try
                {
                    return Crypt.Decripta(HttpContext.Current.Session[GMembershipProvider.Default.UserNameSessionVariable].ToString());
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Same pattern, for the user note session variable.
        /// </summary>
        public static string LoggedObsUser
        {
            get
            {
                try
                {
                    return Crypt.Decripta(HttpContext.Current.Session[GMembershipProvider.Default.UserObsSessionVariable].ToString());
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Same pattern, for the group id session variable.
        /// </summary>
        public static string LoggedIdGroup
        {
            get
            {
                try
                {
                    return Crypt.Decripta(HttpContext.Current.Session[GMembershipProvider.Default.GroupIdSessionVariable].ToString());
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Same pattern, for the group name session variable.
        /// </summary>
        public static string LoggedNameGroup
        {
            get
            {
                try
                {
                    return Crypt.Decripta(HttpContext.Current.Session[GMembershipProvider.Default.GroupNameSessionVariable].ToString());
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Unlike the other Logged* getters, this one returns the session value as stored, without
        /// decryption. A missing entry still yields "".
        /// </summary>
        public static string LoggedIsAdminGroup
        {
            get
            {
                try
                {
                    return HttpContext.Current.Session[GMembershipProvider.Default.GroupIsAdminSessionVariable].ToString();
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// The AppSettings indexer returns null for an absent key, so these getters give null
        /// rather than "".
        /// </summary>
        public static string CompanyName
        {
            get
            {
                return ConfigurationManager.AppSettings["CompanyName"];
            }
        }

        public static string DeveloperName
        {
            get
            {
                return ConfigurationManager.AppSettings["DeveloperName"];
            }
        }

        public static string ProjectVersion
        {
            get
            {
                return ConfigurationManager.AppSettings["ProjectVersion"];
            }
        }

        public static string ProjectCopyright
        {
            get
            {
                return ConfigurationManager.AppSettings["ProjectCopyright"];
            }
        }

        /// <summary>
        /// Today's date at midnight, in server local time.
        /// </summary>
        public static DateTime ActualDate
        {
            get
            {
                return DateTime.Today;
            }
        }

        public static DateTime ActualDateTime
        {
            get
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Day, month and year each read DateTime.Now separately.
        /// </summary>
        public static int ActualDay
        {
            get
            {
                return DateTime.Now.Day;
            }
        }

        public static int ActualMonth
        {
            get
            {
                return DateTime.Now.Month;
            }
        }

        public static int ActualYear
        {
            get
            {
                return DateTime.Now.Year;
            }
        }

        /// <summary>
        /// Formatted with the current culture's long time pattern, so the text depends on culture.
        /// </summary>
        public static string ActualTime
        {
            get
            {
                return DateTime.Now.ToLongTimeString();
            }
        }

        /// <summary>
        /// The setter writes web.config first and then sets the in-memory collection. The new value
        /// is visible to this process at once, even when the file held no matching key.
        /// </summary>
        public static string AwsAccessKeyId
        {
            get
            {
                return ConfigurationManager.AppSettings["AwsAccessKeyId"];
            }
            set
            {
                SetAppConfig("AwsAccessKeyId", value);
                ConfigurationManager.AppSettings.Set("AwsAccessKeyId", value);
            }
        }

        /// <summary>
        /// Same read and write pattern as AwsAccessKeyId, for the bucket setting.
        /// </summary>
        public static string AwsBucket
        {
            get
            {
                return ConfigurationManager.AppSettings["AwsBucket"];
            }
            set
            {
                SetAppConfig("AwsBucket", value);
                ConfigurationManager.AppSettings.Set("AwsBucket", value);
            }
        }

        /// <summary>
        /// Same read and write pattern, for the region setting.
        /// </summary>
        public static string AwsRegion
        {
            get
            {
                return ConfigurationManager.AppSettings["AwsRegion"];
            }
            set
            {
                SetAppConfig("AwsRegion", value);
                ConfigurationManager.AppSettings.Set("AwsRegion", value);
            }
        }

        /// <summary>
        /// Same read and write pattern, for the secret key setting.
        /// </summary>
        public static string AwsSecretAccessKey
        {
            get
            {
                return ConfigurationManager.AppSettings["AwsSecretAccessKey"];
            }
            set
            {
                SetAppConfig("AwsSecretAccessKey", value);
                ConfigurationManager.AppSettings.Set("AwsSecretAccessKey", value);
            }
        }

        /// <summary>
        /// Finds the appSettings entry whose key attribute equals vgKey, overwrites its value
        /// attribute and saves the file at once. The root element is taken as
        /// FirstChild.NextSibling, which expects one node, such as an XML declaration, ahead of the
        /// configuration element. Only the first "location" element and the first "appSettings"
        /// inside it are searched. An appSettings entry outside a location element is never
        /// matched, and an absent key leaves the file unchanged.
        /// </summary>
        private static void SetAppConfig(string vgKey, string vgValue)
        {
            XmlDocument vlXmlDoc = new XmlDocument();
            // MapPath("~") gives the application's physical root folder.
            vlXmlDoc.Load(HttpContext.Current.Request.MapPath("~") + "/web.config");

            foreach (XmlNode ItemCry in vlXmlDoc.FirstChild.NextSibling.ChildNodes)
            {
                if (ItemCry.Name == "location")
                {
                    foreach (XmlNode itemAppSettings in ItemCry.ChildNodes)
                    {
                        if (itemAppSettings.Name == "appSettings")
                        {
                            foreach (XmlNode itemKey in itemAppSettings.ChildNodes)
                            {
                                if (itemKey.Attributes["key"].Value == vgKey)
                                {
                                    itemKey.Attributes["value"].Value = vgValue;
                                    // Under ASP.NET, saving web.config normally restarts the
                                    // application, which also drops in-process session state.
                                    vlXmlDoc.Save(HttpContext.Current.Request.MapPath("~") + "/web.config");
                                    break;
                                }
                            }
                            // Leaves after the first appSettings element, whether or not the key
                            // was found.
                            break;
                        }
                    }
                    // Likewise ends the outer loop after the first location element.
                    break;
                }
            }
        }

        /// <summary>
        /// Each getter runs SELECT TOP 1 on one column of the named table and converts the single
        /// cell. There is no ORDER BY, so the row read is whichever one the database returns first,
        /// and these getters suit one-row tables. An empty table makes Rows[0] throw. Each property
        /// is its own query, so reading two columns costs two round trips.
        /// </summary>
        public static class galvorix
        {
            public static class TB_MES_REFERENCIA
            {
                public static long mesReferencia
                {
                    get
                    {
                        COMPONENTS.Data.DataAccessObject Dao = null;
                        // Prefers the DAO published under the database key in Session["AllDaos"],
                        // so a read during a predefined process goes through that open connection
                        // and transaction. Without that entry, a new DAO comes from
                        // Utility.GetDAO. Unlike the Logged* getters, nothing here catches a
                        // missing session.
                        if (HttpContext.Current.Session["AllDaos"] != null)
                        {
                            if(((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"]).ContainsKey("galvorix"))
                            {
                                Dao = ((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"])["galvorix"];
                            }
                        }
                        if (Dao == null) Dao = Utility.GetDAO("galvorix");
                        // Convert.ToInt64 throws on a NULL (DBNull) cell and rounds a fractional
                        // numeric value to the nearest even integer. For example, 2.5 becomes 2
                        // and 3.5 becomes 4.
                        return Convert.ToInt64(Dao.RunSql("SELECT TOP 1 " + Dao.PoeColAspas("mesReferencia") + " FROM "+ Dao.PoeColAspas("TB_MES_REFERENCIA")).Tables[0].Rows[0][0]);
                    }
                }
                public static long anoReferencia
                {
                    get
                    {
                        COMPONENTS.Data.DataAccessObject Dao = null;
                        if (HttpContext.Current.Session["AllDaos"] != null)
                        {
                            if(((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"]).ContainsKey("galvorix"))
                            {
                                Dao = ((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"])["galvorix"];
                            }
                        }
                        if (Dao == null) Dao = Utility.GetDAO("galvorix");
                        // Same DAO choice and conversion as mesReferencia, for the year column.
                        return Convert.ToInt64(Dao.RunSql("SELECT TOP 1 " + Dao.PoeColAspas("anoReferencia") + " FROM "+ Dao.PoeColAspas("TB_MES_REFERENCIA")).Tables[0].Rows[0][0]);
                    }
                }
                public static DateTime CriadoEm
                {
                    get
                    {
                        COMPONENTS.Data.DataAccessObject Dao = null;
                        if (HttpContext.Current.Session["AllDaos"] != null)
                        {
                            if(((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"]).ContainsKey("galvorix"))
                            {
                                Dao = ((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"])["galvorix"];
                            }
                        }
                        if (Dao == null) Dao = Utility.GetDAO("galvorix");
                        // Convert.ToDateTime returns a DateTime cell as is and parses a string
                        // cell with the current culture. A DBNull cell throws.
                        return Convert.ToDateTime(Dao.RunSql("SELECT TOP 1 " + Dao.PoeColAspas("CriadoEm") + " FROM "+ Dao.PoeColAspas("TB_MES_REFERENCIA")).Tables[0].Rows[0][0]);
                    }
                }
                public static string CriadoPor
                {
                    get
                    {
                        COMPONENTS.Data.DataAccessObject Dao = null;
                        if (HttpContext.Current.Session["AllDaos"] != null)
                        {
                            if(((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"]).ContainsKey("galvorix"))
                            {
                                Dao = ((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"])["galvorix"];
                            }
                        }
                        if (Dao == null) Dao = Utility.GetDAO("galvorix");
                        // Uses ToString instead of Convert, so a NULL cell comes back as "" rather
                        // than throwing.
                        return Dao.RunSql("SELECT TOP 1 " + Dao.PoeColAspas("CriadoPor") + " FROM "+ Dao.PoeColAspas("TB_MES_REFERENCIA")).Tables[0].Rows[0][0].ToString();
                    }
                }
            }
            /// <summary>
            /// Same lookup pattern against TB_PARAMETRO, one column per property.
            /// </summary>
            public static class TB_PARAMETRO
            {
                public static long PAR_CAT_TRANSF
                {
                    get
                    {
                        COMPONENTS.Data.DataAccessObject Dao = null;
                        if (HttpContext.Current.Session["AllDaos"] != null)
                        {
                            if(((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"]).ContainsKey("galvorix"))
                            {
                                Dao = ((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"])["galvorix"];
                            }
                        }
                        if (Dao == null) Dao = Utility.GetDAO("galvorix");
                        // Same session DAO choice and Int64 conversion as in TB_MES_REFERENCIA.
                        return Convert.ToInt64(Dao.RunSql("SELECT TOP 1 " + Dao.PoeColAspas("PAR_CAT_TRANSF") + " FROM "+ Dao.PoeColAspas("TB_PARAMETRO")).Tables[0].Rows[0][0]);
                    }
                }
                public static long CC_SAIDA_CONTRIBUICAOMM
                {
                    get
                    {
                        COMPONENTS.Data.DataAccessObject Dao = null;
                        if (HttpContext.Current.Session["AllDaos"] != null)
                        {
                            if(((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"]).ContainsKey("galvorix"))
                            {
                                Dao = ((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"])["galvorix"];
                            }
                        }
                        if (Dao == null) Dao = Utility.GetDAO("galvorix");
                        return Convert.ToInt64(Dao.RunSql("SELECT TOP 1 " + Dao.PoeColAspas("CC_SAIDA_CONTRIBUICAOMM") + " FROM "+ Dao.PoeColAspas("TB_PARAMETRO")).Tables[0].Rows[0][0]);
                    }
                }
                public static long PAR_CENTROCUSTO
                {
                    get
                    {
                        COMPONENTS.Data.DataAccessObject Dao = null;
                        if (HttpContext.Current.Session["AllDaos"] != null)
                        {
                            if(((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"]).ContainsKey("galvorix"))
                            {
                                Dao = ((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"])["galvorix"];
                            }
                        }
                        if (Dao == null) Dao = Utility.GetDAO("galvorix");
                        return Convert.ToInt64(Dao.RunSql("SELECT TOP 1 " + Dao.PoeColAspas("PAR_CENTROCUSTO") + " FROM "+ Dao.PoeColAspas("TB_PARAMETRO")).Tables[0].Rows[0][0]);
                    }
                }
                public static double PERC_REPASSE_AM
                {
                    get
                    {
                        COMPONENTS.Data.DataAccessObject Dao = null;
                        if (HttpContext.Current.Session["AllDaos"] != null)
                        {
                            if(((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"]).ContainsKey("galvorix"))
                            {
                                Dao = ((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"])["galvorix"];
                            }
                        }
                        if (Dao == null) Dao = Utility.GetDAO("galvorix");
                        return Convert.ToDouble(Dao.RunSql("SELECT TOP 1 " + Dao.PoeColAspas("PERC_REPASSE_AM") + " FROM "+ Dao.PoeColAspas("TB_PARAMETRO")).Tables[0].Rows[0][0]);
                    }
                }
                public static double PERC_REPASSE_NACIONAL
                {
                    get
                    {
                        COMPONENTS.Data.DataAccessObject Dao = null;
                        if (HttpContext.Current.Session["AllDaos"] != null)
                        {
                            if(((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"]).ContainsKey("galvorix"))
                            {
                                Dao = ((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"])["galvorix"];
                            }
                        }
                        if (Dao == null) Dao = Utility.GetDAO("galvorix");
                        // Same double conversion as PERC_REPASSE_AM, for its own column.
                        return Convert.ToDouble(Dao.RunSql("SELECT TOP 1 " + Dao.PoeColAspas("PERC_REPASSE_NACIONAL") + " FROM "+ Dao.PoeColAspas("TB_PARAMETRO")).Tables[0].Rows[0][0]);
                    }
                }
                public static long CAT_MISSOES_AM
                {
                    get
                    {
                        COMPONENTS.Data.DataAccessObject Dao = null;
                        if (HttpContext.Current.Session["AllDaos"] != null)
                        {
                            if(((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"]).ContainsKey("galvorix"))
                            {
                                Dao = ((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"])["galvorix"];
                            }
                        }
                        if (Dao == null) Dao = Utility.GetDAO("galvorix");
                        return Convert.ToInt64(Dao.RunSql("SELECT TOP 1 " + Dao.PoeColAspas("CAT_MISSOES_AM") + " FROM "+ Dao.PoeColAspas("TB_PARAMETRO")).Tables[0].Rows[0][0]);
                    }
                }
                public static long CAT_MISSOES_NACIONAL
                {
                    get
                    {
                        COMPONENTS.Data.DataAccessObject Dao = null;
                        if (HttpContext.Current.Session["AllDaos"] != null)
                        {
                            if(((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"]).ContainsKey("galvorix"))
                            {
                                Dao = ((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"])["galvorix"];
                            }
                        }
                        if (Dao == null) Dao = Utility.GetDAO("galvorix");
                        // Same Int64 conversion, so a NULL cell throws here too.
                        return Convert.ToInt64(Dao.RunSql("SELECT TOP 1 " + Dao.PoeColAspas("CAT_MISSOES_NACIONAL") + " FROM "+ Dao.PoeColAspas("TB_PARAMETRO")).Tables[0].Rows[0][0]);
                    }
                }
            }
            /// <summary>
            /// Same lookup pattern against TB_SALDO_INICAL.
            /// </summary>
            public static class TB_SALDO_INICAL
            {
                public static long ano
                {
                    get
                    {
                        COMPONENTS.Data.DataAccessObject Dao = null;
                        if (HttpContext.Current.Session["AllDaos"] != null)
                        {
                            if(((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"]).ContainsKey("galvorix"))
                            {
                                Dao = ((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"])["galvorix"];
                            }
                        }
                        if (Dao == null) Dao = Utility.GetDAO("galvorix");
                        // Reads the first returned row's year column as Int64.
                        return Convert.ToInt64(Dao.RunSql("SELECT TOP 1 " + Dao.PoeColAspas("ano") + " FROM "+ Dao.PoeColAspas("TB_SALDO_INICAL")).Tables[0].Rows[0][0]);
                    }
                }
                public static double valor
                {
                    get
                    {
                        COMPONENTS.Data.DataAccessObject Dao = null;
                        if (HttpContext.Current.Session["AllDaos"] != null)
                        {
                            if(((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"]).ContainsKey("galvorix"))
                            {
                                Dao = ((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"])["galvorix"];
                            }
                        }
                        if (Dao == null) Dao = Utility.GetDAO("galvorix");
                        // Converted to double, with the same approximation as PERC_REPASSE_AM.
                        return Convert.ToDouble(Dao.RunSql("SELECT TOP 1 " + Dao.PoeColAspas("valor") + " FROM "+ Dao.PoeColAspas("TB_SALDO_INICAL")).Tables[0].Rows[0][0]);
                    }
                }
                public static long Mes
                {
                    get
                    {
                        COMPONENTS.Data.DataAccessObject Dao = null;
                        if (HttpContext.Current.Session["AllDaos"] != null)
                        {
                            if(((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"]).ContainsKey("galvorix"))
                            {
                                Dao = ((global::System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>)HttpContext.Current.Session["AllDaos"])["galvorix"];
                            }
                        }
                        if (Dao == null) Dao = Utility.GetDAO("galvorix");
                        // The month column is read as Int64, in a query separate from ano, so the
                        // two values can come from different rows if the table holds more than
                        // one.
                        return Convert.ToInt64(Dao.RunSql("SELECT TOP 1 " + Dao.PoeColAspas("Mes") + " FROM "+ Dao.PoeColAspas("TB_SALDO_INICAL")).Tables[0].Rows[0][0]);
                    }
                }
            }
        }
    }
}
