/*
 * Web page that fills a radio list with three delegations on first load. On a button click it
 * wraps a new EnterpriseDemo.BussinesLogicEmployees with CodeInjection.Create, using one of two
 * attributed interfaces chosen by a checkbox. It then calls GetEmployees for the selected
 * delegation, binds the result to the grid, and shows the CountingCalls count for GetEmployees in
 * the text box.
 */
namespace WebTestAspects
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.IO;
	using SadasSof.Aspects;
	using SadasSof.Aspects.Attributes;

	/// <summary>
	/// Summary description for WebForm1.
	/// </summary>
	public class WebForm1 : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.CheckBox ckbFilter;
		protected System.Web.UI.WebControls.RadioButtonList rdDelegaton;
		protected System.Web.UI.WebControls.Label Label1;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The IsPostBack check stops the three items from being added again on every postback.
			if(!Page.IsPostBack)
			{
				// The item text is the enum name, for example "Madrid", and it also serves as the
				// item's value, so it matches the case labels in Button1_Click.
				ListItem l=new ListItem(EnterpriseDemo.BussinesLogicEmployees.Delegation.Madrid.ToString());
				l.Selected=true;
				rdDelegaton.Items.Add(l);
				rdDelegaton.Items.Add(new ListItem(EnterpriseDemo.BussinesLogicEmployees.Delegation.Paris.ToString()));
				rdDelegaton.Items.Add(new ListItem(EnterpriseDemo.BussinesLogicEmployees.Delegation.London.ToString()));
			}
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
		}
		#endregion
		///
		///  intrface to perform the EnterpriseDemo.BussinesLogicEmployees methos
		///  plus two interfaces inheriting this interface
		///
		public interface IBussinesLogicEmployees
		{
			EnterpriseDemo.Employees GetEmployees(EnterpriseDemo.BussinesLogicEmployees.Delegation delegation);
		}
		/// <summary>
		/// The new modifier hides the base member so this interface can carry its own attributes on
		/// GetEmployees.
		/// </summary>
		public interface IBussinesLogicEmployeesAll:IBussinesLogicEmployees
		{
			[LoggerExceptionToFile("C:\\Inetpub\\wwwroot\\WebTestAspects\\logExceptions.txt")]
			[CountingCalls()]
			new EnterpriseDemo.Employees GetEmployees(EnterpriseDemo.BussinesLogicEmployees.Delegation delegation);
		}
		public interface IBussinesLogicEmployeesExternalFilter:IBussinesLogicEmployees
		{
			/// <summary>
			/// Unlike the All variant, this interface also carries ExternalFilter and LoggerToFile.
			/// </summary>
			[ExternalFilter()]
			[LoggerToFile("C:\\Inetpub\\wwwroot\\WebTestAspects\\log.txt")]
			[LoggerExceptionToFile("C:\\Inetpub\\wwwroot\\WebTestAspects\\logExceptions.txt")]
			[CountingCalls()]
			new EnterpriseDemo.Employees GetEmployees(EnterpriseDemo.BussinesLogicEmployees.Delegation delegation);
		}

		///
		///the button 1 activate the GetEmployees count
		///
		protected void Button1_Click(object sender, System.EventArgs e)
		{
			IBussinesLogicEmployees bl=null;
			// The checkbox picks which attributed interface the wrapper is built against, and the
			// cast to the base interface lets both branches share one call path.
			if (ckbFilter.Checked)
				bl=(IBussinesLogicEmployees)CodeInjection.Create(
					new EnterpriseDemo.BussinesLogicEmployees()
					,typeof(IBussinesLogicEmployeesExternalFilter)
					);
			else
				bl=(IBussinesLogicEmployees)CodeInjection.Create(
					new EnterpriseDemo.BussinesLogicEmployees()
					,typeof(IBussinesLogicEmployeesAll)
					);
			// If SelectedValue matches no case, employees stays null and the grid is bound to
			// null.
			EnterpriseDemo.Employees employees=null;
			switch (rdDelegaton.SelectedValue)
			{
				case "Madrid":
					employees= bl.GetEmployees(EnterpriseDemo.BussinesLogicEmployees.Delegation.Madrid);
					break;
				case "Paris":
					employees= bl.GetEmployees(EnterpriseDemo.BussinesLogicEmployees.Delegation.Paris);
					break;
				case "London":
					employees= bl.GetEmployees(EnterpriseDemo.BussinesLogicEmployees.Delegation.London);
					break;
			}
			// The count is read after the call, under the name "GetEmployees".
			TextBox1.Text=CountingCalls.Calls("GetEmployees").ToString();
			DataGrid1.DataSource=employees;
			DataGrid1.DataBind();
		}
	}
}
