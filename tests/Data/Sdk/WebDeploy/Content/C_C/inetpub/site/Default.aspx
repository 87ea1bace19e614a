<%@ Assembly Name="Microsoft.SharePoint, Version=14.0.0.0, Culture=neutral, PublicKeyToken=71e9bce111e9429c" %>
<%@ Page Language="C#" Inherits="Shop.Cart, ShopWeb, Version=1.0.0.0" %>
<%@ Register Tagprefix="SharePoint" Namespace="Microsoft.SharePoint.WebControls" Assembly="Microsoft.SharePoint, Version=15.0.0.0, Culture=neutral, PublicKeyToken=71e9bce111e9429c" %>
<%@ Register TagPrefix="wssuc" TagName="Welcome" Src="~/_controltemplates/Shop/Welcome.ascx" %>
<%-- <%@ Register Tagprefix="Old" Namespace="Old.Controls" Assembly="Old, Version=12.0.0.0" %> --%>
<html>
<body>
  <script>var cart = [];</script>
  <wssuc:Welcome runat="server" />
</body>
</html>
