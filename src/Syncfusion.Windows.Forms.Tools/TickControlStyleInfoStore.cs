using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Styles;
using Syncfusion.Drawing;
using System.Runtime.Serialization;
namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Style store for check and radio option controls. Its only extra state is the shared static
	/// property table. The serialization constructor must stay so the [Serializable] store can be
	/// rebuilt.
	/// </summary>
	[Serializable]
	public class TickControlStyleInfoStore : VisualStyleInfoStore
	{
		/// <summary>
		/// One table is shared by every instance of this class. It is filled lazily by
		/// GetStaticData while the static property fields below are initialized.
		/// </summary>
		private static StaticData sd;
        /// <summary>
        /// Initializes a new instance of the <see cref="TickControlStyleInfoStore"/> class.
        /// </summary>
		public TickControlStyleInfoStore()	
		{
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="TickControlStyleInfoStore"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
		protected TickControlStyleInfoStore( SerializationInfo info, StreamingContext context ):base(info, context)    
		{
		}


        /// <summary>
        /// Gets the static data store.
        /// </summary>
        /// <value>The static data store.</value>

		protected override StaticData StaticDataStore
		{
            // This may return null if it is read before the static field initializers have run.
            // Touching any of the Property fields first forces the type initializer, which fills
            // sd.
            get
            {
                // Return the field rather than calling GetStaticData, so that reading this
                // property never creates the table.
                return sd;
            }
		}

        /// <summary>
        /// Gets the static data.
        /// </summary>
        /// <returns>Static data.</returns>

		private static StaticData GetStaticData()
		{
 			
			// Static field initializers run in textual order, and sd has no initializer. The first
			// CreateStyleInfoProperty call therefore creates the table, and every later property
			// is registered into that same table. If sd were given an initializer placed after the
			// property fields, it would overwrite the table that already holds the registered
			// properties.
			if(sd == null)
			{
                // The table ties this store to TickControlVisualStyle as its style type. The final
                // false argument is passed through unchanged.
                sd = new StaticData(typeof(TickControlStyleInfoStore), typeof(TickControlVisualStyle), false);
			}
			// This check is not locked. It relies on running inside the type initializer, which
			// the runtime executes once per type.
			return sd;
		}


        /// <summary>
        /// Gets the border thickness property.
        /// </summary>
        /// <returns>BorderThickness property</returns>
		public static readonly StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");

        /// <summary>
        /// Gets the Font property.
        /// </summary>
        /// <returns>Font property</returns>
		public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Font), "Font");

        /// <summary>
        /// Gets the fore color property.
        /// </summary>
        /// <returns>ForeColor property</returns>
		public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

        /// <summary>
        /// Gets the pressed fore color property.
        /// </summary>
        /// <returns>PressedForeColor property</returns>
        public static readonly StyleInfoProperty PressedForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedForeColor");

        /// <summary>
        /// Gets the hover fore color property.
        /// </summary>
        /// <returns>HoverForeColor property</returns>
        public static readonly StyleInfoProperty HoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverForeColor");

        /// <summary>
        /// Gets the disabled fore color property.
        /// </summary>
        /// <returns>DisabledForeColor property</returns>
        public static readonly StyleInfoProperty DisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledForeColor");

        /// <summary>
        /// Gets the back color property.
        /// </summary>
        /// <returns>BackColor property</returns>
		public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

        /// <summary>
        /// Gets the hover back color property.
        /// </summary>
        /// <returns>HoverBackColor property</returns>
        public static readonly StyleInfoProperty HoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBackColor");

        /// <summary>
        /// Gets the disabled back color property.
        /// </summary>
        /// <returns>DisabledBackColor property</returns>
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");

        /// <summary>
        /// Gets the border color property.
        /// </summary>
        /// <returns>BorderColor property</returns>
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");

        /// <summary>
        /// Gets the hover border color property.
        /// </summary>
        /// <returns>HoverBorderColor property</returns>
        public static readonly StyleInfoProperty HoverBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBorderColor");

        /// <summary>
        /// Gets the disabled border color property.
        /// </summary>
        /// <returns>DisabledBorderColor property</returns>
        public static readonly StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");
        
        /// <summary>
        /// Gets the CheckBox tick  thickness property.
        /// </summary>
        /// <returns>CheckBoxTickThickness property</returns>
        public static readonly StyleInfoProperty CheckBoxTickThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "CheckBoxTickThickness");

        /// <summary>
        /// Gets the tick color property.
        /// </summary>
        /// <returns>TickColor property</returns>
        public static readonly StyleInfoProperty TickColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TickColor");

        /// <summary>
        /// Gets the hover tick color property.
        /// </summary>
        /// <returns>HoverTickColor property</returns>
        public static readonly StyleInfoProperty HoverTickColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverTickColor");

        /// <summary>
        /// Gets the pressed tick color property.
        /// </summary>
        /// <returns>PressedTickColor property</returns>
        public static readonly StyleInfoProperty PressedTickColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedTickColor");

        /// <summary>
        /// Gets the disabled tick color property.
        /// </summary>
        /// <returns>DisabledTickColor property</returns>
        public static readonly StyleInfoProperty DisabledTickColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledTickColor");

        /// <summary>
        /// Gets the intermediate tick color property.
        /// </summary>
        /// <returns>IntermediateTickColor property</returns>
        public static readonly StyleInfoProperty IntermediateTickColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "IntermediateTickColor");

        /// <summary>
        /// Gets the hover intermediate tick color property.
        /// </summary>
        /// <returns>HoverIntermediateTickColor property</returns>
        public static readonly StyleInfoProperty HoverIntermediateTickColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverIntermediateTickColor");

        /// <summary>
        /// Gets the disabled intermediate tick color property.
        /// </summary>
        /// <returns>DisabledIntermediateTickColor property</returns>
        public static readonly StyleInfoProperty DisabledIntermediateTickColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledIntermediateTickColor");

        /// <summary>
        /// Gets the tick box back color property.
        /// </summary>
        /// <returns>TickBoxBackColor property</returns>
        public static readonly StyleInfoProperty TickBoxBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TickBoxBackColor");

        /// <summary>
        /// Gets the hover tick box back color property.
        /// </summary>
        /// <returns>HoverTickBoxBackColor property</returns>
        public static readonly StyleInfoProperty HoverTickBoxBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverTickBoxBackColor");

        /// <summary>
        /// Gets the pressed tick box back color property.
        /// </summary>
        /// <returns>PressedTickBoxBackColor property</returns>
        public static readonly StyleInfoProperty PressedTickBoxBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedTickBoxBackColor");
        
        /// <summary>
        /// Gets the selection tick box back color property.
        /// </summary>
        /// <returns>SelectionTickBoxBackColor property</returns>
        public static readonly StyleInfoProperty SelectionTickBoxBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectionTickBoxBackColor");

        /// <summary>
        /// Gets the disabled tick box back color property.
        /// </summary>
        /// <returns>DisabledTickBoxBackColor property</returns>
        public static readonly StyleInfoProperty DisabledTickBoxBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledTickBoxBackColor");

        /// <summary>
        /// Gets the tick box border color property.
        /// </summary>
        /// <returns>TickBoxBorderColor property</returns>
        public static readonly StyleInfoProperty TickBoxBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TickBoxBorderColor");

        /// <summary>
        /// Gets the hover tick box border color property.
        /// </summary>
        /// <returns>HoverTickBoxBorderColor property</returns>
        public static readonly StyleInfoProperty HoverTickBoxBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverTickBoxBorderColor");

        /// <summary>
        /// Gets the pressed tick box border color property.
        /// </summary>
        /// <returns>PressedTickBoxBorderColor property</returns>
        public static readonly StyleInfoProperty PressedTickBoxBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedTickBoxBorderColor");

        /// <summary>
        /// Gets the selection tick box border color property.
        /// </summary>
        /// <returns>SelectionTickBoxBorderColor property</returns>
        public static readonly StyleInfoProperty SelectionTickBoxBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectionTickBoxBorderColor");

        /// <summary>
        /// Gets the disabled tick box border color property.
        /// </summary>
        /// <returns>DisabledTickBoxBorderColor property</returns>
        public static readonly StyleInfoProperty DisabledTickBoxBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledTickBoxBorderColor");
    }
}
