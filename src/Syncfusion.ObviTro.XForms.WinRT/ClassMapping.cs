/*
 * Converts the form-side tree map settings into new Syncfusion WinRT TreeMap objects: color
 * mappings, ranges, legend, flat and hierarchical levels, and leaf items. Each converter class
 * follows one pattern. It creates a fresh native object, gets a list of property names from
 * ObviTroRenderer.GetPropertiesChanged for the form type, and passes each name to a handler that
 * copies the matching form value across. Colors go from 0–1 double components to byte ARGB, and
 * numbers go from double to float. ColorMapMapping chooses a converter by the runtime type of the
 * mapping, and RangeColorMapMapping hands each Range to RangeBrushMapping. Level headers are XAML
 * templates built as text and parsed at runtime, so they are rebuilt whenever the values they
 * embed change.
 */
using System.Collections.Generic;
using System.Globalization;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Syncfusion.UI.Xaml.TreeMap;
using Windows.UI.Xaml.Markup;
using System.Text;

namespace Syncfusion.ObviTro.XForms.WinRT
{
    /// <summary>
    /// ColorMapMapping
    /// </summary>
    public class ColorMapMapping
    {
        /// <summary>
        /// Gets the native color mapping
        /// </summary>
        /// <param name="item">item</param>
        /// <returns>ColorMapping</returns>
        public Syncfusion.UI.Xaml.TreeMap.ColorMapping GetNativeColorMapping(ColorMapping item)
        {
             // Filled by exactly one branch below; the order of the type tests matters only if one
             // form mapping type derives from another, since the first matching test wins.
             Syncfusion.UI.Xaml.TreeMap.ColorMapping colorMapping;
             if (item is RangeColorMapping)
             {
                 // The as-cast cannot yield null here because the preceding is-check already
                 // proved the runtime type.
                 colorMapping = new RangeColorMapMapping().GetNativeRangeBrush(item as RangeColorMapping);
             }
             else if (item is DesaturationColorMapping)
             {
                 colorMapping = new DesaturationMapping().GetDesaturationColor(item as DesaturationColorMapping);
             }
             else if (item is UniColorMapping)
             {
                 colorMapping = new UniColorMapMapping().GetNativeuniColor(item as UniColorMapping);
             }
             else if (item is PaletteColorMapping)
             {
                 colorMapping = new PaletteColorMapMapping().GetPaletteColors(item as PaletteColorMapping);
             }
             else
             {
                 // Any other mapping type, and a null item (a null reference fails every is-test),
                 // falls through to an empty base ColorMapping rather than throwing.
                 colorMapping = new Syncfusion.UI.Xaml.TreeMap.ColorMapping();
             }

             return colorMapping;
        }
    }

    /// <summary>
    /// UniColorMapMapping
    /// </summary>
    public class UniColorMapMapping
    {
        /// <summary>
        /// GetNativeuniColor
        /// </summary>
        /// <param name="item">item</param>
        /// <returns>UniColorMapping</returns>
        public Syncfusion.UI.Xaml.TreeMap.UniColorMapping GetNativeuniColor(UniColorMapping item)
        {
            // A new native object is created on every call, so the result never shares state with
            // an earlier conversion of the same form item.
            var nativeitem = new Syncfusion.UI.Xaml.TreeMap.UniColorMapping();

            // Only the names in this list are copied; a form property whose name is absent here
            // keeps the native object's default value.
            List<string> changedProperties = ObviTroRenderer.GetPropertiesChanged(typeof(UniColorMapping), nativeitem);

            foreach (string p in changedProperties)
            {
                // Each name is handled independently, so the handler ignores names it does not
                // recognise instead of failing.
                this.OnUniColorMappingPropertiesChanged(p, item, nativeitem);
            }

            // The list is emptied once every name has been applied, so any other holder of this
            // list reference afterwards sees it empty.
            changedProperties.Clear();
            return nativeitem;
        }

        /// <summary>
        /// OnUniColorMappingPropertiesChanged
        /// </summary>
        /// <param name="propertyName">propertyName</param>
        /// <param name="formItem">formItem</param>
        /// <param name="nativeItem">nativeItem</param>
        public void OnUniColorMappingPropertiesChanged(string propertyName, UniColorMapping formItem, Syncfusion.UI.Xaml.TreeMap.UniColorMapping nativeItem)
        {
            if (propertyName == UniColorMapping.ColorProperty.PropertyName)
            {
                // Form colors hold doubles in 0–1 while the native Color takes bytes, so each
                // channel is scaled by 255 and truncated: 1.0 gives 255 and 0.5 gives 127 (127.5
                // cut down, not rounded).
                nativeItem.Color = Color.FromArgb((byte)(formItem.Color.A * 255), (byte)(formItem.Color.R * 255), (byte)(formItem.Color.G * 255), (byte)(formItem.Color.B * 255));
            }
        }
    }

