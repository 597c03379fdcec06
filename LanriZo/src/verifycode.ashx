<%@ WebHandler Language="C#" Class="LanriZo.verifycode" %>
