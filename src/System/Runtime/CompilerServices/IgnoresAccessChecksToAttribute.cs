/*
 * Declares IgnoresAccessChecksToAttribute, applicable repeatedly at assembly level and keeping
 * none of its argument, plus an empty EmbeddedAttribute marker.
 */
using System;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal sealed class IgnoresAccessChecksToAttribute : Attribute
    {
        public IgnoresAccessChecksToAttribute(string assemblyName)
        {

        }
    }
}

namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : System.Attribute { }
}