    /// <summary>
    /// PaletteColorMapMapping
    /// </summary>
    public class PaletteColorMapMapping
    {
        /// <summary>
        /// GetPaletteColors
        /// </summary>
        /// <param name="item">item</param>
        /// <returns>PaletteColorMapping</returns>
        public Syncfusion.UI.Xaml.TreeMap.PaletteColorMapping GetPaletteColors(PaletteColorMapping item)
        {
            // Same create-then-apply pattern as the uni-color converter, producing a native
            // palette whose Colors collection is filled by the handler.
            var nativeitem = new Syncfusion.UI.Xaml.TreeMap.PaletteColorMapping();

            // The names are looked up against the form PaletteColorMapping type, while the native
            // item is the object the handler will populate.
            List<string> changedProperties = ObviTroRenderer.GetPropertiesChanged(typeof(PaletteColorMapping), nativeitem);

            foreach (string p in changedProperties)
            {
                this.OnPaletteColorMappingPropertiesChanged(p, item, nativeitem);
            }

            changedProperties.Clear();
            return nativeitem;
        }

        /// <summary>
        /// OnPaletteColorMappingPropertiesChanged
        /// </summary>
        /// <param name="propertyName">propertyName</param>
        /// <param name="formItem">formItem</param>
        /// <param name="nativeItem">nativeItem</param>       
        public void OnPaletteColorMappingPropertiesChanged(string propertyName, PaletteColorMapping formItem, Syncfusion.UI.Xaml.TreeMap.PaletteColorMapping nativeItem)
        {
            // Only the Colors property is handled; every other name passed in leaves the native
            // palette untouched.
            if (propertyName == PaletteColorMapping.ColorsProperty.PropertyName)
            {
                // Clearing first makes the native palette an exact copy rather than an append: if
                // a form holds three colors, the native Colors ends with exactly those three
                // brushes, in the same order, even when the native object already had entries.
                nativeItem.Colors.Clear();

                foreach (Xamarin.Forms.Color c in formItem.Colors)
                {
                    // The native palette stores brushes, not colors, so each form color is
                    // converted channel by channel (0–1 scaled to 0–255 and truncated) and wrapped
                    // in a SolidColorBrush.
                    Windows.UI.Xaml.Media.Brush paletteColor = new SolidColorBrush(Color.FromArgb((byte)(c.A * 255), (byte)(c.R * 255), (byte)(c.G * 255),(byte)(c.B * 255)));
                    nativeItem.Colors.Add(paletteColor);
                }
            }
        }
    }

    /// <summary>
    /// DesaturationMapping
    /// </summary>
    public class DesaturationMapping
    {
        /// <summary>
        /// GetDesaturationColor
        /// </summary>
        /// <param name="item">item</param>
        /// <returns>DesaturationColorMapping</returns>
        public Syncfusion.UI.Xaml.TreeMap.DesaturationColorMapping GetDesaturationColor(DesaturationColorMapping item)
        {
            // Builds a native desaturation mapping by copying From, To, Color and the range
            // bounds, whichever of them appear in the name list.
            var nativeitem = new Syncfusion.UI.Xaml.TreeMap.DesaturationColorMapping();

            // Names are obtained for the form DesaturationColorMapping type and applied in the
            // order the list returns them.
            List<string> changedProperties = ObviTroRenderer.GetPropertiesChanged(typeof(DesaturationColorMapping), nativeitem);

            foreach (string p in changedProperties)
            {
                this.OnDesaturationColorMappingPropertiesChanged(p, item, nativeitem);
            }

            changedProperties.Clear();
            return nativeitem;
        }

        /// <summary>
        /// OnDesaturationColorMappingPropertiesChanged
        /// </summary>
        /// <param name="propertyName">propertyName</param>
        /// <param name="formItem">formItem</param>
        /// <param name="nativeItem">nativeItem</param>
        public void OnDesaturationColorMappingPropertiesChanged(string propertyName, DesaturationColorMapping formItem, Syncfusion.UI.Xaml.TreeMap.DesaturationColorMapping nativeItem)
        {
            // Each property name selects exactly one branch; unrecognised names fall through every
            // test and change nothing.
            if (propertyName == DesaturationColorMapping.FromProperty.PropertyName)
            {
                // The form value is a double and the native one a float, so the cast can lose
                // precision on very large or very finely fractional values.
                nativeItem.From = (float)formItem.From;
            }
            else if (propertyName == DesaturationColorMapping.ToProperty.PropertyName)
            {
                nativeItem.To = (float)formItem.To;
            }
            else if (propertyName == DesaturationColorMapping.ColorProperty.PropertyName)
            {
                // The same truncating 0–1 to 0–255 channel conversion is used for every color in
                // this file, so an alpha of 0.5 becomes 127.
                nativeItem.Color = Color.FromArgb((byte)(formItem.Color.A * 255), (byte)(formItem.Color.R * 255), (byte)(formItem.Color.G * 255), (byte)(formItem.Color.B * 255));
            }
            else if (propertyName == DesaturationColorMapping.RangeMinimumProperty.PropertyName)
            {
                // RangeMinimum and RangeMaximum are copied independently, so nothing here checks
                // that the minimum does not exceed the maximum.
                nativeItem.RangeMinimum = (float)formItem.RangeMinimum;
            }
            else if (propertyName == DesaturationColorMapping.RangeMaximumProperty.PropertyName)
            {
                nativeItem.RangeMaximum = (float)formItem.RangeMaximum;
            }
        }
    }

