<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Web Forms controls</title></head>
<body>
  <h1>Web Forms controls</h1>
  <p>One page a control; each posts back to itself.</p>
  <ul>
    <li><a href="EditBoxes.aspx">Edit boxes</a> (masked, numeric, percent, date-time, drop-down calendar)</li>
    <li><a href="ButtonAdv.aspx">ButtonAdv</a></li>
    <li><a href="ColorPicker.aspx">ColorPicker</a></li>
    <li><a href="GalleryView.aspx">GalleryView</a></li>
    <li><a href="Popup.aspx">Popup</a></li>
    <li><a href="ImageHandlers.aspx">Image handlers</a> (cached and session images)</li>
    <li><a href="Rating.aspx">Rating</a></li>
    <li><a href="Captcha.aspx">Captcha</a></li>
    <li><a href="Ribbon.aspx">Ribbon</a></li>
    <li><a href="AutoComplete.aspx">Auto-complete handler</a></li>
    <li><a href="Scheduler.aspx">Scheduler</a></li>
    <li><a href="Menu.aspx">Menu</a> (items from Menu.xml)</li>
    <li><a href="MenuControl.aspx">Menu</a> (on the hierarchy-control base)</li>
    <li><a href="Groupbar.aspx">Groupbar</a> (groups from Groupbar.xml)</li>
    <li><a href="GroupBarControl.aspx">GroupBar</a> (on the hierarchy-control base)</li>
    <li><a href="ToolBar.aspx">ToolBar</a></li>
    <li><a href="ToolBarControl.aspx">ToolBar</a> (on the hierarchy-control base)</li>
    <li><a href="TabStrip.aspx">TabStrip</a></li>
    <li><a href="TreeView.aspx">TreeView</a></li>
    <li><a href="DataBinding.aspx">Data binding</a> (tab strip and tree view items from Sections.xml)</li>
  </ul>
</body>
</html>
