// Stand-in for Add-in Express (AddinExpress.MSO), which no registry reachable here serves.
// It holds only the types and members that src/AddinModule.cs and src/AddinModule.Designer.cs
// use. The host (stubs/WordWindow) hands the module its HostApplication, raises AddinInitialize
// through OnConnection and raises the ribbon controls' events through Perform.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace AddinExpress.MSO
{
    /// <summary>
    /// Each enumeration here keeps a single value, unlike Add-in Express, whose host and ribbon
    /// enumerations cover many Office applications and ribbons.
    /// </summary>
    public enum ADXOfficeHostApp { ohaWord }
    public enum ADXRibbons { msrWordDocument }
    public enum ADXRibbonXControlSize { Regular, Large }

    public delegate void ADXEvents_EventHandler(object sender, EventArgs e);
    public delegate void ADXAction_EventHandler(object sender);
    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);
    public delegate void ADXRibbonOnActionChange_EventHandler(object sender, IRibbonControl Control, string text);

    public interface IRibbonControl { }

    public class ADXAddinModule : Component
    {
        public static ADXAddinModule CurrentInstance { get; private set; }
        public object HostApplication { get; private set; }
        public string AddinName { get; set; }
        public bool HandleShortcuts { get; set; }
        public ADXOfficeHostApp SupportedApps { get; set; }
        public event ADXEvents_EventHandler AddinInitialize;

        public ADXAddinModule() { CurrentInstance = this; }

        public virtual IContainer GetContainer() { return null; }
        public virtual void UninstallControls() { }
        /// <summary>
        /// ADXRegister and ADXUnregister do nothing in this stub, while Add-in Express's methods
        /// write and remove the add-in's COM registration.
        /// </summary>
        public static void ADXRegister(Type t) { }
        public static void ADXUnregister(Type t) { }

        // What the Office host does when it loads the add-in.
        public void OnConnection(object application)
        {
            HostApplication = application;
            AddinInitialize?.Invoke(this, EventArgs.Empty);
        }
    }

    // A component made with the module's container adds itself to it.
    public abstract class ADXComponent : Component
    {
        protected ADXComponent(IContainer container) { container?.Add(this); }
    }

    public class ADXWordAppEvents : ADXComponent
    {
        public ADXWordAppEvents(IContainer container) : base(container) { }
    }

    public class ADXKeyboardShortcut : ADXComponent
    {
        public ADXKeyboardShortcut(IContainer container) : base(container) { }
        public string ShortcutText { get; set; }
        public ADXOfficeHostApp SupportedApps { get; set; }
        public event ADXAction_EventHandler Action;
        public void PerformAction() { Action?.Invoke(this); }
    }

    public class ADXRibbonControl : ADXComponent, IRibbonControl
    {
        public ADXRibbonControl(IContainer container) : base(container) { }
        public string Id { get; set; }
        public string Caption { get; set; } = "";
        public string ImageMso { get; set; }
        public Color ImageTransparentColor { get; set; }
        public ADXRibbons Ribbons { get; set; }
        public string ScreenTip { get; set; }
        public string SuperTip { get; set; }
        public string KeyTip { get; set; }
        public ADXRibbonXControlSize Size { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public List<ADXRibbonControl> Controls { get; } = new List<ADXRibbonControl>();

        // What the ribbon does when the user acts on the control; value is the typed text or the chosen item's Id.
        public virtual void Perform(string value) { }
    }

    public class ADXRibbonTab : ADXRibbonControl { public ADXRibbonTab(IContainer container) : base(container) { } }
    public class ADXRibbonGroup : ADXRibbonControl { public ADXRibbonGroup(IContainer container) : base(container) { } }
    public class ADXRibbonLabel : ADXRibbonControl { public ADXRibbonLabel(IContainer container) : base(container) { } }
    public class ADXRibbonSeparator : ADXRibbonControl { public ADXRibbonSeparator(IContainer container) : base(container) { } }
    public class ADXRibbonItem : ADXRibbonControl { public ADXRibbonItem(IContainer container) : base(container) { } }

    public class ADXRibbonButton : ADXRibbonControl
    {
        public ADXRibbonButton(IContainer container) : base(container) { }
        public event ADXRibbonOnAction_EventHandler OnClick;
        public override void Perform(string value) { OnClick?.Invoke(this, this, false); }
    }

    public class ADXRibbonCheckBox : ADXRibbonControl
    {
        public ADXRibbonCheckBox(IContainer container) : base(container) { }
        public bool Pressed { get; set; }
        public event ADXRibbonOnAction_EventHandler OnClick;
        public override void Perform(string value)
        {
            Pressed = !Pressed;
            OnClick?.Invoke(this, this, Pressed);
        }
    }

    public class ADXRibbonEditBox : ADXRibbonControl
    {
        public ADXRibbonEditBox(IContainer container) : base(container) { }
        public string Text { get; set; } = "";
        public int MaxLength { get; set; }
        public string SizeString { get; set; }
        public event ADXRibbonOnActionChange_EventHandler OnChange;
        public override void Perform(string value)
        {
            Text = value;
            OnChange?.Invoke(this, this, value);
        }
    }

    public class ADXRibbonDropDown : ADXRibbonControl
    {
        public ADXRibbonDropDown(IContainer container) : base(container) { }
        public List<ADXRibbonItem> Items { get; } = new List<ADXRibbonItem>();
        public string SelectedItemId { get; set; } = "";
        public override void Perform(string value) { SelectedItemId = value; }
    }
}
