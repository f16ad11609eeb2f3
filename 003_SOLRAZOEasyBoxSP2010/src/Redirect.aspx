<%@ Page Language="C#" AutoEventWireup="false" Inherits="SOLRAZO.EasyBox.SP2010.Redirect" %>
