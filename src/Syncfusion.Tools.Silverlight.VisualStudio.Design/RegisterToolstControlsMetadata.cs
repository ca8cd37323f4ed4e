/*
 * Builds the design-time metadata that Visual Studio's WPF/Silverlight designer attaches to the
 * Syncfusion tools controls, without putting those attributes on the runtime types themselves. The
 * AttributeTable getter fills a ToolsControlsAttributeTableBuilder with two kinds of entries and
 * then returns the table built from them. The first kind is ToolboxBrowsableAttribute(false),
 * which keeps helper and child types out of the toolbox. The second is NewItemTypesAttribute on
 * container Items properties, which tells the collection editor which item type to create. The
 * alias above pins ToolboxBrowsableAttribute to the Microsoft.Windows.Design version, so every
 * unqualified use below means that attribute.
 */
using System;
using Microsoft.Windows.Design.Metadata;
using Microsoft.Windows.Design.PropertyEditing;
using ToolboxBrowsableAttribute = Microsoft.Windows.Design.ToolboxBrowsableAttribute;

namespace Syncfusion.Tools.Silverlight.VisualStudio.Design
{
    /// <summary>
    /// Implements IProvideAttributeTable, the interface through which the design environment asks a
    /// design assembly for its metadata. The class has no access modifier, so it is internal, and
    /// it holds no fields. All of its work happens inside the AttributeTable getter, which has no
    /// inputs and depends on no earlier call, so it can be read at any time and in any order.
    /// </summary>
    class RegisterToolstControlsMetadata : IProvideAttributeTable
    {
        /// <summary>
        /// Read by the designer to get the metadata for the controls assembly. The result covers
        /// only the types named in the getter below. A control that is not listed here gets no
        /// toolbox or collection-editor attributes from this table, so a new helper type must be
        /// added explicitly if it should be hidden.
        /// </summary>
        public AttributeTable AttributeTable
        {
            // A new builder and a new table are created on every read, and nothing is cached on
            // the instance. Reading the property twice therefore returns two separate
            // AttributeTable objects with the same content. Any change to the registrations below
            // takes effect on the next read, not on tables already handed out.
            get
            {
                // All registrations go through this one builder, and CreateTable at the end turns
                // them into the returned table. Registrations are only recorded on the builder, so
                // their order in this getter does not decide which types end up hidden.
                var builder = new ToolsControlsAttributeTableBuilder();
                // AddCallback takes a Type and a lambda, and the lambda receives a callback
                // builder scoped to that type. Calling AddCustomAttributes on it with no member
                // name attaches the attribute to the type itself. The callback runs only when the
                // designer requests metadata for that type, so no attribute objects are created
                // for types the designer never looks at. Passing false to
                // ToolboxBrowsableAttribute is what removes the type from the toolbox; true would
                // make it visible again.
                builder.AddCallback(typeof(Windows.Tools.Controls.AutoCompleteListBox), b =>
                                                                                       b.AddCustomAttributes(
                                                                                           new ToolboxBrowsableAttribute(
                                                                                               false)));
                // CheckedListBoxItem is hidden here, but it stays reachable in the designer. The
                // NewItemTypesAttribute on CheckedListBox.Items further down names it as the item
                // type, so users add it through the Items collection editor instead of dragging it
                // from the toolbox.
                builder.AddCallback(typeof(Windows.Tools.Controls.CheckedListBoxItem), b =>
                                                                                       b.AddCustomAttributes(
                                                                                           new ToolboxBrowsableAttribute(
                                                                                               false)));
                // Same pattern as above. The type is named with a short Windows.Tools.Controls
                // prefix, which C# resolves by searching outward through the enclosing
                // Syncfusion.Tools.Silverlight.VisualStudio.Design namespaces. A closer namespace
                // called Windows would change what every one of these short names binds to.
                builder.AddCallback(typeof(Windows.Tools.Controls.CloseButton), b =>
                                                                                b.AddCustomAttributes(
                                                                                    new ToolboxBrowsableAttribute(false))
                    );
                // Each entry hides exactly one type. Hiding a type does not hide the types listed
                // after it, and it does not affect other types sharing a name prefix.
                // CustomPanelLabel and CustomPanelTicks are therefore registered one by one.
                builder.AddCallback(typeof(Windows.Tools.Controls.CustomPanelLabel), b =>
                                                                                     b.AddCustomAttributes(
                                                                                         new ToolboxBrowsableAttribute(
                                                                                             false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.CustomPanelTicks), b =>
                                                                                     b.AddCustomAttributes(
                                                                                         new ToolboxBrowsableAttribute(
                                                                                             false)));
                // Starts the run of grid and cell types that are hidden one at a time. Every entry
                // repeats the same lambda shape, so changing the hiding behaviour for the whole
                // group means editing each entry.
                builder.AddCallback(typeof(Windows.Tools.Controls.DayCell), b =>
                                                                            b.AddCustomAttributes(
                                                                                new ToolboxBrowsableAttribute(false))
                    );
                builder.AddCallback(typeof(Windows.Tools.Controls.DayGrid), b =>
                                                                            b.AddCustomAttributes(
                                                                                new ToolboxBrowsableAttribute(false))
                    );
                builder.AddCallback(typeof(Windows.Tools.Controls.DayGrid), b =>
                                                                            b.AddCustomAttributes(
                                                                                new ToolboxBrowsableAttribute(false))
                    );
                // DayNameCell is handled on its own line. The other cell types, including
                // MonthCell, WeekNumberCell, YearCell and YearRangeCell, each have their own line
                // further down.
                builder.AddCallback(typeof(Windows.Tools.Controls.DayNameCell), b =>
                                                                                b.AddCustomAttributes(
                                                                                    new ToolboxBrowsableAttribute(false))
                    );
                // DragMarker gets the same toolbox-hiding callback as the other helper types.
                builder.AddCallback(typeof(Windows.Tools.Controls.DragMarker), b =>
                                                                               b.AddCustomAttributes(
                                                                                   new ToolboxBrowsableAttribute(false))
                    );
                builder.AddCallback(typeof(Windows.Tools.Controls.DragMarker), b =>
                                                                               b.AddCustomAttributes(
                                                                                   new ToolboxBrowsableAttribute(false))
                    );
                // GradientCollection is registered with a callback in exactly the same way as the
                // visual helper types. The builder treats it as just another Type, so hiding works
                // for any type passed here.
                builder.AddCallback(typeof(Windows.Tools.Controls.GradientCollection), b =>
                                                                                       b.AddCustomAttributes(
                                                                                           new ToolboxBrowsableAttribute(
                                                                                               false)));
                // GroupBarItem is hidden here and paired below with the GroupBar.Items
                // NewItemTypesAttribute. Together they make the collection editor, not the
                // toolbox, the way to add group bar items at design time.
                builder.AddCallback(typeof(Windows.Tools.Controls.GroupBarItem), b =>
                                                                                 b.AddCustomAttributes(
                                                                                     new ToolboxBrowsableAttribute(
                                                                                         false)));
                // HtmlHost is hidden in the same way as the other helper types.
                builder.AddCallback(typeof(Windows.Tools.Controls.HtmlHost), b =>
                                                                             b.AddCustomAttributes(
                                                                                 new ToolboxBrowsableAttribute(false))
                    );
                builder.AddCallback(typeof(Windows.Tools.Controls.MenuButton), b =>
                                                                               b.AddCustomAttributes(
                                                                                   new ToolboxBrowsableAttribute(false))
                    );
                builder.AddCallback(typeof(Windows.Tools.Controls.MonthCell), b =>
                                                                              b.AddCustomAttributes(
                                                                                  new ToolboxBrowsableAttribute(false))
                    );
                builder.AddCallback(typeof(Windows.Tools.Controls.MonthGrid), b =>
                                                                              b.AddCustomAttributes(
                                                                                  new ToolboxBrowsableAttribute(false))
                    );
                // NavigationToolbar and NavigationToolbarItem are hidden through two separate
                // entries. Hiding the toolbar does not hide its item type.
                builder.AddCallback(typeof(Windows.Tools.Controls.NavigationToolbar), b =>
                                                                                      b.AddCustomAttributes(
                                                                                          new ToolboxBrowsableAttribute(
                                                                                              false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.NavigationToolbarItem), b =>
                                                                                          b.AddCustomAttributes(
                                                                                              new ToolboxBrowsableAttribute
                                                                                                  (false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.NonStackGrid), b =>
                                                                                 b.AddCustomAttributes(
                                                                                     new ToolboxBrowsableAttribute(
                                                                                         false)));
                // PopupMenu and PopupMenuItem are likewise registered separately. TabPopupMenu and
                // TabPopupMenuItem, further down, are separate types and get their own entries.
                builder.AddCallback(typeof(Windows.Tools.Controls.PopupMenu), b =>
                                                                              b.AddCustomAttributes(
                                                                                  new ToolboxBrowsableAttribute(false))
                    );
                builder.AddCallback(typeof(Windows.Tools.Controls.PopupMenuItem), b =>
                                                                                  b.AddCustomAttributes(
                                                                                      new ToolboxBrowsableAttribute(
                                                                                          false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.ScrollingButton), b =>
                                                                                    b.AddCustomAttributes(
                                                                                        new ToolboxBrowsableAttribute(
                                                                                            false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.ScrollingPanel), b =>
                                                                                   b.AddCustomAttributes(
                                                                                       new ToolboxBrowsableAttribute(
                                                                                           false)));
                // StackGrid gets its own entry, separate from the NonStackGrid entry above it.
                builder.AddCallback(typeof(Windows.Tools.Controls.StackGrid), b =>
                                                                              b.AddCustomAttributes(
                                                                                  new ToolboxBrowsableAttribute(false))
                    );
                builder.AddCallback(typeof(Windows.Tools.Controls.TabContentPanel), b =>
                                                                                    b.AddCustomAttributes(
                                                                                        new ToolboxBrowsableAttribute(
                                                                                            false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.TabControlPanel), b =>
                                                                                    b.AddCustomAttributes(
                                                                                        new ToolboxBrowsableAttribute(
                                                                                            false)));
                // TabItemAdv is hidden from the toolbox. The TabControlAdv.Items registration
                // below names it as the new-item type, so tab items are added through the
                // collection editor.
                builder.AddCallback(typeof(Windows.Tools.Controls.TabItemAdv), b =>
                                                                               b.AddCustomAttributes(
                                                                                   new ToolboxBrowsableAttribute(false))
                    );
                // Starts the TabItemAdvBorder family. The base border type and each named variant
                // (Aero, Blend, Classic, IE, Office2003, Office2007, VS2008) are listed one by
                // one, because this table only covers the exact types it is given.
                builder.AddCallback(typeof(Windows.Tools.Controls.TabItemAdvBorder), b =>
                                                                                     b.AddCustomAttributes(
                                                                                         new ToolboxBrowsableAttribute
                                                                                             (false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.TabItemAdvBorderAero), b =>
                                                                                         b.AddCustomAttributes(
                                                                                             new ToolboxBrowsableAttribute
                                                                                                 (false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.TabItemAdvBorderBlend), b =>
                                                                                          b.AddCustomAttributes(
                                                                                              new ToolboxBrowsableAttribute
                                                                                                  (false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.TabItemAdvBorderClassic), b =>
                                                                                            b.AddCustomAttributes(
                                                                                                new ToolboxBrowsableAttribute
                                                                                                    (false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.TabItemAdvBorderIE), b =>
                                                                                       b.AddCustomAttributes(
                                                                                           new ToolboxBrowsableAttribute(
                                                                                               false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.TabItemAdvBorderOffice2003), b =>
                                                                                               b.AddCustomAttributes(
                                                                                                   new ToolboxBrowsableAttribute
                                                                                                       (false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.TabItemAdvBorderOffice2007), b =>
                                                                                               b.AddCustomAttributes(
                                                                                                   new ToolboxBrowsableAttribute
                                                                                                       (false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.TabItemAdvBorderVS2008), b =>
                                                                                           b.AddCustomAttributes(
                                                                                               new ToolboxBrowsableAttribute
                                                                                                   (false)));
                // The tab layout and panel helper types that follow are hidden individually, in
                // the same way as the border family above.
                builder.AddCallback(typeof(Windows.Tools.Controls.TabLayoutPanel), b =>
                                                                                   b.AddCustomAttributes(
                                                                                       new ToolboxBrowsableAttribute(
                                                                                           false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.TabPanelAdv), b =>
                                                                                b.AddCustomAttributes(
                                                                                    new ToolboxBrowsableAttribute(false))
                    );
                builder.AddCallback(typeof(Windows.Tools.Controls.TabPopupMenu), b =>
                                                                                 b.AddCustomAttributes(
                                                                                     new ToolboxBrowsableAttribute(
                                                                                         false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.TabPopupMenuItem), b =>
                                                                                     b.AddCustomAttributes(
                                                                                         new ToolboxBrowsableAttribute
                                                                                             (false)));
                // TaskBarItem is hidden here and named as the new-item type for TaskBar.Items
                // further down.
                builder.AddCallback(typeof(Windows.Tools.Controls.TaskBarItem), b =>
                                                                                b.AddCustomAttributes(
                                                                                    new ToolboxBrowsableAttribute(false))
                    );
                // TreeViewItemAdv is hidden from the toolbox but stays the item type that the
                // TreeViewAdv.Items collection editor creates.
                builder.AddCallback(typeof(Windows.Tools.Controls.TreeViewItemAdv), b =>
                                                                                    b.AddCustomAttributes(
                                                                                        new ToolboxBrowsableAttribute(
                                                                                            false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.WeekNumberCell), b =>
                                                                                   b.AddCustomAttributes(
                                                                                       new ToolboxBrowsableAttribute(
                                                                                           false)));
                // WeekNumbersGrid gets its own entry, separate from WeekNumberCell above.
                builder.AddCallback(typeof(Windows.Tools.Controls.WeekNumbersGrid), b =>
                                                                                    b.AddCustomAttributes(
                                                                                        new ToolboxBrowsableAttribute(
                                                                                            false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.YearCell), b =>
                                                                             b.AddCustomAttributes(
                                                                                 new ToolboxBrowsableAttribute(false))
                    );
                builder.AddCallback(typeof(Windows.Tools.Controls.YearGrid), b =>
                                                                             b.AddCustomAttributes(
                                                                                 new ToolboxBrowsableAttribute(false))
                    );
                // YearRangeCell is the last of the unqualified grid and cell entries.
                builder.AddCallback(typeof(Windows.Tools.Controls.YearRangeCell), b =>
                                                                                  b.AddCustomAttributes(
                                                                                      new ToolboxBrowsableAttribute(
                                                                                          false)));

                // This entry writes the full Syncfusion.Windows.Tools.Controls namespace instead
                // of the short form used elsewhere. Its effect, hiding FileUploadControl from the
                // toolbox, is the same as every other callback entry.
                builder.AddCallback(typeof(Syncfusion.Windows.Tools.Controls.FileUploadControl), b =>
                                                                                                 b.AddCustomAttributes(
                                                                                                     new ToolboxBrowsableAttribute
                                                                                                         (false)));
                // This overload of AddCustomAttributes takes a type, a member name and attributes,
                // and attaches NewItemTypesAttribute to the Items property of TreeViewAdv. The
                // collection editor for that property then offers TreeViewItemAdv as the type to
                // create. The member name is a plain string, so renaming the property would not
                // raise a compile error here.
                builder.AddCustomAttributes(typeof(Windows.Tools.Controls.TreeViewAdv), "Items",
                                            new NewItemTypesAttribute(typeof(Windows.Tools.Controls.TreeViewItemAdv)));
                // For AutoComplete.Items the new-item type is System.String, which comes from the
                // using System directive. The collection editor therefore creates string entries
                // for this control rather than a control type.
                builder.AddCustomAttributes(typeof(Windows.Tools.Controls.AutoComplete), "Items",
                                            new NewItemTypesAttribute(typeof(String)));
                // CheckedListBox.Items is paired with CheckedListBoxItem, the same type hidden
                // from the toolbox at the top of the getter.
                builder.AddCustomAttributes(typeof(Windows.Tools.Controls.CheckedListBox), "Items",
                                            new NewItemTypesAttribute(
                                                typeof(Windows.Tools.Controls.CheckedListBoxItem)));
                // GroupBar.Items is paired with GroupBarItem, which was hidden earlier in the
                // getter.
                builder.AddCustomAttributes(typeof(Windows.Tools.Controls.GroupBar), "Items",
                                            new NewItemTypesAttribute(typeof(Windows.Tools.Controls.GroupBarItem)));
                // TaskBar.Items is paired with TaskBarItem, which was hidden earlier in the
                // getter.
                builder.AddCustomAttributes(typeof(Windows.Tools.Controls.TaskBar), "Items",
                                            new NewItemTypesAttribute(typeof(Windows.Tools.Controls.TaskBarItem)));
                // TabControlAdv.Items is paired with TabItemAdv, which was hidden earlier in the
                // getter.
                builder.AddCustomAttributes(typeof(Windows.Tools.Controls.TabControlAdv), "Items",
                                            new NewItemTypesAttribute(typeof(Windows.Tools.Controls.TabItemAdv)));
                // Unlike the entries above, this uses the direct AddCustomAttributes(Type,
                // attributes) overload instead of AddCallback. The attribute object is created
                // while the getter runs rather than when the designer requests ComboBoxItemAdv,
                // but the result is the same: the type is hidden from the toolbox.
                builder.AddCustomAttributes(typeof(Windows.Tools.Controls.ComboBoxItemAdv),
                                            new ToolboxBrowsableAttribute(false));

                // The remaining entries return to the deferred-callback form, starting with
                // TabNavigationItem.
                builder.AddCallback(typeof(Windows.Tools.Controls.TabNavigationItem), b =>
                                                                                      b.AddCustomAttributes(
                                                                                          new ToolboxBrowsableAttribute
                                                                                              (false)));
                // NavigationToolTip is hidden in the same way as the other helper types.
                builder.AddCallback(typeof(Windows.Tools.Controls.NavigationToolTip), b =>
                                                                                      b.AddCustomAttributes(
                                                                                          new ToolboxBrowsableAttribute
                                                                                              (false)));
                // Starts the HierarchyNavigator group. Each related type (items control, item,
                // history list box, history control, drop-down item, bar content and model) is
                // hidden through its own callback.
                builder.AddCallback(typeof(Windows.Tools.Controls.HierarchyNavigatorItemsControl), b =>
                                                                                                   b.AddCustomAttributes
                                                                                                       (new
                                                                                                            ToolboxBrowsableAttribute
                                                                                                            (false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.HierarchyNavigatorItem), b =>
                                                                                           b.AddCustomAttributes(
                                                                                               new ToolboxBrowsableAttribute
                                                                                                   (false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.HierarchyNavigatorHistoryListBox), b =>
                                                                                                     b.AddCustomAttributes
                                                                                                         (new
                                                                                                              ToolboxBrowsableAttribute
                                                                                                              (false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.HierarchyNavigatorHistoryControl), b =>
                                                                                                     b.AddCustomAttributes
                                                                                                         (new
                                                                                                              ToolboxBrowsableAttribute
                                                                                                              (false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.HierarchyNavigatorDropDownItem), b =>
                                                                                                   b.AddCustomAttributes
                                                                                                       (new
                                                                                                            ToolboxBrowsableAttribute
                                                                                                            (false)));
                builder.AddCallback(typeof(Windows.Tools.Controls.HierarchyNavigatorBarContent), b =>
                                                                                                 b.AddCustomAttributes
                                                                                                     (new
                                                                                                          ToolboxBrowsableAttribute
                                                                                                          (false)));
                // HierarchyNavigatorModel is handled exactly like the visual parts of that group.
                // It is hidden from the toolbox through the same kind of callback.
                builder.AddCallback(typeof(Windows.Tools.Controls.HierarchyNavigatorModel), b =>
                                                                                            b.AddCustomAttributes(
                                                                                                new
                                                                                                    ToolboxBrowsableAttribute
                                                                                                    (false)));
                // CreateTable turns every registration recorded on the builder into the
                // AttributeTable returned to the designer. Entries added to the builder after this
                // call would not appear in the returned table, so all registrations must stay
                // above this line.
                return builder.CreateTable();
            }
        }
    }
}
