// Stand-in for the COMPONENTS runtime library that the pages were written against: only the members
// that the project calls, reading tb_taloes through ADO.NET and the provider named in Web.config.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace COMPONENTS
{
    /// <summary>
    /// The connection settings of Web.config, by name.
    /// </summary>
    public class Databases : Dictionary<string, ConnectionStringSettings>
    {
        public Databases()
        {
            foreach (ConnectionStringSettings Database in ConfigurationManager.ConnectionStrings) this[Database.Name] = Database;
        }
    }
}

namespace COMPONENTS.Configuration
{
    public class ConnectionString
    {
        public string Connection;
    }

    public static class Settings
    {
        public static ConnectionString GetConnectionString(ConnectionStringSettings Database)
        {
            return new ConnectionString { Connection = Database.ConnectionString };
        }
    }
}

namespace COMPONENTS.Data
{
    public enum FormPositioningEnum { First, Previous, Current, Next, Last }

    public class GeneralDataProviderField
    {
        private object Value;

        public GeneralDataProviderField(object Value)
        {
            this.Value = Value;
        }

        /// <summary>
        /// The value as text in the current culture; NULL gives "".
        /// </summary>
        public string GetFormattedValue()
        {
            return Convert.ToString(Value, CultureInfo.CurrentCulture);
        }
    }

    public class GeneralDataProviderItem
    {
        private DataRow Row;
        public NameValueCollection Errors = new NameValueCollection();

        public GeneralDataProviderItem(DataRow Row = null)
        {
            this.Row = Row;
        }

        // A missing column, or an item with no record, throws.
        public GeneralDataProviderField this[string FieldName]
        {
            get { return new GeneralDataProviderField(Row[FieldName]); }
        }
    }

    /// <summary>
    /// Reads the rows of one SELECT: SelectText, then the WHERE condition FiltroAtual ("" = all rows),
    /// then OrderText (GROUP BY, HAVING, ORDER BY).
    /// </summary>
    public class GeneralDataProvider
    {
        private ConnectionStringSettings Database;
        private string SelectText;
        private string OrderText;
        public string FiltroAtual = "";
        public int PageNumber = 0;
        public int PageCount = 0;

        public GeneralDataProvider(ConnectionStringSettings Database, string SelectText, string OrderText)
        {
            this.Database = Database;
            this.SelectText = SelectText;
            this.OrderText = OrderText;
        }

        public DataSet SelectAllItems()
        {
            DbProviderFactory Factory = DbProviderFactories.GetFactory(Database.ProviderName);
            using (DbConnection Connection = Factory.CreateConnection())
            {
                Connection.ConnectionString = Database.ConnectionString;
                DbDataAdapter Adapter = Factory.CreateDataAdapter();
                Adapter.SelectCommand = Connection.CreateCommand();
                Adapter.SelectCommand.CommandText = SelectText + (FiltroAtual == "" ? "" : " WHERE " + FiltroAtual) + " " + OrderText;
                DataSet Result = new DataSet();
                Adapter.Fill(Result);
                return Result;
            }
        }

        /// <summary>
        /// Moves from the 1-based PageNumber as Positioning says, staying within the rows, and returns
        /// the record there (null when there are no rows).
        /// </summary>
        public GeneralDataProviderItem SelectItem(int PageNumber, FormPositioningEnum Positioning)
        {
            DataTable Table = SelectAllItems().Tables[0];
            PageCount = Table.Rows.Count;
            switch (Positioning)
            {
                case FormPositioningEnum.First: PageNumber = 1; break;
                case FormPositioningEnum.Previous: PageNumber--; break;
                case FormPositioningEnum.Next: PageNumber++; break;
                case FormPositioningEnum.Last: PageNumber = PageCount; break;
            }
            this.PageNumber = Math.Max(Math.Min(PageNumber, PageCount), Math.Min(1, PageCount));
            return this.PageNumber == 0 ? null : new GeneralDataProviderItem(Table.Rows[this.PageNumber - 1]);
        }
    }
}

namespace COMPONENTS.Security.Database
{
    /// <summary>
    /// Sign-in stand-in: a Forms authentication login page that checks the credentials kept in
    /// Web.config and goes back to ReturnUrl.
    /// </summary>
    public class LoginHandler : System.Web.IHttpHandler
    {
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(System.Web.HttpContext Context)
        {
            string Message = "";
            if (Context.Request.HttpMethod == "POST")
            {
                string User = Context.Request.Form["User"];
#pragma warning disable 618
                if (System.Web.Security.FormsAuthentication.Authenticate(User, Context.Request.Form["Password"]))
#pragma warning restore 618
                {
                    System.Web.Security.FormsAuthentication.RedirectFromLoginPage(User, false);
                    return;
                }
                Message = "<p class=\"error\">Usuário ou senha inválidos.</p>";
            }
            Context.Response.ContentType = "text/html";
            Context.Response.Write("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Entrar</title></head><body>" + Message
                + "<form method=\"post\">Usuário <input name=\"User\"> Senha <input name=\"Password\" type=\"password\"> <input type=\"submit\" value=\"Entrar\"></form></body></html>");
        }
    }
}