    /// <summary>
    /// RangeColorMapMapping
    /// </summary>
    public class RangeColorMapMapping
    {
        /// <summary>
        /// GetNativeRangeBrush
        /// </summary>
        /// <param name="item">item</param>
        /// <returns>RangeBrushColorMapping</returns>
        public Syncfusion.UI.Xaml.TreeMap.RangeBrushColorMapping GetNativeRangeBrush(RangeColorMapping item)
        {
            // The form RangeColorMapping becomes a native RangeBrushColorMapping whose Brushes
            // collection holds one RangeBrush per form Range.
            Syncfusion.UI.Xaml.TreeMap.RangeBrushColorMapping nativeitem = new Syncfusion.UI.Xaml.TreeMap.RangeBrushColorMapping();

            // Names come from the form RangeColorMapping type; only the Ranges name has an effect
            // in the handler below.
            List<string> changedProperties = ObviTroRenderer.GetPropertiesChanged(typeof(RangeColorMapping), nativeitem);

            foreach (string p in changedProperties)
            {
                this.OnRangeColorMappingPropertiesChanged(p, item, nativeitem);
            }

            changedProperties.Clear();
            return nativeitem;
        }

        /// <summary>
        /// OnRangeColorMappingPropertiesChanged
        /// </summary>
        /// <param name="propertyName">propertyName</param>
        /// <param name="formItem">formItem</param>
        /// <param name="nativeItem">nativeItem</param>
        public void OnRangeColorMappingPropertiesChanged(string propertyName, RangeColorMapping formItem, Syncfusion.UI.Xaml.TreeMap.RangeBrushColorMapping nativeItem)
        {
            // All other names are ignored, so the native mapping changes only when the Ranges
            // collection itself is reported.
            if (propertyName == RangeColorMapping.RangesProperty.PropertyName)
            {
                // Existing brushes are removed first so the native collection mirrors
                // formItem.Ranges one to one and in order, instead of accumulating entries.
                if (nativeItem.Brushes != null)
                    nativeItem.Brushes.Clear();

                // Each Range is converted separately through its own property-name loop in
                // RangeBrushMapping, so a range's From, To, Color and LegendLabel are copied only
                // if they appear in that list.
                foreach (Range r in formItem.Ranges)
                {
                    // A fresh converter per range keeps no state between ranges; the class holds
                    // no fields, so reusing one instance would give the same result.
                    RangeBrushMapping wpBrush = new RangeBrushMapping();
                    // The converted brush is appended at the current end, which keeps the native
                    // order equal to the form order established by the Clear above.
                    nativeItem.Brushes.Add(wpBrush.GetNativeRangeBrush(r));
                }
            }
        }
    }

    /// <summary>
    /// RangeBrushMapping
    /// </summary>
    public class RangeBrushMapping
    {
        /// <summary>
        /// GetNativeRangeBrush
        /// </summary>
        /// <param name="item">item</param>
        /// <returns><see cref="RangeBrush"/></returns>
        public Syncfusion.UI.Xaml.TreeMap.RangeBrush GetNativeRangeBrush(Range item)
        {
            // Creates one native RangeBrush describing a value interval, its color and its legend
            // text, from a single form Range.
            var nativeitem = new Syncfusion.UI.Xaml.TreeMap.RangeBrush();

            // The names are looked up for the form Range type and each is passed to the handler
            // below.
            List<string> changedProperties = ObviTroRenderer.GetPropertiesChanged(typeof(Range), nativeitem);

            foreach (string p in changedProperties)
            {
                this.OnRangeColorMappingPropertiesChanged(p, item, nativeitem);
            }

            changedProperties.Clear();
            return nativeitem;
        }

