// Stands in for Telerik UI for WinForms: the element layer (element properties, visual elements,
// primitives, the stack layout and the enumerations) that the project's forms touch. Elements are
// plain objects; the controls that own them apply their values to WinForms controls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Hidden, Collapsed }
    public enum ValueResetFlags { Local }
    public enum GradientStyles { Linear, Solid }
    public enum RadDropDownStyle { DropDown, DropDownList }

    /// <summary>A named element property and the value it has while no local value is set.</summary>
    public sealed class RadProperty
    {
        internal RadProperty(string name, object defaultValue) { Name = name; DefaultValue = defaultValue; }
        public string Name { get; }
        public object DefaultValue { get; }
    }

    public class RadElement
    {
        private readonly Dictionary<RadProperty, object> localValues = new Dictionary<RadProperty, object>();
        private ElementVisibility visibility;
        private Size minSize, maxSize;

        /// <summary>Raised when a value changes, so the owning control can apply it.</summary>
        internal event EventHandler Changed;

        public string Name { get; set; }
        public ElementVisibility Visibility { get { return visibility; } set { visibility = value; OnChanged(); } }
        public Size MinSize { get { return minSize; } set { minSize = value; OnChanged(); } }
        public Size MaxSize { get { return maxSize; } set { maxSize = value; OnChanged(); } }

        protected object GetValue(RadProperty property)
        {
            object value;
            return localValues.TryGetValue(property, out value) ? value : property.DefaultValue;
        }

        protected void SetValue(RadProperty property, object value) { localValues[property] = value; OnChanged(); }

        /// <summary>Drops the locally set value, so the property falls back to its default.</summary>
        public void ResetValue(RadProperty property, ValueResetFlags flags)
        {
            if (localValues.Remove(property)) OnChanged();
        }

        /// <summary>Theme state overrides; elements without a state-aware control ignore them.</summary>
        public virtual void SetThemeValueOverride(RadProperty property, object value, string state, Type childType) { }

        internal virtual Control HostedControl { get { return null; } }

        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class VisualElement : RadElement
    {
        public static readonly RadProperty BackColorProperty = new RadProperty("BackColor", Color.Empty);
        public static readonly RadProperty ForeColorProperty = new RadProperty("ForeColor", Color.Empty);
        private Font font;
        private string text;

        public Color BackColor { get { return (Color)GetValue(BackColorProperty); } set { SetValue(BackColorProperty, value); } }
        public Color ForeColor { get { return (Color)GetValue(ForeColorProperty); } set { SetValue(ForeColorProperty, value); } }
        public Font Font { get { return font; } set { font = value; OnChanged(); } }
        public virtual string Text { get { return text; } set { text = value; OnChanged(); } }
    }

    public class RadItem : VisualElement
    {
        public event EventHandler Click;
        protected void OnClick(EventArgs e) { Click?.Invoke(this, e); }
    }

    /// <summary>Child elements of a layout element; a child that has a control shows it in the layout.</summary>
    public class RadElementCollection : Collection<RadElement>
    {
        private readonly Control host;
        internal RadElementCollection(Control host) { this.host = host; }

        protected override void InsertItem(int index, RadElement item)
        {
            base.InsertItem(index, item);
            Control control = item.HostedControl;
            if (control == null) return;
            control.Margin = new Padding(2);
            host.Controls.Add(control);
            host.Controls.SetChildIndex(control, index);
        }
    }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off = 0, On = 1, Indeterminate = 2 }
}

namespace Telerik.WinControls.Primitives
{
    public class FillPrimitive : VisualElement { }

    public class BorderPrimitive : VisualElement { }
}

namespace Telerik.WinControls.Layouts
{
    /// <summary>Lays its children out in a row, right-aligned in its parent.</summary>
    public class StackLayoutPanel : RadElement
    {
        internal readonly FlowLayoutPanel Panel = new FlowLayoutPanel
        {
            Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink,
            WrapContents = false, Padding = Padding.Empty, Margin = Padding.Empty
        };

        public StackLayoutPanel() { Children = new RadElementCollection(Panel); }
        public RadElementCollection Children { get; }
    }
}

namespace Telerik.WinControls.UI
{
    public enum RadDirection { Up, Down }

    public class LightVisualElement : VisualElement
    {
        public static readonly RadProperty DrawFillProperty = new RadProperty("DrawFill", false);
        public static readonly RadProperty GradientStyleProperty = new RadProperty("GradientStyle", GradientStyles.Linear);
        public static readonly RadProperty TextImageRelationProperty = new RadProperty("TextImageRelation", TextImageRelation.Overlay);
        private bool textWrap;

        public bool DrawFill { get { return (bool)GetValue(DrawFillProperty); } set { SetValue(DrawFillProperty, value); } }
        public GradientStyles GradientStyle { get { return (GradientStyles)GetValue(GradientStyleProperty); } set { SetValue(GradientStyleProperty, value); } }
        public TextImageRelation TextImageRelation { get { return (TextImageRelation)GetValue(TextImageRelationProperty); } set { SetValue(TextImageRelationProperty, value); } }
        public bool TextWrap { get { return textWrap; } set { textWrap = value; OnChanged(); } }
    }

    /// <summary>The root of a control's element tree.</summary>
    public class RootRadElement : RadElement
    {
        public bool ApplyShapeToControl { get; set; }
    }

    /// <summary>A button element: either a RadButton's own element or a free button placed in a layout.</summary>
    public class RadButtonElement : RadItem
    {
        internal readonly Button Button;

        public RadButtonElement() : this(new Button { FlatStyle = FlatStyle.Flat }) { }

        internal RadButtonElement(Button button)
        {
            Button = button;
            button.Click += (s, e) => OnClick(e);
        }

        public override string Text { get { return Button.Text; } set { Button.Text = value; } }
        public bool AutoSize { get { return Button.AutoSize; } set { Button.AutoSize = value; } }
        public Size Size { get { return Button.Size; } set { Button.Size = value; } }

        /// <summary>Inside a stack layout the layout places the button, as it does its other children.</summary>
        public Point Location
        {
            get { return Button.Location; }
            set { if (!(Button.Parent is FlowLayoutPanel)) Button.Location = value; }
        }

        public bool ShowBorder
        {
            get { return Button.FlatStyle != FlatStyle.Flat || Button.FlatAppearance.BorderSize > 0; }
            set { Button.FlatStyle = FlatStyle.Flat; Button.FlatAppearance.BorderSize = value ? 1 : 0; }
        }

        /// <summary>Back colours for the pressed and hovered states.</summary>
        public override void SetThemeValueOverride(RadProperty property, object value, string state, Type childType)
        {
            if (property != BackColorProperty) return;
            if (state == "MouseDown") Button.FlatAppearance.MouseDownBackColor = (Color)value;
            else if (state == "MouseOver") Button.FlatAppearance.MouseOverBackColor = (Color)value;
        }

        internal override Control HostedControl { get { return Button; } }
    }
}
