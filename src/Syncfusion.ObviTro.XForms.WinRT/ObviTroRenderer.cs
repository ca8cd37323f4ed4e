using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Syncfusion.UI.Xaml.TreeMap;
using Xamarin.Forms;
using Xamarin.Forms.Platform.WinRT;
using WinRT = Windows.UI.Xaml;

namespace Syncfusion.ObviTro.XForms.WinRT
{
	/// <summary>
	/// Represents the class to render ObviTro
	/// </summary>
	public class ObviTroRenderer : ViewRenderer<ObviTro, Syncfusion.UI.Xaml.TreeMap.ObviTro>
	{
		/// <summary>
		/// Represents the instance for ObviTro
		/// </summary>
		private ObviTro tree;

		/// <summary>
		/// Represents the instance for native view
		/// </summary>
		private Syncfusion.UI.Xaml.TreeMap.ObviTro nativetree;

		/// <summary>
		/// Represents the instance for TreeMapMapping
		/// </summary>
		private TreeMapMapping treeMapping;

		/// <summary>
		/// Initializes a new instance of the <see cref="ObviTroRenderer" /> class.
		/// </summary>
		public ObviTroRenderer()
		{
		}

		/// <summary>
		/// Called when [element changed].
		/// </summary>
		/// <param name="e">The e.</param>
		protected override void OnElementChanged(ElementChangedEventArgs<ObviTro> e)
		{
			base.OnElementChanged(e);
			if (e.NewElement != null)
			{
				this.tree = e.NewElement;
				// The static ParentView supplies the Platform that ConvertToNative copies onto
				// template views, so the last tree map created wins.
				ParentView = this.tree;
				this.nativetree = new Syncfusion.UI.Xaml.TreeMap.ObviTro();
				this.treeMapping = new TreeMapMapping(this.tree, this.nativetree);
				this.tree.SizeChanged += this.tree_SizeChanged;
				this.tree.RefreshTreeMap += Tree_RefreshTreeMap;
				// Every runtime property name of ObviTro is replayed so the new native control
				// starts with the full Forms state; names with no branch are skipped.
				List<string> lists = ObviTroRenderer.GetPropertiesChanged(typeof(ObviTro), this.tree);
				foreach (string property in lists)
				{
					this.treeMapping.OnTreeMapPropertiesChanged(property, this.tree, this.nativetree);
				}

                // The native control is only set after all properties have been applied.
                SetNativeControl(nativetree);
				lists.Clear();
			}
		}

		/// <summary>
		/// Invoked when the tree map asks for a refresh.
		/// </summary>
		/// <param name="sender">The value for sender.</param>
		private void Tree_RefreshTreeMap(object sender)
		{
			// Re-applies every mapped property and then forces a layout pass.
			List<string> lists = ObviTroRenderer.GetPropertiesChanged(typeof(ObviTro), this.tree);
			foreach (string property in lists)
			{
				this.treeMapping.OnTreeMapPropertiesChanged(property, this.tree, this.nativetree);
			}

			this.nativetree.UpdateLayout();
		}

		/// <summary>
		/// Called when [size changed].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tree_SizeChanged(object sender, System.EventArgs e)
		{
			// Copies the Forms size onto the native control so it fills the space the Forms layout
			// gave it.
			this.nativetree.Height = (sender as ObviTro).Height;
			this.nativetree.Width = (sender as ObviTro).Width;
		}

		/// <summary>
		/// Invoked for property changed trigger.
		/// </summary>
		/// <param name="sender">The value for sender.</param>
		/// <param name="e">The value for PropertyChangedEventArgs.</param>
		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			if (sender is ObviTro)
			{
				this.treeMapping.OnTreeMapPropertiesChanged(e.PropertyName, this.tree, this.nativetree);
			}
		}

		/// <summary>
		/// Gets the properties changed.
		/// </summary>
		/// <param name="type">The <see cref="Type"/> instance.</param>
		/// <param name="obj">The object instance.</param>
		/// <returns>return the list of strings</returns>
		public static List<string> GetPropertiesChanged(System.Type type, object obj)
		{
			IEnumerable<System.Reflection.PropertyInfo> properties = type.GetRuntimeProperties();
			List<string> list = new List<string>();
			foreach (PropertyInfo property in properties)
			{
				list.Add(property.Name);
			}

			return list;
		}

		/// <summary>
		/// Internal method
		/// </summary>
		/// <param name="source">The Xamarin.Forms.View value</param>
		/// <returns>Returns visual element renderer</returns>
		internal static IVisualElementRenderer ConvertToNative(Xamarin.Forms.View source)
		{
			IVisualElementRenderer renderer = source.GetOrCreateRenderer();
			IEnumerable<PropertyInfo> properties = typeof(VisualElement).GetRuntimeProperties();
			foreach (PropertyInfo property in properties)
			{
				if (property.Name == "IsPlatformEnabled")
				{
					// Sets a property by name through reflection; this marks the template view as
					// enabled for the platform so it can render.
					property.SetValue(source, true);
				}
			}

			properties = typeof(Element).GetRuntimeProperties();
			foreach (PropertyInfo property in properties)
			{
				if (property.Name == "Platform")
				{
					// Template views have no parent page, so they borrow the Platform from the
					// renderer's ParentView.
					var value = property.GetValue(ParentView);
					property.SetValue(source, value);
				}
			}

			return renderer;
		}

		/// <summary>
		/// A public static method to Set the Native object.
		/// </summary>
		/// <param name="type">The value for type</param>
		/// <param name="obj">The value for object</param>
		/// <param name="nativeObject">The value for nativeObject</param>
		public static void SetNativeObject(System.Type type, object obj, object nativeObject)
		{
			// A null target is ignored, and a type with no declared NativeObject property is left
			// unchanged.
			if (obj == null)
			{
				return;
			}

			var propertyInfo = type.GetTypeInfo().GetDeclaredProperty("NativeObject");
			if (propertyInfo != null)
			{
				propertyInfo.SetValue(obj, nativeObject);
			}
		}

		/// <summary>
		/// Gets or sets the parent instance.
		/// </summary>
		/// <value>
		/// The parent instance.
		/// </value>
		private static Element ParentView { get; set; }
	}
}
