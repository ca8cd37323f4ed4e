using System;



using System.ComponentModel;

using System.ComponentModel.Design;



#pragma warning disable 1591



namespace Syncfusion.Windows.Forms

{
    /// <summary>

    /// This class is an internal class and not intended to use directly from the applications.

    /// </summary>

    internal class AttachedToControlTypeConverter : ReferenceConverter

    {

        /// <summary>

        /// This class is an internal class and not intended to use directly from the applications.

        /// </summary>

        public AttachedToControlTypeConverter(Type type):base(type)

        {

            

        }



        /// <summary>

        /// This class is an internal class and not intended to use directly from the applications.

        /// </summary>

        protected override bool IsValueAllowed(ITypeDescriptorContext context, object value)

        {

            // The base check runs first, and the host lookup happens only for values it already
            // accepts.
            bool flag = base.IsValueAllowed(context, value);

            if (flag)

            {

                IDesignerHost designerHost = context.GetService(typeof(IDesignerHost)) as IDesignerHost;

                // The root component being designed is dropped from the choices. Without an
                // IDesignerHost service every value is rejected, leaving the list empty.
                flag = designerHost != null && value != designerHost.RootComponent;

            }

            return flag;

        }

    }

}
