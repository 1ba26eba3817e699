using System;

namespace LANNOLOR.Chart
{
    /// <summary>
    /// Property value is public.
    /// </summary>
    public class PublicAttribute : Attribute
    {
        /// <summary>
        /// Marker attribute with no state; its presence on a property is the only information it
        /// carries.
        /// </summary>
        public PublicAttribute() { }
    }
}
