#pragma warning disable 1591

namespace PROJETO.DataPages {
    
    
    /// <summary>
    /// ListaInscritoEventoPage class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public partial class ListaInscritoEventoPage : GeneralDataPage, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// PageProvider control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::PROJETO.DataProviders.PrvListaInscritoEventoPageProvider PageProvider;
        
        /// <summary>
        /// styleSheetManager control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::Telerik.Web.UI.RadStyleSheetManager styleSheetManager;
        
        /// <summary>
        /// HeaderCodeBlock control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::Telerik.Web.UI.RadCodeBlock HeaderCodeBlock;
        
        /// <summary>
        /// Head1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        
        /// <summary>
        /// BodyCodeBlock control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::Telerik.Web.UI.RadCodeBlock BodyCodeBlock;
        
        /// <summary>
        /// MainScriptManager control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.ScriptManager MainScriptManager;
        
        /// <summary>
        /// WindowSettings1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::Telerik.Web.UI.RadWindowManager WindowSettings1;
        
        /// <summary>
        /// Label1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::Telerik.Web.UI.RadLabel Label1;
        
        /// <summary>
        /// Label2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::Telerik.Web.UI.RadLabel Label2;
        
        /// <summary>
        /// Button1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::Telerik.Web.UI.RadButton Button1;
        
        /// <summary>
        /// Button2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::Telerik.Web.UI.RadButton Button2;
        
        /// <summary>
        /// Grid1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::Telerik.Web.UI.RadGrid Grid1;
        
        /// <summary>
        /// LayoutContainer1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl LayoutContainer1;
        
        /// <summary>
        /// ___Form1_AjaxLoading control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
        
        /// <summary>
        /// MainAjaxPanel control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
        
        /// <summary>
        /// Form1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// EndCodeBlock control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::Telerik.Web.UI.RadCodeBlock EndCodeBlock;
    }
}

#pragma warning restore 1591
