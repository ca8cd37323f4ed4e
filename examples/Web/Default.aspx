<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Web Forms controls</title></head>
<body>
  <h1>Web Forms controls</h1>
  <p>One page a control; each posts back to itself.</p>
  <ul>
    <li><a href="EditBoxes.aspx">Edit boxes</a> (masked, numeric, percent, currency, date-time, drop-down calendar)</li>
    <li><a href="ButtonAdv.aspx">ButtonAdv</a></li>
    <li><a href="ColorPicker.aspx">ColorPicker</a></li>
    <li><a href="Slider.aspx">Slider</a></li>
    <li><a href="GalleryView.aspx">GalleryView</a></li>
    <li><a href="Calendar.aspx">Calendar</a></li>
    <li><a href="Layout.aspx">Layout</a> (layout panel and table)</li>
    <li><a href="MultiPage.aspx">Multi-page</a></li>
    <li><a href="Popup.aspx">Popup</a></li>
    <li><a href="GenericDropDown.aspx">Generic drop-down</a></li>
    <li><a href="MultiColumnDropDownCombo.aspx">Multi-column drop-down combo</a></li>
    <li><a href="MultiSelectionDropDown.aspx">Multi-selection drop-down</a></li>
    <li><a href="WaitingPopup.aspx">Waiting popup</a></li>
    <li><a href="SharedPopups.aspx">Shared popups</a> (popup container and waiting popup with their auto formats)</li>
    <li><a href="Splitter.aspx">Splitter</a> (panes, bars, a sliding zone; pane sizes kept over post backs)</li>
    <li><a href="ProgressBar.aspx">Progress bar</a> (its value asked for by callback)</li>
    <li><a href="jQueryUI.aspx">jQuery UI controls</a> (accordion, tabs, date picker, slider, dialog; <code>npm install</code> in this folder brings jQuery and jQuery UI)</li>
    <li><a href="Snap.aspx">Snap panel</a> (docked, collapsed and expanded)</li>
    <li><a href="Callback.aspx">Callback</a> (callback multiplexer with its waiting popup)</li>
    <li><a href="ImageHandlers.aspx">Image handlers</a> (cached and session images)</li>
    <li><a href="Rating.aspx">Rating</a></li>
    <li><a href="Captcha.aspx">Captcha</a></li>
    <li><a href="Ribbon.aspx">Ribbon</a></li>
    <li><a href="Rotator.aspx">Rotator</a></li>
    <li><a href="AutoComplete.aspx">Auto-complete handler</a></li>
    <li><a href="Scheduler.aspx">Scheduler</a> (both schedulers)</li>
    <li><a href="DragDrop.aspx">Drag and drop</a> (drag-and-drop manager)</li>
    <li><a href="Menu.aspx">Menu</a> (items from Menu.xml)</li>
    <li><a href="MenuControl.aspx">Menu</a> (on the hierarchy-control base)</li>
    <li><a href="Groupbar.aspx">Groupbar</a> (groups from Groupbar.xml)</li>
    <li><a href="GroupBarControl.aspx">GroupBar</a> (on the hierarchy-control base)</li>
    <li><a href="ToolBar.aspx">ToolBar</a></li>
    <li><a href="ToolBarControl.aspx">ToolBar</a> (on the hierarchy-control base)</li>
    <li><a href="TabStrip.aspx">TabStrip</a></li>
    <li><a href="TreeView.aspx">TreeView</a></li>
    <li><a href="RichTextEditor.aspx">Rich text editor</a> (its spell check marks misspelt words)</li>
    <li><a href="SpellCheck.aspx">Spell check</a> (by callback and by its handler)</li>
    <li><a href="Window.aspx">Window</a></li>
    <li><a href="Upload.aspx">Upload</a> (upload box and progress)</li>
    <li><a href="DataBinding.aspx">Data binding</a> (tab strip and tree view items from Sections.xml)</li>
  </ul>
</body>
</html>