        /// <summary>
        /// OnRangeColorMappingPropertiesChanged
        /// </summary>
        /// <param name="propertyName">propertyName</param>
        /// <param name="formItem">formItem</param>
        /// <param name="nativeItem">nativeItem</param>
        public void OnRangeColorMappingPropertiesChanged(string propertyName, Range formItem, Syncfusion.UI.Xaml.TreeMap.RangeBrush nativeItem)
        {
            // From and To are copied separately and not compared, so a range with From greater
            // than To passes through unchanged.
            if (propertyName == Range.FromProperty.PropertyName)
            {
                nativeItem.From = (float)formItem.From;
            }
            else if (propertyName == Range.ToProperty.PropertyName)
            {
                nativeItem.To = (float)formItem.To;
            }
            else if (propertyName == Range.ColorProperty.PropertyName)
            {
                // Channels are scaled from 0–1 to bytes with truncation, e.g. a green component of
                // 0.25 becomes 63 (63.75 cut down).
                nativeItem.Color = Color.FromArgb((byte)(formItem.Color.A * 255), (byte)(formItem.Color.R * 255), (byte)(formItem.Color.G * 255), (byte)(formItem.Color.B * 255));
            }
            else if (propertyName == Range.LegendLabelProperty.PropertyName)
            {
                // The label string is assigned as the same reference; a null label stays null on
                // the native brush.
                nativeItem.LegendLabel = formItem.LegendLabel;
            }
        }
    }

    /// <summary>
    /// LegendMapping
    /// </summary>
    public class LegendMapping
    {
        /// <summary>
        /// GetNativeLegend
        /// </summary>
        /// <param name="legendSettings">legendSettings</param>
        /// <returns><see cref="TreeMapLegend"/></returns>
        public Syncfusion.UI.Xaml.TreeMap.TreeMapLegend GetNativeLegend(LegendSettings legendSettings)
        {
            // Produces a native TreeMapLegend from the form LegendSettings, copying size, icon
            // size and position as reported by the name list.
            Syncfusion.UI.Xaml.TreeMap.TreeMapLegend nativeitem = new TreeMapLegend();

            // Names come from the LegendSettings type and are applied in list order.
            List<string> changedProperties = ObviTroRenderer.GetPropertiesChanged(typeof(LegendSettings), nativeitem);

            foreach (string p in changedProperties)
            {
                this.OnLegendPropertiesChanged(p, legendSettings, nativeitem);
            }

            changedProperties.Clear();
            return nativeitem;
        }

        /// <summary>
        /// OnLegendPropertiesChanged
        /// </summary>
        /// <param name="propertyName">propertyName</param>
        /// <param name="formLegend">formLegend</param>
        /// <param name="nativeLegend">nativeLegend</param>
        public void OnLegendPropertiesChanged(string propertyName, LegendSettings formLegend, Syncfusion.UI.Xaml.TreeMap.TreeMapLegend nativeLegend)
        {
            // One form Size property feeds two native properties, so a single SizeProperty name
            // updates both Height and Width together.
            if (propertyName == LegendSettings.SizeProperty.PropertyName)
            {
                nativeLegend.Height = formLegend.Size.Height;
                nativeLegend.Width = formLegend.Size.Width;
            }
            else if (propertyName == LegendSettings.IconSizeProperty.PropertyName)
            {
                // The icon size is split the same way into the native icon height and width.
                nativeLegend.LegendIconHeight = formLegend.IconSize.Height;
                nativeLegend.LegendIconWidth = formLegend.IconSize.Width;
            }
            else if (propertyName == LegendSettings.LegendPositionProperty.PropertyName)
            {
                // Each form position is matched to the native enum member of the same meaning; a
                // value matching none of the four leaves the native position at its previous
                // value.
                if (formLegend.LegendPosition == LegendPositions.Top)
                {
                    nativeLegend.LegendPosition = Syncfusion.UI.Xaml.TreeMap.TreeMapLegendPosition.Top;
                }
                else if (formLegend.LegendPosition == LegendPositions.Bottom)
                {
                    nativeLegend.LegendPosition = Syncfusion.UI.Xaml.TreeMap.TreeMapLegendPosition.Bottom;
                }
                else if (formLegend.LegendPosition == LegendPositions.Left)
                {
                    nativeLegend.LegendPosition = Syncfusion.UI.Xaml.TreeMap.TreeMapLegendPosition.Left;
                }
                else if (formLegend.LegendPosition == LegendPositions.Right)
                {
                    nativeLegend.LegendPosition = Syncfusion.UI.Xaml.TreeMap.TreeMapLegendPosition.Right;
                }
            }
        }
    }

