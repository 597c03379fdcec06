<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="searchbar.ascx.cs" Inherits="LanriZo.UControls.searchbar" %>
<span class="searchbar">
    <input type="text" id="searchwords" />
    <input type="button" id="searchbutton" value="<%= GetGlobalResourceObject("lang", "Search") %>"
        onclick="window.open('https://www.google.com/search?q=' + encodeURIComponent(document.getElementById('searchwords').value + ' site:' + location.hostname));" />
</span>
