using System;

using System.Drawing;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
    /// <summary>
    /// Describes one pop-up dialog of the editor: title, size, icon, content resource, client
    /// script object and localized strings.
    /// </summary>
    public abstract class WindowDialogSettingBase
    {
        #region Properties

        private RichTextEditor m_rteHost = null;
        /// <summary>
        /// The editor passed to the constructor; it may be null, since the constructor does no
        /// check.
        /// </summary>
        public RichTextEditor HostControl
        {
            get { return m_rteHost; }
        }

        /// <summary>
        /// Gets the name that appears in the title bar of the pop-up window.
        /// </summary>
        public abstract string DialogTitle { get;}

        /// <summary>
        /// Gets the client side object name. Many javascript api exist and each dialog class can have only one client object that extends GeneralWindowDialogClient.
        /// </summary>
        /// <remarks>
        /// Client side object extending GeneralWindowDialogClient class that will handle the object on the client side.
        /// If this value is empty, javascript function RTECmdRegisterDialog(objectName) should be called by dialog content.
        /// </remarks>
        public abstract string DialogClientObjectName { get;}

        /// <summary>
        /// Gets the ascx resource name shown inside the pop-up window
        /// </summary>
        public abstract string DialogResourceFileName { get;}

        /// <summary>
        /// Gets how large the pop-up window will be. Could be changed by end users.
        /// </summary>
        public abstract System.Drawing.Size DialogDefaultSize { get;}

        /// <summary>
        /// Gets a value indicating whether loading and parsing HTML is required for each dialog.
        /// </summary>
        public virtual bool NeedToParseControl
        {
            // Defaults to true; a dialog that needs no loading or parsing of HTML overrides this
            // to return false.
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether window icon should be shown.
        /// </summary>
        public virtual bool ShowWindowIcon
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the window icon path. In this path, window parsing command always concats RichTextEditor.Design.DialogsPath + '/' + IconPath
        /// </summary>
        /// <remarks>
        /// By overriding this property, new window icon could be shown instead of default icon.
        /// </remarks>
        public virtual string WindowIconSrc
        {
            // An empty string means no custom icon is supplied and the default icon is used.
            get { return ""; }
        }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rteHost">RichTextEditor</param>
        public WindowDialogSettingBase(RichTextEditor rteHost)
        {
            m_rteHost = rteHost;
        }

        #endregion Constructor

        #region Method - DialogResourceFileName

        /// <summary>
        /// Gets files that should be localized to support multi-languages.
        /// </summary>
        /// <remarks>
        /// The names of the resources should be the same as they were set in RichTextEditor.Configuration.assembly.
        /// </remarks>
        internal virtual string[] GetLocalizeStringNames()
        {
            // Null means the dialog has no strings to localize, so callers must check for null
            // before iterating.
            return null;
        }

        /// <summary>
        /// Setup child controls data loaded from DialogResourceFileName before showing the dialog
        /// </summary>
        /// <param name="ctrlWindowContentControl">Control containing child controls loaded from DialogResourceFileName</param>
        public virtual void SetupChildControlsData(Control ctrlWindowContentControl)
        {
        }

        /// <summary>
        /// Get child control by type
        /// </summary>
        /// <param name="ctrlWindowContentControl"></param>
        /// <param name="tType"></param>
        /// <returns></returns>
        public Control FindControlByType(Control ctrlWindowContentControl, Type tType)
        {
            Control ctrlFindedControl = null;

            // Scans only the direct children; controls nested deeper are not searched.
            for (int i = 0; i < ctrlWindowContentControl.Controls.Count; i++)
            {
                Control child = ctrlWindowContentControl.Controls[i];
                // Exact type match only: a subclass of tType is not found, and a null tType
                // matches nothing.
                if (tType == child.GetType())
                {
                    ctrlFindedControl = child;
                    // Stops at the first match, so when several children share the type the
                    // earliest in the collection wins; null is returned when none match.
                    break;
                }
            }

            return ctrlFindedControl;
        }

        #endregion Method - DialogResourceFileName
    }
}