    /// <summary>
    /// TreeMapFlatLevelMapping
    /// </summary>
    public class TreeMapFlatLevelMapping
    {
        /// <summary>
        /// GetNativeLevel
        /// </summary>
        /// <param name="level">level</param>
        /// <returns><see cref="TreeMapFlatLevel"/></returns>
        public Syncfusion.UI.Xaml.TreeMap.TreeMapFlatLevel GetNativeLevel(TreeMapFlatLevel level)
        {
            // Builds a native flat level, including its header template, from the form
            // TreeMapFlatLevel.
            Syncfusion.UI.Xaml.TreeMap.TreeMapFlatLevel nativeitem = new Syncfusion.UI.Xaml.TreeMap.TreeMapFlatLevel();

            // Names come from the form TreeMapFlatLevel type; HeaderHeight and ShowLabels are
            // matched against the TreeMapLevel property names below.
            List<string> changedProperties = ObviTroRenderer.GetPropertiesChanged(typeof(TreeMapFlatLevel), nativeitem);

            foreach (string p in changedProperties)
            {
                this.OnTreeMapFlatLevelPropertiesChanged(p, level, nativeitem);
            }

            changedProperties.Clear();
            return nativeitem;
        }

        /// <summary>
        /// OnTreeMapFlatLevelPropertiesChanged
        /// </summary>
        /// <param name="propertyName">propertyName</param>
        /// <param name="formLevel">formLevel</param>
        /// <param name="nativeLevel">nativeLevel</param>
        public void OnTreeMapFlatLevelPropertiesChanged(string propertyName, TreeMapFlatLevel formLevel, Syncfusion.UI.Xaml.TreeMap.TreeMapFlatLevel nativeLevel)
        {
            // HeaderHeight is compared using the TreeMapLevel property name, so the same name from
            // the shared level type drives this branch.
            if (propertyName == TreeMapLevel.HeaderHeightProperty.PropertyName)
            {
                // While headers are hidden the new height is not copied; the ShowHeader branch
                // further down copies it again once headers are turned on, so the value is not
                // lost.
                if(formLevel.ShowHeader)
                nativeLevel.HeaderHeight = (float)formLevel.HeaderHeight;
            }
            else if (propertyName == TreeMapFlatLevel.GroupGapProperty.PropertyName)
            {
                // Group spacing is a double on the form side and narrowed to float here.
                nativeLevel.GroupGap = (float)formLevel.GroupGap;
            }
            else if (propertyName == TreeMapLevel.ShowLabelsProperty.PropertyName)
            {
                nativeLevel.ShowLabels = formLevel.ShowLabels;
            }
            else if (propertyName == TreeMapFlatLevel.GroupPathProperty.PropertyName)
            {
                // The group path string is passed through unchanged; its meaning is up to the
                // native tree map.
                nativeLevel.GroupPath = formLevel.GroupPath;
            }
            else if (propertyName == TreeMapFlatLevel.GroupPaddingProperty.PropertyName)
            {
                // The single form value becomes a uniform Thickness, so a padding of 4 gives 4 on
                // left, top, right and bottom.
                nativeLevel.GroupPadding = new Windows.UI.Xaml.Thickness(formLevel.GroupPadding);
            }
            else if (propertyName == TreeMapFlatLevel.GroupBorderThicknessProperty.PropertyName)
            {
                // Border thickness uses the same uniform conversion: one number applied to all
                // four sides.
                nativeLevel.GroupBorderThickness = new Windows.UI.Xaml.Thickness(formLevel.GroupBorderThickness);
            }
            else if (propertyName == TreeMapFlatLevel.GroupBackgroundProperty.PropertyName)
            {
                // The form background color becomes a SolidColorBrush after the 0–1 to byte
                // channel conversion used throughout this file.
                nativeLevel.GroupBackground = new SolidColorBrush(Color.FromArgb((byte)(formLevel.GroupBackground.A * 255), (byte)(formLevel.GroupBackground.R * 255), (byte)(formLevel.GroupBackground.G * 255), (byte)(formLevel.GroupBackground.B * 255)));
            }
            else if (propertyName == TreeMapFlatLevel.GroupBorderColorProperty.PropertyName)
            {
                // The form border color is stored in the native GroupBorderBrush, again as a solid
                // brush built from truncated byte channels.
                nativeLevel.GroupBorderBrush = new SolidColorBrush(Color.FromArgb((byte)(formLevel.GroupBorderColor.A * 255), (byte)(formLevel.GroupBorderColor.R * 255), (byte)(formLevel.GroupBorderColor.G * 255), (byte)(formLevel.GroupBorderColor.B * 255)));
            }
            else if (propertyName == TreeMapFlatLevel.HeaderStyleProperty.PropertyName || propertyName == TreeMapFlatLevel.ShowHeaderProperty.PropertyName)
            {
                // The header template depends on both the style and ShowHeader, so a change to
                // either one rebuilds it. When headers are hidden, the template is cleared.
                if (formLevel.ShowHeader)
                {
                    // Copying the height here covers the case where HeaderHeight was reported
                    // while headers were hidden and so skipped by the earlier branch.
                    nativeLevel.HeaderHeight = (float)formLevel.HeaderHeight;
                    // A new template is parsed from text on every call, so each style or
                    // visibility change costs one XAML parse.
                    nativeLevel.HeaderTemplate = this.GetHeaderTemplate(formLevel.HeaderStyle);
                }
                else
                {
                    // Setting the template to null removes header content; the HeaderHeight
                    // already on the native level is left as it was.
                    nativeLevel.HeaderTemplate = null;
                }
            }
        }

