/*
 * Holds the string keys that name the system, mall and crating work items for lookup.
 */
using System.ServiceModel;
using Microsoft.Practices.CompositeUI;

namespace Quanerel.MSG.Assistant.Constants
{
    public class WorkItemNames
    {
        public static string SysWorkItemKey = "SysWorkItem";
        public static string MallWorkItemKey = "MallWorkItem";
        public static string CratingWorkItemKey = "CratingWorkItem";
    }
}
