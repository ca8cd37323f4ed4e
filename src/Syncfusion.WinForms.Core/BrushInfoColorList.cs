namespace Syncfusion.WinForms.Core
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Drawing;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    /// <summary>
    /// Represents a list of colors used by a brush.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ColorListConverter))]
    [Editor(typeof(BrushInfoColorsCollectionEditor), typeof(UITypeEditor))]
    public class BrushInfoColorList : ArrayList, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BrushInfoColorList"/> class.
        /// </summary>
        public BrushInfoColorList()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrushInfoColorList"/> class with the specified colors.
        /// </summary>
        /// <param name="colors">An array of colors to populate the list.</param>
        public BrushInfoColorList(Color[] colors)
        {
           
            // A null array makes AddRange throw ArgumentNullException, and an empty array leaves
            // the list empty.
            this.AddRange(colors);
        }

        /// <summary>
        ///  Deserializes a BrushInfoColorList that is contained in the specified System.Runtime.Serialization.SerializationInfo
        ///   and System.Runtime.Serialization.StreamingContext.
        /// </summary>
        /// <param name="info">The information needed to serialize or deserialize an object.</param>
        /// <param name="context">The source of the serialized stream.</param>
        protected BrushInfoColorList(SerializationInfo info, StreamingContext context)
        {          
            // Entries come back in the order GetObjectData wrote them, keyed "0", "1", and so on,
            // which keeps the original color order.
            SerializationInfoEnumerator e = info.GetEnumerator();
            while (e.MoveNext())
            {
                // Each stored entry is unboxed as a Color, so the stream must hold only Color
                // values; any other type throws InvalidCastException during deserialization.
                this.Add((Color)e.Value);
            }
        }

        /// <summary>
        /// Gets or sets the Color value at the specified index in the collection.
        /// </summary>
        /// <param name="index">The zero-based index of the Color value to get or set.</param>
        /// <value>
        /// The Color object at the specified index in the collection.
        /// </value>
        public new Color this[int index]
        {
            get
            {                
                // The cast throws if a non-Color was placed in the list through the base ArrayList
                // members, and the index must lie in 0 to Count - 1.
                return (Color)base[index];
            }
            set
            {                
                base[index] = value;
            }
        }

        /// <summary>
        /// Inserts a collection of colors into the list at the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="c">The collection of colors to insert.</param>
        public override void InsertRange(int index, ICollection c)
        {
            base.InsertRange(index, c);
            // The copied array is never read after this point; only base.InsertRange changes the
            // list.
            object[] col = new object[c.Count];
            c.CopyTo(col, 0);
        }

        /// <summary>
        /// Removes all elements from the collection.
        /// </summary>
        public override void Clear()
        {
            object[] col = new object[this.Count];
            this.CopyTo(col, 0);
            base.Clear();
        }

        /// <summary>
        /// Removes a range of elements from the collection.
        /// </summary>
        /// <param name="index">The zero-based starting index of the range of elements to remove.</param>
        /// <param name="count">The number of elements to remove.</param>
        public override void RemoveRange(int index, int count)
        {
            // Copying before removal throws for an out-of-range index or count before any element
            // is removed.
            object[] col = new object[count];
            this.CopyTo(index, col, 0, count);
            base.RemoveRange(index, count);
        }

        [SecurityPermissionAttribute(SecurityAction.LinkDemand, UnmanagedCode = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The explicit interface method forwards to the protected virtual overload, so derived
            // classes can extend serialization by overriding it.
            this.GetObjectData(info, context);
        }

        /// <summary>
        /// Adds the specified color to the collection.
        /// </summary>
        /// <param name="color">The color to add to the collection.</param>
        internal void Add(Color color)
        {
            // This overload is internal, so outside callers reach ArrayList.Add(object) instead,
            // which accepts any type.
            base.Add(color);
        }

        /// <summary>
        /// Adds a range of colors to the collection.
        /// </summary>
        /// <param name="colors">An array of Color objects to add to the collection.</param>
        internal void AddRange(Color[] colors)
        {
            base.AddRange(colors);
        }

        [SecurityPermissionAttribute(SecurityAction.Demand,SerializationFormatter =true)]
        protected virtual void GetObjectData( SerializationInfo info, StreamingContext context )
        {
            for(int i =0; i < this.Count; i ++)
            {
                // The index string is used as the entry name, so a three-color list writes the
                // names "0", "1" and "2", each unique.
                info.AddValue( i.ToString(),this[i]);
            }
        }

    }

    /// <summary>
    /// Editor used for editing custom color lists in BrushInfoColorList
    /// </summary>
    internal class BrushInfoColorsCollectionEditor : System.ComponentModel.Design.CollectionEditor
    {
        private CollectionForm collectionForm;

        /// <summary>
        /// Edits the specified value and returns the edited list.
        /// </summary>
        /// <param name="context">The descriptor context.</param>
        /// <param name="provider">The service provider.</param>
        /// <param name="value">The list to edit.</param>
        /// <returns>The edited list.</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            value = base.EditValue(context, provider, value);
            return value;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="BrushInfoColorsCollectionEditor"/> class.
        /// </summary>
        public BrushInfoColorsCollectionEditor(Type type) : base(type)
        {
        }

        protected override object SetItems(object editValue, object[] value)
        {
            // A new list is always built rather than editing editValue in place, so the designer
            // sees a changed reference and persists the result.
            BrushInfoColorList brushInfoList = new BrushInfoColorList();
            // Every edited item must be a Color; anything else throws an InvalidCastException
            // here.
            foreach (Color color in value)
            {
                brushInfoList.Add(color);
            }
            return brushInfoList;
        }

        protected override CollectionForm CreateCollectionForm()
        {
            // The form shown is kept, so that CanRemoveInstance counts the colors it lists.
            return collectionForm = base.CreateCollectionForm();
        }

        protected override bool CanRemoveInstance(object value)
        {
            // The design guidelines specifies that ListBox should 
            // have in general 2 items.
            // Return true from this method if you want to allow removing the instance of the selected item.         
            int n = GetItemsInCollectionEditorFormListBox();
            // With two or fewer items the editor blocks removal, so a gradient keeps at least two
            // colors; -1 means no list box was found and the base rule applies.
            if (n > -1 && n <= 2)
                return false;
            else
                return base.CanRemoveInstance(value);
        }

        /// <summary>
        /// Get the items from CollectionEditorFormListBox and returns the count.
        /// </summary>
        /// <returns>Returns the number of items in the list</returns>
        private int GetItemsInCollectionEditorFormListBox()
        {
            // This reads the first ListBox nested two levels deep inside the form being shown;
            // the count depends on that layout.
            CollectionForm cf = this.collectionForm;
            foreach (object ctrl in cf.Controls)
            {
                foreach (object ctr2 in ((System.Windows.Forms.Control)ctrl).Controls)
                {
                    System.Windows.Forms.ListBox lb = ctr2 as System.Windows.Forms.ListBox;
                    if (lb != null)
                    {
                        return lb.Items.Count;
                    }
                }
            }
            return -1;
        }
        
    }

    /// <summary>
    /// Provides a type converter that converts a color list to an instance descriptor.
    /// </summary>
    internal class ColorListConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            BrushInfoColorList cl = value as BrushInfoColorList;
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && cl != null)
            {
                // The Color[] constructor is looked up so the generated designer code becomes new
                // BrushInfoColorList(new Color[] {...}).
                System.Reflection.ConstructorInfo ctor = typeof(BrushInfoColorList).GetConstructor(new Type[] { typeof(Color[]) });
                if (ctor != null)
                {
                    object[] ctorArgs = new object[1];
                    // The colors are copied into a typed array so the code generator can emit an
                    // array initializer; an empty list gives a zero-length array.
                    Color[] cols = new Color[cl.Count];
                    for (int i = 0; i < cl.Count; i++)
                    {
                        cols[i] = cl[i];
                    }
                    ctorArgs[0] = cols;
                    return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ctor, ctorArgs);
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Gets a value indicating whether this converter can convert an object to another type.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="destinationType">A Type that represents the type you want to convert to.</param>
        /// <returns>
        /// true if can convert to destinationType; otherwise, false.
        /// </returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

    }

}
