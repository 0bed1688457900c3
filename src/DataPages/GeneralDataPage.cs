/*
 * Base page of the record forms. OnInit builds the providers and sets the SEARCH state, and each
 * command event that bubbles up from a child control goes to the subclass's
 * ExecuteServerCommandRequest. ExecuteLocalCommandRequest moves DataProvider, starting from the
 * PageNumber kept in view state. Before rendering, an item read from the controls goes through
 * UpdateItemFromControl and DefinePageContent, then ShowFormulas runs and PageErrors fill
 * ErrorLabel.
 */
using System;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;
using COMPONENTS.Data;
using Telerik.Web.UI;

namespace gcmenterprise.DataPages
{
    public enum FormStateEnum { SEARCH, INSERT }

    /// <summary>
    /// Base of the data pages: one record of the page's table at a time, moved by the commands of the
    /// page's LinkButtons.
    /// </summary>
    public abstract class GeneralDataPage : Page
    {
        public RadAjaxPanel AjaxPanel;
        public Label ErrorLabel;
        /// <summary>
        /// This is not kept in view state: OnInit sets it back to SEARCH on every request,
        /// postbacks included.
        /// </summary>
        public FormStateEnum PageState;
        public GeneralDataProvider DataProvider;
        /// <summary>
        /// Each value becomes one line of ErrorLabel at prerender, and NameValueCollection joins
        /// values added twice under one key with commas.
        /// </summary>
        public NameValueCollection PageErrors = new NameValueCollection();

        public abstract string FormID { get; }
        public abstract string TableName { get; }
        public abstract string DatabaseName { get; }
        public abstract string PageName { get; }
        public abstract string ProjectID { get; }
        public abstract string TableParameters { get; }
        public abstract bool PageInsert { get; }
        public abstract bool CanEdit { get; }
        public abstract bool CanInsert { get; }
        public abstract bool CanDelete { get; }
        public abstract bool CanView { get; }
        public abstract bool OpenInEditMode { get; }

        public abstract void CreateProvider();
        public abstract void UpdateItemFromControl(GeneralDataProviderItem Item);
        public abstract GeneralDataProviderItem LoadItemFromControl(bool EnableValidation);
        public abstract void DefineMask();
        public abstract void DefineStartScripts();
        public abstract void DisableEnableContros(bool Action);
        public abstract void ClearFields(bool ShouldClearFields);
        public abstract void ShowInitialValues();
        public abstract void ShowFormulas();
        public abstract void InitializeAlias(GeneralDataProviderItem Item);
        public abstract void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters);

        /// <summary>
        /// The 1-based position of the current record, kept across postbacks.
        /// </summary>
        public int PageNumber
        {
            // Reads as 1 until a position has been stored.
            get { return ViewState["PageNumber"] == null ? 1 : (int)ViewState["PageNumber"]; }
            set { ViewState["PageNumber"] = value; }
        }

        public virtual bool UpdateValidation() { return true; }
        public virtual bool InsertValidation() { return true; }
        public virtual bool DeleteValidation() { return true; }
        public virtual void FillAuxiliarTables() { }
        public virtual void PageEdit() { }
        public virtual void DefinePageContent(GeneralDataProviderItem Item) { }

        protected override void OnInit(EventArgs e)
        {
            // Runs on every request before base.OnInit raises Init, so the provider is rebuilt
            // each time and only PageNumber carries the position between postbacks.
            CreateProvider();
            PageState = FormStateEnum.SEARCH;
            base.OnInit(e);
        }

        protected override bool OnBubbleEvent(object source, EventArgs args)
        {
            CommandEventArgs Command = args as CommandEventArgs;
            if (Command == null) return false;
            // Convert.ToString turns a null CommandArgument into "", no parameters are passed, and
            // returning true stops the event from bubbling further.
            ExecuteServerCommandRequest(Command.CommandName, Convert.ToString(Command.CommandArgument), new string[0]);
            return true;
        }

        /// <summary>
        /// Moves the record by a FormPositioningEnum command name (First, Previous, Next, Last).
        /// </summary>
        public virtual void ExecuteLocalCommandRequest(string CommandName, string TargetName, string[] Parameters)
        {
            FormPositioningEnum Positioning;
            // Enum.TryParse is case-sensitive, so "next" or "Save" is ignored here. It also
            // accepts a numeric string such as "7", which reaches SelectItem as a value that no
            // enum member names.
            if (!Enum.TryParse(CommandName, out Positioning)) return;
            DataProvider.SelectItem(PageNumber, Positioning);
            // The provider's position after the move is stored, so the next command starts from
            // the record now shown.
            PageNumber = DataProvider.PageNumber;
        }

        protected override void OnPreRender(EventArgs e)
        {
            // The item is read without validation on every request, the first load included.
            GeneralDataProviderItem Item = LoadItemFromControl(false);
            UpdateItemFromControl(Item);
            DefinePageContent(Item);
            ShowFormulas();
            // Cleared first because a Label keeps its text in view state; two errors "A" and "B"
            // give "A<br/>B<br/>".
            ErrorLabel.Text = "";
            foreach (string Key in PageErrors) ErrorLabel.Text += PageErrors[Key] + "<br/>";
            base.OnPreRender(e);
        }
    }
}