        /// <summary>
        /// GetHeaderTemplate
        /// </summary>
        /// <param name="settings">settings</param>
        /// <returns>DataTemplate</returns>
        private DataTemplate GetHeaderTemplate(Style settings)
        {
            // Builds the header template as XAML text: a Grid holding a TextBlock whose color and
            // font size come from the style and whose text binds to the item's Header property.
            StringBuilder xaml = new StringBuilder();
            xaml.Append("<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"><Grid>");
            xaml.Append("<TextBlock Text=\"{Binding Header}\" Foreground=\"");
            // The style color is converted to bytes with the same truncating scale used elsewhere,
            // e.g. opaque red becomes A=255, R=255, G=0, B=0.
            Color labelcolor = Color.FromArgb((byte)(settings.Color.A * 255), (byte)(settings.Color.R * 255), (byte)(settings.Color.G * 255), (byte)(settings.Color.B * 255));
            // Appending a Windows.UI.Color writes its string form, which is #AARRGGBB hex, e.g.
            // #FFFF0000 for opaque red, and XAML accepts that as a brush value.
            xaml.Append(labelcolor);
            xaml.Append("\" FontSize=\"");
            // Invariant culture keeps a dot as the decimal separator, so a size of 14.5 is written
            // as 14.5 and not 14,5, which the XAML parser would reject.
            xaml.Append(settings.Font.FontSize.ToString(CultureInfo.InvariantCulture));
            // Left alignment with a 10-unit left margin and vertical centering are fixed in the
            // markup and cannot be changed through the style.
            xaml.Append("\" HorizontalAlignment=\"Left\" Margin=\"10,0,0,0\"  VerticalAlignment=\"Center\" />");
            xaml.Append("</Grid></DataTemplate>");
            // XamlReader.Load parses the finished string and returns an object that is cast to
            // DataTemplate; markup that does not parse raises an exception instead of returning
            // null.
            DataTemplate item = (DataTemplate)XamlReader.Load(xaml.ToString());
            return item;
        }
    }

    /// <summary>
    /// TreeMapHierarchicalLevelMapping
    /// </summary>
    public class TreeMapHierarchicalLevelMapping
    {
        /// <summary>
        /// GetNativeLevel
        /// </summary>
        /// <param name="level">level</param>
        /// <returns><see cref="TreeMapHierarchicalLevel"/></returns>
        public Syncfusion.UI.Xaml.TreeMap.TreeMapHierarchicalLevel GetNativeLevel(TreeMapHierarchicalLevel level)
        {
            // Builds a native hierarchical level in the same way as the flat converter, but with
            // child properties and a header bound through HeaderPath.
            Syncfusion.UI.Xaml.TreeMap.TreeMapHierarchicalLevel nativeitem = new Syncfusion.UI.Xaml.TreeMap.TreeMapHierarchicalLevel();

            // Names come from the form TreeMapHierarchicalLevel type and are dispatched to this
            // class's own handler, which takes hierarchical types despite its name.
            List<string> changedProperties = ObviTroRenderer.GetPropertiesChanged(typeof(TreeMapHierarchicalLevel), nativeitem);

            foreach (string p in changedProperties)
            {
                this.OnTreeMapFlatLevelPropertiesChanged(p, level, nativeitem);
            }

            changedProperties.Clear();
            return nativeitem;
        }


