<%@ Assembly Name="ShopWeb, Version=1.0.0.0" %>
<%@ Control Language="C#" Inherits="Shop.Welcome" %>
<div>Welcome</div>
