<%@ WebHandler Language="C#" CodeBehind="LoginWithKey.ashx.cs" Class="LoginNew.LoginWithKey" %>
