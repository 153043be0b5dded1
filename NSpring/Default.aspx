<%@ Page Language="C#" Inherits="NSpring._Default" %>
<form id="form1" runat="server"></form>