        /// <summary>
        /// OnTreeMapFlatLevelPropertiesChanged
        /// </summary>
        /// <param name="propertyName">propertyName</param>
        /// <param name="formLevel">formLevel</param>
        /// <param name="nativeLevel">nativeLevel</param>
        public void OnTreeMapFlatLevelPropertiesChanged(string propertyName, TreeMapHierarchicalLevel formLevel, Syncfusion.UI.Xaml.TreeMap.TreeMapHierarchicalLevel nativeLevel)
        {
            if (propertyName == TreeMapLevel.HeaderHeightProperty.PropertyName)
            {
                // Unlike the flat handler, a hidden header here also clears the template whenever
                // a height change is reported.
                if(formLevel.ShowHeader)
                nativeLevel.HeaderHeight = (float)formLevel.HeaderHeight;
                else
                    nativeLevel.HeaderTemplate = null;
            }
            else if (propertyName == TreeMapHierarchicalLevel.HeaderPathProperty.PropertyName)
            {
                // The header path is embedded in the template text, so setting it alone is not
                // enough; the template is rebuilt below so the binding uses the new path.
                nativeLevel.HeaderPath = formLevel.HeaderPath; 
                if (formLevel.ShowHeader)
                    nativeLevel.HeaderTemplate = this.GetHeaderTemplate(formLevel.HeaderStyle, formLevel.HeaderPath);
                else
                    nativeLevel.HeaderTemplate = null;
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildGapProperty.PropertyName)
            {
                // Child spacing is narrowed from double to float.
                nativeLevel.ChildGap = (float)formLevel.ChildGap;
            }
            else if (propertyName == TreeMapLevel.ShowLabelsProperty.PropertyName)
            {
                nativeLevel.ShowLabels = formLevel.ShowLabels;
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildPathProperty.PropertyName)
            {
                // The child path string is passed to the native level unchanged.
                nativeLevel.ChildPath = formLevel.ChildPath;
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildPaddingProperty.PropertyName)
            {
                // One form value becomes a uniform Thickness on all four sides, e.g. 2 gives
                // 2,2,2,2.
                nativeLevel.ChildPadding = new Windows.UI.Xaml.Thickness(formLevel.ChildPadding);
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildBorderThicknessProperty.PropertyName)
            {
                // Child border thickness uses the same uniform conversion as the padding.
                nativeLevel.ChildBorderThickness = new Windows.UI.Xaml.Thickness(formLevel.ChildBorderThickness);
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildBackgroundProperty.PropertyName)
            {
                // The child background color becomes a solid brush built from truncated byte
                // channels.
                nativeLevel.ChildBackground = new SolidColorBrush(Color.FromArgb((byte)(formLevel.ChildBackground.A * 255), (byte)(formLevel.ChildBackground.R * 255), (byte)(formLevel.ChildBackground.G * 255), (byte)(formLevel.ChildBackground.B * 255)));
            }
            else if (propertyName == TreeMapHierarchicalLevel.ChildBorderColorProperty.PropertyName)
            {
                // The form child border color is stored in the native ChildBorderBrush as a solid
                // brush.
                nativeLevel.ChildBorderBrush = new SolidColorBrush(Color.FromArgb((byte)(formLevel.ChildBorderColor.A * 255), (byte)(formLevel.ChildBorderColor.R * 255), (byte)(formLevel.ChildBorderColor.G * 255), (byte)(formLevel.ChildBorderColor.B * 255)));
            }
            else if (propertyName == TreeMapHierarchicalLevel.HeaderStyleProperty.PropertyName || propertyName == TreeMapHierarchicalLevel.ShowHeaderProperty.PropertyName)
            {
                // Both a style change and a visibility change end up here because the template
                // depends on both, and on the header path as well.
                if (formLevel.ShowHeader)
                {
                    // The height is copied again here because the HeaderHeight branch does not
                    // copy it while headers are hidden.
                    nativeLevel.HeaderHeight = (float)formLevel.HeaderHeight;
                    nativeLevel.HeaderTemplate = this.GetHeaderTemplate(formLevel.HeaderStyle, formLevel.HeaderPath);
                }
                else
                {
                    // Hiding headers drops the template but keeps the native header height
                    // unchanged.
                    nativeLevel.HeaderTemplate = null;
                }
            }
        }

        /// <summary>
        /// GetHeaderTemplate
        /// </summary>
        /// <param name="settings">settings</param>
        /// <param name="headerPath">headerPath</param>
        /// <returns>DataTemplate</returns>
        private DataTemplate GetHeaderTemplate(Style settings, string headerPath)
        {
            // Same structure as the flat header template, except that the TextBlock text binds to
            // a member of the item's Data found by headerPath.
            StringBuilder xaml = new StringBuilder();
            xaml.Append("<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"><Grid>");
            // The binding becomes Data followed by the path, e.g. a headerPath of Name yields
            // {Binding Data.Name}.
            xaml.Append("<TextBlock Text=\"{Binding Data.");
            // The path is inserted as-is without escaping, so it must be a valid binding path that
            // contains no quote or brace characters.
            xaml.Append(headerPath);
            xaml.Append("}\" Foreground=\"");
            Color labelcolor = Color.FromArgb((byte)(settings.Color.A * 255), (byte)(settings.Color.R * 255), (byte)(settings.Color.G * 255), (byte)(settings.Color.B * 255));
            // The color is written in #AARRGGBB form through Color's string conversion.
            xaml.Append(labelcolor);
            xaml.Append("\" FontSize=\"");
            // Invariant formatting keeps the font size parseable by XAML in every culture.
            xaml.Append(settings.Font.FontSize.ToString(CultureInfo.InvariantCulture));
            xaml.Append("\" HorizontalAlignment=\"Left\" Margin=\"10,0,0,0\"  VerticalAlignment=\"Center\" />");
            xaml.Append("</Grid></DataTemplate>");
            // Parsing errors in the assembled string surface as an exception from XamlReader.Load.
            DataTemplate item = (DataTemplate)XamlReader.Load(xaml.ToString());
            return item;
        }
    }

