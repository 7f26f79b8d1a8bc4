<%@ Page Language="C#" AutoEventWireup="false" Inherits="TurkeyHunts.WebForm1" %>
<!DOCTYPE html>
<html>
<head>
	<title>Turkey Hunts</title>
</head>
<body>
	<form id="Form1" method="post" runat="server">
		<p>
			<asp:Label id="Label1" runat="server">State</asp:Label>
			<asp:DropDownList id="ddlStates" runat="server" AutoPostBack="True"
				DataSource="<%# DsListStates1 %>" DataMember="States" DataTextField="State" />
		</p>
		<p>
			<asp:Label id="Label2" runat="server">Hunt date</asp:Label>
			<asp:DropDownList id="ddlHunts" runat="server"
				DataSource="<%# DsHuntsStates1 %>" DataMember="Hunts" DataTextField="HuntDate" />
			<asp:TextBox id="txtHuntDate" runat="server" Visible="False" ReadOnly="True" />
		</p>
		<p>
			<asp:Label id="Label3" runat="server">State</asp:Label>
			<asp:TextBox id="txtState" runat="server" ReadOnly="True" />
		</p>
		<p>
			<asp:Label id="Label4" runat="server">Host</asp:Label>
			<asp:TextBox id="txtHost" runat="server" ReadOnly="True" />
		</p>
		<p>
			<asp:Label id="Label5" runat="server">Turkey type</asp:Label>
			<asp:TextBox id="txtTurkey" runat="server" ReadOnly="True" />
		</p>
		<p>
			<asp:LinkButton id="lbtnAdd" runat="server">Add</asp:LinkButton>
			<asp:LinkButton id="lbtnEdit" runat="server">Edit</asp:LinkButton>
			<asp:LinkButton id="lbtnSave" runat="server" Enabled="False">Save</asp:LinkButton>
			<asp:LinkButton id="lbtnDelete" runat="server">Delete</asp:LinkButton>
		</p>
		<asp:Label id="lblErrorMessage" runat="server" />
	</form>
</body>
</html>
