// Stand-in for the Composite UI Application Block (CAB): the injection attributes this program uses.
using System;

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>The property gets a service of its type from the owning work item (or the work item itself).</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class ServiceDependencyAttribute : Attribute
    {
    }
}

namespace Microsoft.Practices.ObjectBuilder
{
    /// <summary>The property gets a new object, built in the same work item.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class CreateNewAttribute : Attribute
    {
    }
}

namespace Microsoft.Practices.CompositeUI.SmartParts
{
    /// <summary>Marks a type whose instances are smart parts.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SmartPartAttribute : Attribute
    {
    }

    /// <summary>A place that shows smart parts.</summary>
    public interface IWorkspace
    {
        object ActiveSmartPart { get; }

        void Show(object smartPart);
    }
}
