using System;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Collections;
using System.Runtime.Serialization;
using sss=Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
  /// <example>
  ///   <code title="Create Main Panel.">
  /// //First you need to create instances of MenuItem.
  /// MenuItem myMenuItem1 = new MenuItem();
  /// MenuItem myMenuItem2 = new MenuItem();
  /// MenuItem myMenuItem3 = new MenuItem();
  /// MenuItem myMenuItem4 = new MenuItem();
  /// //Set corresponding properties of the menu items.
  /// myMenuItem1.DisplayText = "&Basic";             
  /// myMenuItem2.DisplayText = "&Intermediate";            
  /// myMenuItem3.DisplayText = "&Advanced";            
  /// myMenuItem4.DisplayText = "C&ustom";
  /// //Now you need to create an instance of Panel class container for MenuItems.
  /// Panel MainPanel = new Panel();
  /// //Then you need to add menu items to the MainPanel.
  /// MainPanel.Items.Add(myMenuItem1);
  /// MainPanel.Items.Add(myMenuItem2);
  /// MainPanel.Items.Add(myMenuItem3);
  /// MainPanel.Items.Add(myMenuItem4);
  ///   </code>
  /// </example>
  [ItemType (EMenuItemType.Panel)]
  [Serializable()]
  public class Panel : PanelBase, IStandardPanelSetup, IStandardPanelRenderingData
  {
    internal Panel (sss.IItemHost iHost) : base (iHost) {}

    protected Panel (SerializationInfo info, StreamingContext context) : base (info, context) {}
  }

  /// <example>
  ///   <code title="Add Menu Item.">
  /// // First you need to create instance of MenuItem.
  /// MenuItem myMenuItem1 = new MenuItem();
  /// //You must set DisplayText property, used as menu item title.
  /// myMenuItem1.DisplayText = "&Basic";             
  /// //Then you need to add MenuItem to collection of menu items of parental menu item or menu panel.
  /// MainPanel.Items.Add(myMenuItem1);
  ///   </code>
  /// </example>
  [ItemType (EMenuItemType.PanelItem)]
  [Serializable()]
  public class MenuItem : PanelItemBase, IStandardPanelItemSetup, IMenuItemSetup, IStandardPanelItemRenderingData, IMenuItemRenderingData
  {
    //serializable fields
    string m_sImagePath = null;
    string m_sImageHoverPath = null;
    /// <summary>
    /// Slot 0 holds the default-state look ID and slot 1 the disabled one; the array is created
    /// lazily by SureGetOwnLookIDs, so it stays null until a look ID is first set.
    /// </summary>
    string[] m_asLookID = null; //default and disabled
    //non-serializable fields
    [NonSerialized] Hashtable m_htCustomLook;

    public MenuItem() : this (null)
    {
    }

    internal MenuItem (sss.IItemHost iHost) : base (iHost) {}

    protected MenuItem (SerializationInfo info, StreamingContext context) : base (info, context) 
    {
      // Restores the MenuItem-specific fields after the base state; this pairs with
      // SerializeFieldsForType in GetObjectData, and the non-serialized look cache starts empty
      // again.
      Common.SerializeHelper.DeserializeFieldsForType (this, typeof(MenuItem), info, context);
    }
    public override void GetObjectData (SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData (info, context);
      // The base data is written first and then the fields declared on MenuItem, matching the
      // order used by the deserializing constructor.
      Common.SerializeHelper.SerializeFieldsForType (this, typeof(MenuItem), info, context);
    }

    #region Image
    /// <summary>
    ///   <para>Determines whether item has image defined. Is true if either ImagePath or ImageHoverPath defined.</para>
    /// </summary>
    [DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
    [Browsable (false)]
    public virtual bool HasImage
    {
      get { return GetHasImage (); }
    }

    /// <summary>
    ///   <para>Set image path.</para>
    /// </summary>
    public void SetImagePath (string sValue)
    {
      m_sImagePath = sValue;
    }
    /// <summary>
    ///   <para>Get image path.</para>
    /// </summary>
    public string GetImagePath ()
    {
      return m_sImagePath;
    }

    /// <summary>
    ///   <para>Returns full image URL (default state).</para>
    /// </summary>
    [Browsable (false)]
    [DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]

    public string ImageFullPath
    {
      get { return GetImageFullPath (EMenuItemState.Default); }
    }

    /// <summary>
    ///   <para>Set image path (hover state).</para>
    /// </summary>
    public void SetImageHoverPath (string sValue)
    {
      m_sImageHoverPath = sValue;
    }
    /// <summary>
    ///   <para>Get image path (hover state).</para>
    /// </summary>
    public string GetImageHoverPath ()
    {
      return m_sImageHoverPath;
    }

    /// <summary>
    ///   <para>Returns full image URL (hover state).</para>
    /// </summary>
    [Browsable (false)]
    [DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
    public string ImageHoverFullPath
    {
      get { return GetImageFullPath (EMenuItemState.Hover); }
    }
    #endregion ~Image

    #region Look
    /// <summary>
    ///   <para>Set item look ID.</para>
    /// </summary>
    public void SetLook (string sValue)
    {
      // Look IDs are stored by state; the Min value of the state enum is used as the default-state
      // slot.
      SetLookIDByType (Common.EDefaultLookItemState.Min, sValue);
    }
    /// <summary>
    ///   <para>Get item look ID.</para>
    /// </summary>
    public string GetLook ()
    {
      return GetLookIDByType (Common.EDefaultLookItemState.Min);
    }

    /// <summary>
    ///   <para>Get combined item look object looked up by ID.</para>  
    /// </summary>
    [Description ("Combined runtime look to use for an Item.")]
    [DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
    [Browsable (false)]
    public ItemLook CombinedLook
    {
      get { return GetCombinedItemLook (Common.EDefaultLookItemState.Min); }
    }

    /// <summary>
    ///   <para>Set item disabled state look ID.</para>
    /// </summary>
    public void SetLookDisabled (string sValue)
    {
      SetLookIDByType (Common.EDefaultLookItemState.Disabled, sValue);
    }
    /// <summary>
    ///   <para>Get item disabled state look ID.</para>
    /// </summary>
    public string GetLookDisabled ()
    {
      return GetLookIDByType (Common.EDefaultLookItemState.Disabled);
    }

    /// <summary>
    ///   <para>Get combined item disabled look object looked up by ID.</para>  
    /// </summary>
    [Description ("Combined runtime look to use for an Item in Disabled state.")]
    [DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
    [Browsable (false)]
    public ItemLook CombinedLookDisabled
    {
      get { return GetCombinedItemLook (Common.EDefaultLookItemState.Disabled); }
    }
    #endregion ~Look

    [DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
    [Browsable (false)]
    public MenuItem ParentItem
    {
      // Returns null when the parent is not a MenuItem, for example when the item sits directly in
      // a panel.
      get {PanelItemBase b = base.ParentItem; return b as MenuItem;}
    }

    #region Look Helpers
    private string[] GetOwnLookIDs ()
    {
      return m_asLookID;
    }
    private string[] SureGetOwnLookIDs ()
    {
      if (m_asLookID == null)
      {
        m_asLookID = new string[2];
      }

      return m_asLookID;
    }

    private void SetLookIDByType (Common.EDefaultLookItemState eLookType, string sLookID)
    {
      string[] asLookID = SureGetOwnLookIDs ();
      // The enum value is used directly as the array index, so it must be 0 or 1 to fit the
      // two-slot array.
      asLookID[(int) eLookType] = sLookID;
    }
    private string GetLookIDByType (Common.EDefaultLookItemState eLookType)
    {
      // The stored ID is resolved against the looks collection before it is returned, so an ID
      // that names no existing look reads back as an empty string rather than the value that was
      // set.
      ItemLook il = GetLookByType (eLookType);

      if (il != null)
        return il.ID;

      return string.Empty;
    }

    private ItemLook GetLookByType (Common.EDefaultLookItemState eLookType)
    {
      ItemLook il = null;
      string[] asLookID = GetOwnLookIDs ();

      if (asLookID != null)
      {
        string sLookInfo = asLookID[(int) eLookType];
        // An empty or missing ID means no own look; in that case no lookup is made and null is
        // returned.
        if (!Utilities.IsStringEmpty (sLookInfo))
          il = GetLookByID (sLookInfo);
      }

      return il;
    }

    //cached, performance improvements - do not operate via collections each time
    protected ItemLook GetCombinedItemLook (Common.EDefaultLookItemState eLookType)
    {
      ItemLook ilCombined = null;

      if (m_htCustomLook == null)
      {
        m_htCustomLook = new Hashtable ();
      }

      // The cache is keyed by the state's integer value. Once a combined look is cached it is
      // reused as is, so later changes to Look, LookDisabled or the shared looks collection are
      // not picked up by this instance until the non-serialized cache is lost.
      ilCombined = (ItemLook) m_htCustomLook[(int) eLookType];

      if (ilCombined == null)
      {
        sss.IItemLookCollection iItemLooks = GetItemLooks ();

        // Only state value 0 selects DefaultItemLook; any other state falls back to
        // DefaultItemLookDisabled. The looks collection must be available here, since no null
        // check guards this call.
        sss.IItemLook iilDefault = (eLookType == 0) ? iItemLooks.DefaultItemLook : iItemLooks.DefaultItemLookDisabled;

        //clone - prevent changing original
        ilCombined = (ItemLook) iilDefault.Clone ();

        ItemLook il = GetLookByType (eLookType);

        if (il != null)
        {
          // The item's own look is merged over the cloned default, so settings from the item look
          // take precedence and anything it leaves unset keeps the default.
          ilCombined.MergeIn (il);
        }

        //cache
        m_htCustomLook[(int) eLookType] = ilCombined;
      }

      return ilCombined;
    }

    protected ItemLook GetLookByID (string sLookID)
    {
      ItemLook il = null;

      sss.IItemLookCollection iItemLooks = GetItemLooks ();

      if (iItemLooks != null)
      {
        il = iItemLooks.Find (sLookID) as ItemLook;
      }

      return il;
    }

    protected sss.IItemLookCollection GetItemLooks ()
    {
      // The looks collection comes from the host's service lookup and is null when the host does
      // not provide it.
      sss.IItemLookCollection iItemLooks = Host.GetService (typeof (sss.IItemLookCollection)) as sss.IItemLookCollection;
      return iItemLooks;
    }
    #endregion ~Look Helpers

    protected internal override void CopyShallow (MenuNode mnSrc)
    {
      base.CopyShallow (mnSrc);

      // Only the image paths are copied here; look IDs and the cached combined looks are not
      // carried over from the source item.
      MenuItem piSrc = mnSrc as MenuItem;

      if (piSrc != null)
      {
        m_sImagePath = piSrc.m_sImagePath;
        m_sImageHoverPath = piSrc.m_sImageHoverPath;
      }
    }

    private bool GetHasImage ()
    {
      // An item counts as having an image when either path is set, so a hover-only image still
      // yields true.
      bool bHasImage = !Utilities.IsStringEmpty (m_sImagePath) || !Utilities.IsStringEmpty (m_sImageHoverPath);
      return bHasImage;
    }

    private string GetImageFullPath (EMenuItemState emisItemState)
    {
      string sFullPath = string.Empty;

      // The result is an empty string when the path for the requested state is empty, even if the
      // other state has an image.
      if (GetHasImage ())
      {

        string sImageRelPath = string.Empty;
        sImageRelPath = (emisItemState == EMenuItemState.Hover) ? ImageHoverPath : ImagePath;

        if (!Utilities.IsStringEmpty (sImageRelPath))
        {
          // The parent node must implement IPanelRenderingData, because its image root is combined
          // with the relative path to build the URL.
          IPanelRenderingData iprdBase = ParentNode as IPanelRenderingData;
          string sImagePathRoot = iprdBase.GetImagePathRoot ();
          sFullPath = Utilities.MakeImageURL (sImagePathRoot, sImageRelPath);
        }
      }

      return sFullPath;
    }

    #region Image&Look Properties

    [Description ("Image path for item (default state). Full image URL is built using parent panel ImagePathRoot property.")]
    [sss.Designers.CategoryEx (sss.Designers.CategoryExAttribute.ECategory.Appearance)]
    [Bindable (true)]
    [Browsable (true)]
    [Editor (typeof(MenuImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public string ImagePath
    {
      get { return GetImagePath (); }
      set { SetImagePath (value); }
    }

    [Description ("Image path for item (hover state). Full image URL is built using parent panel ImagePathRoot property.")]
    [sss.Designers.CategoryEx (sss.Designers.CategoryExAttribute.ECategory.Appearance)]
    [Bindable (true)]
    [Browsable (true)]
    [Editor (typeof(MenuImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public string ImageHoverPath
    {
      get { return GetImageHoverPath (); }
      set { SetImageHoverPath (value); }
    }

    /// <summary>
    ///   <para>Specify Id of the Look of the menu item Id is the collection of menu items.</para>
    /// </summary>
    [Description ("The look to use for an Item.")]
    [DefaultValue ("")]
    [TypeConverter ( typeof (Designers.ItemLookAsStringTypeConverter) )]
    [Bindable (true)]
    [Browsable (true)]
    public string Look
    {
      get { return GetLook (); }
      set {SetLook (value); }
    }

    /// <summary>
    ///   <para>Specify Id of the Look of the menu item when the item is disabled.</para>
    /// </summary>
    [Description ("The look to use for an Item When it is disabed .")]
    [DefaultValue ("")]
    [TypeConverter ( typeof (Designers.ItemLookAsStringTypeConverter) )]
    [Bindable (true)]
    [Browsable (true)]
    public string LookDisabled
    {
      get { return GetLookDisabled (); }
      set {SetLookDisabled (value); }
    }
    #endregion ~Image&Look Properties
  }

  /// <summary>
  ///   <para>Defines a template for the menu items. The elements of a menu are composed of MenuItems.</para>
  /// </summary>
  [ToolboxItem (false)]
  [ParseChildren (true)]
  [PersistChildren (false)]
  public class TemplateControl : sss.TemplateControlBase
  {
    [Browsable (false)]
    [TemplateContainer (typeof (MenuItemTemplateContainer))]
    [PersistenceMode (PersistenceMode.InnerProperty)]
    public override ITemplate Template
    {
      get
      {
        return base.Template;
      }
      set
      {
        base.Template = value;
      }
    }
  }

  internal class Utils
  {
    public static string GetBuiltinImage (EBuiltinImage ebiImage)
    {
      switch (ebiImage)
      {
        case EBuiltinImage.Arrow:
          return "arr.gif";
        case EBuiltinImage.ArrowRTL:
          return "arr_rtl.gif";
        case EBuiltinImage.Check:
          return "check.gif";
        case EBuiltinImage.ScrollUp:
          return "scroll_up.gif";
        case EBuiltinImage.ScrollDown:
          return "scroll_down.gif";
      }

      // Any value not listed here yields null, so GetBuiltinImagePath would end in an empty file
      // name.
      return null;
    }

    public static string GetBuiltinImagePath (EBuiltinImage ebiImage)
    {
      System.Reflection.Assembly ass = typeof (EBuiltinImage).Assembly;
      // Built-in image paths are prefixed with the assembly version, giving a path of the form
      // "<version>/images/arr.gif".
      string sPath = ass.GetName ().Version.ToString ();
      sPath += '/';
      sPath += "images";
      sPath += '/';
      sPath += GetBuiltinImage (ebiImage);
      return sPath;
    }

    public static string[] GetBuiltinImagesPathArray ()
    {

      // This count must match the number of built-in images listed in GetBuiltinImage; the loop
      // below casts 0 through 4 to EBuiltinImage, so the enum values must run contiguously from
      // zero.
      int nBImportant = 5;

      string[] asImages = new string [nBImportant];

      for (int i=0; i<nBImportant; i++)
      {
        asImages [i] = GetBuiltinImagePath ((EBuiltinImage) i);
      }
      return asImages;
    }
  }
}
