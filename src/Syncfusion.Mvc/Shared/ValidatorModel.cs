using System.Drawing.Design;
using System.Speech.Recognition;
using System.Web.UI;
using System.Net.Mime;
using Syncfusion.Mvc.Shared.Html;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// A class that is used to create the Validator
    /// </summary>
    public class ValidatorModel
    {
        private string _errorMessage;
        private Expressions _validationExpression;
        private string _controlToValidate;
        private string _validationFailedCSS;
        private string _customValidationExpression;
        /// <summary>
        /// Default constructor to set the value to validation.
        /// </summary>
        public ValidatorModel()
        {
            // Defaults: the class "Syncfusion_Validator", a generic message, and the IPAddress
            // preset, so an unconfigured validator checks for an IP address.
            ValidationFailedCSS = "Syncfusion_Validator";
            ErrorMessage = "Enter with correct format";
            ValidationExpression = Expressions.IPAddress;
            // With no custom expression, the client uses the preset in ValidationExpression.
            this.CustomValidationExpression = null;
        }

        /// <summary>
        /// Indicates error message
        /// </summary>
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        /// <summary>
        /// Indicates validation expression
        /// </summary>
        public Expressions ValidationExpression
        {
            get { return _validationExpression; }
            set { _validationExpression = value; }
        }

        /// <summary>
        /// Indicates control to validate
        /// </summary>
        public string ControlToValidate
        {
            get { return _controlToValidate; }
            set { _controlToValidate = value; }
        }

        /// <summary>
        /// Indicates validation fail css.
        /// </summary>
        public string ValidationFailedCSS
        {
            get { return _validationFailedCSS; }
            set { _validationFailedCSS = value; }
        }

        /// <summary>
        ///Indicates custom validation expression
        /// </summary>
        public string CustomValidationExpression
        {
            get { return _customValidationExpression; }
            set { _customValidationExpression = value; }
        }

        /// <summary>
        /// Represent enumeration values.
        /// </summary>
        public enum Expressions
        {
            
            Date ,
            Email,
            IPAddress,
            Number,
            PostalCode,
            Time,
            URL,
            USDate,
        }
    }
}
