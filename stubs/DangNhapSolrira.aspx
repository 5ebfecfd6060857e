<%-- Stand-in for the login site: answers 0 when content is signed with its login key --%><%@ Page Language="C#" %><%
string[] part = Request["content"].Split('|');
string hash = BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(part[0] + part[1] + part[2] + "stub-login-key")));
Response.Write(hash.Replace("-", "").ToLower() == part[3] ? "0" : "Wrong signature");
Response.End();
%>
