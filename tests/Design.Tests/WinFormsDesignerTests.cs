/*
 * Exercises the out-of-process designer for the Syncfusion WinForms tools end to end. Each test
 * sites a real component in the server's design host, gets the aspect for the client proxy of that
 * component, calls an aspect method, and then inspects the real component, the designer or the
 * change service on the server side. xUnit creates the class anew for each test, so every test
 * gets a fresh server and client, and Dispose tears the server down afterwards. Modal dialogs
 * opened by an aspect are answered through WhenShown. Modeless editors are closed by the test that
 * opens them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.DotNet.DesignTools.Client;
using Microsoft.DotNet.DesignTools.Server;
using Syncfusion.Tools.Windows.Client;
using Syncfusion.Tools.Windows.Protocol.EndPoints;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.Design;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using Syncfusion.Windows.Forms.Tools.Navigation;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using Xunit;
using Bar = Syncfusion.Windows.Forms.Tools.Navigation.Bar;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Design.Tests
{
    /// <summary>
    /// Drives the out-of-process designer's jobs as the designer does: a component of the design
    /// surface gets a proxy in the client, the client finds the proxy's aspect, and each aspect call
    /// travels through the data pipe to the endpoint and handler exported in the server.
    /// </summary>
    public class WinFormsDesignerTests : IDisposable
    {
        /// <summary>
        /// The server is built from the assembly that holds TreeViewAspect, and it exports the
        /// endpoints and handlers the aspects call. Being a field initializer, it exists before the
        /// constructor asks it for a client.
        /// </summary>
        private readonly DesignToolsServer server = new DesignToolsServer(typeof(TreeViewAspect).Assembly);
        private readonly DesignToolsClient client;

        public WinFormsDesignerTests()
        {
            client = server.CreateClient();
        }

        /// <summary>
        /// Only the server is disposed; the client is created by the server and is not disposed
        /// separately here.
        /// </summary>
        public void Dispose() => server.Dispose();

        /// <summary>
        /// Adding the component to the design host's container gives it a site and a designer.
        /// Lookups such as DesignerHost.GetDesigner and the change notifications checked below
        /// depend on this.
        /// </summary>
        private T Sited<T>(T component) where T : IComponent
        {
            server.DesignerHost.Container.Add(component);
            return component;
        }

        private TAspect AspectOf<TAspect>(object component) where TAspect : class
        {
            // A missing aspect throws here, so the test fails at the lookup instead of with a null
            // reference later in the test.
            return client.GetAspect<TAspect>(client.GetProxy(component)) ?? throw new InvalidOperationException("No aspect for the proxy.");
        }

        /// <summary>
        /// The service is fetched from the server on every access. Handlers attached in one test
        /// die with that test's server.
        /// </summary>
        private IComponentChangeService ChangeService => (IComponentChangeService)server.Services.GetService(typeof(IComponentChangeService));

        /// <summary>
        /// Acts as the user of the next modal dialog of the given type, once it is shown.
        /// </summary>
        private static void WhenShown<TForm>(Action<TForm> user) where TForm : Form
        {
            // The handler is declared first and assigned afterwards so that the lambda can
            // unsubscribe itself by name.
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                // Application.Idle is raised by the message loop of the modal dialog while it
                // waits for input, so the form is visible by the time it is found. Until then each
                // idle pass finds nothing and the handler stays subscribed.
                TForm form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    // The handler unsubscribes before calling the user action. It therefore acts
                    // on one dialog only, even if the action raises more idle events.
                    Application.Idle -= idle;
                    user(form);
                }
            };
            Application.Idle += idle;
        }

        [Fact]
        public void CalculatorCultureListsTheChoicesAndAppliesTheChosenOne()
        {
            // UICulture as the special value should make the editor preselect the "(UICulture)"
            // entry, index 1 of the list.
            var calculator = Sited(new CalculatorControl { SpecialCultureValue = SpecialCultureValues.UICulture });
            var aspect = AspectOf<CalculatorCultureAspect>(calculator);

            ListBoxData choices = aspect.CalculatorCultureEditor();
            // The list opens with the three special entries in a fixed order, followed by the
            // concrete cultures.
            Assert.Equal(new[] { "(Default)", "(UICulture)", "(InstalledUICulture)" }, choices.Items.Take(3));
            Assert.Equal(1, choices.SelectedIndex);

            // Concrete entries begin with the culture name followed by a space, so the prefix
            // "fr-FR " picks exactly one entry.
            aspect.SetCalculatorCulture(choices.Items.Single(item => item.StartsWith("fr-FR ")));
            Assert.Equal("fr-FR", calculator.Culture.Name);
            Assert.Equal(SpecialCultureValues.None, calculator.SpecialCultureValue);
            // After a concrete culture is chosen, the special value is None, and the editor
            // preselects none of its entries (-1).
            Assert.Equal(-1, aspect.CalculatorCultureEditor().SelectedIndex);

            // A special entry is applied by its display text and sets SpecialCultureValue instead
            // of a concrete culture.
            aspect.SetCalculatorCulture("(InstalledUICulture)");
            Assert.Equal(SpecialCultureValues.InstalledUICulture, calculator.SpecialCultureValue);
        }

        [Fact]
        public void TabStyleEditorListsTheRenderersAndSetsTheChosenStyle()
        {
            var tabs = Sited(new TabControlAdv());
            var aspect = AspectOf<TabControlAspect>(tabs);
            object changed = null;
            // Only the last component reported is kept, so the assertion below checks the change
            // raised by SetTabStyleEditor.
            ChangeService.ComponentChanged += (sender, e) => changed = e.Component;

            // The current style is a Type, so its proxy is what the dialog method receives.
            ListBoxData styles = aspect.TabStyleEditorDialog(client.GetProxy(tabs.TabStyle));
            // The 21 entries include the final "Add Custom Tabs..." command as well as the
            // renderer names.
            Assert.Equal(21, styles.Items.Count);
            Assert.Contains("Office2016Black", styles.Items);
            Assert.Equal("Add Custom Tabs...", styles.Items.Last());
            Assert.Equal("Default", styles.SelectedItem);
            Assert.Equal(13 * 22 + 3, styles.Height);

            // Choosing a renderer name returns false. It sets TabStyle on the real control and
            // reports the control as changed.
            Assert.False(aspect.SetTabStyleEditor("Metro"));
            Assert.Equal(typeof(TabRendererMetro), tabs.TabStyle);
            Assert.Same(tabs, changed);

            // The custom entry returns true and makes one request to the designer's type loader
            // instead of setting a style.
            Assert.True(aspect.SetTabStyleEditor("Add Custom Tabs..."));
            Assert.Equal(1, ((TabControlAdvDesigner)server.DesignerHost.GetDesigner(tabs)).TypeLoaderRequests);

            var manager = Sited(new TabbedMDIManager());
            var mdi = AspectOf<TabbedMDIAspect>(manager);
            // The tabbed MDI manager's list has no custom-tabs entry, but it sets the chosen
            // renderer in the same way.
            Assert.DoesNotContain("Add Custom Tabs...", mdi.TabStyleEditorDialog(client.GetProxy(manager.TabStyle)).Items);
            Assert.False(mdi.SetTabStyleEditor("Office2019"));
            Assert.Equal(typeof(TabRendererOffice2019), manager.TabStyle);
        }

        [Fact]
        public void SelectedBarEditorGetsTheBarTreeAndTheSelectedBar()
        {
            var view = Sited(new NavigationView());
            var mail = new Bar { Text = "Mail" };
            mail.Bars.Add(new Bar { Text = "Inbox" });
            mail.Bars.Add(new Bar { Text = "Sent" });
            var calendar = new Bar { Text = "Calendar" };
            view.Bars.Add(mail);
            view.Bars.Add(calendar);
            // The bar tree is two levels deep, and the selected bar is a top-level bar that has no
            // children.
            view.SelectedBar = calendar;

            TreeCollection tree = AspectOf<NavigationViewAspect>(view).SelectedBarEditorForm();

            // Node order follows the order of the Bars collections, and child bars appear as
            // Children of their parent node.
            Assert.Equal(new[] { "Mail", "Calendar" }, tree.Nodes.Select(node => node.Text));
            Assert.Equal(new[] { "Inbox", "Sent" }, tree.Nodes[0].Children.Select(node => node.Text));
            // The selected bar comes back as a proxy key. Assert.Same relies on the client handing
            // out the same proxy object for the same component.
            Assert.Same(client.GetProxy(calendar), tree.SelectedBarKey);
        }

        [Fact]
        public void ImageListsAndButtonGlyphsComeBackAsImages()
        {
            // State images are 16x16, and the first image is filled red so the pixel check below
            // can tell real content from a blank bitmap.
            var treeView = Sited(new MultiColumnTreeView { StateImageList = new ImageList { ImageSize = new Size(16, 16) } });
            var red = new Bitmap(16, 16);
            using (Graphics graphics = Graphics.FromImage(red))
                graphics.Clear(Color.Red);
            treeView.StateImageList.Images.Add(red);
            treeView.StateImageList.Images.Add(new Bitmap(16, 16));
            var aspect = AspectOf<TreeViewAspect>(treeView);

            ImageList state = aspect.GetImageList("State");
            Assert.Equal(2, state.Images.Count);
            Assert.Equal(new Size(16, 16), state.ImageSize);
            // The centre pixel (8, 8) of the first image comes back red, so the image data itself
            // crossed the pipe, not just the count and size.
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)state.Images[0]).GetPixel(8, 8).ToArgb());
            // No left image list was set on the tree view, so the aspect returns null for "Left".
            Assert.Null(aspect.GetImageList("Left"));

            var button = Sited(new ButtonEditChildButton());
            // The glyph for LeftArrow is compared pixel by pixel at (0, 0) with the image
            // ButtonEdit loads under "Browse.bmp".
            Image glyph = AspectOf<ButtonEditAspect>(button).ButtonEditTypeEditor(ButtonTypes.LeftArrow);
            Assert.Equal(((Bitmap)ButtonEdit.GetImage("Browse.bmp")).GetPixel(0, 0), ((Bitmap)glyph).GetPixel(0, 0));
        }

        [Fact]
        public void ImageEditorSetsTheBarItemImageAsOneChange()
        {
            var item = Sited(new BarItem());
            PropertyDescriptor changedMember = null;
            // The handler keeps only the last member reported, so the check below sees the final
            // notification of the edit.
            ChangeService.ComponentChanged += (sender, e) => changedMember = e.Member as PropertyDescriptor;
            var picture = new MemoryStream();
            // The editor receives the raw bytes of a 24x12 PNG, together with a file name and the
            // name of the property to set.
            new Bitmap(24, 12).Save(picture, ImageFormat.Png);

            AspectOf<BarManagerAspect>(item).ImageExtEditorDialog(picture.ToArray(), "Picture.PNG", "Image");

            // The image set on the item keeps the 24x12 size of the bytes sent.
            Assert.Equal(new Size(24, 12), item.Image.GetImage().Size);
            Assert.Equal("Image", changedMember.Name);
        }

        [Fact]
        public void ItemCollectionEditorsSiteTheItemsAddedInTheDialog()
        {
            var navigator = Sited(new TreeNavigator());
            // The dialog is answered from the idle handler. It adds a new item and closes the
            // dialog with OK by setting DialogResult.
            WhenShown<ItemCollectionEditorForm>(form =>
            {
                form.AddItem(new TreeMenuItem());
                form.DialogResult = DialogResult.OK;
            });
            // The call returns only after the modal dialog closes, so the added item must be sited
            // by then.
            AspectOf<TreeNavigatorAspect>(navigator).ItemCollectionEditorForm(client.GetProxy(navigator.Items));
            Assert.NotNull(navigator.Items[0].Site);

            var drawer = Sited(new NavigationDrawer());
            WhenShown<NavigationDrawerItemCollectionEditorForm>(form =>
            {
                form.AddItem(new DrawerMenuItem());
                // The drawer dialog is closed with Cancel, yet the test expects the added item to
                // remain in the drawer's Items and in the container.
                form.DialogResult = DialogResult.Cancel;
            });
            AspectOf<NavigationDrawerAspect>(drawer).NavigationDrawerItemCollectionEditorForm(client.GetProxy(drawer.Items));
            Assert.Contains(drawer.Items[0], server.DesignerHost.Container.Components.Cast<IComponent>());

            var menu = Sited(new RadialMenu());
            var old = new RadialMenuItem();
            // The old item is sited and in the collection before the dialog opens, so removing it
            // in the dialog has something to undo.
            server.DesignerHost.Container.Add(old);
            ((IList)menu.Items).Add(old);
            WhenShown<RadialMenuCustomCollectionEditorForm>(form =>
            {
                form.RemoveItem(old);
                form.DialogResult = DialogResult.OK;
            });
            AspectOf<RadialMenuAspect>(menu).RadialMenuCustomCollectionEditorForm(client.GetProxy(menu.Items));
            // Removing with OK takes the item out of the collection and out of the container,
            // which leaves it without a site.
            Assert.Equal(0, menu.Items.Count);
            Assert.Null(old.Site);
        }

        [Fact]
        public void TreeViewEditorsOpenBesideTheTreeView()
        {
            var treeView = Sited(new MultiColumnTreeView());
            var aspect = AspectOf<TreeViewAspect>(treeView);
            try
            {
                // These three editors are shown modeless, so the calls return while the forms stay
                // open and can be found in Application.OpenForms.
                aspect.ColumnsEditorForm();
                aspect.TreeViewAdvEditorForm();
                aspect.TreeViewAdvBaseStylesEditorForm();

                // Each editor must be bound to the very objects of this tree view: its Columns
                // collection or the control itself.
                Assert.Same(treeView.Columns, Application.OpenForms.OfType<ColumnsEditorForm>().Single().Columns);
                Assert.Same(treeView, Application.OpenForms.OfType<TreeViewAdvEditorForm>().Single().TreeView);
                Assert.Same(treeView, Application.OpenForms.OfType<TreeViewAdvBaseStylesEditorForm>().Single().TreeView);
            }
            finally
            {
                // The forms are closed in finally. Forms left open would break the Single lookups
                // and the WhenShown searches of later tests. The list is copied first because
                // closing a form changes OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    form.Close();
            }
        }

        [Fact]
        public void CollectionEditorsFollowTheirServerSideRules()
        {
            var view = Sited(new NavigationView { Height = 48 });
            // The context carries the proxy of the view and the "Buttons" property descriptor of
            // the real type. The editors read the instance and the property from it.
            var context = new EditContext(client.GetProxy(view), TypeDescriptor.GetProperties(typeof(NavigationView))["Buttons"]);

            var buttons = new Syncfusion.Tools.Windows.Client.CustomButtonCollectionEditor(typeof(CustomButtonCollection))
                .BeginEdit(client, context, client.GetProxy(view.Buttons));
            var button = (CustomButton)buttons.AddNewItem();
            buttons.Commit();
            // A new button takes its height from the view, which was set to 48 at creation.
            Assert.Equal(48, button.Height);
            Assert.NotNull(button.Site);
            // Commit places the new button, sited, into the real Buttons collection.
            Assert.Same(button, view.Buttons[0]);

            var backstage = new Syncfusion.Tools.Windows.Client.BackstageCollectionEditor(typeof(CustomButtonCollection))
                .BeginEdit(client, context, client.GetProxy(view.Buttons));
            // The backstage editor refuses both adding and removing items and allows no multiple
            // selection on the same collection.
            Assert.Throws<InvalidOperationException>(() => backstage.AddNewItem());
            Assert.False(backstage.RemoveItem(button));
            Assert.False(backstage.CanSelectMultipleItems);
        }

        [Fact]
        public void ToolBarItemsEditorAddsThePickedKindOfBarItem()
        {
            var toolBar = Sited(new XPToolBar());
            var context = new EditContext(client.GetProxy(toolBar), TypeDescriptor.GetProperties(typeof(XPToolBar))["Items"]);

            var items = new Syncfusion.Tools.Windows.Client.XPToolBarCollectionEditor(typeof(BarItems))
                .BeginEdit(client, context, client.GetProxy(toolBar.Items));
            // ParentBarItem is offered as a kind of new item alongside the default kind.
            Assert.Contains(typeof(ParentBarItem), items.NewItemTypes);
            Assert.False(items.CanSelectMultipleItems);
            // With no type given, AddNewItem creates a plain BarItem. The typed overload creates
            // the kind that was picked.
            object plain = items.AddNewItem();
            object parent = items.AddNewItem(typeof(ParentBarItem));
            items.Commit();

            Assert.Equal(typeof(BarItem), plain.GetType());
            // After Commit, both items are in the toolbar in the order they were added.
            Assert.Equal(new[] { plain, parent }, toolBar.Items.Cast<object>());
            // The display text of an item is the name of its type.
            Assert.Equal("ParentBarItem", items.GetDisplayText(parent));
        }

        /// <summary>
        /// The designer's context of a property being edited in the client.
        /// </summary>
        private sealed class EditContext : ITypeDescriptorContext
        {
            /// <summary>
            /// The context only carries the instance and the property. It offers no container and
            /// no services, accepts every change request, and ignores change-completed calls.
            /// </summary>
            public EditContext(object instance, PropertyDescriptor property)
            {
                Instance = instance;
                PropertyDescriptor = property;
            }

            public IContainer Container => null;

            public object Instance { get; }

            public PropertyDescriptor PropertyDescriptor { get; }

            public object GetService(Type serviceType) => null;

            /// <summary>
            /// Returning true lets an editor go ahead with a change without consulting any service.
            /// </summary>
            public bool OnComponentChanging() => true;

            public void OnComponentChanged()
            {
            }
        }
    }
}
