/*
 * Displays three charts built from the tb_taloes table of the gcm database, together with paging
 * labels. CreateProvider builds the page provider, and OnInit wires the Ajax panel and the error
 * label before the base class runs. OnLoadComplete rebinds every chart from its graph provider on
 * each request. When a record is loaded, LoadItemFromControl can reload the current record and
 * then calls InitializeAlias, which copies each column into a typed public field and into
 * PageProvider.AliasVariables before validation. PageInsert is false, and the control
 * enable/disable hook has an empty body here.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using gcmenterprise.DataProviders;
using COMPONENTS.Data;
using COMPONENTS.Security.Database;
using Telerik.Web.UI;
using System.Globalization;
using gcmenterprise;

namespace gcmenterprise.DataPages
{
    [Serializable()]
    public partial class Gr_fico_de_Ocorr_ncias : GeneralDataPage
    {
        //Page Object Declaration
        public long ID_TALAOField = 0;
        /// <summary>
        /// These public fields mirror one record's columns and are filled only by InitializeAlias.
        /// Until then they hold the defaults shown: 0 for numbers, "" for text and null for dates.
        /// </summary>
        public string TAL_RADIO_OPERADORField = "";
        public long TAL_STATUSField = 0;
        public DateTime? TAL_DATAField = null;
        public DateTime? TAL_DATA_FIMField = null;
        public long TAL_NUMEROField = 0;
        public long TAL_VIATURAField = 0;
        public long TAL_KM_INICIOField = 0;
        public long TAL_KM_FIMField = 0;
        public string TAL_NAT_INICIOField = "";
        public string TAL_NAT_FIMField = "";
        public string TAL_CIDADEField = "";
        public string TAL_BAIRROField = "";
        public string TAL_LOCAL_NATUREZAField = "";
        public long TAL_ENCARREGADOField = 0;
        public long TAL_MOTORISTAField = 0;
        public long TAL_TER_HOMEMField = 0;
        public long TAL_QUA_HOMEMField = 0;
        public long TAL_QUI_HOMEMField = 0;
        public string TAL_OBSERVACAOField = "";
        public long TAL_SEQUENCIAField = 0;
        public string TAL_MOTIVOField = "";
        public string TAL_FLAGRANTEField = "";
        public long TAL_NUMERO_LOGRADOUROField = 0;

        /// <summary>
        /// These constants identify the form, table, database, page and project to the
        /// GeneralDataPage base class, and TableParameters is returned as the text "false".
        /// </summary>
        public override string FormID { get { return "29381"; } }
        public override string TableName { get { return "tb_taloes"; } }
        public override string DatabaseName { get { return "gcm"; } }
        public override string PageName { get { return "Gr_fico_de_Ocorr_ncias.aspx"; } }
        public override string ProjectID { get { return "1E7059CF"; } }
        public override string TableParameters { get { return "false"; } }

        /// <summary>
        /// Because PageInsert is false, OnInit calls DisableEnableContros(false), and ClearFields
        /// enables controls only when the page is outside the SEARCH state.
        /// </summary>
        public override bool PageInsert { get { return false; } }
        /// <summary>
        /// The three permissions are recomputed by their validation methods each time they are
        /// read, so none of them is cached for the request.
        /// </summary>
        public override bool CanEdit { get { return UpdateValidation(); } }
        public override bool CanInsert { get { return InsertValidation(); } }
        public override bool CanDelete { get { return DeleteValidation(); } }
        public override bool CanView { get { return true; } }
        public override bool OpenInEditMode { get { return false; } }

        public override void CreateProvider()
        {
            // The provider receives this page, which lets it read the page's state and aliases.
            PageProvider = new gcmenterprise.DataProviders.Gr_fico_de_Ocorr_nciasPageProvider(this);
        }

        private void InitializePageContent()
        {
        }

        /// <summary>
        /// AjaxPanel and ErrorLabel are assigned before base.OnInit so that they are already set
        /// when the base initialization runs.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            // Ajax panels
            AjaxPanel = MainAjaxPanel;

            // Initialize client objects
            if (IsPostBack)
            {
                // This runs only on postbacks. It asks the client to call InitializeClient after
                // 100 ms, once the Ajax response has been applied.
                AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
            }

            ErrorLabel = labError;

            // Inactivate record controls if user don't have insert permission
            if(!PageInsert) DisableEnableContros(false);

            base.OnInit(e);
        }

        public override void UpdateItemFromControl(GeneralDataProviderItem Item)
        {
            InitializeAlias(Item);
        }

        /// <summary>
        /// Starts from the provider's item. In SEARCH state it replaces that item with the record
        /// at PageNumber. When validation is requested, it fills the aliases, fills the auxiliary
        /// tables when inserting, and then validates. The item's errors are added to PageErrors
        /// only when the item is non-null.
        /// </summary>
        public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
        {
            GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(DataProvider);

            //Reload Page Record
            if (PageState == FormStateEnum.SEARCH)
            {
            // Any values already in the first item are discarded, because the stored record at the
            // current page position replaces it.
            Item = PageProvider.MainProvider.DataProvider.SelectItem(PageNumber, FormPositioningEnum.Current);
            }

            if(EnableValidation)
            {
                // Assign Default Variables
                InitializeAlias(Item);

                // FillAuxiliarTables runs after InitializeAlias, so it sees the aliases of the
                // item being inserted.
                if(PageState == FormStateEnum.INSERT)
                {
                    FillAuxiliarTables();
                }

                // Validation
                PageProvider.Validate(Item);
            }

            if(Item != null) PageErrors.Add(Item.Errors);
            return Item;
        }

        public override void DefineMask()
        {
        }

        public override void DefineStartScripts()
        {
        }

        public override void DisableEnableContros(bool Action)
        {
        }

        /// <summary>
        /// The ShouldClearFields argument is not read. Only PageInsert and PageState decide whether
        /// controls are enabled.
        /// </summary>
        public override void ClearFields(bool ShouldClearFields)
        {
            if(PageInsert || (PageState != FormStateEnum.SEARCH)) DisableEnableContros(true);
            else DisableEnableContros(false);
        }

        public override void ShowInitialValues()
        {
        } // ShowInitialValues

        public override void PageEdit()
        {
            // Controls are enabled before base.PageEdit runs, so that the edit step starts with
            // them active.
            DisableEnableContros(true);
            base.PageEdit();
        }

        /// <summary>
        /// Turns "&lt;" and "&gt;" in the label texts into entities, so any markup in them shows as
        /// literal text. Label7 receives the current page number and Label9 the page count. A later
        /// call leaves already escaped text unchanged, because "&amp;lt;" and "&amp;gt;" contain
        /// neither character.
        /// </summary>
        public override void ShowFormulas()
        {
            Label5.Text = Label5.Text.Replace("<", "&lt;");
            Label5.Text = Label5.Text.Replace(">", "&gt;");
            Label6.Text = Label6.Text.Replace("<", "&lt;");
            Label6.Text = Label6.Text.Replace(">", "&gt;");
            try
            {
                // If the provider chain throws, the label is left empty instead of failing the
                // render. For example, PageNumber 3 is shown as "3".
                Label7.Text = PageProvider.MainProvider.DataProvider.PageNumber.ToString();
            }
            catch
            {
                Label7.Text = "";
            }
            // Any text equal to the NaN string is stripped, so the label is left blank in that
            // case.
            Label7.Text = Label7.Text.Replace(double.NaN.ToString(), "");
            Label7.Text = Label7.Text.Replace("<", "&lt;");
            Label7.Text = Label7.Text.Replace(">", "&gt;");
            Label8.Text = Label8.Text.Replace("<", "&lt;");
            Label8.Text = Label8.Text.Replace(">", "&gt;");
            try
            {
                Label9.Text = PageProvider.MainProvider.DataProvider.PageCount.ToString();
            }
            catch
            {
                Label9.Text = "";
            }
            Label9.Text = Label9.Text.Replace(double.NaN.ToString(), "");
            Label9.Text = Label9.Text.Replace("<", "&lt;");
            Label9.Text = Label9.Text.Replace(">", "&gt;");
            Label10.Text = Label10.Text.Replace("<", "&lt;");
            Label10.Text = Label10.Text.Replace(">", "&gt;");
        }

        public override void DefinePageContent(GeneralDataProviderItem Item)
        {
            InitializePageContent();
            base.DefinePageContent(Item);
        }

        /// <summary>
        /// A new dictionary is created on each call, so the Add calls below cannot fail on keys
        /// left over from an earlier call.
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            PageProvider.AliasVariables = new Dictionary<string, object>();
            PageProvider.AliasVariables.Clear();

            // Each column is read on its own. A missing column, a null Item or unparsable text
            // falls back to the field's default. For example, "12" gives 12, while "" throws a
            // FormatException and gives 0.
            try { ID_TALAOField = long.Parse(Item["ID_TALAO"].GetFormattedValue(), CultureInfo.CurrentCulture); } catch { ID_TALAOField = 0; }
            try { TAL_RADIO_OPERADORField = Item["TAL_RADIO_OPERADOR"].GetFormattedValue(); } catch { TAL_RADIO_OPERADORField = ""; }
            try { TAL_STATUSField = long.Parse(Item["TAL_STATUS"].GetFormattedValue(), CultureInfo.CurrentCulture); } catch { TAL_STATUSField = 0; }
            // Dates are parsed with the current culture, so the day and month order in the text
            // must match that culture, or the field becomes null.
            try { TAL_DATAField = DateTime.Parse(Item["TAL_DATA"].GetFormattedValue(), CultureInfo.CurrentCulture); } catch { TAL_DATAField = null; }
            try { TAL_DATA_FIMField = DateTime.Parse(Item["TAL_DATA_FIM"].GetFormattedValue(), CultureInfo.CurrentCulture); } catch { TAL_DATA_FIMField = null; }
            try { TAL_NUMEROField = long.Parse(Item["TAL_NUMERO"].GetFormattedValue(), CultureInfo.CurrentCulture); } catch { TAL_NUMEROField = 0; }
            try { TAL_VIATURAField = long.Parse(Item["TAL_VIATURA"].GetFormattedValue(), CultureInfo.CurrentCulture); } catch { TAL_VIATURAField = 0; }
            try { TAL_KM_INICIOField = long.Parse(Item["TAL_KM_INICIO"].GetFormattedValue(), CultureInfo.CurrentCulture); } catch { TAL_KM_INICIOField = 0; }
            try { TAL_KM_FIMField = long.Parse(Item["TAL_KM_FIM"].GetFormattedValue(), CultureInfo.CurrentCulture); } catch { TAL_KM_FIMField = 0; }
            try { TAL_NAT_INICIOField = Item["TAL_NAT_INICIO"].GetFormattedValue(); } catch { TAL_NAT_INICIOField = ""; }
            try { TAL_NAT_FIMField = Item["TAL_NAT_FIM"].GetFormattedValue(); } catch { TAL_NAT_FIMField = ""; }
            try { TAL_CIDADEField = Item["TAL_CIDADE"].GetFormattedValue(); } catch { TAL_CIDADEField = ""; }
            try { TAL_BAIRROField = Item["TAL_BAIRRO"].GetFormattedValue(); } catch { TAL_BAIRROField = ""; }
            try { TAL_LOCAL_NATUREZAField = Item["TAL_LOCAL_NATUREZA"].GetFormattedValue(); } catch { TAL_LOCAL_NATUREZAField = ""; }
            try { TAL_ENCARREGADOField = long.Parse(Item["TAL_ENCARREGADO"].GetFormattedValue(), CultureInfo.CurrentCulture); } catch { TAL_ENCARREGADOField = 0; }
            try { TAL_MOTORISTAField = long.Parse(Item["TAL_MOTORISTA"].GetFormattedValue(), CultureInfo.CurrentCulture); } catch { TAL_MOTORISTAField = 0; }
            try { TAL_TER_HOMEMField = long.Parse(Item["TAL_TER_HOMEM"].GetFormattedValue(), CultureInfo.CurrentCulture); } catch { TAL_TER_HOMEMField = 0; }
            try { TAL_QUA_HOMEMField = long.Parse(Item["TAL_QUA_HOMEM"].GetFormattedValue(), CultureInfo.CurrentCulture); } catch { TAL_QUA_HOMEMField = 0; }
            try { TAL_QUI_HOMEMField = long.Parse(Item["TAL_QUI_HOMEM"].GetFormattedValue(), CultureInfo.CurrentCulture); } catch { TAL_QUI_HOMEMField = 0; }
            try { TAL_OBSERVACAOField = Item["TAL_OBSERVACAO"].GetFormattedValue(); } catch { TAL_OBSERVACAOField = ""; }
            try { TAL_SEQUENCIAField = long.Parse(Item["TAL_SEQUENCIA"].GetFormattedValue(), CultureInfo.CurrentCulture); } catch { TAL_SEQUENCIAField = 0; }
            try { TAL_MOTIVOField = Item["TAL_MOTIVO"].GetFormattedValue(); } catch { TAL_MOTIVOField = ""; }
            try { TAL_FLAGRANTEField = Item["TAL_FLAGRANTE"].GetFormattedValue(); } catch { TAL_FLAGRANTEField = ""; }
            try { TAL_NUMERO_LOGRADOUROField = long.Parse(Item["TAL_NUMERO_LOGRADOURO"].GetFormattedValue(), CultureInfo.CurrentCulture); } catch { TAL_NUMERO_LOGRADOUROField = 0; }

            PageProvider.AliasVariables.Add("ID_TALAOField", ID_TALAOField);
            PageProvider.AliasVariables.Add("TAL_RADIO_OPERADORField", TAL_RADIO_OPERADORField);
            PageProvider.AliasVariables.Add("TAL_STATUSField", TAL_STATUSField);
            PageProvider.AliasVariables.Add("TAL_DATAField", TAL_DATAField);
            PageProvider.AliasVariables.Add("TAL_DATA_FIMField", TAL_DATA_FIMField);
            PageProvider.AliasVariables.Add("TAL_NUMEROField", TAL_NUMEROField);
            PageProvider.AliasVariables.Add("TAL_VIATURAField", TAL_VIATURAField);
            PageProvider.AliasVariables.Add("TAL_KM_INICIOField", TAL_KM_INICIOField);
            PageProvider.AliasVariables.Add("TAL_KM_FIMField", TAL_KM_FIMField);
            PageProvider.AliasVariables.Add("TAL_NAT_INICIOField", TAL_NAT_INICIOField);
            PageProvider.AliasVariables.Add("TAL_NAT_FIMField", TAL_NAT_FIMField);
            PageProvider.AliasVariables.Add("TAL_CIDADEField", TAL_CIDADEField);
            PageProvider.AliasVariables.Add("TAL_BAIRROField", TAL_BAIRROField);
            PageProvider.AliasVariables.Add("TAL_LOCAL_NATUREZAField", TAL_LOCAL_NATUREZAField);
            PageProvider.AliasVariables.Add("TAL_ENCARREGADOField", TAL_ENCARREGADOField);
            PageProvider.AliasVariables.Add("TAL_MOTORISTAField", TAL_MOTORISTAField);
            PageProvider.AliasVariables.Add("TAL_TER_HOMEMField", TAL_TER_HOMEMField);
            PageProvider.AliasVariables.Add("TAL_QUA_HOMEMField", TAL_QUA_HOMEMField);
            PageProvider.AliasVariables.Add("TAL_QUI_HOMEMField", TAL_QUI_HOMEMField);
            PageProvider.AliasVariables.Add("TAL_OBSERVACAOField", TAL_OBSERVACAOField);
            PageProvider.AliasVariables.Add("TAL_SEQUENCIAField", TAL_SEQUENCIAField);
            PageProvider.AliasVariables.Add("TAL_MOTIVOField", TAL_MOTIVOField);
            PageProvider.AliasVariables.Add("TAL_FLAGRANTEField", TAL_FLAGRANTEField);
            PageProvider.AliasVariables.Add("TAL_NUMERO_LOGRADOUROField", TAL_NUMERO_LOGRADOUROField);
            // The page itself is exposed next to the column values, so provider code can reach it
            // through the aliases.
            PageProvider.AliasVariables.Add("BasePage", this);
        }

        /// <summary>
        /// Runs after load on every request, including postbacks, so each chart is rebuilt from a
        /// fresh query.
        /// </summary>
        protected override void OnLoadComplete(EventArgs e)
        {
            // Each filter is set before its SelectAllItems call, because the query reads it. The
            // catch assigns the filter "1 = 2" instead.
            try { PageProvider.Graph1GraphProvider.FiltroAtual = ""; }
            catch { PageProvider.Graph1GraphProvider.FiltroAtual = "1 = 2"; }
            // The first table of the result feeds the chart, grouped by the named column: a bar
            // chart by BAIRRO here, a pie chart by BAIRRO next, and a line chart by DATA_TALAO
            // last. Only this call passes true as the final argument.
            Graph.SetGraphFixed(Graph1, Graph.GraphType.Bar, null, PageProvider.Graph1GraphProvider.SelectAllItems().Tables[0], "BAIRRO", true);

            try { PageProvider.Graph2GraphProvider.FiltroAtual = ""; }
            catch { PageProvider.Graph2GraphProvider.FiltroAtual = "1 = 2"; }
            Graph.SetGraphFixed(Graph2, Graph.GraphType.Pie, null, PageProvider.Graph2GraphProvider.SelectAllItems().Tables[0], "BAIRRO", false);

            try { PageProvider.Graph3GraphProvider.FiltroAtual = ""; }
            catch { PageProvider.Graph3GraphProvider.FiltroAtual = "1 = 2"; }
            Graph.SetGraphFixed(Graph3, Graph.GraphType.Line, null, PageProvider.Graph3GraphProvider.SelectAllItems().Tables[0], "DATA_TALAO", false);
            

            base.OnLoadComplete(e);
        }

        /// <summary>
        /// Every server command is handed unchanged to the local command handler.
        /// </summary>
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
        {
            ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }

    } // End Page Class

} // End Namespace
