<%@ Page Language="C#" %>
<script runat="server">
    // The ribbon's tabs show their groups; the buttons in the groups, the application menu's
    // items and the help button post back.
    protected void Item_Click(object sender, EventArgs e)
    {
        Result.Text = "Clicked: " + ((Button)sender).Text;
    }

    protected void Ribbon1_MenuItemClick(object sender, Syncfusion.Web.UI.WebControls.Tools.RibbonControl.MenuItemClickEventArgs e)
    {
        Result.Text = "Menu item: " + HttpUtility.HtmlEncode(e.SelectedItem.Text);
    }

    protected void Ribbon1_HelpButtonClick(object sender, Syncfusion.Web.UI.WebControls.Tools.RibbonControl.HelpButtonClickEventArgs e)
    {
        Result.Text = "Help asked for";
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Ribbon</title></head>
<body>
  <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <tools:Ribbon ID="Ribbon1" runat="server" Width="600px" ApplicationMenuType="Application" ApplicationMenuText="File"
      ApplicationMenuColor="#2b579a" OnMenuItemClick="Ribbon1_MenuItemClick" OnHelpButtonClick="Ribbon1_HelpButtonClick">
      <ApplicationMenu>
        <MenuItem>
          <Item>
            <tools:ApplicationMenuItem Text="New" />
            <tools:ApplicationMenuItem Text="Save as">
              <Items>
                <tools:ApplicationMenuItem Text="Text file" />
                <tools:ApplicationMenuItem Text="Web page" />
              </Items>
            </tools:ApplicationMenuItem>
            <tools:ApplicationMenuItem Text="Close" />
          </Item>
        </MenuItem>
      </ApplicationMenu>
      <TabContext>
        <tools:RibbonTabContext>
          <Tabs>
            <tools:RibbonTab Text="Home">
              <Groups>
                <tools:RibbonGroup Text="Clipboard" ShowExpander="false">
                  <Division>
                    <tools:RibbonGroupDivison>
                      <Content>
                        <asp:Button ID="Paste" runat="server" Text="Paste" OnClick="Item_Click" />
                        <asp:Button ID="Copy" runat="server" Text="Copy" OnClick="Item_Click" />
                      </Content>
                    </tools:RibbonGroupDivison>
                  </Division>
                </tools:RibbonGroup>
                <tools:RibbonGroup Text="Font">
                  <Division>
                    <tools:RibbonGroupDivison>
                      <Content>
                        <asp:Button ID="Bold" runat="server" Text="Bold" OnClick="Item_Click" />
                        <asp:Button ID="Italic" runat="server" Text="Italic" OnClick="Item_Click" />
                      </Content>
                    </tools:RibbonGroupDivison>
                  </Division>
                </tools:RibbonGroup>
              </Groups>
            </tools:RibbonTab>
            <tools:RibbonTab Text="Insert">
              <Groups>
                <tools:RibbonGroup Text="Illustrations" ShowExpander="false">
                  <Division>
                    <tools:RibbonGroupDivison>
                      <Content>
                        <asp:Button ID="Picture" runat="server" Text="Picture" OnClick="Item_Click" />
                        <asp:Button ID="Chart" runat="server" Text="Chart" OnClick="Item_Click" />
                      </Content>
                    </tools:RibbonGroupDivison>
                  </Division>
                </tools:RibbonGroup>
              </Groups>
            </tools:RibbonTab>
          </Tabs>
        </tools:RibbonTabContext>
      </TabContext>
    </tools:Ribbon>
    <tools:Ribbon ID="Ribbon2" runat="server" Width="600px" />
    <p><asp:Label ID="Result" runat="server" EnableViewState="false" /></p>
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
