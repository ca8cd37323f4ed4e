namespace Syncfusion.Calculate
{
    using System;

    /// <summary>
    /// Internal, so only code in this assembly can create or receive this argument.
    /// </summary>
    internal class UpdateNamedRangeEventArgs : EventArgs
    {
        internal UpdateNamedRangeEventArgs(string Name)
        {
            this.Name = Name;
        }

        /// <summary>
        /// Gets the name the engine could not resolve.
        /// </summary>
        internal string Name { get; private set; }

        /// <summary>
        /// Gets or sets the address the handler gives for the name.
        /// </summary>
        internal string Address { get; set; }

        /// <summary>
        /// Gets or sets whether the handler gave <see cref="Address"/>.
        /// </summary>
        internal bool IsFormulaUpdated { get; set; }
    }
}
