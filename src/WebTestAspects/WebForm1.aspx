<%@ Page Codebehind="WebForm1.aspx.cs" Inherits="WebTestAspects.WebForm1" %>
<form runat="server">
<asp:RadioButtonList id="rdDelegaton" runat="server" />
<asp:CheckBox id="ckbFilter" runat="server" Text="Only external" />
<asp:Button id="Button1" runat="server" Text="Get employees" />
<asp:Label id="Label1" runat="server" Text="Calls:" />
<asp:TextBox id="TextBox1" runat="server" />
<asp:DataGrid id="DataGrid1" runat="server" />
</form>
