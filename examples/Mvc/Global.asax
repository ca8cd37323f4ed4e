<%@ Application Inherits="MvcExample.MvcApplication" Language="C#" %>
