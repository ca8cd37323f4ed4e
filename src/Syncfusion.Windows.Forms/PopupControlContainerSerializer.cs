using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.CodeDom;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Design-time CodeDOM serializer that emits code through the serializer of
    /// PopupControlContainer's base type, then strips any constructor arguments from the generated
    /// creation statement.
    /// </summary>
    public class PopupControlContainerSerializer:CodeDomSerializer
    {
        public override object Serialize(IDesignerSerializationManager manager, object value)
        {
            // If no base-type serializer is found, nothing is generated and null is returned.
            CodeDomSerializer baseClassSerializer = manager.GetSerializer(typeof(PopupControlContainer).BaseType, typeof(CodeDomSerializer)) as CodeDomSerializer;
            object codeObject = null;
            if (baseClassSerializer != null)
            {
                codeObject = baseClassSerializer.Serialize(manager, value);

                //remove any paramters used in the constructor invocation for the Popupcontainer.
                CodeStatementCollection statementCollection = codeObject as CodeStatementCollection;

                if (statementCollection != null && statementCollection.Count > 0)
                {
                    //check the first statement to see if it is an assignment statement for the root Component.
                    CodeAssignStatement stmt = statementCollection[0] as CodeAssignStatement;

                    //if so, get the right hand side and see if it is a constructor invocation for the control.
                    if (stmt != null)
                    {
                        // Only the first statement is checked, and only when it is an assignment
                        // whose right side is an object creation; any other shape passes through
                        // unchanged.
                        CodeObjectCreateExpression createStmt = stmt.Right as CodeObjectCreateExpression;

                        //if it is a constructor invocation for the control, clear out any parameters.
                        if (createStmt != null)
                        {
                            // This mutates the expression the base serializer returned, so the
                            // emitted constructor call always takes no arguments.
                            createStmt.Parameters.Clear();
                        }
                    }
                }
            }

            return codeObject;
        }

        /// <summary>
        /// Reading code back applies no matching change; it returns the base serializer's result,
        /// or null when none is found.
        /// </summary>
        public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
        {
            CodeDomSerializer baseClassSerializer = manager.GetSerializer(typeof(PopupControlContainer).BaseType, typeof(CodeDomSerializer)) as CodeDomSerializer;
            object value = null;
            if (baseClassSerializer != null)
            {
                value = baseClassSerializer.Deserialize(manager, codeObject);
            }

            return value;
        }
    }
}
