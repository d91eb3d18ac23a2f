// Part of the stand-in for the CAD host's API: binds dialog controls to attribute names (the name,
// its type, the control property that holds the value, and whether it is an on/off filter box).
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Tekla.Structures.Dialog
{
    [ProvideProperty("AttributeName", typeof(Control))]
    [ProvideProperty("AttributeTypeName", typeof(Control))]
    [ProvideProperty("BindPropertyName", typeof(Control))]
    [ProvideProperty("IsFilter", typeof(Control))]
    public class StructuresExtender : Component, IExtenderProvider
    {
        internal sealed class Binding
        {
            public string AttributeName;
            public string AttributeTypeName;
            public string BindPropertyName;
            public bool IsFilter;
        }

        private readonly Dictionary<object, Binding> bindings = new Dictionary<object, Binding>();

        public StructuresExtender() { }

        public StructuresExtender(IContainer container)
        {
            container.Add(this);
        }

        public bool CanExtend(object extendee)
        {
            return extendee is Control;
        }

        private Binding Of(object control)
        {
            Binding binding;
            if (!bindings.TryGetValue(control, out binding))
            {
                binding = new Binding();
                bindings[control] = binding;
            }
            return binding;
        }

        public string GetAttributeName(object control) { return Of(control).AttributeName; }

        public void SetAttributeName(object control, string name) { Of(control).AttributeName = name; }

        public string GetAttributeTypeName(object control) { return Of(control).AttributeTypeName; }

        public void SetAttributeTypeName(object control, string typeName) { Of(control).AttributeTypeName = typeName; }

        public string GetBindPropertyName(object control) { return Of(control).BindPropertyName; }

        public void SetBindPropertyName(object control, string propertyName) { Of(control).BindPropertyName = propertyName; }

        public bool GetIsFilter(object control) { return Of(control).IsFilter; }

        public void SetIsFilter(object control, bool isFilter) { Of(control).IsFilter = isFilter; }

        /// <summary>The controls that have an attribute name, with their bindings.</summary>
        internal IEnumerable<KeyValuePair<Control, Binding>> Bound
        {
            get
            {
                foreach (KeyValuePair<object, Binding> pair in bindings)
                    if (pair.Key is Control && !string.IsNullOrEmpty(pair.Value.AttributeName))
                        yield return new KeyValuePair<Control, Binding>((Control)pair.Key, pair.Value);
            }
        }

        internal Binding BindingOf(Control control)
        {
            Binding binding;
            return bindings.TryGetValue(control, out binding) ? binding : null;
        }
    }
}
