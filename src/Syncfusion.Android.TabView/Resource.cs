/*
 * Maps the library's resource names to the integer IDs Android uses for its custom view
 * attributes, one drawable and six view IDs. It also provides an attribute array plus index
 * constants for reading those attributes from a styled-attribute set. Each nested class assigns
 * its public static fields in its own static constructor and then calls
 * ResourceIdManager.UpdateIdValues, so a class's values are in place the first time any of its
 * members is read.
 */
namespace Syncfusion.Android.TabView
{
   [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
   public class Resource
   {
		/// <summary>
		/// Runs only when the outer class is first touched; nested classes have their own static
		/// constructors, so each one repeats the update call itself.
		/// </summary>
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public Resource() { }

	  public class Attribute
	  {
         /// <summary>
         /// These are static writable fields rather than constants, so the update call in the
         /// static constructor can overwrite them; read them at use time instead of copying the
         /// numbers.
         /// </summary>
         public static int tabHeaderBackgroundColor;
         public static int tabHeaderPosition;
         public static int tabHeight;
         public static int tabViewBackColor;
         public static int tabViewColor;
         public static int tabViewOverflowMode;
         public static int tabViewPosition;
         public static int tabViewSelectedIndex;
         public static int tabViewStrokeThickness;
         public static int tabWidth;
         static Attribute()
		{
			tabHeaderBackgroundColor = 2130771968;
			tabHeaderPosition = 2130771969;
			tabHeight = 2130771970;
			tabViewBackColor = 2130771971;
			tabViewColor = 2130771972;
			tabViewOverflowMode = 2130771973;
			tabViewPosition = 2130771974;
			tabViewSelectedIndex = 2130771975;
			tabViewStrokeThickness = 2130771976;
			tabWidth = 2130771977;
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		/// <summary>
		/// The private constructor blocks instances, so only the static members are used.
		/// </summary>
		private Attribute()
		{
		}
	  }
	  public class Drawable
	  {
         public static int ripple_effect;
         static Drawable()
		{
			ripple_effect = 2130837504;
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		private Drawable()
		{
		}
	  }
	  public class Id
	  {
         public static int bottom;
         public static int centerbutton;
         public static int dropdown;
         public static int fill;
         public static int scroll;
         public static int top;
         static Id()
		{
			bottom = 2130903040;
			centerbutton = 2130903041;
			dropdown = 2130903042;
			fill = 2130903043;
			scroll = 2130903044;
			top = 2130903045;
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		private Id()
		{
		}
	  }
	  public class Styleable
	  {
         public static int[] SfTabView;
         public static int SfTabView_tabHeaderBackgroundColor;
         public static int SfTabView_tabHeaderPosition;
         public static int SfTabView_tabHeight;
         public static int SfTabView_tabViewBackColor;
         public static int SfTabView_tabViewColor;
         public static int SfTabView_tabViewOverflowMode;
         public static int SfTabView_tabViewPosition;
         public static int SfTabView_tabViewSelectedIndex;
         public static int SfTabView_tabViewStrokeThickness;
         public static int SfTabView_tabWidth;
         static Styleable()
		{
			// Holds the same ten values as the Attribute fields, in the same order, and the index
			// constants below rely on that order; adding or reordering an entry here means
			// renumbering them.
			SfTabView = new int[]{
						2130771968,
						2130771969,
						2130771970,
						2130771971,
						2130771972,
						2130771973,
						2130771974,
						2130771975,
						2130771976,
						2130771977};

			// Each constant is a position in SfTabView; for example, SfTabView_tabHeight = 2
			// selects the third entry, which is the same value as Attribute.tabHeight.
			SfTabView_tabHeaderBackgroundColor = 0;
			SfTabView_tabHeaderPosition = 1;
			SfTabView_tabHeight = 2;
			SfTabView_tabViewBackColor = 3;
			SfTabView_tabViewColor = 4;
			SfTabView_tabViewOverflowMode = 5;
			SfTabView_tabViewPosition = 6;
			SfTabView_tabViewSelectedIndex = 7;
			SfTabView_tabViewStrokeThickness = 8;
			SfTabView_tabWidth = 9;
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		private Styleable()
		{
		}
	  }
   }
}
