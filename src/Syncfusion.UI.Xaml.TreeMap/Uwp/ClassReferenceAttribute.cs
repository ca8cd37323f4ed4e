/*
 * An attribute with two boolean flags: IsReviewed defaults to false and ShouldInclude defaults to
 * true; each setter skips assignment when the value is unchanged.
 */
using System;

namespace Syncfusion.UI.Xaml.TreeMap
{
    public class ClassReferenceAttribute : Attribute
    {
        private bool isReviewed;
        public bool IsReviewed
        {
            get
            {
                return this.isReviewed;
            }
            set
            {
                if (this.isReviewed == value)
                {
                    return;
                }
                isReviewed = value;
            }
        }

        public bool ShouldInclude
        {
            get
            {
                return this.shouldInclude;
            }
            set
            {
                if (this.shouldInclude == value)
                {
                    return;
                }
                shouldInclude = value;
            }
        }

        /// <summary>
        /// Initialized to true, so applying the attribute without naming ShouldInclude leaves it
        /// true.
        /// </summary>
        bool shouldInclude = true;

        /// <summary>
        /// With no constructor parameters, both flags can only be set as named properties where the
        /// attribute is applied.
        /// </summary>
        public ClassReferenceAttribute()
        {

        }
    }
}
