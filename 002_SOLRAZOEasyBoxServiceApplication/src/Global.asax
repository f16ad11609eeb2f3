<%@ Application Inherits="SOLRAZO.EasyBox.ServiceApplication.Global" Language="C#" %>
