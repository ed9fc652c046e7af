// Stands in for Telerik UI for WinForms: RadForm, a Form whose FormElement.TitleBar row holds the
// system buttons the program adds. Telerik draws that row in the non-client area; here it is a strip
// at the top of the form, and the client controls move down by its height when it appears.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Layouts;

namespace Telerik.WinControls.UI
{
    public class RadForm : Form, ISupportInitialize
    {
        private RadFormElement formElement;

        public string ThemeName { get; set; }
        public RootRadElement RootElement { get; } = new RootRadElement();

        /// <summary>Made on first use, so a form that never touches its title bar keeps its layout.</summary>
        public RadFormElement FormElement { get { return formElement ?? (formElement = new RadFormElement(this)); } }

        private bool loaded;

        /// <summary>
        /// Load is raised once per form, as Windows Forms does; Mono raises it again each time the
        /// window's handle is re-created (a change of ShowInTaskbar).
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            if (loaded)
                return;
            loaded = true;
            base.OnLoad(e);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadFormElement : RadElement
    {
        internal RadFormElement(Form form) { TitleBar = new RadFormTitleBarElement(form); }

        public RadFormTitleBarElement TitleBar { get; }
        public Padding BorderThickness { get; } = new Padding(1);
    }

    public class RadFormTitleBarElement : RadElement
    {
        private readonly Panel strip = new Panel { Dock = DockStyle.Top, Height = 30 };

        internal RadFormTitleBarElement(Form form)
        {
            SystemButtons = new StackLayoutPanel();
            strip.Controls.Add(SystemButtons.Panel);
            MinimizeButton = new RadButtonElement { Text = "_", Size = new Size(36, 26) };
            MinimizeButton.Click += (s, e) => form.WindowState = FormWindowState.Minimized;
            SystemButtons.Children.Add(MinimizeButton);

            foreach (Control control in form.Controls)
                if (control.Dock == DockStyle.None) control.Top += strip.Height;
            form.ClientSize = new Size(form.ClientSize.Width, form.ClientSize.Height + strip.Height);
            form.Controls.Add(strip);
            strip.SendToBack();
        }

        public RadButtonElement MinimizeButton { get; }
        public StackLayoutPanel SystemButtons { get; }
        public Size Size { get { return strip.Size; } }
    }
}
