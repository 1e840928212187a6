<%@ Application Language="C#" Inherits="SmartPageTester.Global" %>