    /// <summary>
    /// TreeMapLeafItemsMapping
    /// </summary>
    public class TreeMapLeafItemsMapping
    {
        /// <summary>
        /// GetNativeLevel
        /// </summary>
        /// <param name="level">level</param>
        /// <returns><see cref="LeafItemSettings"/></returns>
        public Syncfusion.UI.Xaml.TreeMap.LeafItemSettings GetNativeLevel(LeafItemSettings level)
        {
            // Converts form leaf item settings into a native LeafItemSettings, copying labels,
            // border and gap values named in the list.
            Syncfusion.UI.Xaml.TreeMap.LeafItemSettings nativeitem = new Syncfusion.UI.Xaml.TreeMap.LeafItemSettings();

            // Names come from the form LeafItemSettings type and are applied in list order.
            List<string> changedProperties = ObviTroRenderer.GetPropertiesChanged(typeof(LeafItemSettings), nativeitem);

            foreach (string p in changedProperties)
            {
                this.OnLeafLevelPropertiesChanged(p, level, nativeitem);
            }

            changedProperties.Clear();
            return nativeitem;
        }

        /// <summary>
        /// OnLeafLevelPropertiesChanged
        /// </summary>
        /// <param name="propertyName">propertyName</param>
        /// <param name="formLevel">formLevel</param>
        /// <param name="nativeLevel">nativeLevel</param>
        public void OnLeafLevelPropertiesChanged(string propertyName, LeafItemSettings formLevel, Syncfusion.UI.Xaml.TreeMap.LeafItemSettings nativeLevel)
        {
            // ShowLabels here is the leaf-specific property name, not the TreeMapLevel one used by
            // the level handlers.
            if (propertyName == LeafItemSettings.ShowLabelsProperty.PropertyName)
            {
                nativeLevel.ShowLabels = formLevel.ShowLabels;
            }
            else if (propertyName == LeafItemSettings.LabelPathProperty.PropertyName)
            {
                nativeLevel.LabelPath = formLevel.LabelPath;
            }
            else if (propertyName == LeafItemSettings.BorderColorProperty.PropertyName)
            {
                // The border color becomes a solid brush after the 0–1 to byte channel conversion.
                nativeLevel.BorderBrush = new SolidColorBrush(Color.FromArgb((byte)(formLevel.BorderColor.A * 255), (byte)(formLevel.BorderColor.R * 255), (byte)(formLevel.BorderColor.G * 255), (byte)(formLevel.BorderColor.B * 255)));
            }
            else if (propertyName == LeafItemSettings.GapProperty.PropertyName)
            {
                // The gap is assigned without a cast, so the form and native gap types must
                // already be compatible.
                nativeLevel.Gap = formLevel.Gap;
            }
            else if (propertyName == LeafItemSettings.BorderWidthProperty.PropertyName)
            {
                // The form border width goes straight into the native BorderThickness with no
                // uniform-Thickness wrapping, unlike the level converters.
                nativeLevel.BorderThickness = formLevel.BorderWidth;
            }
        }
    }

    /// <summary>
    /// TreeMapLevelMapping
    /// </summary>
    public class TreeMapLevelMapping
    {
        /// <summary>
        /// OnTreeMapLevelPropertiesChanged
        /// </summary>
        /// <param name="propertyName">propertyName</param>
        /// <param name="formLevel">formLevel</param>
        /// <param name="nativeLevel">nativeLevel</param>
        public static void OnTreeMapLevelPropertiesChanged(string propertyName, TreeMapLevel formLevel, Syncfusion.UI.Xaml.TreeMap.TreeMapLevel nativeLevel)
        {
            // Handles only the two properties shared by all level types, HeaderHeight and
            // ShowLabels, and can be called without an instance.
            if (propertyName == TreeMapLevel.HeaderHeightProperty.PropertyName)
            {
                // As in the flat handler, a hidden header ignores the new height and leaves the
                // native value unchanged.
                if (formLevel.ShowHeader)
                    nativeLevel.HeaderHeight = (float)formLevel.HeaderHeight;
            }
            else if (propertyName == TreeMapLevel.ShowLabelsProperty.PropertyName)
            {
                // The labels flag is copied as-is; any other property name leaves the native level
                // untouched.
                nativeLevel.ShowLabels = formLevel.ShowLabels;
            }
        }
    }
}
