// Stand-in for the Composite UI Application Block (CAB): work items with their services, items,
// smart parts, state and workspaces, and the builder that injects [ServiceDependency] and
// [CreateNew] properties.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Microsoft.Practices.CompositeUI
{
    public class WorkItem
    {
        public WorkItem()
        {
            Services = new ServiceCollection(this);
            Items = new ItemCollection(this, false);
            SmartParts = new ItemCollection(this, true);
            State = new State();
            Workspaces = new WorkspaceCollection(this);
        }

        public WorkItem Parent { get; private set; }

        public WorkItem RootWorkItem
        {
            get { return Parent == null ? this : Parent.RootWorkItem; }
        }

        public ServiceCollection Services { get; private set; }

        public ItemCollection Items { get; private set; }

        public ItemCollection SmartParts { get; private set; }

        public State State { get; private set; }

        public WorkspaceCollection Workspaces { get; private set; }

        /// <summary>Makes this a child of <paramref name="parent"/> (or a root when null) and initializes it once.</summary>
        internal void Initialize(WorkItem parent)
        {
            Parent = parent;
            InitializeServices();
            OnInitialized();
        }

        public void Run()
        {
            OnRunStarted();
        }

        /// <summary>
        /// Only the OnTearingDown hook runs here, and nothing is disposed. CAB's WorkItem.Terminate
        /// also disposes the work item, with its items and child work items.
        /// </summary>
        public void Terminate()
        {
            OnTearingDown();
        }

        protected virtual void InitializeServices()
        {
        }

        protected virtual void OnInitialized()
        {
        }

        protected virtual void OnRunStarted()
        {
        }

        public virtual void OnTearingDown()
        {
        }

        /// <summary>Creates <paramref name="type"/> and injects its properties in this work item.</summary>
        internal object Build(Type type)
        {
            object obj = Activator.CreateInstance(type);
            if (obj is WorkItem child)
            {
                child.Initialize(this);
                return obj;
            }
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                MethodInfo setter = p.GetSetMethod();
                if (setter == null) continue;
                if (p.IsDefined(typeof(ServiceDependencyAttribute), true))
                {
                    object value = typeof(WorkItem).IsAssignableFrom(p.PropertyType) ? this : Services.Get(p.PropertyType);
                    p.SetValue(obj, value, null);
                }
                else if (p.IsDefined(typeof(CreateNewAttribute), true))
                {
                    p.SetValue(obj, Build(p.PropertyType), null);
                }
            }
            if (obj is Control control)
            {
                RegisterWorkspaces(control);
            }
            return obj;
        }

        private void RegisterWorkspaces(Control control)
        {
            if (control is IWorkspace workspace && !string.IsNullOrEmpty(control.Name))
            {
                Workspaces.Add(control.Name, workspace);
            }
            foreach (Control c in control.Controls)
            {
                RegisterWorkspaces(c);
            }
        }
    }

    /// <summary>String-keyed state; a missing key gives null.</summary>
    public class State
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public object this[string key]
        {
            get { return values.TryGetValue(key, out object value) ? value : null; }
            set { values[key] = value; }
        }
    }

    /// <summary>Services by registered type; Get searches this work item, then its parents.</summary>
    public class ServiceCollection
    {
        private readonly WorkItem owner;
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        private readonly Dictionary<Type, Type> onDemand = new Dictionary<Type, Type>();

        internal ServiceCollection(WorkItem owner)
        {
            this.owner = owner;
        }

        public TService AddNew<TService>()
        {
            return AddNew<TService, TService>();
        }

        public TService AddNew<TService, TRegisterAs>() where TService : TRegisterAs
        {
            var service = (TService)owner.Build(typeof(TService));
            services[typeof(TRegisterAs)] = service;
            return service;
        }

        public void Add<TService>(TService service)
        {
            // Registering a type again replaces the earlier service, here and in AddNew. CAB's
            // ServiceCollection throws an ArgumentException for a duplicate service type.
            services[typeof(TService)] = service;
        }

        public void AddOnDemand<TService>()
        {
            onDemand[typeof(TService)] = typeof(TService);
        }

        public TService Get<TService>()
        {
            return (TService)Get(typeof(TService));
        }

        public object Get(Type serviceType)
        {
            for (WorkItem w = owner; w != null; w = w.Parent)
            {
                object found = w.Services.GetLocal(serviceType);
                if (found != null) return found;
            }
            return null;
        }

        private object GetLocal(Type serviceType)
        {
            if (services.TryGetValue(serviceType, out object service)) return service;
            if (onDemand.TryGetValue(serviceType, out Type type))
            {
                onDemand.Remove(serviceType);
                service = owner.Build(type);
                services[serviceType] = service;
                return service;
            }
            return null;
        }
    }

    /// <summary>
    /// The items of a work item by id. The smart-part view of the same items sees only those whose
    /// type has [SmartPart].
    /// </summary>
    public class ItemCollection
    {
        private readonly WorkItem owner;
        private readonly bool smartPartsOnly;

        internal ItemCollection(WorkItem owner, bool smartPartsOnly)
        {
            this.owner = owner;
            this.smartPartsOnly = smartPartsOnly;
        }

        private Dictionary<string, object> Store
        {
            get { return owner.Items.items; }
        }

        private readonly Dictionary<string, object> items = new Dictionary<string, object>();

        public TItem AddNew<TItem>(string id)
        {
            var item = (TItem)owner.Build(typeof(TItem));
            Store[id] = item;
            return item;
        }

        public TItem Get<TItem>(string id)
        {
            if (Store.TryGetValue(id, out object item) && item is TItem typed
                && (!smartPartsOnly || item.GetType().IsDefined(typeof(SmartPartAttribute), true)))
            {
                return typed;
            }
            return default(TItem);
        }
    }

    /// <summary>Workspaces by name; the indexer searches this work item, then its parents.</summary>
    public class WorkspaceCollection
    {
        private readonly WorkItem owner;
        private readonly Dictionary<string, IWorkspace> workspaces = new Dictionary<string, IWorkspace>();

        internal WorkspaceCollection(WorkItem owner)
        {
            this.owner = owner;
        }

        internal void Add(string name, IWorkspace workspace)
        {
            workspaces[name] = workspace;
        }

        public IWorkspace this[string name]
        {
            get
            {
                for (WorkItem w = owner; w != null; w = w.Parent)
                {
                    if (w.Workspaces.workspaces.TryGetValue(name, out IWorkspace ws)) return ws;
                }
                return null;
            }
        }
    }
}
