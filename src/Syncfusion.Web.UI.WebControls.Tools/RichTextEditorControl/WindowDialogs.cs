/*
 * Describes two rich text editor popup dialogs, one for inserting a link and one for table fill
 * properties, by overriding members of WindowDialogSettingBase. Each class gives a client object
 * name, an HTML page name, a title, a default size, an icon file and two localized button
 * captions. The only member that reads the host is the page name, which checks the host's
 * right-to-left flag. Both constructors pass the hosting RichTextEditor straight to the base.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls;
using System.Web;
using System.Drawing.Design;
using System.ComponentModel.Design.Serialization;
using System.Web.Script.Serialization;
using System.Web.UI.Design.WebControls;
using System.Security.Permissions;
using System.Security;
using System.Web.UI.Design;
using Syncfusion;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml.XPath;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.WebControls.Shared;
using System.Security.Authentication.ExtendedProtection;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
    public class WindowDialogSetting_Link: WindowDialogSettingBase
    {
        /// <summary>
        /// The host given here becomes HostControl, which the page name getter reads for its
        /// right-to-left check.
        /// </summary>
        public WindowDialogSetting_Link(RichTextEditor rteHost)
            : base(rteHost)
        {
        }
        public override string DialogClientObjectName
        {
            get { return "_sf_RTEDialog_Link"; }
        }

        /// <summary>
        /// Captions are looked up through the localization provider on every call, so the array
        /// holds the Insert caption and then the Cancel caption.
        /// </summary>
        internal override string[] GetLocalizeStringNames()
        {
            return new string[] 
                {                     
                    RichTextEditorDialogsLocalizationProvider.GetStringResource("Common_Insert"),
                    RichTextEditorDialogsLocalizationProvider.GetStringResource("Common_Cancel")
                };
        }

        public override string DialogResourceFileName
        {
            get
            {
                // Both branches return the same page, so right-to-left hosts get the same link
                // dialog file.
                if (!HostControl.IsRTL)
                {
                    return "dialog_insertlink.htm";
                }
                else
                {
                    return "dialog_insertlink.htm";
                }
            }
        }

        /// <summary>
        /// The title is a fixed English literal, unlike the button captions, which are localized.
        /// </summary>
        public override String DialogTitle
        {
            get { return "Insert Link"; }
        }


        /// <summary>
        /// The Size constructor takes width first, so this is 250 wide by 200 high.
        /// </summary>
        public override Size DialogDefaultSize
        {
            get { return new Size(250, 200); }
        }

        public override String WindowIconSrc
        {
            get { return "link.gif"; }
        }
    }

    public class WindowDialogSetting_FillTable : WindowDialogSettingBase
    {
        public WindowDialogSetting_FillTable(RichTextEditor rteHost)
            : base(rteHost)
        {
        }
        public override string DialogClientObjectName
        {
            get { return "_sf_RTEDialog_FillTable"; }
        }

        /// <summary>
        /// This array holds the OK caption and then the Cancel caption, both fetched when called.
        /// </summary>
        internal override string[] GetLocalizeStringNames()
        {
            return new string[] 
                {                     
                    RichTextEditorDialogsLocalizationProvider.GetStringResource("Common_OK"),
                    RichTextEditorDialogsLocalizationProvider.GetStringResource("Common_Cancel")
                };
        }

        public override string DialogResourceFileName
        {
            get
            {
                // As with the link dialog, the same page name is returned whatever the layout
                // direction.
                if (!HostControl.IsRTL)
                {
                    return "dialog_filltable.htm";
                }
                else
                {
                    return "dialog_filltable.htm";
                }
            }
        }

        public override String DialogTitle
        {
            get { return "Fill Table Properties"; }
        }


        /// <summary>
        /// Default size is the same 250 by 200 as the link dialog.
        /// </summary>
        public override Size DialogDefaultSize
        {
            get { return new Size(250, 200); }
        }

        public override String WindowIconSrc
        {
            get { return "filltable.gif"; }
        }
    }
}
